/*
 * Wraps the stored procedures behind purchase order master records: adding, editing, viewing,
 * deleting, getting a maximum number, and filling register, report and order-number lists. Every
 * method follows the same path on the inherited connection field sqlcon. It opens the connection
 * if it is closed, binds parameters to a command of type StoredProcedure, and runs it through an
 * adapter Fill, ExecuteNonQuery, ExecuteReader or ExecuteScalar. It then closes the connection in
 * finally. Errors are never rethrown: the message goes to DravitroMessage and the caller gets the
 * method's starting value. Several calls read the current user, branch and year from
 * PublicVariables, so those must be set first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ValtaTra
{
    /// <summary>
    /// Every method leaves sqlcon closed on return, even when it was already open on entry, so a
    /// caller must not rely on the connection staying open across calls to this class.
    /// </summary>
    class PurchaseOrderMasterSP:DBConnection
    {
        #region PurchaseOrderMasterAdd
        /// <summary>
        /// Returns whatever result set the PurchaseOrderMasterAdd procedure selects, or an empty
        /// table if anything fails. No order master id, voucher number or suffix/prefix id is sent,
        /// so any such values must come from the procedure. The caller reads them from the returned
        /// rows, if the procedure returns them.
        /// </summary>
        public DataTable PurchaseOrderMasterAdd(PurchaseOrderMasterInfo purchaseordermasterinfo)
        {
            DataTable sqldt = new DataTable();
            try
            {
                // Open is called only in the Closed state; any other state is left as it is. Fill
                // and ExecuteX then use the connection as found.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter's SelectCommand carries the procedure call, and Fill copies its
                // first result set into sqldt.
                SqlDataAdapter sqlda = new SqlDataAdapter("PurchaseOrderMasterAdd", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Each Parameters.Add below returns the parameter it just created, and sqlparam is
                // reassigned to it so that its Value can be set on the next line.
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@orderNo", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.OrderNo;
                // User and branch come from the session values in PublicVariables, not from the
                // info object, so the object's UserId and BranchId are ignored on add.
                sqlparam = sqlda.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._currentUserId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                sqlparam.Value = purchaseordermasterinfo.Date;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@dueDate", SqlDbType.DateTime);
                sqlparam.Value = purchaseordermasterinfo.DueDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = purchaseordermasterinfo.Optional;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@cancelled", SqlDbType.Bit);
                sqlparam.Value = purchaseordermasterinfo.Cancelled;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.LedgerId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.Narration;
                // Parameter names are matched to the procedure's own parameter names as written,
                // so this spelling cannot be changed here without changing the procedure too.
                sqlparam = sqlda.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.CurrecyConversionId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sqlparam.Value = purchaseordermasterinfo.TotalAmount;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.Extra1;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.Extra2;
                // The year is sent only on add; the edit call below sends no year, so an order
                // keeps the year it was created in as far as this code is concerned.
                sqlparam = sqlda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._yearId;
                sqlda.Fill(sqldt);
            }
            catch (Exception ex)
            {
                // On failure the table is returned as it stands, usually empty, so callers that
                // read row 0 of the result must check the row count first.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and on failure alike, which is why every method can open sqlcon
                // lazily without leaking an open connection.
                sqlcon.Close();
            }
            return sqldt;
        }
        #endregion

        #region PurchaseOrderMasterEdit
        /// <summary>
        /// Sends the same fields as add, plus OrderMasterId to pick the row, but without the year.
        /// Nothing is returned, so a failed edit is visible only through the message box and the
        /// caller carries on as if it succeeded.
        /// </summary>
        public void PurchaseOrderMasterEdit(PurchaseOrderMasterInfo purchaseordermasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("PurchaseOrderMasterEdit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcom.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.OrderMasterId;
                sqlparam = sqlcom.Parameters.Add("@orderNo", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.OrderNo;
                sqlparam = sqlcom.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._currentUserId;
                sqlparam = sqlcom.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlparam = sqlcom.Parameters.Add("@date", SqlDbType.DateTime);
                sqlparam.Value = purchaseordermasterinfo.Date;
                sqlparam = sqlcom.Parameters.Add("@dueDate", SqlDbType.DateTime);
                sqlparam.Value = purchaseordermasterinfo.DueDate;
                sqlparam = sqlcom.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = purchaseordermasterinfo.Optional;
                sqlparam = sqlcom.Parameters.Add("@cancelled", SqlDbType.Bit);
                sqlparam.Value = purchaseordermasterinfo.Cancelled;
                sqlparam = sqlcom.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.LedgerId;
                sqlparam = sqlcom.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.Narration;
                sqlparam = sqlcom.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.CurrecyConversionId;
                sqlparam = sqlcom.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sqlparam.Value = purchaseordermasterinfo.TotalAmount;
                sqlparam = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.Extra1;
                sqlparam = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = purchaseordermasterinfo.Extra2;
                // The affected-row count is discarded, so an id that matches no row passes without
                // any sign.
                sqlcom.ExecuteNonQuery();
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
        #endregion

        #region PurchaseOrderMasterViewAll
        /// <summary>
        /// Takes no parameters, so no branch or year filter is sent from here; any such filtering
        /// is up to the procedure.
        /// </summary>
        public DataTable PurchaseOrderMasterViewAll()
        {
            DataTable sqldt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("PurchaseOrderMasterViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.Fill(sqldt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return sqldt;
        }
        #endregion

        #region PurchaseOrderMasterView
        /// <summary>
        /// Fills a new info object from the PurchaseOrderMasterView row. Columns are read by
        /// position 0 to 16, so the procedure's column order must match these indexes exactly. A
        /// new column inserted in the middle would shift every later assignment.
        /// </summary>
        public PurchaseOrderMasterInfo PurchaseOrderMasterView(string orderMasterId)
        {
            PurchaseOrderMasterInfo purchaseordermasterinfo = new PurchaseOrderMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("PurchaseOrderMasterView", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcom.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = orderMasterId;
                SqlDataReader sqldr = sqlcom.ExecuteReader();
                // With several rows, each pass overwrites the object and the last row wins. With
                // no rows, the object keeps the defaults it was constructed with.
                while (sqldr.Read())
                {
                    purchaseordermasterinfo.OrderMasterId = sqldr[0].ToString();
                    purchaseordermasterinfo.VoucherNo = sqldr[1].ToString();
                    purchaseordermasterinfo.OrderNo = sqldr[2].ToString();
                    purchaseordermasterinfo.UserId = sqldr[3].ToString();
                    purchaseordermasterinfo.BranchId = sqldr[4].ToString();
                    purchaseordermasterinfo.SuffixPrefixId = sqldr[5].ToString();
                    // DBNull.ToString gives an empty string, which DateTime.Parse, bool.Parse and
                    // decimal.Parse reject. The exception is then caught below, and the object
                    // comes back filled only up to the failing column. Parse also uses the current
                    // culture, reading back the text that ToString produced in that same culture.
                    purchaseordermasterinfo.Date = DateTime.Parse(sqldr[6].ToString());
                    purchaseordermasterinfo.DueDate = DateTime.Parse(sqldr[7].ToString());
                    purchaseordermasterinfo.Optional = bool.Parse(sqldr[8].ToString());
                    purchaseordermasterinfo.Cancelled = bool.Parse(sqldr[9].ToString());
                    purchaseordermasterinfo.LedgerId = sqldr[10].ToString();
                    purchaseordermasterinfo.Narration = sqldr[11].ToString();
                    purchaseordermasterinfo.CurrecyConversionId = sqldr[12].ToString();
                    purchaseordermasterinfo.TotalAmount = decimal.Parse(sqldr[13].ToString());
                    // ExtraDate is read here even though add and edit never send it, so its value
                    // is whatever the procedure's row holds.
                    purchaseordermasterinfo.ExtraDate = DateTime.Parse(sqldr[14].ToString());
                    purchaseordermasterinfo.Extra1 = sqldr[15].ToString();
                    purchaseordermasterinfo.Extra2 = sqldr[16].ToString();
                }
                // If a Parse above throws, this Close is skipped. The reader is left to the
                // sqlcon.Close in finally, which runs anyway.
                sqldr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return purchaseordermasterinfo;
        }
        #endregion

        #region PurchaseOrderMasterDelete
        /// <summary>
        /// The procedure's first column of the first row is turned to text and passed to
        /// bool.Parse. A bit column arrives as a bool whose text is "True" or "False", which
        /// parses. A numeric 1 gives "1", and a null scalar gives a NullReferenceException; both
        /// end in the catch block, so the method returns false.
        /// </summary>
        public Boolean PurchaseOrderMasterDelete(string OrderMasterId)
        {
            Boolean result = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("PurchaseOrderMasterDelete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcom.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = OrderMasterId;
                result = bool.Parse(sqlcom.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // Resetting here keeps false as the answer for every failure path, including one
                // where the procedure ran but its result could not be parsed.
                result = false;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
        #endregion
        #region PurchaseOrderMasterGetMax
        /// <summary>
        /// Calls the procedure PurchaseOrderMasterMax, whose name differs from the method's. The
        /// scalar goes through ToString and int.Parse, so a result of 42 gives 42. A null result,
        /// or a decimal text such as "42.00", throws, shows the message and returns 0. Callers
        /// cannot tell that 0 from a real 0.
        /// </summary>
        public int PurchaseOrderMasterGetMax()
        {
            int result = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("PurchaseOrderMasterMax", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                result = int.Parse(sqlcom.ExecuteScalar().ToString());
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

        #endregion
        #region PurchaseOrderRegisterFill
        /// <summary>
        /// Filters by date range, optional flag, condition text, due date and ledger, passing each
        /// value through unchanged for the procedure to interpret. The branch is always the session
        /// branch from PublicVariables. The report fill below instead takes the branch from its
        /// caller.
        /// </summary>
        public DataTable PurchaseOrderRegisterFill(DateTime fromDate, DateTime toDate, Boolean optional, string strCondition, DateTime dueOn, string strLedgerId)
        {
            DataTable sqldt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("PurchaseOrderRegisterFill", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = fromDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = toDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = optional;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@condition", SqlDbType.VarChar);
                sqlparam.Value = strCondition;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@dueOn", SqlDbType.DateTime);
                sqlparam.Value = dueOn;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = strLedgerId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlda.Fill(sqldt);
            }
            catch (Exception ex)
            {
                // The POMSP1 prefix, and POMSP2 below, mark which of these two methods raised the
                // message, since all methods share the same caption.
                DravitroMessage.Show("POMSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return sqldt;
        }
        #endregion

        #region PurchaseOrderMasterViewByOrderMasterId
        /// <summary>
        /// Returns the raw row or rows as a table rather than an info object, so no column is
        /// parsed and null columns cause no exception here, unlike the reader-based view above.
        /// </summary>
        public DataTable PurchaseOrderMasterViewByOrderMasterId(string strOrderMasterId)
        {
            DataTable sqldt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("PurchaseOrderMasterViewByOrderMasterId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = strOrderMasterId;
                sqlda.Fill(sqldt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("POMSP2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return sqldt;
        }
        #endregion

        #region GetOrderNoCorrespondingtoLedgerAndBranch
        /// <summary>
        /// Lists order numbers for a ledger in the session branch, with the receipt master id
        /// passed so the procedure can take that receipt into account. An empty table means either
        /// no rows or a shown error.
        /// </summary>
        public DataTable GetOrderNoCorrespondingtoLedgerAndBranch(string strLedgerId,string strReceiptMasterId)
        {
            DataTable sqldt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("GetOrderNoCorrespondingtoLedgerAndBranch", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = strLedgerId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                sqlparam.Value = strReceiptMasterId;
                sqlda.Fill(sqldt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return sqldt;
        }
        #endregion

        #region GetOrderNoCorrespondingtoLedgerAndBranchByNotInCurrPI
        /// <summary>
        /// Same lookup as the method above, keyed by a purchase master id instead of a receipt
        /// master id, again in the session branch.
        /// </summary>
        public DataTable GetOrderNoCorrespondingtoLedgerAndBranchByNotInCurrPI(string strLedgerId, string strPurchaseMasterId)
        {
            DataTable sqldt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("GetOrderNoCorrespondingtoLedgerAndBranchByNotInCurrPI", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = strLedgerId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                sqlparam.Value = strPurchaseMasterId;
                sqlda.Fill(sqldt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return sqldt;
        }
        #endregion

        #region PurchaseOrderReportFill
        /// <summary>
        /// Takes the same filters as the register fill plus branch and currency, both supplied by
        /// the caller instead of the session. This lets a report cover a branch other than the
        /// current one.
        /// </summary>
        public DataTable PurchaseOrderReportFill(DateTime fromDate, DateTime toDate, Boolean optional, string strCondition, DateTime dueOn, string strLedgerId, string strBranchId, string strCurrencyId)
        {
            DataTable sqldt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("PurchaseOrderReportFill", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = fromDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = toDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = optional;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@condition", SqlDbType.VarChar);
                sqlparam.Value = strCondition;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@dueOn", SqlDbType.DateTime);
                sqlparam.Value = dueOn;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = strLedgerId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = strBranchId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlparam.Value = strCurrencyId;
                sqlda.Fill(sqldt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return sqldt;
        }
        #endregion

        #region GetOrderNoCorrespondingtoLedgerAndBranchForRpt
        /// <summary>
        /// Report variant of the order-number lookup: both ledger and branch come from the caller,
        /// and no receipt or purchase id is sent.
        /// </summary>
        public DataTable GetOrderNoCorrespondingtoLedgerAndBranchForRpt(string strLedgerId,string strBranchId)
        {
            DataTable sqldt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("GetOrderNoCorrespondingtoLedgerAndBranchForRpt", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = strLedgerId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = strBranchId;
                sqlda.Fill(sqldt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return sqldt;
        }
        #endregion
    }
}
