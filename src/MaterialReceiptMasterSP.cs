/*
 * Wraps stored procedures for material receipt masters behind methods that take plain values or an
 * info object. They return a DataTable, an info object, a flag, a number, or nothing. Each method
 * follows the same path: open the inherited sqlcon when it is closed, build a command or adapter
 * that names the procedure, attach parameters by name, run it, and close the connection in
 * finally. Several methods take branch and year from PublicVariables rather than from the caller,
 * so those statics must be set before any call. Calls that overlap on one instance would share and
 * close the same connection. Read methods that fail return their starting value after the message:
 * an empty table, a default info object, false or 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Data access for material receipt masters through stored procedures on the inherited sqlcon
    /// connection. Every method opens the connection if needed, closes it on exit, and shows errors;
    /// the add and edit then rethrow them, the others do not.
    /// </summary>
    class MaterialReceiptMasterSP : DBConnection
    {   
        /// <summary>
        /// Saves a new receipt master and returns the procedure's result set. An error shows a
        /// message and is then rethrown.
        /// </summary>
        public DataTable MaterialReceiptMasterAdd(ValtaTra.MaterialReceiptMasterInfo materialreceiptmasterinfo)
        {
            // To Add data to the Database.
            DataTable materialReceiptMasterAddResult = new DataTable();
            // The result table is created before the try. On success it holds whatever rows the
            // procedure selects. On failure it is never returned, because the catch rethrows.
            try
            {   // Open connection with database
                // Open is called only for a Closed state, and an already open connection is
                // reused. The finally closes it either way, so a caller that opened sqlcon itself
                // finds it closed after this returns.
                if (sqlcon.State==ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlDataAdapter materialReceiptMasterAddAdapter = new SqlDataAdapter("MaterialReceiptMasterAdd", sqlcon);//Initializing to store procedure as MaterialReceiptMasterAdd
                // Fill is used instead of ExecuteNonQuery so that any result set the procedure
                // selects comes back to the caller as rows. If the procedure selects nothing, the
                // table stays empty with no columns.
                materialReceiptMasterAddAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter materialReceiptMasterAddParameter = new SqlParameter();//Using sqlparameter to insert values
                // With CommandType set to StoredProcedure, parameters bind by name rather than
                // position. Each name here, including @receieptNo and @currecyConversionId as
                // spelled, must match the name the procedure declares; the order of the Add calls
                // does not matter.
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@receieptNo", SqlDbType.VarChar);
                // If an info property is null, the parameter has no value and SqlClient leaves it
                // out of the call. The procedure then uses its own default for that parameter, or
                // fails if it has none.
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.ReceieptNo;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.Date;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.LedgerId;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.OrderMasterId;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.Optional;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.Narration;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.CurrecyConversionId;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.TotalAmount;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.UserId;
                // Branch comes from the static PublicVariables._branchId, not from the info
                // object. The receipt is therefore saved under whichever branch is current at call
                // time.
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = PublicVariables._branchId;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.LrNo;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.TransportCompany;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.Extra1;
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = materialreceiptmasterinfo.Extra2;
                // Year also comes from PublicVariables. Only the add sends @yearId; the edit below
                // sends no year at all.
                materialReceiptMasterAddParameter = materialReceiptMasterAddAdapter.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                materialReceiptMasterAddParameter.Value = PublicVariables._yearId;
                // The adapter finds the connection already open, so Fill leaves it open after
                // running, and the finally is what closes it.
                materialReceiptMasterAddAdapter.Fill(materialReceiptMasterAddResult);//Fill values to datatable
            }
            catch (Exception ex)
            {
                // The exception is shown and then rethrown, so the caller's save stops.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }

            // Reached only on success, since every failure leaves through the rethrow above.
            return materialReceiptMasterAddResult;
        }

        /// <summary>
        /// Sends the same receipt fields as the add to the MaterialReceiptMasterEdit procedure,
        /// plus the receipt master id. It runs through ExecuteNonQuery, so nothing the procedure
        /// selects comes back. The caller learns of a failure only from the rethrown exception.
        /// </summary>
        public void MaterialReceiptMasterEdit(ValtaTra.MaterialReceiptMasterInfo materialreceiptmasterinfo)
        {
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlCommand materialReceiptMasterEditCommand = new SqlCommand("MaterialReceiptMasterEdit", sqlcon);//Initializing to store procedure as MaterialReceiptMasterEdit
                materialReceiptMasterEditCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter materialReceiptMasterEditParameter = new SqlParameter();//Using sqlparameter to insert values
                // @receiptMasterId is the one parameter the add does not send. The add's @yearId,
                // in turn, is absent here.
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.ReceiptMasterId;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@receieptNo", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.ReceieptNo;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@date", SqlDbType.DateTime);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.Date;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.LedgerId;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.OrderMasterId;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@optional", SqlDbType.Bit);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.Optional;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.Narration;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.CurrecyConversionId;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.TotalAmount;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.UserId;
                // Branch again comes from PublicVariables. An edit made while another branch is
                // current sends that branch, whatever branch the receipt was first saved under.
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = PublicVariables._branchId;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.LrNo;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.TransportCompany;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.Extra1;
                materialReceiptMasterEditParameter = materialReceiptMasterEditCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                materialReceiptMasterEditParameter.Value = materialreceiptmasterinfo.Extra2;
                // The row count from ExecuteNonQuery is discarded, so this method itself does not
                // report whether any row changed.
                materialReceiptMasterEditCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown after the message, as in the add, so a failed edit cannot look like a
                // success to the caller.
                throw;
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Fills a table with the rows the MaterialReceiptMasterViewAll procedure returns. No
        /// parameters are sent, so neither branch nor year narrows the call from this side.
        /// </summary>
        public DataTable MaterialReceiptMasterViewAll()
        {
            //To Fill Data to DataTable
            DataTable materialReceiptMasterViewAllResult = new DataTable();
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter materialReceiptMasterViewAllAdapter = new SqlDataAdapter("MaterialReceiptMasterViewAll", sqlcon);//Initializing to store procedure as MaterialReceiptMasterViewAll
                materialReceiptMasterViewAllAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                materialReceiptMasterViewAllAdapter.Fill(materialReceiptMasterViewAllResult);//Fill values to datatable
            }
            catch (Exception ex)
            {
                // No rethrow here. The table is returned as it stands, empty if the failure came
                // before Fill added rows, so an empty result can mean either no data or an error.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }

            return materialReceiptMasterViewAllResult;
        }

        /// <summary>
        /// Reads one receipt master into an info object through a data reader. Columns are mapped
        /// by position, 0 to 17, so the procedure's column order must stay in step with the
        /// assignments below.
        /// </summary>
        public MaterialReceiptMasterInfo MaterialReceiptMasterView(string receiptMasterId)
        {
            //To Save data to info
            MaterialReceiptMasterInfo materialReceiptMasterViewResult = new MaterialReceiptMasterInfo();
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlCommand materialReceiptMasterViewCommand = new SqlCommand("MaterialReceiptMasterView", sqlcon);//Initializing to store procedure as MaterialReceiptMasterView
                materialReceiptMasterViewCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter materialReceiptMasterViewParameter = new SqlParameter();//Using sqlparameter to insert values
                // The id is sent as VarChar, so it is handled as text on this side even when it
                // looks numeric.
                materialReceiptMasterViewParameter = materialReceiptMasterViewCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                materialReceiptMasterViewParameter.Value = receiptMasterId;
                // The reader holds the connection until it is closed, so no other command can run
                // on sqlcon until then.
                SqlDataReader materialReceiptMasterViewDatareader = materialReceiptMasterViewCommand.ExecuteReader();
                // Each row overwrites the same object, so if the procedure returns several rows
                // the last one wins. With no rows, the method returns a new info object that keeps
                // its default values.
                while (materialReceiptMasterViewDatareader.Read())
                {
                    // Text columns go through ToString, so a NULL column becomes an empty string
                    // rather than null.
                    materialReceiptMasterViewResult.ReceiptMasterId = materialReceiptMasterViewDatareader[0].ToString();
                    materialReceiptMasterViewResult.VoucherNo = materialReceiptMasterViewDatareader[1].ToString();
                    materialReceiptMasterViewResult.ReceieptNo = materialReceiptMasterViewDatareader[2].ToString();
                    // DateTime.Parse reads the text in the current culture. A NULL date becomes an
                    // empty string, which throws FormatException, and the object is returned with
                    // only the earlier columns filled. For example, a NULL in column 3 leaves
                    // ReceiptMasterId, VoucherNo and ReceieptNo set and everything from Date
                    // onward at defaults.
                    materialReceiptMasterViewResult.Date = DateTime.Parse(materialReceiptMasterViewDatareader[3].ToString());
                    materialReceiptMasterViewResult.LedgerId = materialReceiptMasterViewDatareader[4].ToString();
                    materialReceiptMasterViewResult.OrderMasterId = materialReceiptMasterViewDatareader[5].ToString();
                    // A bit column reads as a bool whose text is True or False, which bool.Parse
                    // accepts. A NULL fails the same way a NULL date does.
                    materialReceiptMasterViewResult.Optional = bool.Parse(materialReceiptMasterViewDatareader[6].ToString());
                    materialReceiptMasterViewResult.Narration = materialReceiptMasterViewDatareader[7].ToString();
                    materialReceiptMasterViewResult.CurrecyConversionId = materialReceiptMasterViewDatareader[8].ToString();
                    // The amount round-trips through text because ToString and decimal.Parse both
                    // use the current culture. A NULL amount throws and stops the read here.
                    materialReceiptMasterViewResult.TotalAmount = decimal.Parse(materialReceiptMasterViewDatareader[9].ToString());
                    materialReceiptMasterViewResult.UserId = materialReceiptMasterViewDatareader[10].ToString();
                    materialReceiptMasterViewResult.BranchId = materialReceiptMasterViewDatareader[11].ToString();
                    // VoucherNo, BranchId, SuffixPrefixId and ExtraDate are read here, but neither
                    // the add nor the edit sends them.
                    materialReceiptMasterViewResult.SuffixPrefixId = materialReceiptMasterViewDatareader[12].ToString();
                    materialReceiptMasterViewResult.LrNo = materialReceiptMasterViewDatareader[13].ToString();
                    materialReceiptMasterViewResult.TransportCompany = materialReceiptMasterViewDatareader[14].ToString();
                    // Column 15 is parsed as a date as well. A NULL there also aborts the read,
                    // leaving Extra1 and Extra2 unset.
                    materialReceiptMasterViewResult.ExtraDate = DateTime.Parse(materialReceiptMasterViewDatareader[15].ToString());
                    materialReceiptMasterViewResult.Extra1 = materialReceiptMasterViewDatareader[16].ToString();
                    materialReceiptMasterViewResult.Extra2 = materialReceiptMasterViewDatareader[17].ToString();
                }
                // This Close is skipped when a parse throws; in that case the finally still closes
                // the connection.
                materialReceiptMasterViewDatareader.Close();
            }
            catch (Exception ex)
            {
                // Unlike the add and edit, there is no rethrow. The caller gets a partly filled or
                // default object and cannot tell it apart from a real record.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }
            return materialReceiptMasterViewResult;
        }

        /// <summary>
        /// Runs the delete procedure for one receipt master and turns its scalar reply into a bool.
        /// Any failure, including a reply that does not read as a boolean, gives false.
        /// </summary>
        public bool MaterialReceiptMasterDelete(string ReceiptMasterId)
        {
            // Starts at false, so every path that never reaches the parse returns false.
            bool materialReceiptMasterDeleteResult = false;
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlCommand materialReceiptMasterDeleteCommand = new SqlCommand("MaterialReceiptMasterDelete", sqlcon);//Initializing to store procedure as MaterialReceiptMasterDelete
                materialReceiptMasterDeleteCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter materialReceiptMasterDeleteParameter = new SqlParameter();//Using sqlparameter to insert values
                materialReceiptMasterDeleteParameter = materialReceiptMasterDeleteCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                materialReceiptMasterDeleteParameter.Value = ReceiptMasterId;
                // ExecuteScalar returns the first column of the first row, and its text must parse
                // as True or False, ignoring case. A bit column works. An int 1 gives "1" and
                // throws FormatException. No row at all gives null, whose ToString throws. Both
                // throws land in the catch, and the method returns false.
                materialReceiptMasterDeleteResult = bool.Parse(materialReceiptMasterDeleteCommand.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                materialReceiptMasterDeleteResult = false;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }

            return materialReceiptMasterDeleteResult;
        }

        /// <summary>
        /// Asks the MaterialReceiptMasterMax procedure for a single number and parses it as an int.
        /// The result is 0 both when the procedure returns 0 and when anything fails.
        /// </summary>
        public int MaterialReceiptMasterGetMax()
        {
            int materialReceiptMasterGetMaxResult = 0;
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // No parameters are sent, so from this side the number does not depend on branch
                // or year.
                SqlCommand materialReceiptMasterMaxCommand = new SqlCommand("MaterialReceiptMasterMax", sqlcon);//Initializing to store procedure as MaterialReceiptMasterMax
                materialReceiptMasterMaxCommand.CommandType = CommandType.StoredProcedure;
                // The scalar goes through ToString and int.Parse. A reply of 41 returns 41. A NULL
                // reply gives an empty string, and a decimal such as 12.0 keeps its fraction text;
                // both throw FormatException and end with the message and 0.
                materialReceiptMasterGetMaxResult = int.Parse(materialReceiptMasterMaxCommand.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }

            return materialReceiptMasterGetMaxResult;
        }

        /// <summary>
        /// Fills a register table for a date range, the optional flag and one ledger, limited to
        /// the current branch from PublicVariables. Unlike the report fill further down, the caller
        /// cannot choose the branch.
        /// </summary>
        public DataTable MaterialReceiptRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId)
        {
            // To Fill items to material receipt register.
            DataTable materialReceiptRegisterFillResult = new DataTable();
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlDataAdapter MaterialReceiptRegisterFillAdapter = new SqlDataAdapter("MaterialReceiptRegisterFill", sqlcon);//Initializing to store procedure as MaterialReceiptRegisterFill
                MaterialReceiptRegisterFillAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter MaterialReceiptRegisterFillParameter = new SqlParameter();//Using sqlparameter to insert values
                // Both dates are sent as DateTime with any time part kept, so how the bounds are
                // compared is decided by the procedure.
                MaterialReceiptRegisterFillParameter = MaterialReceiptRegisterFillAdapter.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                MaterialReceiptRegisterFillParameter.Value = fromDate;
                MaterialReceiptRegisterFillParameter = MaterialReceiptRegisterFillAdapter.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                MaterialReceiptRegisterFillParameter.Value = toDate;
                MaterialReceiptRegisterFillParameter = MaterialReceiptRegisterFillAdapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                MaterialReceiptRegisterFillParameter.Value = optional;
                MaterialReceiptRegisterFillParameter = MaterialReceiptRegisterFillAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                MaterialReceiptRegisterFillParameter.Value = strLedgerId;
                MaterialReceiptRegisterFillParameter = MaterialReceiptRegisterFillAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                MaterialReceiptRegisterFillParameter.Value = PublicVariables._branchId;
                MaterialReceiptRegisterFillAdapter.Fill(materialReceiptRegisterFillResult);//Fill values to datatable
            }
            catch (Exception ex)
            {
                // The message puts a fixed tag ahead of the exception text, which sets this
                // method's errors apart from the others shown under the same caption.
                DravitroMessage.Show("MRSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }
            return materialReceiptRegisterFillResult;
        }

        /// <summary>
        /// Fetches rows for one receipt master id as a DataTable rather than an info object. Fill
        /// keeps NULL columns as DBNull, so a NULL does not break a parse the way it does in
        /// MaterialReceiptMasterView.
        /// </summary>
        public DataTable MaterialReceiptMasterViewByReceiptMasterId(string strReceiptMasterId)
        {
            DataTable materialReceiptMasterViewByReceiptMasterIdResult = new DataTable();
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlDataAdapter materialReceiptMasterViewByReceiptMasterIdAdapter = new SqlDataAdapter("MaterialReceiptMasterViewByReceiptMasterId", sqlcon);//Initializing to store procedure as MaterialReceiptMasterViewByReceiptMasterId
                materialReceiptMasterViewByReceiptMasterIdAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter materialReceiptMasterViewByReceiptMasterIdParameter = new SqlParameter();//Using sqlparameter to insert values
                materialReceiptMasterViewByReceiptMasterIdParameter = materialReceiptMasterViewByReceiptMasterIdAdapter.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                materialReceiptMasterViewByReceiptMasterIdParameter.Value = strReceiptMasterId;
                materialReceiptMasterViewByReceiptMasterIdAdapter.Fill(materialReceiptMasterViewByReceiptMasterIdResult);//Fill values to datatable
            }
            catch (Exception ex)
            {
                // Tagged like the register fill, with its own prefix. The table is returned empty,
                // or as far as Fill got.
                DravitroMessage.Show("MRMSP2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }
            return materialReceiptMasterViewByReceiptMasterIdResult;
        }

        /// <summary>
        /// Fills report rows with the widest filter set in this class: date range, optional flag,
        /// ledger, branch, a condition text, and order and currency ids. Here the branch comes from
        /// the caller, not from PublicVariables, so a report can cover a branch other than the
        /// current one.
        /// </summary>
        public DataTable MaterialReceiptReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strCondition, string strOrderId, string strCurrencyId, string strBranchId)
        {
            //To Fill Data using conditions
            DataTable MaterialReceiptReportFillResult = new DataTable();
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlDataAdapter materialReceiptReportFillAdapter = new SqlDataAdapter("MaterialReceiptReportFill", sqlcon);//Initializing to store procedure as MaterialReceiptReportFill
                materialReceiptReportFillAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter MaterialReceiptReportFillParameter = new SqlParameter();//Using sqlparameter to insert values
                // Parameters are added in a different order from the method's arguments. This
                // works because stored procedure parameters bind by name.
                MaterialReceiptReportFillParameter = materialReceiptReportFillAdapter.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                MaterialReceiptReportFillParameter.Value = fromDate;
                MaterialReceiptReportFillParameter = materialReceiptReportFillAdapter.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                MaterialReceiptReportFillParameter.Value = toDate;
                MaterialReceiptReportFillParameter = materialReceiptReportFillAdapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                MaterialReceiptReportFillParameter.Value = optional;
                MaterialReceiptReportFillParameter = materialReceiptReportFillAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                MaterialReceiptReportFillParameter.Value = strLedgerId;
                MaterialReceiptReportFillParameter = materialReceiptReportFillAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                MaterialReceiptReportFillParameter.Value = strBranchId;
                MaterialReceiptReportFillParameter = materialReceiptReportFillAdapter.SelectCommand.Parameters.Add("@condition", SqlDbType.VarChar);
                MaterialReceiptReportFillParameter.Value = strCondition;
                MaterialReceiptReportFillParameter = materialReceiptReportFillAdapter.SelectCommand.Parameters.Add("@orderId", SqlDbType.VarChar);
                MaterialReceiptReportFillParameter.Value = strOrderId;
                MaterialReceiptReportFillParameter = materialReceiptReportFillAdapter.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                MaterialReceiptReportFillParameter.Value = strCurrencyId;
                materialReceiptReportFillAdapter.Fill(MaterialReceiptReportFillResult);//Fill values to datatable
            }
            catch (Exception ex)
            {
                // The error is shown and the table is returned as it stands, so a report built on
                // it shows no rows rather than failing.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }
            return MaterialReceiptReportFillResult;
        }

        /// <summary>
        /// Fills a table from its procedure for a ledger, the current branch from PublicVariables,
        /// and a rejection-out master id. How that id filters the rows is decided inside the
        /// procedure.
        /// </summary>
        public DataTable GetMaterialReceiptNoCorrespondingtoLedgerAndBranch(string strLedgerId, string strRejectionOutMasterId)
        {
            DataTable getMaterialReceiptNoCorrespondingtoLedgerAndBranchResult = new DataTable();
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlDataAdapter getMaterialReceiptNoCorrespondingtoLedgerAndBranchAdapter = new SqlDataAdapter("GetMaterialReceiptNoCorrespondingtoLedgerAndBranch", sqlcon);//Initializing to store procedure as GetMaterialReceiptNoCorrespondingtoLedgerAndBranch
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter getMaterialReceiptNoCorrespondingtoLedgerAndBranchParameter = new SqlParameter();//Using sqlparameter to insert values
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchParameter = getMaterialReceiptNoCorrespondingtoLedgerAndBranchAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchParameter.Value = strLedgerId;
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchParameter = getMaterialReceiptNoCorrespondingtoLedgerAndBranchAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Branch comes from PublicVariables here, as in the register fill, so the caller
                // cannot pass another branch.
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchParameter.Value = PublicVariables._branchId;
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchParameter = getMaterialReceiptNoCorrespondingtoLedgerAndBranchAdapter.SelectCommand.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchParameter.Value = strRejectionOutMasterId;
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchAdapter.Fill(getMaterialReceiptNoCorrespondingtoLedgerAndBranchResult);//Fill values to datatable
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }
            return getMaterialReceiptNoCorrespondingtoLedgerAndBranchResult;
        }

        /// <summary>
        /// Same shape as the method above, with a purchase master id in place of the rejection-out
        /// id. The current branch again comes from PublicVariables.
        /// </summary>
        public DataTable GetMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPI(string strLedgerId, string strPurchaseMasterId)
        {
            DataTable getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIResult = new DataTable();
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlDataAdapter getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIAdapter = new SqlDataAdapter("GetMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPI", sqlcon);//Initializing to store procedure as GetMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPI
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIParameter = new SqlParameter();//Using sqlparameter to insert values
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIParameter = getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIParameter.Value = strLedgerId;
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIParameter = getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIParameter.Value = PublicVariables._branchId;
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIParameter = getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIAdapter.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIParameter.Value = strPurchaseMasterId;
                getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIAdapter.Fill(getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIResult);//Fill values to datatable
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }
            return getMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPIResult;
        }

        /// <summary>
        /// Report variant of the same lookup. Both ledger and branch come from the caller, and no
        /// third id is sent.
        /// </summary>
        public DataTable GetMaterialReceiptNoCorrespondingtoLedgerAndBranchForRpt(string strLedgerId, string strBranchId)
        {
            DataTable getMaterialReceiptNoCorrespondingtoLedgerAndBranchByForRptResult = new DataTable();
            try
            {   // Open connection with database
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Insert values to Store Procedure
                SqlDataAdapter materialReceiptNoCorrespondingtoLedgerAndBranchByForRptAdapter = new SqlDataAdapter("GetMaterialReceiptNoCorrespondingtoLedgerAndBranchForRpt", sqlcon);//Initializing to store procedure as GetMaterialReceiptNoCorrespondingtoLedgerAndBranchForRpt
                materialReceiptNoCorrespondingtoLedgerAndBranchByForRptAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter materialReceiptNoCorrespondingtoLedgerAndBranchByForRptParameter = new SqlParameter();//Using sqlparameter to insert values
                materialReceiptNoCorrespondingtoLedgerAndBranchByForRptParameter = materialReceiptNoCorrespondingtoLedgerAndBranchByForRptAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                materialReceiptNoCorrespondingtoLedgerAndBranchByForRptParameter.Value = strLedgerId;
                materialReceiptNoCorrespondingtoLedgerAndBranchByForRptParameter = materialReceiptNoCorrespondingtoLedgerAndBranchByForRptAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                materialReceiptNoCorrespondingtoLedgerAndBranchByForRptParameter.Value = strBranchId;
                materialReceiptNoCorrespondingtoLedgerAndBranchByForRptAdapter.Fill(getMaterialReceiptNoCorrespondingtoLedgerAndBranchByForRptResult);
            }
            catch (Exception ex)
            {
                // As in the other read methods, the error is shown and an empty or partly filled
                // table comes back instead of an exception.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {// close connections in all cases
                sqlcon.Close();
            }
            return getMaterialReceiptNoCorrespondingtoLedgerAndBranchByForRptResult;
        }
    }
}
