/*
 * Wraps the SalesOrderDetails1 stored procedures on the inherited sqlcon connection. Each public
 * method opens the connection if it is closed, builds a stored-procedure command or data adapter,
 * and runs it. The parameters are copied from a SalesOrderDetails1Info or from string ids, and the
 * connection is closed again in finally. Add, Edit and Delete return nothing; the readers return a
 * DataTable, a filled SalesOrderDetails1Info, an int or a bool. No method rethrows: each failure
 * is shown through DravitroMessage, and the method returns its starting value (an empty table, a
 * blank info object, 0, or true from the reference check). Every method leaves the shared
 * connection closed, so none of them keeps it open across calls.
 */
namespace ValtaTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Data manipulation stored procedure functionality for the table SalesOrderDetails1
    /// </summary>
    class SalesOrderDetails1SP : DBConnection
    {
        /// <summary>
        /// Method For SalesOrderDetails1Add
        /// </summary>
        /// <param name="SalesOrderDetails1Info"></param>
        public void SalesOrderDetails1Add(SalesOrderDetails1Info salesorderdetails1info)
        {
            try
            {
                // Opens only when the state is Closed. The finally block closes it again, so each
                // call starts and ends with the shared connection closed.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The text passed here is a procedure name, not SQL; the CommandType set on the
                // next line makes it run as a stored procedure.
                SqlCommand sqlcmd = new SqlCommand("SalesOrderDetails1Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                // sqlparam is only a holder. Each Parameters.Add call returns the new parameter,
                // and setting Value on sqlparam then fills that parameter.
                SqlParameter sqlparam = new SqlParameter();

                // Parameters are matched by name, so their order here does not matter, but each
                // name must exist on the procedure. Unlike Edit and Delete, the add call sends no
                // @orderDetails1Id.
                sqlparam = sqlcmd.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.OrderMasterId;

                sqlparam = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.ProductCode;

                sqlparam = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlparam.Value = salesorderdetails1info.Qty;

                sqlparam = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlparam.Value = salesorderdetails1info.FreeQty;

                sqlparam = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparam.Value = salesorderdetails1info.Rate;

                sqlparam = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.UnitId;

                // Amount is sent exactly as the Info holds it; nothing here derives it from Qty,
                // FreeQty or Rate, so the caller must have set it already.
                sqlparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = salesorderdetails1info.Amount;

                // Only Extra1 and Extra2 are sent. ExtraDate, which SalesOrderDetails1View reads
                // back, is not passed by this method.
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.Extra1;

                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.Extra2;

                // The affected-row count is discarded, so the caller gets no signal whether a row
                // was inserted.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The error is shown and swallowed, so the method returns normally even when
                // nothing was written.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs after success and after a caught error alike, so the connection is closed
                // in both cases.
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method For SalesOrderDetails1Edit
        /// </summary>
        /// <param name="SalesOrderDetails1Info"></param>
        public void SalesOrderDetails1Edit(SalesOrderDetails1Info salesorderdetails1info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Sends the same fields as Add plus @orderDetails1Id, which comes first. Every
                // value comes from the one Info object, so fields the caller left unset go with
                // whatever that object holds.
                SqlCommand sqlcmd = new SqlCommand("SalesOrderDetails1Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();

                sqlparam = sqlcmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.OrderDetails1Id;

                sqlparam = sqlcmd.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.OrderMasterId;

                sqlparam = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.ProductCode;

                sqlparam = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlparam.Value = salesorderdetails1info.Qty;

                sqlparam = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlparam.Value = salesorderdetails1info.FreeQty;

                sqlparam = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparam.Value = salesorderdetails1info.Rate;

                sqlparam = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.UnitId;

                sqlparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = salesorderdetails1info.Amount;

                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.Extra1;

                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = salesorderdetails1info.Extra2;

                // As in Add, the row count is ignored and errors are swallowed. An edit that
                // matches no row or throws therefore looks the same to the caller as a successful
                // one.
                sqlcmd.ExecuteNonQuery();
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
        /// <summary>
        /// Method For SalesOrderDetails1ViewAll
        /// </summary>
        /// <returns></returns>
        public DataTable SalesOrderDetails1ViewAll()
        {
            // Created before the try block, so a failed query still returns this empty table
            // rather than null.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter uses the procedure name as its select command. Fill leaves an
                // already open connection open, so the finally block is what closes it.
                SqlDataAdapter sqladap = new SqlDataAdapter("SalesOrderDetails1ViewAll", sqlcon);
                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill builds the table's columns from the result set, so their names and order
                // follow the procedure's select list.
                sqladap.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Method For SalesOrderDetails1View
        /// </summary>
        /// <param name="orderDetails1Id"></param>
        /// <returns></returns>
        public SalesOrderDetails1Info SalesOrderDetails1View(string orderDetails1Id)
        {
            // Returned unchanged when no row matches or when the reader fails before the first
            // field. A blank object can therefore mean either "not found" or "error".
            SalesOrderDetails1Info salesorderdetails1info = new SalesOrderDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("SalesOrderDetails1View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                sqlparam = sqlcmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = orderDetails1Id;
                // Fields are read by position, so the procedure must return them in this order:
                // id, master id, product code, qty, free qty, rate, unit id, amount, extra date,
                // extra1, extra2.
                SqlDataReader sqlread = sqlcmd.ExecuteReader();
                // Every row is copied into the same object, so if more than one row comes back,
                // the last one wins.
                while (sqlread.Read())
                {
                    salesorderdetails1info.OrderDetails1Id = sqlread[0].ToString();
                    salesorderdetails1info.OrderMasterId = sqlread[1].ToString();
                    salesorderdetails1info.ProductCode = sqlread[2].ToString();
                    // The value is parsed from its text. A NULL column gives an empty string,
                    // which throws FormatException; the catch then returns the object with only
                    // the earlier fields set.
                    salesorderdetails1info.Qty = decimal.Parse(sqlread[3].ToString());
                    salesorderdetails1info.FreeQty = decimal.Parse(sqlread[4].ToString());
                    salesorderdetails1info.Rate = decimal.Parse(sqlread[5].ToString());
                    salesorderdetails1info.UnitId = sqlread[6].ToString();
                    salesorderdetails1info.Amount = decimal.Parse(sqlread[7].ToString());
                    // DateTime.Parse reads the value's text in the current culture. A NULL
                    // ExtraDate throws here, leaving Extra1 and Extra2 unset.
                    salesorderdetails1info.ExtraDate = DateTime.Parse(sqlread[8].ToString());
                    salesorderdetails1info.Extra1 = sqlread[9].ToString();
                    salesorderdetails1info.Extra2 = sqlread[10].ToString();
                }
                sqlread.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return salesorderdetails1info;
        }
        /// <summary>
        /// Method Fo SalesOrderDetails1Delete
        /// </summary>
        /// <param name="OrderDetails1Id"></param>
        public void SalesOrderDetails1Delete(string OrderDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Deletes by @orderDetails1Id alone. This method does not call
                // SalesOrderDetails1ReferenceCheck, so any reference guard is up to the caller.
                SqlCommand sqlcmd = new SqlCommand("SalesOrderDetails1Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = OrderDetails1Id;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Swallowed like the other writes. A delete of an unknown id also returns
                // normally, since the row count is not read.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method For SalesOrderDetails1GetMax
        /// </summary>
        /// <returns></returns>
        public int SalesOrderDetails1GetMax()
        {
            // Stays 0 if the scalar cannot be read or parsed, so 0 is also the error result.
            int intMaxId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure called is SalesOrderDetails1Max, whose name differs from this
                // method's name.
                SqlCommand sqlcmd = new SqlCommand("SalesOrderDetails1Max", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar gives the first column of the first row; for example, a scalar of
                // 41 returns 41. A NULL turns into an empty string and no row turns into null, and
                // both throw here, leaving 0.
                intMaxId = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intMaxId;
        }
        /// <summary>
        /// method For SalesOrderDetails1ViewByOrderMasterId
        /// </summary>
        /// <param name="strOrderMasterId"></param>
        /// <returns></returns>
        public DataTable SalesOrderDetails1ViewByOrderMasterId(string strOrderMasterId)
        {
            // Stays empty if the query fails.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("SalesOrderDetails1ViewByOrderMasterId", sqlcon);
                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Passes only the order master id, so the table holds every line the procedure
                // returns for that one order.
                sqlparam = sqladap.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = strOrderMasterId;
                sqladap.Fill(dt);
            }
            catch (Exception e)
            {
                // Unlike the other catch blocks in this class, this one prefixes the message with
                // the fixed tag SOD1SP1: before showing it.
                DravitroMessage.Show("SOD1SP1:" + e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Method For SalesOrderDetails1ReferenceCheck
        /// </summary>
        /// <param name="OrderDetails1Id"></param>
        /// <returns></returns>
        public bool SalesOrderDetails1ReferenceCheck(string OrderDetails1Id)
        {
            // Starts false; only a parsed true from the procedure or a caught error changes it.
            bool boolReferenceExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("SalesOrderDetails1ReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = OrderDetails1Id;

                // bool.Parse accepts only the text True or False, ignoring case. A bit column
                // reads back as a bool whose ToString gives that text; a numeric 1 or 0, a NULL,
                // or no row throws instead.
                boolReferenceExist = bool.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (Exception e)
            {
                // Any error reports true, so a line whose check failed is treated as referenced.
                boolReferenceExist = true;
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return boolReferenceExist;
        }
        /// <summary>
        /// method For SalesOrderDetails1ViewByOrderMasterIdWithRemaining
        /// </summary>
        /// <param name="strOrderMasterId"></param>
        /// <param name="strDeliveryNoteMasterId"></param>
        /// <returns></returns>
        public DataTable SalesOrderDetails1ViewByOrderMasterIdWithRemaining(string strOrderMasterId, string strDeliveryNoteMasterId)
        {
            // Stays empty if the query fails.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("SalesOrderDetails1ViewByOrderMasterIdWithRemaining", sqlcon);
                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqladap.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = strOrderMasterId;
                // Adds @deliveryNoteMasterId beside the order id. Any narrowing by that delivery
                // note happens inside the procedure; this method only passes the two ids.
                sqlparam = sqladap.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                sqlparam.Value = strDeliveryNoteMasterId;
                sqladap.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// method For SalesOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrSI
        /// </summary>
        /// <param name="strOrderMasterId"></param>
        /// <param name="strSIId"></param>
        /// <returns></returns>
        public DataTable SalesOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrSI(string strOrderMasterId, string strSIId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Same shape as the previous method, but the second id comes from strSIId and is
                // sent as @salesMasterId.
                SqlDataAdapter sqladap = new SqlDataAdapter("SalesOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrSI", sqlcon);
                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqladap.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparam.Value = strOrderMasterId;
                sqlparam = sqladap.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                sqlparam.Value = strSIId;
                sqladap.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            
            }
            finally
            {
                sqlcon.Close();
            }
            // Returns an empty table on failure, as the other readers do.
            return dt;
        }
    }
}
