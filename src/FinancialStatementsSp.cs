/*
 * Runs named SQL Server stored procedures for the accounting reports and returns their rows as
 * ADO.NET DataSet or DataTable objects; for stock valuation it returns a single decimal. Every
 * method follows one sequence on the sqlcon connection inherited from DBConnection. It opens the
 * connection if it is closed, builds a SqlDataAdapter or SqlCommand marked as a stored procedure,
 * binds the caller's filters as named parameters, runs the query, and closes the connection in
 * finally. Because sqlcon is shared instance state and each call closes it on exit, a call that
 * runs at the same time as another on one instance can have its connection closed by the other's
 * finally block. Failures are not thrown: the message goes to DravitroMessage.Show and the method
 * returns what it holds, which is an empty or partly filled result, or 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Adds no fields of its own, so the only state these methods touch is the inherited sqlcon
    /// and, in StockValueGetOnDate, PublicVariables._fromDate.
    /// </summary>
    class FinancialStatementsSp : DBConnection
    {
        /// <summary>
        /// Fills a DataSet from the ProfitAndLossAnalysis procedure for the period fromDate to
        /// toDate, filtered by branch and currency. A DataSet is used so that each result set the
        /// procedure returns becomes its own table, named Table, Table1 and so on in order, which
        /// callers reach by index.
        /// </summary>
        public DataSet ProfitAndLossAnalysis(DateTime fromDate,DateTime toDate,string branchId,string currencyId)
        {
            // Created before the try so it can still be returned when the query fails. After a
            // failure it comes back with no tables, or with only those filled before the error.
            DataSet dtPLAnalysis = new DataSet();
            try
            {
                // Opening only when closed avoids the InvalidOperationException that Open raises
                // on an already open connection. An open sqlcon is reused as it is.
                if(sqlcon.State==ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The first argument is a procedure name, not SQL text. The CommandType set next
                // makes the adapter call it as a stored procedure with the named parameters added
                // below.
                SqlDataAdapter adap = new SqlDataAdapter("ProfitAndLossAnalysis", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                // With a stored procedure, parameters are matched by name, so each name such as
                // @fromDate must match the procedure's declaration exactly. SqlDbType.DateTime
                // sends the time of day as well as the date, so any time part of fromDate reaches
                // the procedure.
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                // branchId and currencyId are sent as VarChar text without any check here. The
                // procedure alone decides what an empty or null value means.
                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;


                // Fill runs the procedure on the connection opened above and adds one DataTable
                // per result set. Because the connection was already open, Fill leaves it open,
                // and the finally block is what closes it.
                adap.Fill(dtPLAnalysis);
            }
            catch (Exception ex)
            {
                // Errors from Open, parameter binding or Fill all land here. The message is shown
                // through DravitroMessage.Show with a fixed caption, an OK button and the
                // Information icon. Execution then falls through to the return, so a caller cannot
                // tell a failed query from one that returned no rows.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs after both success and the catch, so the shared connection ends up closed
                // on every path. Close on a connection that never opened does nothing.
                sqlcon.Close();
            }
            // Returns the DataSet created at the top, whether or not it was filled.
            return dtPLAnalysis;
        }

        /// <summary>
        /// Runs the same open, bind, fill and close sequence as ProfitAndLossAnalysis, but against
        /// the FundFlow procedure. The returned DataSet holds that procedure's result sets in the
        /// order they are produced.
        /// </summary>
        public DataSet FundFlow(DateTime fromDate, DateTime toDate, string branchId, string currencyId)
        {
            DataSet dtFundFlow = new DataSet();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The procedure name is the only difference from the other four-filter DataSet
                // methods. The parameter list of @fromDate, @toDate, @branchId and @currencyId is
                // identical.
                SqlDataAdapter adap = new SqlDataAdapter("FundFlow", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;


                // A DataSet target keeps every result set. Filling a DataTable instead would keep
                // only the first, which would drop any later tables callers index into.
                adap.Fill(dtFundFlow);
            }
            catch (Exception ex)
            {
                // As in the other methods, a failure is reported here and the DataSet is returned
                // as it stands.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtFundFlow;
        }

        /// <summary>
        /// Returns the result sets of the BalanceSheet procedure for the period and filters as one
        /// DataSet, with one table per result set.
        /// </summary>
        public DataSet BalanceSheet(DateTime fromDate, DateTime toDate, string branchId, string currencyId)
        {
            DataSet dtBalanceSheet = new DataSet();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Same four filters as the profit-and-loss and fund-flow summaries; only this
                // procedure name changes.
                SqlDataAdapter adap = new SqlDataAdapter("BalanceSheet", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;


                // Table order in the DataSet follows the order in which BalanceSheet returns its
                // result sets.
                adap.Fill(dtBalanceSheet);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Closing here keeps the connection state the same on exit as every other method
                // leaves it.
                sqlcon.Close();
            }
            return dtBalanceSheet;
        }

        /// <summary>
        /// Fills a single DataTable, so only the first result set of the AccountGroupSum procedure
        /// is kept. The four filters are the same ones the summary reports use.
        /// </summary>
        public DataTable AccountGroupSum(DateTime fromDate,DateTime toDate,string branchId,string currencyId)
        {
            // On failure this stays with no columns and no rows.
            DataTable dtGroup = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Runs AccountGroupSum under the same binding rules as the methods above.
                SqlDataAdapter adap = new SqlDataAdapter("AccountGroupSum", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // Fill creates the table's columns from the schema of the result, since the table
                // starts empty.
                adap.Fill(dtGroup);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtGroup;
        }

        /// <summary>
        /// Adds a fifth filter, groupId, to the four used by AccountGroupSum, so the
        /// AccountGroupGetUnderGroup procedure can be narrowed to one group. groupId is passed
        /// exactly as given, with no check for empty or null.
        /// </summary>
        public DataTable AccountGroupGetUnderGroup(DateTime fromDate, DateTime toDate, string branchId, string currencyId,string groupId)
        {
            DataTable dtGroup = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Procedure name and method name match here, which helps when tracing the call
                // into the database.
                SqlDataAdapter adap = new SqlDataAdapter("AccountGroupGetUnderGroup", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // @groupId is added last; binding is by name, so its position does not matter, but
                // its spelling must match the procedure.
                param = adap.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = groupId;

                // Only the first result set is kept in dtGroup.
                adap.Fill(dtGroup);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtGroup;
        }

        /// <summary>
        /// Sends six filters to BalanceSheetDetailed: the period, branch, currency, a group and the
        /// isAsset flag. Only the procedure's first result set is returned.
        /// </summary>
        public DataTable BalanceSheetDetailed(DateTime fromDate, DateTime toDate, string branchId, string currencyId, string groupId,bool isAsset)
        {
            DataTable dtBalance = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Only this procedure name separates the method from FundFlowDetailed.
                SqlDataAdapter adap = new SqlDataAdapter("BalanceSheetDetailed", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // groupId goes through unchecked, so an empty string reaches the procedure as an
                // empty VarChar.
                param = adap.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = groupId;

                // The bool is bound with SqlDbType.VarChar, whereas @isMainGroup and @optional in
                // this class use Bit. Keep the type in line with the procedure's declaration when
                // editing.
                param = adap.SelectCommand.Parameters.Add("@isAsset", SqlDbType.VarChar);
                param.Value = isAsset;

                // Columns of dtBalance come from the result schema, as in the other DataTable
                // methods.
                adap.Fill(dtBalance);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtBalance;
        }

        /// <summary>
        /// Matches BalanceSheetDetailed parameter for parameter, including the VarChar-typed
        /// isAsset, but runs the FundFlowDetailed procedure. Each parameter list has to stay in
        /// step with the declaration of its own procedure.
        /// </summary>
        public DataTable FundFlowDetailed(DateTime fromDate, DateTime toDate, string branchId, string currencyId, string groupId, bool isAsset)
        {
            DataTable dtFund = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // FundFlowDetailed is a separate procedure from the FundFlow summary above, and it
                // returns a single table here rather than a DataSet.
                SqlDataAdapter adap = new SqlDataAdapter("FundFlowDetailed", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                param = adap.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = groupId;

                // Bound with the same VarChar type as in BalanceSheetDetailed.
                param = adap.SelectCommand.Parameters.Add("@isAsset", SqlDbType.VarChar);
                param.Value = isAsset;

                adap.Fill(dtFund);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtFund;
        }

        /// <summary>
        /// The C# name differs from the procedure it runs, which is ProfitAndLossAnalysisDetailed;
        /// search by the procedure name when tracing it in the database. It returns every result
        /// set in a DataSet, like the summary method.
        /// </summary>
        public DataSet DetailedProfitAndLossAnalysis(DateTime fromDate, DateTime toDate, string branchId, string currencyId)
        {
            DataSet dtPLAnalysis = new DataSet();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The procedure name here is not the method name, unlike most methods in this
                // class.
                SqlDataAdapter adap = new SqlDataAdapter("ProfitAndLossAnalysisDetailed", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;


                adap.Fill(dtPLAnalysis);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtPLAnalysis;
        }

        /// <summary>
        /// Picks one of two procedures based on groupId and sends a matching parameter set.
        /// ledgerId is read only when groupId is empty, and isMainGroup only when it is not.
        /// </summary>
        public DataTable DetailedProfitAndLossAnalysisByGroupId(DateTime fromDate,DateTime toDate,string branchId,string groupId,string ledgerId,string currencyId,bool isMainGroup)
        {
            DataTable dtPLAnalysis = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }


                SqlDataAdapter adap;
                // Only the exact empty string selects the ledger procedure. null does not equal
                // "", so it takes the group branch, as does whitespace such as " ". For example,
                // groupId "" with ledgerId "12" runs ProfitAndLossAnalysisDetailedByLedgerId.
                if (groupId != "")
                {
                    adap = new SqlDataAdapter("ProfitAndLossAnalysisDetailedByGroupId", sqlcon);
                }
                else
                {
                    adap = new SqlDataAdapter("ProfitAndLossAnalysisDetailedByLedgerId", sqlcon);
                }
                
                // Applies to whichever adapter the test above created.
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                // @fromDate, @toDate and @branchId are common to both procedures, so they are
                // added before the branch.
                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;
                // This test must stay identical to the one above so each procedure gets its own
                // parameters: the group procedure receives @groupId and @isMainGroup, and the
                // ledger procedure receives @ledgerId. For example, groupId "5" with isMainGroup
                // true sends @groupId '5' and @isMainGroup 1, and ledgerId is never read.
                if (groupId != "")
                {
                    param = adap.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                    param.Value = groupId;

                    // Sent as Bit, so true arrives as 1 and false as 0.
                    param = adap.SelectCommand.Parameters.Add("@isMainGroup", SqlDbType.Bit);
                    param.Value = isMainGroup;
                }
                else
                {
                    param = adap.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                    param.Value = ledgerId;
                }
                // @currencyId is common to both procedures and is added after the branch-specific
                // parameters.
                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;


                // Only the first result set of the chosen procedure is kept.
                adap.Fill(dtPLAnalysis);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtPLAnalysis;
        }

        /// <summary>
        /// Unlike DetailedProfitAndLossAnalysisByGroupId, this always runs the group-based
        /// trial-balance procedure and sends no isMainGroup or ledger parameter. groupId goes
        /// through as given, empty or not.
        /// </summary>
        public DataTable ProfitAndLossAnalysisDetailedByGroupIdForTrialBalance(DateTime fromDate, DateTime toDate, string branchId,string groupId, string currencyId)
        {
            DataTable dtPLAnalysis = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // There is a single fixed procedure here; no branch on groupId.
                SqlDataAdapter adap = new SqlDataAdapter("ProfitAndLossAnalysisDetailedByGroupIdForTrialBalance", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                // groupId is bound as VarChar without checking; an empty string does not switch
                // procedures as it does in DetailedProfitAndLossAnalysisByGroupId.
                param = adap.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = groupId;


                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;


                // Fills the first result set only.
                adap.Fill(dtPLAnalysis);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtPLAnalysis;
        }

        /// <summary>
        /// Returns group-level report rows for the four standard filters from the
        /// AccountGroupReportFill procedure.
        /// </summary>
        public DataTable AccountGroupReportFill(DateTime fromDate,DateTime toDate,string branchId,string currencyId)
        {
            DataTable dtGroup = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("AccountGroupReportFill", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // Leaves dtGroup empty and without columns if the procedure returns no result set
                // or the call fails.
                adap.Fill(dtGroup);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtGroup;
        }
        /// <summary>
        /// Same four filters and sequence as AccountGroupReportFill, but for the ledger-level
        /// procedure AccountLedgerReportFill.
        /// </summary>
        public DataTable AccountLedgerReportFill(DateTime fromDate, DateTime toDate, string branchId, string currencyId)
        {
            DataTable dtLedger = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("AccountLedgerReportFill", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // dtLedger holds the first result set of AccountLedgerReportFill.
                adap.Fill(dtLedger);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtLedger;
        }



        /// <summary>
        /// Returns one stock value, taken from the first column of the first row of a procedure.
        /// The procedure is chosen from four by the valuation method and by whether opening stock
        /// is wanted.
        /// </summary>
        public decimal StockValueGetOnDate(DateTime date,string calculationMethod,string branchId,string currencyId,bool isOpeningStock)
        {
            // Stays 0 when the procedure returns no rows or when anything fails, so a 0 result
            // does not on its own mean zero stock.
            decimal stockValue = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlParameter param = new SqlParameter();
                // Declared as object because ExecuteScalar returns whatever type the first column
                // has.
                object tripCount = null;
                SqlCommand cmd;

                // The comparison is exact and case-sensitive: only "FIFO" takes this branch.
                // "AVCO", "fifo", an empty string and null all use the AVCO procedures.
                if (calculationMethod=="FIFO")
                {
                    if(isOpeningStock)
                    {
                        // The opening-stock variants also take @fromDate, filled from the static
                        // PublicVariables._fromDate rather than from a method argument. That value
                        // must therefore be set before calling with isOpeningStock true.
                        cmd = new SqlCommand("StockValueOnDateByFIFOForOpeningStock", sqlcon);
                        param = cmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                        param.Value = PublicVariables._fromDate;
                    }
                    else
                    { 
                        // The closing-stock FIFO procedure takes only the three parameters added
                        // after the branch.
                        cmd = new SqlCommand("StockValueOnDateByFIFO", sqlcon);
                    }
                }
                else
                {
                    if (isOpeningStock)
                    {
                        // The AVCO opening-stock variant needs the same extra @fromDate from
                        // PublicVariables._fromDate as its FIFO counterpart.
                        cmd = new SqlCommand("StockValueOnDateByAVCOForOpeningStock", sqlcon);
                        param = cmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                        param.Value = PublicVariables._fromDate;
                    }
                    else
                    {
                        // Used for every calculationMethod other than "FIFO" when isOpeningStock
                        // is false.
                        cmd = new SqlCommand("StockValueOnDateByAVCO", sqlcon);
                    }
                }

                // Set after the branch so one line serves all four commands. @fromDate, if added
                // above, stays on the command, giving four parameters for opening stock and three
                // otherwise.
                cmd.CommandType = CommandType.StoredProcedure;
                param = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = date;

                param = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = cmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // ExecuteScalar returns null when the procedure yields no rows, and DBNull.Value
                // when the first cell is SQL NULL.
                tripCount = cmd.ExecuteScalar();
                // Converts through the string form: a decimal 1250.50 becomes "1250.50" and parses
                // back to 1250.50 under the same culture. DBNull.Value passes this null check, but
                // its text is empty, so decimal.Parse throws a FormatException. The catch below
                // reports it and 0 is returned.
                if (tripCount != null)
                    stockValue = decimal.Parse(tripCount.ToString());
            }
            catch (Exception ex)
            {
                // Reports the error and leaves stockValue at its starting 0.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return stockValue;
        }

        /// <summary>
        /// Returns the result sets of the TrialBalance procedure for the period and filters as a
        /// DataSet, one table per result set.
        /// </summary>
        public DataSet  TrialBalance(DateTime fromDate,DateTime toDate,string branchId,string currencyId)
        {
            DataSet dtTrialBalance = new DataSet();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("TrialBalance", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;


                // Each result set of TrialBalance becomes a table in the order produced.
                adap.Fill(dtTrialBalance);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtTrialBalance;
        }

        /// <summary>
        /// Takes one date instead of a range, plus an optional flag sent as Bit. Only the Daybook
        /// procedure's first result set is returned.
        /// </summary>
        public DataTable Daybook(DateTime date,bool optional,string branchId,string currencyId)
        {
            DataTable dtDaybook = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("Daybook", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = date;

                // true arrives as 1 and false as 0; what the flag selects is decided inside the
                // procedure.
                param = adap.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                adap.Fill(dtDaybook);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtDaybook;
        }


        /// <summary>
        /// Sends nine filters to the CashFlowSummery procedure: the period, branch, currency,
        /// filterBy, month, year, group and ledger. Its result sets come back as a DataSet.
        /// </summary>
        public DataSet CashFlowSummery(DateTime fromDate, DateTime toDate, string branchId, string currencyId, string filterBy,string month,string year, string groupId, string ledgerId)
        {
            DataSet dtCashFLow = new DataSet();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("CashFlowSummery", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // All nine values are always sent together, whatever filterBy holds; this method
                // inspects none of them.
                param = adap.SelectCommand.Parameters.Add("@filterBy", SqlDbType.VarChar);
                param.Value = filterBy;

                // month and year are bound as VarChar, so the caller's text is passed as it
                // stands, without being parsed as numbers.
                param = adap.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar);
                param.Value = month;

                param = adap.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar);
                param.Value = year;

                param = adap.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = groupId;

                // ledgerId is the last of the nine parameters; as with the rest, an empty or null
                // value reaches the procedure unchanged.
                param = adap.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = ledgerId;

                // Every result set of CashFlowSummery becomes its own table in dtCashFLow.
                adap.Fill(dtCashFLow);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtCashFLow;
        }
        /// <summary>
        /// Receipt report: the receipt vouchers of the period (receiptMasterId first, hidden by the form).
        /// </summary>
        public DataTable ReceiptReportFill(DateTime fromDate, DateTime toDate, bool optional, string ledgerId, string currencyId, string branchId)
        {
            // Uses the same open, bind, fill and close sequence, adding an @optional Bit to the
            // period, ledger, currency and branch filters.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("ReceiptReportFill", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;

                // ledgerId is sent as given; this method does not treat an empty or null value
                // specially.
                param = adap.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = ledgerId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                // Only the first result set of ReceiptReportFill is kept.
                adap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        /// <summary>
        /// Contra Voucher report: the contra vouchers of the period (contraMasterId first, hidden by the form).
        /// </summary>
        public DataTable ContraReportFill(DateTime fromDate, DateTime toDate, bool optional, string ledgerId, string currencyId, string branchId)
        {
            // The parameter list is identical to ReceiptReportFill, in the same order; only the
            // procedure differs.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("ContraReportFill", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;

                param = adap.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = ledgerId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                // dtbl receives the first result set of ContraReportFill.
                adap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        /// <summary>
        /// Interest Payable/Paid report: the interest payable vouchers of the period; status "Payable", "Paid"
        /// or "All".
        /// </summary>
        public DataTable InterestPayableReportFill(DateTime fromDate, DateTime toDate, bool optional, string branchId, string status, string ledgerId, string currencyId)
        {
            // Takes seven filters, including @status as free text. This method does not restrict
            // status to the values listed above, so any string reaches the procedure.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("InterestPayableReportFill", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                // The status text goes through without a case or value check.
                param = adap.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
                param.Value = status;

                param = adap.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = ledgerId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                adap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        /// <summary>
        /// Bills Payable / Bills Receivable / Party Balance: the pending bills of the parties; mode is the
        /// report's caption.
        /// </summary>
        public DataTable BillsReportFill(DateTime fromDate, DateTime toDate, string mode, string ledgerId, string currencyId, string branchId)
        {
            // Among the voucher-style reports this one has no @optional flag. The caption in mode
            // is sent as it stands, so changing the caption string changes what the procedure
            // receives.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("BillsReportFill", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                // mode is bound as VarChar, next to the period filters.
                param = adap.SelectCommand.Parameters.Add("@mode", SqlDbType.VarChar);
                param.Value = mode;

                param = adap.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = ledgerId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                adap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        /// <summary>
        /// Additional Cost report: the additional-cost ledgers of the period with their amounts.
        /// </summary>
        public DataTable AdditionalCostReportFill(DateTime fromDate, DateTime toDate, string branchId, string currencyId)
        {
            // A four-filter table report with the same shape as AccountLedgerReportFill, but run
            // against the AdditionalCostReportFill procedure.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("AdditionalCostReportFill", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = adap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // Fills only the first result set.
                adap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        /// <summary>
        /// Budget Variance report: budget, actual and variance of each ledger budgeted in the period.
        /// </summary>
        public DataTable BudgetVarianceReportFill(string periodId, string branchId, string currencyId)
        {
            // The only method here with no date parameters: periodId, branchId and currencyId make
            // up the whole filter.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("BudgetVarianceReportFill", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                // periodId is sent as VarChar text, not as a number.
                param = adap.SelectCommand.Parameters.Add("@periodId", SqlDbType.VarChar);
                param.Value = periodId;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;

                param = adap.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = currencyId;

                // The budget, actual and variance columns are whatever the procedure's first
                // result set defines.
                adap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // The connection is closed here as in every other method, so the next call opens
                // it again.
                sqlcon.Close();
            }
            return dtbl;
        }
    }
}
