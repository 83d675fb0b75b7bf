/*
 * Wraps the stored procedures for stock transfer headers and their reports. It turns
 * TransferMasterInfo objects into typed parameters and reads results back as DataTables, a
 * TransferMasterInfo or an int. All methods share the one connection inherited from DBConnection,
 * so each call ends by closing it even if a caller had opened it beforehand. Two values come from
 * PublicVariables instead of the arguments: the year id on an add and the branch id in the
 * register report, so those globals must be set before these calls. Edit, view and delete find a
 * header by its id string, while the three report fills pass their filters straight through.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace ValtaTra
{
    /// <summary>
    /// Data access for stock transfers. Every call runs one stored procedure on the inherited
    /// sqlcon. It opens the connection only when it is closed and always closes it in finally.
    /// Errors are shown to the user and not rethrown, so callers get an empty table, a default
    /// object or 0 on failure; the add, the edit and StockTransferDeleteDetails pass their error
    /// on.
    /// </summary>
    public class TransferMasterSP : DBConnection
    {
        #region TransferMaster Stored Procedure Calling

        //function for TransferMaster save

        public DataTable TransferMasterAdd(TransferMasterInfo transfermasterinfo)
        {
            // A failure of the procedure is shown and then rethrown, so a save stops.
            DataTable dt = new DataTable();
            try
            {
               
                

                    // Fill would open a closed connection by itself and close it again; opening it
                    // here first leaves the closing to the finally block, the same as for the
                    // ExecuteNonQuery calls below.
                    if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                    // The adapter runs the procedure and copies whatever result set it selects
                    // into dt, so the caller gets back the rows the procedure returns, or an empty
                    // table if it returns none.
                    SqlDataAdapter da = new SqlDataAdapter("TransferMasterAdd", sqlcon);
                    da.SelectCommand.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter();
                    // Parameters are matched by name, so their order here need not follow the
                    // procedure; VarChar parameters have no size set, so each size follows the
                    // string it is given.
                    param = da.SelectCommand.Parameters.Add("@transferNo", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.TransferNo;
                    param = da.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                    param.Value = transfermasterinfo.Date;
                    param = da.SelectCommand.Parameters.Add("@branchIdFrom", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.BranchIdFrom;
                    param = da.SelectCommand.Parameters.Add("@branchIdTo", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.BranchIdTo;
                    param = da.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.LrNo;
                    param = da.SelectCommand.Parameters.Add("@transportCompany", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.TransportCompany;
                    param = da.SelectCommand.Parameters.Add("@totalAdditionalCost", SqlDbType.Decimal);
                    param.Value = transfermasterinfo.TotalAdditionalCost;
                    param = da.SelectCommand.Parameters.Add("@grandTotal", SqlDbType.Decimal);
                    param.Value = transfermasterinfo.GrandTotal;
                    param = da.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.Narration;
                    param = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                    param.Value = transfermasterinfo.Optional;
                    param = da.SelectCommand.Parameters.Add("@status", SqlDbType.Bit);
                    param.Value = transfermasterinfo.Status;
                    param = da.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.UserId;
                    param = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.BranchId;
                    param = da.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.Extra1;
                    param = da.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.Extra2;
                    // The year comes from the global PublicVariables._yearId, not from the info
                    // object; TransferMasterId, VoucherNo, SuffixPrefixId and ExtraDate are not
                    // sent on an add at all.
                    param = da.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                    param.Value = PublicVariables._yearId;
                    da.Fill(dt);
                   

               
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.ToString());
                throw;
            }
            finally
            {
                // Runs before the rethrow leaves the method, so the connection is closed on both
                // the success and the failure path.
                sqlcon.Close();
            }
            // Reached only on success, since the catch rethrows; the table may still hold zero
            // rows.
            return dt;
        }

        //function for TransferMaster update

        public void TransferMasterEdit(TransferMasterInfo transfermasterinfo)
        {
            try
            {
               
                    if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                    // Sends the same fields as the add plus @transferMasterId to pick the row; no
                    // @yearId is passed, so an edit sends no year.
                    SqlCommand sqlcmd = new SqlCommand("TransferMasterEdit", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter();
                    param = sqlcmd.Parameters.Add("@transferMasterId", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.TransferMasterId;
                    param = sqlcmd.Parameters.Add("@transferNo", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.TransferNo;
                    param = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                    param.Value = transfermasterinfo.Date;
                    param = sqlcmd.Parameters.Add("@branchIdFrom", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.BranchIdFrom;
                    param = sqlcmd.Parameters.Add("@branchIdTo", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.BranchIdTo;
                    param = sqlcmd.Parameters.Add("@lrNo", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.LrNo;
                    param = sqlcmd.Parameters.Add("@transportCompany", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.TransportCompany;
                    param = sqlcmd.Parameters.Add("@totalAdditionalCost", SqlDbType.Decimal);
                    param.Value = transfermasterinfo.TotalAdditionalCost;
                    param = sqlcmd.Parameters.Add("@grandTotal", SqlDbType.Decimal);
                    param.Value = transfermasterinfo.GrandTotal;
                    param = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.Narration;
                    param = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                    param.Value = transfermasterinfo.Optional;
                    param = sqlcmd.Parameters.Add("@status", SqlDbType.Bit);
                    param.Value = transfermasterinfo.Status;
                    param = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.UserId;
                    param = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.BranchId;
                    param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.Extra1;
                    param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                    param.Value = transfermasterinfo.Extra2;
                    // The affected-row count is ignored, so an id that matches no row finishes
                    // without error unless the procedure raises one itself.
                    sqlcmd.ExecuteNonQuery();
               
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.ToString());
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        //function for TransferMaster view all

        public DataTable TransferMasterViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                

                    if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                    // No parameters are sent, so no year or branch filter is applied from this
                    // side; the procedure alone decides the rows and columns.
                    SqlDataAdapter da = new SqlDataAdapter("TransferMasterViewAll", sqlcon);
                    da.SelectCommand.CommandType = CommandType.StoredProcedure;
                    da.Fill(dt);
               
            }
            catch (Exception ex)
            {
                // On failure the table is returned as Fill left it, which is empty if the error
                // came before any rows were read.
                DravitroMessage.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        //function for TransferMaster view

        public TransferMasterInfo TransferMasterView(string transferMasterId)
        {
            // Starts with default fields; if the procedure returns no row, this object is returned
            // unchanged.
            TransferMasterInfo transfermasterinfo = new TransferMasterInfo();
            try
            {

                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                SqlCommand sqlcmd = new SqlCommand("TransferMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@transferMasterId", SqlDbType.VarChar);
                param.Value = transferMasterId;
                SqlDataReader dr = sqlcmd.ExecuteReader();
                    // Columns are read by position 0 to 18, so the procedure must return them in
                    // exactly this order; if it returns several rows, each one overwrites the last
                    // and the final row wins.
                    while (dr.Read())
                    {
                        transfermasterinfo.TransferMasterId = dr[0].ToString();
                        transfermasterinfo.VoucherNo = dr[1].ToString();
                        transfermasterinfo.SuffixPrefixId = dr[2].ToString();
                        transfermasterinfo.TransferNo = dr[3].ToString();
                        // Values go through ToString and back through Parse in the current
                        // culture. A NULL column gives an empty string, Parse throws
                        // FormatException, and the catch returns the object filled only up to that
                        // column; a NULL in column 9, for example, leaves TotalAdditionalCost and
                        // every later field unset.
                        transfermasterinfo.Date = DateTime.Parse(dr[4].ToString());
                        transfermasterinfo.BranchIdFrom = dr[5].ToString();
                        transfermasterinfo.BranchIdTo = dr[6].ToString();
                        transfermasterinfo.LrNo = dr[7].ToString();
                        transfermasterinfo.TransportCompany = dr[8].ToString();
                        transfermasterinfo.TotalAdditionalCost = decimal.Parse(dr[9].ToString());
                        transfermasterinfo.GrandTotal = decimal.Parse(dr[10].ToString());
                        transfermasterinfo.Narration = dr[11].ToString();
                        // A bit column reads as a bool whose string is True or False, which
                        // Boolean.Parse accepts.
                        transfermasterinfo.Optional = Boolean.Parse(dr[12].ToString());
                        transfermasterinfo.Status = Boolean.Parse(dr[13].ToString());
                        transfermasterinfo.UserId = dr[14].ToString();
                        transfermasterinfo.BranchId = dr[15].ToString();
                        transfermasterinfo.ExtraDate = DateTime.Parse(dr[16].ToString());
                        transfermasterinfo.Extra1 = dr[17].ToString();
                        transfermasterinfo.Extra2 = dr[18].ToString();



                    }
                    dr.Close();
               
            }
            catch (Exception ex)
            {
                // Not rethrown, so the caller receives the partly filled or wholly default object
                // with no sign of the error.
                DravitroMessage.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return transfermasterinfo;
        }
        //function for TransferMaster delete
        public void TransferMasterDelete(string TransferMasterId)
        {
            try
            {
               
                    if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                    // Only the id is sent and the affected-row count is not checked, so an unknown
                    // id passes silently.
                    SqlCommand sqlcmd = new SqlCommand("TransferMasterDelete", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter();
                    param = sqlcmd.Parameters.Add("@transferMasterId", SqlDbType.VarChar);
                    param.Value = TransferMasterId;
                    sqlcmd.ExecuteNonQuery();
               
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        //function for get max
        public int TransferMasterGetMax()
        {
            // Stays 0 when the call fails, so the caller sees a failure and a real maximum of 0 as
            // the same value.
            int max = 0;
            try
            {
              
                    if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                    SqlCommand sqlcmd = new SqlCommand("TransferMasterMax", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                     // ExecuteScalar gives the first column of the first row. With no row it
                     // returns null and ToString throws; a DBNull gives an empty string and
                     // int.Parse throws; both cases end in the catch with 0 returned. A value of
                     // 42 becomes the string 42 and parses to 42, while a decimal 42.0 gives a
                     // string that int.Parse rejects.
                     max = int.Parse(sqlcmd.ExecuteScalar().ToString());
               
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }

        //function for delete deatils
        public void StockTransferDeleteDetails(string masterId)
        {
            try
            {

                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                // Only the master id is sent; which rows are removed is decided by the procedure.
                SqlCommand sqlcmd = new SqlCommand("TransferDeleteDetails", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter p = new SqlParameter();
                    p = sqlcmd.Parameters.Add("@transferMasterId", SqlDbType.VarChar);
                    p.Value = masterId;
                    sqlcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Unlike the calls above, this shows only the message, with an information icon,
                // and then passes the error on, so an edit stops before it adds the new rows.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        #endregion
        #region 3End-Stock Transfer
        

        //function for register report
        public DataTable TransferRegsiterFill(DateTime fromDate, DateTime toDate, bool optional, bool isBranch)
        {
            DataTable dt = new DataTable();
            try
            {
               
                    if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                    // The procedure is found by this exact string, spelling included, so renaming
                    // either side breaks the call.
                    SqlDataAdapter da = new SqlDataAdapter("TransferRegsiterFill", sqlcon);
                    da.SelectCommand.CommandType = CommandType.StoredProcedure;
                    SqlParameter param = new SqlParameter();
                    param = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                    param.Value = fromDate;
                    param = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                    param.Value = toDate;
                    param = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                    param.Value = optional;
                    param = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                    // The branch comes from the global PublicVariables._branchId rather than an
                    // argument, so the report follows whichever branch is current when it runs.
                    param.Value = PublicVariables._branchId;
                    param = da.SelectCommand.Parameters.Add("@isBranchTransfer", SqlDbType.Bit);
                    param.Value = isBranch;
                    da.Fill(dt);
               
            }
            catch (Exception ex)
            {
                // Unlike the master calls, only ex.Message is shown, with an MRSP1: prefix, and
                // the table is returned as far as Fill got.
                DravitroMessage.Show("MRSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;

        }

        //function for register report
        public DataTable BranchTransferReportFill(DateTime fromDate, DateTime toDate, bool optional, string fromGodownId, string toGodownId,string branchId ,string status,string productcode)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                // The filters pass through unchecked, so what an empty string or a given status
                // means is left to the procedure.
                SqlDataAdapter da = new SqlDataAdapter("BranchTransferReportFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;
                param = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;
                // fromGodownId and toGodownId are sent as @fromBranch and @toBranch here, while
                // GodownTransferReportFill sends the same arguments as @fromGodown and @toGodown.
                param = da.SelectCommand.Parameters.Add("@fromBranch", SqlDbType.VarChar);
                param.Value = fromGodownId;
                param = da.SelectCommand.Parameters.Add("@toBranch", SqlDbType.VarChar);
                param.Value = toGodownId;
                // Here @status is a VarChar string, unlike the Bit @status that the add and the
                // edit send.
                param = da.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
                param.Value = status;
                param = da.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                param.Value = productcode;
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // Uses the same MRSP1: prefix as the register fill, so the message alone does not
                // tell which of the three reports failed.
                DravitroMessage.Show("MRSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;

        }

        //function for register report
        public DataTable GodownTransferReportFill(DateTime fromDate, DateTime toDate, bool optional, string fromGodownId, string toGodownId, string branchId, string status, string productcode)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) sqlcon.Open();

                // Mirrors BranchTransferReportFill argument for argument; only the procedure name
                // and the two location parameter names differ.
                SqlDataAdapter da = new SqlDataAdapter("GodownTransferReportFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;
                // This branchId is the caller's argument, not PublicVariables._branchId as in
                // TransferRegsiterFill, so this report can be run for any branch.
                param = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = branchId;
                param = da.SelectCommand.Parameters.Add("@fromGodown", SqlDbType.VarChar);
                param.Value = fromGodownId;
                param = da.SelectCommand.Parameters.Add("@toGodown", SqlDbType.VarChar);
                param.Value = toGodownId;
                param = da.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
                param.Value = status;
                param = da.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                param.Value = productcode;
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // A failure shows the prefixed message and returns the table as far as Fill got,
                // which may be empty.
                DravitroMessage.Show("MRSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;

        }
        #endregion

    }
}
