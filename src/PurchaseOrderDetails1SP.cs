/*
 * Wraps a set of stored procedures that add, edit, read, delete and query purchase order detail
 * rows through the inherited sqlcon connection. Each public method follows the same pattern: open
 * the shared connection if it is closed, build a stored-procedure command or adapter, bind
 * parameters from the caller's values, run it, and close the connection in finally. Callers
 * therefore need no call order: every method leaves sqlcon closed when it returns. Any exception
 * is shown to the user in a message box and not rethrown. The caller then receives the method's
 * default result (an empty table, a fresh info object, 0 or false) instead of an error.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Data.SqlClient;

    /// <summary>
    /// Holds no state of its own; every method works through the sqlcon field supplied by
    /// DBConnection, so instances that share that connection also share its open or closed state.
    /// </summary>
    class PurchaseOrderDetails1SP : DBConnection
    {
        /// <summary>
        /// To add PurchaseOrderDetails1 
        /// Pass the PurchaseOrderDetails1 info object
        /// </summary>
        /// <param name="purchaseorderdetails1info"></param>
        public void PurchaseOrderDetails1Add(PurchaseOrderDetails1Info purchaseorderdetails1info)
        {

            // Failures from opening, binding or executing all land in the catch below, so a failed
            // insert returns normally and the caller cannot tell it failed except by the message
            // shown.
            try
            {
                // The connection is opened only when its state is exactly Closed; any other state
                // is used as it stands.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The string is the stored procedure's name, not SQL text, because CommandType is
                // set to StoredProcedure on the next line.
                SqlCommand sqlcmdPurchaseOrderDetails1Add = new SqlCommand("PurchaseOrderDetails1Add", sqlcon);
                sqlcmdPurchaseOrderDetails1Add.CommandType = CommandType.StoredProcedure;

                SqlParameter Param = new SqlParameter();

                // Parameters are bound by name, so their order here need not match the procedure's
                // declaration, but each name must match a parameter the procedure declares.
                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.OrderMasterId;

                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@productCode", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.ProductCode;

                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@qty", SqlDbType.Decimal);
                Param.Value = purchaseorderdetails1info.Qty;

                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@freeQty", SqlDbType.Decimal);
                Param.Value = purchaseorderdetails1info.FreeQty;

                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@rate", SqlDbType.Decimal);
                Param.Value = purchaseorderdetails1info.Rate;

                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@unitId", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.UnitId;

                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@amount", SqlDbType.Decimal);
                Param.Value = purchaseorderdetails1info.Amount;

                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@extra1", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.Extra1;

                Param = sqlcmdPurchaseOrderDetails1Add.Parameters.Add("@extra2", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.Extra2;

                // The affected row count returned by ExecuteNonQuery is discarded, so an insert
                // that touches no rows is not reported.
                sqlcmdPurchaseOrderDetails1Add.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Only the exception text is shown; the exception is swallowed here and the method
                // simply returns.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and on failure alike, so the shared connection is closed after
                // every call even if it was open before the method began.
                sqlcon.Close();
            }
        }

        /// <summary>
        /// To edit PurchaseOrderDetails1 
        /// Pass the PurchaseOrderDetails1 info object
        /// </summary>
        /// <param name="purchaseorderdetails1info"></param>
        public void PurchaseOrderDetails1Edit(PurchaseOrderDetails1Info purchaseorderdetails1info)
        {

            // Same flow as PurchaseOrderDetails1Add, except that the row's own id is also passed,
            // as the first parameter.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdPurchaseOrderDetails1Edit = new SqlCommand("PurchaseOrderDetails1Edit", sqlcon);
                sqlcmdPurchaseOrderDetails1Edit.CommandType = CommandType.StoredProcedure;

                SqlParameter Param = new SqlParameter();

                // The procedure receives @orderDetails1Id to identify the row; the remaining
                // fields are the new values written to it.
                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.OrderDetails1Id;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.OrderMasterId;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@productCode", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.ProductCode;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@qty", SqlDbType.Decimal);
                Param.Value = purchaseorderdetails1info.Qty;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@freeQty", SqlDbType.Decimal);
                Param.Value = purchaseorderdetails1info.FreeQty;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@rate", SqlDbType.Decimal);
                Param.Value = purchaseorderdetails1info.Rate;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@unitId", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.UnitId;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@amount", SqlDbType.Decimal);
                Param.Value = purchaseorderdetails1info.Amount;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@extra1", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.Extra1;

                Param = sqlcmdPurchaseOrderDetails1Edit.Parameters.Add("@extra2", SqlDbType.VarChar);
                Param.Value = purchaseorderdetails1info.Extra2;

                // As with the add, no row count is checked, so an id that matches no row completes
                // silently.
                sqlcmdPurchaseOrderDetails1Edit.ExecuteNonQuery();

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
        /// To view all 
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable PurchaseOrderDetails1ViewAll()
        {
            // Created before the try so the method always returns a table: on failure it is empty,
            // with no columns and no rows.
            DataTable _data = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Instantiate adapter
                SqlDataAdapter sqldataPurchaseOrderDetails1ViewAll = new SqlDataAdapter("PurchaseOrderDetails1ViewAll", sqlcon);
                // SqlDataAdapter builds its SelectCommand from the name given above, so it must be
                // switched to StoredProcedure before Fill runs.
                sqldataPurchaseOrderDetails1ViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill DataTable with results
                sqldataPurchaseOrderDetails1ViewAll.Fill(_data);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Any rows already loaded before an error are kept, so after a failure partway through
            // the table may be partly filled.
            return _data;
        }


        /// <summary>
        /// To view the PurchaseOrderDetails1  for a particular PurchaseOrderDetails1Id
        /// </summary>
        /// <param name="orderDetails1Id"></param>
        /// <returns>PurchaseOrderDetails1Info</returns>
        public PurchaseOrderDetails1Info PurchaseOrderDetails1View(string orderDetails1Id)
        {
            // Returned even when no row matches or an error occurs, in which case its fields keep
            // whatever the new object holds.
            PurchaseOrderDetails1Info purchaseorderdetails1info = new PurchaseOrderDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdPurchaseOrderDetails1View = new SqlCommand("PurchaseOrderDetails1View", sqlcon);
                sqlcmdPurchaseOrderDetails1View.CommandType = CommandType.StoredProcedure;

                // Add Parameters to SPROC
                SqlParameter parameterOrderDetails1Id = new SqlParameter();
                parameterOrderDetails1Id = sqlcmdPurchaseOrderDetails1View.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                parameterOrderDetails1Id.Value = orderDetails1Id;

                // Columns are read by position below, so the procedure's result set must return
                // them in exactly the order shown: 0 id, 1 order master id, 2 product code, 3 qty,
                // 4 free qty, 5 rate, 6 unit id, 7 amount, 8 date, 9 and 10 the two extra fields.
                SqlDataReader dataReader = sqlcmdPurchaseOrderDetails1View.ExecuteReader();

                // Every returned row overwrites the same object, so if the procedure returns
                // several rows, the values of the last one win.
                while (dataReader.Read())
                {
                    //Get the Datas to be retrieved
                    purchaseorderdetails1info.OrderDetails1Id = dataReader[0].ToString();
                    purchaseorderdetails1info.OrderMasterId = dataReader[1].ToString();
                    purchaseorderdetails1info.ProductCode = dataReader[2].ToString();
                    // Numbers go through text and then decimal.Parse using the current culture; a
                    // database NULL becomes an empty string, Parse throws FormatException, and the
                    // catch shows it, leaving fields after this point unset.
                    purchaseorderdetails1info.Qty = decimal.Parse(dataReader[3].ToString());
                    purchaseorderdetails1info.FreeQty = decimal.Parse(dataReader[4].ToString());
                    purchaseorderdetails1info.Rate = decimal.Parse(dataReader[5].ToString());
                    purchaseorderdetails1info.UnitId = dataReader[6].ToString();
                    purchaseorderdetails1info.Amount = decimal.Parse(dataReader[7].ToString());
                    // Same pattern for the date column: a NULL here throws, so Extra1 and Extra2
                    // keep their initial values in that case.
                    purchaseorderdetails1info.ExtraDate = DateTime.Parse(dataReader[8].ToString());
                    purchaseorderdetails1info.Extra1 = dataReader[9].ToString();
                    purchaseorderdetails1info.Extra2 = dataReader[10].ToString();
                }
                // Reached only when no exception occurs; the reader is closed before finally
                // closes the connection.
                dataReader.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Callers cannot tell a found row from a missing one by the return value alone; they
            // have to inspect the fields.
            return purchaseorderdetails1info;
        }

        /// <summary>
        /// To delete the PurchaseOrderDetails1 for a given id 
        /// </summary>
        /// <param name="OrderDetails1Id"></param>
        public void PurchaseOrderDetails1Delete(string OrderDetails1Id)
        {
            // Runs PurchaseOrderDetails1Delete with the single id; as with the edit, nothing is
            // reported when no row matches.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdPurchaseOrderDetails1Delete = new SqlCommand("PurchaseOrderDetails1Delete", sqlcon);
                sqlcmdPurchaseOrderDetails1Delete.CommandType = CommandType.StoredProcedure;

                // Add Parameters to SPROC
                SqlParameter parameterOrderDetails1Id = new SqlParameter();
                parameterOrderDetails1Id = sqlcmdPurchaseOrderDetails1Delete.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                parameterOrderDetails1Id.Value = OrderDetails1Id;

                // Whether a referenced row can be removed depends on the procedure and the
                // database; PurchaseOrderDetails1ReferenceCheck below is the separate check for
                // references.
                sqlcmdPurchaseOrderDetails1Delete.ExecuteNonQuery();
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
        /// To get  max PurchaseOrderDetails1Id 
        /// </summary>
        /// <returns></returns>
        public int PurchaseOrderDetails1GetMax()
        {
            // Stays 0 when the query fails, so 0 means either an error or a maximum of 0.
            int maxPurchaseOrderDetails1ID = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdPurchaseOrderDetails1ViewById = new SqlCommand("PurchaseOrderDetails1Max", sqlcon);
                sqlcmdPurchaseOrderDetails1ViewById.CommandType = CommandType.StoredProcedure;
                // The scalar goes through ToString and int.Parse: a value of 7 returns 7, while a
                // null result, such as when the procedure returns no row, throws
                // NullReferenceException, and that exception is caught and 0 is returned.
                maxPurchaseOrderDetails1ID = int.Parse(sqlcmdPurchaseOrderDetails1ViewById.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return maxPurchaseOrderDetails1ID;
        }

        /// <summary>
        /// To view the PurchaseOrderDetails1  for a particular strOrderMasterId
        /// </summary>
        /// <param name="strOrderMasterId"></param>
        /// <returns>DataTable</returns>
        public DataTable PurchaseOrderDetails1ViewByOrderMasterId(string strOrderMasterId)
        {
            // Returns an empty table on failure, the same as PurchaseOrderDetails1ViewAll.
            DataTable _data = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldataRecOrderDetails1View = new SqlDataAdapter("PurchaseOrderDetails1ViewByOrderMasterId", sqlcon);
                sqldataRecOrderDetails1View.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Add Parameters to SPROC
                SqlParameter parameterCustomerId = new SqlParameter();
                // The local is named for a customer id but carries the order master id, the only
                // filter sent to the procedure.
                parameterCustomerId = sqldataRecOrderDetails1View.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                parameterCustomerId.Value = strOrderMasterId;

                sqldataRecOrderDetails1View.Fill(_data);
            }
            catch (Exception ex)
            {
                // The message is prefixed with a short tag so this failure can be told apart from
                // the other methods' messages.
                DravitroMessage.Show("POD1SP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return _data;
        }

        /// <summary>
        /// To view the PurchaseOrderDetails1 with remaining quantities for a particular order master id and receipt master id
        /// </summary>
        /// <param name="strOrderMasterId"></param>
        /// <param name="strReceiptMasterId"></param>
        /// <returns>DataTable</returns>
        public DataTable PurchaseOrderDetails1ViewByOrderMasterIdWithRemaining(string strOrderMasterId, string strReceiptMasterId)
        {
            DataTable _data = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The adapter's SelectCommand runs the procedure that also reports remaining
                // quantities, filtered by order and receipt.
                SqlDataAdapter sqldataPurchaseOrderDetails1ViewAll = new SqlDataAdapter("PurchaseOrderDetails1ViewByOrderMasterIdWithRemaining", sqlcon);
                sqldataPurchaseOrderDetails1ViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter parameterPurchaseMasterId = new SqlParameter();
                parameterPurchaseMasterId = sqldataPurchaseOrderDetails1ViewAll.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                parameterPurchaseMasterId.Value = strOrderMasterId;

                // The same local variable is reused; Add returns the newly created parameter, so
                // @orderMasterId keeps its value while @receiptMasterId gets the receipt id.
                parameterPurchaseMasterId = sqldataPurchaseOrderDetails1ViewAll.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                parameterPurchaseMasterId.Value = strReceiptMasterId;

                sqldataPurchaseOrderDetails1ViewAll.Fill(_data);
            }
            catch (Exception ex)
            {
                // Its prefix tag differs from the one in PurchaseOrderDetails1ViewByOrderMasterId,
                // which tells the two queries apart in the message.
                DravitroMessage.Show("POD1SP3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return _data;
        }

        /// <summary>
        /// To view the PurchaseOrderDetails1 with remaining quantities for a particular order master id, not counting the current purchase invoice
        /// </summary>
        /// <param name="strOrderMasterId"></param>
        /// <param name="strPIId"></param>
        /// <returns>DataTable</returns>
        public DataTable PurchaseOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrPI(string strOrderMasterId, string strPIId)
        {
            DataTable _data = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Mirrors the receipt variant above, but the second filter is a purchase invoice
                // id, not a receipt id.
                SqlDataAdapter sqldataPurchaseOrderDetails1ViewAll = new SqlDataAdapter("PurchaseOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrPI", sqlcon);
                sqldataPurchaseOrderDetails1ViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter parameterPurchaseMasterId = new SqlParameter();
                parameterPurchaseMasterId = sqldataPurchaseOrderDetails1ViewAll.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                parameterPurchaseMasterId.Value = strOrderMasterId;

                // The invoice id is sent as @purchaseMasterId; the procedure's name suggests rows
                // from that invoice are left out of the remaining figures, but that logic lives in
                // the procedure.
                parameterPurchaseMasterId = sqldataPurchaseOrderDetails1ViewAll.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                parameterPurchaseMasterId.Value = strPIId;

                sqldataPurchaseOrderDetails1ViewAll.Fill(_data);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return _data;
        }

        /// <summary>
        /// To check whether the purchase order detail 1 id is used already or not
        /// </summary>
        /// <param name="OrderDetails1Id"></param>
        /// <returns></returns>
        public bool PurchaseOrderDetails1ReferenceCheck(string OrderDetails1Id)
        {
            // False is returned both when the id has no references and when the check fails, so
            // false alone does not prove the row is free.
            bool blnResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdPurchaseOrderDetails1ReferenceCheck = new SqlCommand("PurchaseOrderDetails1ReferenceCheck", sqlcon);  // Set the command text (stored procedure name)
                sqlcmdPurchaseOrderDetails1ReferenceCheck.CommandType = CommandType.StoredProcedure;
                // Add Parameters to SPROC
                SqlParameter parameterCustomerId = new SqlParameter();
                parameterCustomerId = sqlcmdPurchaseOrderDetails1ReferenceCheck.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                parameterCustomerId.Value = OrderDetails1Id;
                // bool.Parse accepts only "True" or "False" in any letter case; a SQL bit comes
                // back as a bool whose text is "True" or "False" and parses, but an integer result
                // such as 1 gives "1", which throws FormatException and so yields false.
                blnResult = bool.Parse(sqlcmdPurchaseOrderDetails1ReferenceCheck.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // Resets the result on any failure, including a null scalar whose ToString throws
                // before the assignment above.
                blnResult = false;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // True only when the procedure ran and returned a value that reads as true.
            return blnResult;
        }
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public PurchaseOrderDetails1SP()
        {
        }

        #endregion
    }    
}
