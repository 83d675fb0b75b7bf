/*
 * Wraps each sales-line stored procedure in one method, passing SalesDetails1Info fields as typed
 * parameters and mapping results back into DataTables, single objects, strings, ints or bools.
 * Every method works on the inherited sqlcon connection: it opens it only when it is Closed and
 * closes it in finally, so even a connection the caller left open is closed after any call. Add,
 * Edit and Delete show the error and rethrow it. Every read method shows the error and returns
 * whatever it had, such as an empty DataTable, a partly filled object, 0 or true. All calls on one
 * instance share that single connection, so they must not run at the same time.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// sqlcon comes from DBConnection. No method here creates or disposes it; each only opens and
    /// closes it.
    /// </summary>
    internal class SalesDetails1SP:DBConnection
    {
        #region Methods
        /// <summary>
        /// Returns the first column of the first row the procedure yields, as text. On any error
        /// the message is shown and the exception passed on, so the invoice's save stops. ExtraDate
        /// is never sent.
        /// </summary>
        public string SalesDetails1Add(SalesDetails1Info salesdetails1info)
        {
            string result = "";
            try
            {
                // Opening only when Closed reuses a connection the caller already opened, but the
                // finally block still closes it at the end of this call.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesDetails1Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Each parameter name must match the procedure's own. A VarChar with no size set
                // takes its size from the value. A null string property is sent as an unsupplied
                // parameter rather than SQL NULL, so the procedure needs a default for it or the
                // call fails.
                sqlparam = sqlcmd.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.SalesMasterId;
                sqlparam = sqlcmd.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.DeliveryNoteDetails1Id;
                sqlparam = sqlcmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.OrderDetails1Id;
                sqlparam = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.ProductCode;
                sqlparam = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.Qty;
                sqlparam = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.FreeQty;
                sqlparam = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.Rate;
                sqlparam = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.UnitId;
                sqlparam = sqlcmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.DiscountPercentage;
                sqlparam = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.TaxId;
                sqlparam = sqlcmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.TaxType;
                sqlparam = sqlcmd.Parameters.Add("@taxAmount", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.TaxAmount;
                sqlparam = sqlcmd.Parameters.Add("@grossAmount", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.GrossAmount;
                sqlparam = sqlcmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.NetAmount;
                sqlparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.Amount;
                // PackageSaleId is sent here, but SalesDetails1Edit leaves it out of its parameter
                // list.
                sqlparam = sqlcmd.Parameters.Add("@packageSaleId", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.PackageSaleId;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.Extra2;
                // ExecuteScalar returns null when the procedure yields no rows; ToString then
                // throws, and the catch shows it and passes it on.
                result = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                // The message is shown before rethrowing. A caller that also shows the exception
                // will display it a second time.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                // Finally runs on the rethrow path too, so the connection is closed whether the
                // insert succeeds or fails.
                sqlcon.Close();
            }
            return result;
        }

        /// <summary>
        /// Errors are shown in a message box and passed on, so the invoice's save stops.
        /// </summary>
        public void SalesDetails1Edit(SalesDetails1Info salesdetails1info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesDetails1Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // SalesDetails1Id picks the row to update. The rest follows SalesDetails1Add's
                // list, except that PackageSaleId and ExtraDate are not sent.
                sqlparam = sqlcmd.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.SalesDetails1Id;
                sqlparam = sqlcmd.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.SalesMasterId;
                sqlparam = sqlcmd.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.DeliveryNoteDetails1Id;
                sqlparam = sqlcmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.OrderDetails1Id;
                sqlparam = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.ProductCode;
                sqlparam = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.Qty;
                sqlparam = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.FreeQty;
                sqlparam = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.Rate;
                sqlparam = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.UnitId;
                sqlparam = sqlcmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.DiscountPercentage;
                sqlparam = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.TaxId;
                sqlparam = sqlcmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.TaxType;
                sqlparam = sqlcmd.Parameters.Add("@taxAmount", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.TaxAmount;
                sqlparam = sqlcmd.Parameters.Add("@grossAmount", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.GrossAmount;
                sqlparam = sqlcmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.NetAmount;
                sqlparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = salesdetails1info.Amount;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = salesdetails1info.Extra2;
                // The affected-row count is discarded. An id that matches no row raises no error
                // here and the call returns normally.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public DataTable SalesDetails1ViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("SalesDetails1ViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // If Fill throws, dt stays as created, with no columns and no rows. Callers that
                // read columns by name must allow for that.
                sqlda.Fill(dt);
            }
            catch (Exception ex)
            {
                // Unlike the write methods, reads do not rethrow. The caller only sees the message
                // box and an empty table.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        public SalesDetails1Info SalesDetails1View(string salesDetails1Id)
        {
            SalesDetails1Info salesdetails1info = new SalesDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesDetails1View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = salesDetails1Id;

                // Columns are read by position 0 to 19, so the procedure's column order must match
                // this mapping exactly.
                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                // Each row read overwrites every field. With several rows the last one wins. With
                // none, the object keeps its defaults: null strings, 0 decimals and
                // DateTime.MinValue.
                while (sqldr.Read())
                {
                    salesdetails1info.SalesDetails1Id = sqldr[0].ToString();
                    salesdetails1info.SalesMasterId = sqldr[1].ToString();
                    salesdetails1info.DeliveryNoteDetails1Id = sqldr[2].ToString();
                    salesdetails1info.OrderDetails1Id = sqldr[3].ToString();
                    salesdetails1info.ProductCode = sqldr[4].ToString();
                    // A NULL column turns into the empty string through DBNull's ToString, and
                    // decimal.Parse then throws a FormatException. For example, NULL in column 9
                    // leaves SalesDetails1Id through UnitId filled, while DiscountPercentage and
                    // every later field keep their defaults.
                    salesdetails1info.Qty = decimal.Parse(sqldr[5].ToString());
                    salesdetails1info.FreeQty = decimal.Parse(sqldr[6].ToString());
                    salesdetails1info.Rate = decimal.Parse(sqldr[7].ToString());
                    salesdetails1info.UnitId = sqldr[8].ToString();
                    salesdetails1info.DiscountPercentage = decimal.Parse(sqldr[9].ToString());
                    salesdetails1info.TaxId = sqldr[10].ToString();
                    salesdetails1info.TaxType = sqldr[11].ToString();
                    salesdetails1info.TaxAmount = decimal.Parse(sqldr[12].ToString());
                    salesdetails1info.GrossAmount = decimal.Parse(sqldr[13].ToString());
                    salesdetails1info.NetAmount = decimal.Parse(sqldr[14].ToString());
                    salesdetails1info.Amount = decimal.Parse(sqldr[15].ToString());
                    salesdetails1info.PackageSaleId = sqldr[16].ToString();
                    // A NULL ExtraDate throws in the same way, so Extra1 and Extra2 remain null
                    // while all earlier fields are already set.
                    salesdetails1info.ExtraDate = DateTime.Parse(sqldr[17].ToString());
                    salesdetails1info.Extra1 = sqldr[18].ToString();
                    salesdetails1info.Extra2 = sqldr[19].ToString();
                }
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
            // The object is returned after errors too. A null SalesDetails1Id shows that no row
            // was read before any failure.
            return salesdetails1info;
        }

        /// <summary>
        /// No result is reported; a failed delete shows the message box and is passed on.
        /// </summary>
        public void SalesDetails1Delete(string SalesDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesDetails1Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = SalesDetails1Id;
                // The procedure receives only the id. Whether dependent rows must be cleared first
                // is left to the procedure or the caller.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public int SalesDetails1GetMax()
        {
            int results = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesDetails1Max", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // A null scalar (no row) throws a NullReferenceException. A NULL value becomes ""
                // and throws a FormatException, as does text such as "12.5". Each case is caught
                // and returns 0, while "42" returns 42, so 0 stands for an empty result and an
                // error alike.
                results = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return results;
        }

        /// <summary>
        /// Returns every row the procedure gives for one sales master id. On error the table has no
        /// columns, as in SalesDetails1ViewAll.
        /// </summary>
        public DataTable SalesDetails1ViewBySalesMasterId(string strSalesMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("SalesDetails1ViewBySalesMasterId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                sqlparam.Value = strSalesMasterId;
                sqlda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// bool.Parse accepts only "True" or "False" in any letter case; a bit column converts to
        /// that text. A numeric 1 or 0 would throw. Any error yields true, so the line is treated
        /// as referenced.
        /// </summary>
        public bool SalesDetails1ReferenceCheck(string SalesDetails1Id)
        {
            bool result = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalesDetails1ReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = SalesDetails1Id;
                // When the procedure returns no row, ExecuteScalar gives null and ToString throws.
                // That case therefore also lands in the catch and yields true.
                result = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                result = true;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns the procedure's rows for one line id as-is. No column is read or checked here,
        /// so their layout is set only by the procedure.
        /// </summary>
        public DataTable SalesUsedQtyGetBySalesDetails1Id(string strSalesDetails1Id)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("SalesUsedQtyGetBySalesDetails1Id", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = strSalesDetails1Id;
                sqlda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        public DataTable SIDtls1ViewBySIMasterIdWithRemainingByNotInCurrSR(string strSalesMasterId, string strPRId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("SIDtls1ViewBySIMasterIdWithRemainingByNotInCurrSR", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                sqlparam.Value = strSalesMasterId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@salesReturnMasterId", SqlDbType.VarChar);
                // A null strPRId is sent as an unsupplied parameter, so the procedure needs a
                // default for @salesReturnMasterId or the call fails.
                sqlparam.Value = strPRId;
                sqlda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        public SalesDetails1Info SIDtls1ViewBySIDtls1IdWithRemainingByNotInCurrSR(string strSalesDetails1Id, string strSRId)
        {
            SalesDetails1Info salesdetails1info = new SalesDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SIDtls1ViewBySIDtls1IdWithRemainingByNotInCurrSR", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = strSalesDetails1Id;
                sqlparam = sqlcmd.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                sqlparam.Value = strSRId;

                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                // The last row read wins, and a NULL numeric or date column stops the fill at that
                // column, as in SalesDetails1View.
                while (sqldr.Read())
                {
                    salesdetails1info.SalesDetails1Id = sqldr[0].ToString();
                    salesdetails1info.SalesMasterId = sqldr[1].ToString();
                    salesdetails1info.DeliveryNoteDetails1Id = sqldr[2].ToString();
                    salesdetails1info.OrderDetails1Id = sqldr[3].ToString();
                    salesdetails1info.ProductCode = sqldr[4].ToString();
                    salesdetails1info.Qty = decimal.Parse(sqldr[5].ToString());
                    salesdetails1info.FreeQty = decimal.Parse(sqldr[6].ToString());
                    salesdetails1info.Rate = decimal.Parse(sqldr[7].ToString());
                    salesdetails1info.UnitId = sqldr[8].ToString();
                    salesdetails1info.DiscountPercentage = decimal.Parse(sqldr[9].ToString());
                    salesdetails1info.TaxId = sqldr[10].ToString();
                    salesdetails1info.TaxType = sqldr[11].ToString();
                    salesdetails1info.TaxAmount = decimal.Parse(sqldr[12].ToString());
                    salesdetails1info.GrossAmount = decimal.Parse(sqldr[13].ToString());
                    salesdetails1info.NetAmount = decimal.Parse(sqldr[14].ToString());
                    salesdetails1info.Amount = decimal.Parse(sqldr[15].ToString());
                    salesdetails1info.PackageSaleId = sqldr[16].ToString();
                    salesdetails1info.ExtraDate = DateTime.Parse(sqldr[17].ToString());
                    salesdetails1info.Extra1 = sqldr[18].ToString();
                    salesdetails1info.Extra2 = sqldr[19].ToString();
                }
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
            return salesdetails1info;
        }

        /// <summary>
        /// Filters on both the sales master id and packageSaleId. A null packageSaleId is sent as
        /// an unsupplied parameter, not as SQL NULL.
        /// </summary>
        public DataTable SalesDetails1ViewBySalesMasterIdAndPackageId(string strSalesMasterId,string packageSaleId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("SalesDetails1ViewBySalesMasterIdAndPackageId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlda.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                sqlparam.Value = strSalesMasterId;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@packageSaleId", SqlDbType.VarChar);
                sqlparam.Value = packageSaleId;
                sqlda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // An error leaves the table with no columns, and a valid filter that matches nothing
            // gives no rows. The two cases differ only in whether columns are present.
            return dt;
        }
       
        #endregion
    }
}
