/*
 * Wraps stored procedures for sales order headers: adding, editing, listing, reading one,
 * deleting, fetching a maximum, and filling register, report and order-number lookup tables. Each
 * method opens the inherited sqlcon if it is closed, runs one stored procedure, and closes the
 * connection in finally. Exceptions are caught and shown in a dialog instead of being thrown, so
 * callers only see default results: an empty DataTable, a default SalesOrderMasterInfo, false or
 * 0. Several methods read the current user, branch or year from static PublicVariables fields at
 * call time, so those must be set before any call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ValtaTra
{
    /// <summary>
    /// Holds no state of its own; every method goes through the single sqlcon connection inherited
    /// from DBConnection.
    /// </summary>
    class SalesOrderMasterSP : DBConnection
    {
        /// <summary>
        /// Inserts a sales order header and returns whatever result set the procedure selects. On
        /// failure it returns an empty table. It sends fourteen info fields plus the user, branch
        /// and year from PublicVariables.
        /// </summary>
        public DataTable SalesOrderMasterAdd(SalesOrderMasterInfo salesordermasterinfo)
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // An adapter is used instead of ExecuteNonQuery so the rows the insert procedure
                // selects can be captured in DataTable1.
                SqlDataAdapter sda = new SqlDataAdapter("SalesOrderMasterAdd", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@orderNo", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.OrderNo;
                // Date and DueDate go as DateTime, and Optional and Cancelled as Bit. ADO.NET
                // converts the .NET values to these SQL types when the command runs.
                param = sda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = salesordermasterinfo.Date;
                param = sda.SelectCommand.Parameters.Add("@dueDate", SqlDbType.DateTime);
                param.Value = salesordermasterinfo.DueDate;
                param = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = salesordermasterinfo.Optional;
                param = sda.SelectCommand.Parameters.Add("@cancelled", SqlDbType.Bit);
                param.Value = salesordermasterinfo.Cancelled;
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.LedgerId;
                param = sda.SelectCommand.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.PricingLevelId;
                param = sda.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.EmployeeId;
                param = sda.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.Narration;
                param = sda.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.CurrecyConversionId;
                param = sda.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                param.Value = salesordermasterinfo.TotalAmount;
                // The user id comes from the current session in PublicVariables, not from the info
                // object. Any UserId set on salesordermasterinfo is ignored here.
                param = sda.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = PublicVariables._currentUserId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param = sda.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.Extra1;
                param = sda.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.Extra2;
                // Of the two write methods, only Add sends @yearId; Edit does not pass a year.
                param = sda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = PublicVariables._yearId;
                // Fill runs the insert through the select command; if it throws, the partly filled
                // table is still returned.
                sda.Fill(DataTable1);
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                // Closes the connection even when it was already open before the call.
                sqlcon.Close();
            }
            // An empty table means either that the procedure returned no rows or that an exception
            // was caught; the caller cannot tell which.
            return DataTable1;
        }

        public void SalesOrderMasterEdit(SalesOrderMasterInfo salesordermasterinfo)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesOrderMasterEdit", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                // This id selects the row to update; the remaining parameters supply its new
                // values.
                param = sqlcmd.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.OrderMasterId;
                param = sqlcmd.Parameters.Add("@orderNo", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.OrderNo;
                param = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = salesordermasterinfo.Date;
                param = sqlcmd.Parameters.Add("@dueDate", SqlDbType.DateTime);
                param.Value = salesordermasterinfo.DueDate;
                param = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = salesordermasterinfo.Optional;
                param = sqlcmd.Parameters.Add("@cancelled", SqlDbType.Bit);
                param.Value = salesordermasterinfo.Cancelled;
                param = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.LedgerId;
                param = sqlcmd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.PricingLevelId;
                param = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.EmployeeId;
                param = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.Narration;
                param = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.CurrecyConversionId;
                param = sqlcmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                param.Value = salesordermasterinfo.TotalAmount;
                // As in Add, user and branch come from PublicVariables at call time, so editing
                // records the current session's user and branch.
                param = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = PublicVariables._currentUserId;
                param = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.Extra1;
                param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salesordermasterinfo.Extra2;
                // The affected-row count is discarded.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Lists all headers the procedure returns, with no filtering parameters.
        /// </summary>
        public DataTable SalesOrderMasterViewAll()
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("SalesOrderMasterViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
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
        /// Reads one header by id, mapping nineteen columns by position (0 to 18) into a new info
        /// object. The procedure's column order must match these indexes exactly.
        /// </summary>
        public SalesOrderMasterInfo SalesOrderMasterView(string orderMasterId)
        {
            SalesOrderMasterInfo info = new SalesOrderMasterInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesOrderMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                param.Value = orderMasterId;
                // Only this method's reader is used on the connection, and it is closed before the
                // finally block runs.
                SqlDataReader reader = sqlcmd.ExecuteReader();
                // With zero rows info keeps its defaults; with several rows each one overwrites
                // the last, so the final row wins.
                while (reader.Read())
                {
                    info.OrderMasterId = reader[0].ToString();
                    // VoucherNo, UserId, BranchId, SuffixPrefixId and ExtraDate are read back
                    // here, but Add and Edit never send them from the info object.
                    info.VoucherNo = reader[1].ToString();
                    info.OrderNo = reader[2].ToString();
                    // DateTime.Parse works on the column's culture-formatted text; a NULL date
                    // becomes an empty string and throws. The exception is caught, leaving later
                    // fields unset.
                    info.Date = DateTime.Parse(reader[3].ToString());
                    info.DueDate = DateTime.Parse(reader[4].ToString());
                    // A SQL bit turns into the .NET strings "True" or "False", which bool.Parse
                    // accepts. A NULL gives an empty string and throws.
                    info.Optional = bool.Parse(reader[5].ToString());
                    info.Cancelled = bool.Parse(reader[6].ToString());
                    info.LedgerId = reader[7].ToString();
                    info.PricingLevelId = reader[8].ToString();
                    info.EmployeeId = reader[9].ToString();
                    info.Narration = reader[10].ToString();
                    info.CurrecyConversionId = reader[11].ToString();
                    // Decimal.Parse round-trips through text, so it relies on the current culture
                    // reading its own formatting back.
                    info.TotalAmount = Decimal.Parse(reader[12].ToString());
                    info.UserId = reader[13].ToString();
                    info.BranchId = reader[14].ToString();
                    info.SuffixPrefixId = reader[15].ToString();
                    // ExtraDate is the column at index 16; like the other dates, a NULL there
                    // throws.
                    info.ExtraDate = DateTime.Parse(reader[16].ToString());
                    info.Extra1 = reader[17].ToString();
                    info.Extra2 = reader[18].ToString();
                    
                }
                // Closes the reader before the connection closes in finally.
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
        /// Deletes a header and returns the procedure's scalar parsed as a bool. Any exception
        /// makes it return false.
        /// </summary>
        public bool SalesOrderMasterDelete(string OrderMasterId)
        {
            // Starts at false so that a failure anywhere leaves the result false.
            bool bol = false;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesOrderMasterDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                param.Value = OrderMasterId;
                // A bit scalar of 1 arrives as "True" and parses to true. A null scalar throws on
                // ToString, and a text value such as "1" fails bool.Parse. Both are caught, and
                // bol is set to false again.
                bol= bool.Parse(sqlcmd.ExecuteScalar().ToString());
                
            }
            catch (Exception e) { bol = false; DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                // Closes the connection whether the delete succeeded or not.
                sqlcon.Close();
            }
            return bol;
        }

        /// <summary>
        /// Returns the procedure's scalar as an int, or 0 when anything fails.
        /// </summary>
        public int SalesOrderMasterGetMax()
        {
            int max = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesOrderMasterMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // A scalar of 7 becomes "7" and then 7. A null or DBNull result throws and is
                // caught, leaving max at 0.
                max = int.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }
        /// <summary>
        /// Loads the rows for one order header id into a table, which may differ in shape from what
        /// SalesOrderMasterView reads.
        /// </summary>
        public DataTable SalesOrderMasterViewByOrderMasterId(string strOrderMasterId)
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("SalesOrderMasterViewByOrderMasterId", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                param.Value = strOrderMasterId;

                // On failure the dialog message carries the SOMSP2 prefix, which sets this
                // method's errors apart from the otherwise identical messages of the other
                // methods.
                sda.Fill(DataTable1);
            }
            catch (Exception e) { DravitroMessage.Show("SOMSP2:" + e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            return DataTable1;
        }
        /// <summary>
        /// Fills the sales order register for a date range, optional flag, condition text, due date
        /// and ledger. The branch always comes from PublicVariables.
        /// </summary>
        public DataTable SalesOrderRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strCondition, DateTime dueOn, string strLedgerId)
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("SalesOrderRegisterFill", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = sda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;
                param = sda.SelectCommand.Parameters.Add("@condition", SqlDbType.VarChar);
                // strCondition is passed as a plain VarChar parameter value, never spliced into
                // SQL text here. What it means is decided inside the procedure.
                param.Value = strCondition;
                param = sda.SelectCommand.Parameters.Add("@dueOn", SqlDbType.DateTime);
                param.Value = dueOn;
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Unlike SalesOrderReportFill, the branch here cannot be chosen by the caller.
                param.Value = PublicVariables._branchId;
                // Errors from this method carry the SOMSP1 prefix in the dialog.
                sda.Fill(DataTable1);
            }
            catch (Exception e) { DravitroMessage.Show("SOMSP1:" + e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            return DataTable1;
        }
        /// <summary>
        /// Same filters as SalesOrderRegisterFill, plus caller-supplied branch, salesman and
        /// currency ids. It calls a different procedure, SalesOrderReportFill.
        /// </summary>
        public DataTable SalesOrderReportFill(DateTime fromDate, DateTime toDate, bool optional, string strCondition, DateTime dueOn, string strLedgerId, string strBranchId,string strSalesManId,string strCurrencyId)
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("SalesOrderReportFill", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = sda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;
                param = sda.SelectCommand.Parameters.Add("@condition", SqlDbType.VarChar);
                param.Value = strCondition;
                param = sda.SelectCommand.Parameters.Add("@dueOn", SqlDbType.DateTime);
                param.Value = dueOn;
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is the strBranchId argument, not PublicVariables, so a report can
                // cover a branch other than the session's.
                param.Value = strBranchId;
                param = sda.SelectCommand.Parameters.Add("@salesManId", SqlDbType.VarChar);
                param.Value = strSalesManId;
                param = sda.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;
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
        /// Calls the procedure named GetSalesOrderNoCorrespondingtoLedgerAndBranch, whose name
        /// differs from this method's. It passes a ledger, the session branch and a delivery note
        /// master id.
        /// </summary>
        public DataTable GetOrderNoCorrespondingtoLedgerAndBranch(string strLedgerId,string strDeliveryNoteMasterId)
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("GetSalesOrderNoCorrespondingtoLedgerAndBranch", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                // The delivery note master id is passed through as given; how it narrows the list
                // is decided by the procedure.
                param = sda.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                param.Value = strDeliveryNoteMasterId;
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
        /// Report variant that takes the branch as an argument and sends no third id, unlike the
        /// two sibling lookups that use the session branch.
        /// </summary>
        public DataTable GetSalesOrderNoCorrespondingtoLedgerAndBranchForRpt(string strLedgerId, string strBranchId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("GetSalesOrderNoCorrespondingtoLedgerAndBranchForRpt", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                // Behaves the same as the other fill methods; on failure the caller gets an empty
                // table.
                sda.Fill(dtbl);
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;

        }
        /// <summary>
        /// Lists sales order numbers for a ledger in the session branch, sending a sales master id
        /// alongside them.
        /// </summary>
        public DataTable GetSalesOrderNoCorrespondingtoLedgerAndBranchByNotInCurrSI(string strLedgerId, string strSalesMasterId)
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("GetSalesOrderNoCorrespondingtoLedgerAndBranchByNotInCurrSI", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                // The sales master id is the only parameter that sets this call apart from
                // GetOrderNoCorrespondingtoLedgerAndBranch, which sends a delivery note id in this
                // place.
                param = sda.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                param.Value = strSalesMasterId;
                sda.Fill(DataTable1);
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            // Returns the filled table, or an empty one if the procedure failed and the message
            // was shown.
            return DataTable1;
        }
    }
}
