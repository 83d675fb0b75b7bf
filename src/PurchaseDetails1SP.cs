/*
 * Reads, writes and checks purchase detail rows through stored procedures, one procedure per
 * method, using the sqlcon connection inherited from DBConnection. Every method opens sqlcon only
 * if it is closed, runs its command or adapter with named parameters, and closes the connection in
 * finally. Single-row reads map columns by position into a PurchaseDetails1Info. Table reads
 * return a DataTable filled by SqlDataAdapter. No exception leaves any method: each is caught and
 * shown through DravitroMessage, and the method returns its default value ("", 0, false, an empty
 * table or a default object).
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Methods share the inherited sqlcon and close it on exit. A connection the caller opened
    /// beforehand is therefore closed when any method returns.
    /// </summary>
    class PurchaseDetails1SP : DBConnection
    {
        public string PurchaseDetails1Add(PurchaseDetails1Info purchasedetails1info)
        {
            // This stays "" if the call fails, so an empty string tells the caller the insert did
            // not report a value.
            string returnValue = "";
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseDetails1Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                // Each name must match a parameter declared by PurchaseDetails1Add. The
                // procedure's own defaults or errors apply if one is missing.
                pram = sqlcmd.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.PurchaseMasterId;
                pram = sqlcmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.ReceiptDetails1Id;
                pram = sqlcmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.OrderDetails1Id;
                pram = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                pram.Value=purchasedetails1info.ProductCode;
                // Quantities, rate, discount and amounts go as Decimal parameters. Ids, product
                // code and tax type go as VarChar.
                pram = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.Qty;
                pram = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.FreeQty;
                pram = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.Rate;
                pram = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.UnitId;
                pram = sqlcmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.DiscountPercentage;
                pram = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.TaxId;
                pram = sqlcmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.TaxType;
                pram = sqlcmd.Parameters.Add("@taxAmount", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.TaxAmount;
                pram = sqlcmd.Parameters.Add("@grossAmount", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.GrossAmount;
                pram = sqlcmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.NetAmount;
                pram = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.Amount;
                pram = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.Extra1;
                pram = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.Extra2;
                // The result is the text of the first column of the first row the procedure
                // selects. If it selects nothing, ExecuteScalar gives null, ToString throws, and
                // returnValue stays "".
                returnValue = sqlcmd.ExecuteScalar().ToString();

            }
            catch (Exception et)
            {
                // The exception message is shown and then swallowed; the method still returns
                // returnValue.
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Closes the connection whether the insert succeeded or failed.
                sqlcon.Close();
            }
            return returnValue;
        }
        public void PurchaseDetails1Edit(PurchaseDetails1Info purchasedetails1info)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseDetails1Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                // The row to update is identified by purchaseDetails1Id. The other seventeen
                // values match those sent by Add.
                pram = sqlcmd.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.PurchaseDetails1Id;
                pram = sqlcmd.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.PurchaseMasterId;
                pram = sqlcmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.ReceiptDetails1Id;
                pram = sqlcmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.OrderDetails1Id;
                pram = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.ProductCode;
                pram = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.Qty;
                pram = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.FreeQty;
                pram = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.Rate;
                pram = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.UnitId;
                pram = sqlcmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.DiscountPercentage;
                pram = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.TaxId;
                pram = sqlcmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.TaxType;
                pram = sqlcmd.Parameters.Add("@taxAmount", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.TaxAmount;
                pram = sqlcmd.Parameters.Add("@grossAmount", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.GrossAmount;
                pram = sqlcmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.NetAmount;
                pram = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                pram.Value = purchasedetails1info.Amount;
                pram = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.Extra1;
                pram = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                pram.Value = purchasedetails1info.Extra2;
                // The affected-row count is ignored, so an id that matches no row is
                // indistinguishable from a successful update.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Takes no parameters, so the rows returned are whatever PurchaseDetails1ViewAll selects
        /// without a filter.
        /// </summary>
        public DataTable PurchaseDetails1ViewAll()
        {
            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldp = new SqlDataAdapter("PurchaseDetails1ViewAll", sqlcon);
                sqldp.SelectCommand.CommandType = CommandType.StoredProcedure;
                // On failure, dt is still returned to the caller.
                sqldp.Fill(dt);
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }
        public PurchaseDetails1Info PurchaseDetails1View(string purchaseDetails1Id)
        {
            // This is returned even when no row matches, so a missing id gives an object with
            // default values, not null.
            PurchaseDetails1Info purchasedetails1info= new PurchaseDetails1Info();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseDetails1View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqlcmd.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                pram.Value = purchaseDetails1Id;
                SqlDataReader dr = sqlcmd.ExecuteReader();
                // With several result rows, each overwrites the previous one and the last row's
                // values are kept.
                while (dr.Read())
                {
                    // Column positions 0 to 18 must match the procedure's select list in this
                    // order. Reordering columns in the procedure silently shifts values into the
                    // wrong fields.
                    purchasedetails1info.PurchaseDetails1Id = dr[0].ToString();
                    purchasedetails1info.PurchaseMasterId = dr[1].ToString();
                    purchasedetails1info.ReceiptDetails1Id = dr[2].ToString();
                    purchasedetails1info.OrderDetails1Id = dr[3].ToString();
                    purchasedetails1info.ProductCode = dr[4].ToString();
                    // A NULL numeric column becomes "" and Decimal.Parse throws. The catch then
                    // returns an object filled only up to that column.
                    purchasedetails1info.Qty = Decimal.Parse(dr[5].ToString());
                    purchasedetails1info.FreeQty = Decimal.Parse(dr[6].ToString());
                    purchasedetails1info.Rate = Decimal.Parse(dr[7].ToString());
                    purchasedetails1info.UnitId = dr[8].ToString();
                    purchasedetails1info.DiscountPercentage = Decimal.Parse(dr[9].ToString());
                    purchasedetails1info.TaxId = dr[10].ToString();
                    purchasedetails1info.TaxType = dr[11].ToString();
                    purchasedetails1info.TaxAmount = Decimal.Parse(dr[12].ToString());
                    purchasedetails1info.GrossAmount = Decimal.Parse(dr[13].ToString());
                    purchasedetails1info.NetAmount = Decimal.Parse(dr[14].ToString());
                    purchasedetails1info.Amount = Decimal.Parse(dr[15].ToString());
                    // The date column is parsed with DateTime.Parse in the current culture. Add
                    // and Edit never send ExtraDate.
                    purchasedetails1info.ExtraDate = DateTime.Parse(dr[16].ToString());
                    purchasedetails1info.Extra1 = dr[17].ToString();
                    purchasedetails1info.Extra2 = dr[18].ToString();
                }
                // This is reached only on success. On an exception the reader is left to the
                // finally block's connection close.
                dr.Close();
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return purchasedetails1info;
        }
        /// <summary>
        /// The caller is not told whether a row was removed. Errors are only shown in a message.
        /// </summary>
        public void PurchaseDetails1Delete(string PurchaseDetails1Id)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseDetails1Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqlcmd.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                pram.Value = PurchaseDetails1Id;
                // The row count is not checked, so deleting an unknown id looks the same as a
                // successful delete.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Returns the procedure's scalar as an int. For example, "42" gives 42. A null or NULL
        /// result, or non-numeric text, fails to parse, and the method returns 0.
        /// </summary>
        public int PurchaseDetails1GetMax()
        {

            int i = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseDetails1Max", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar reads only the first column of the first row. int.Parse also fails
                // for a value such as "42.0", which again leaves i at 0.
                i = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return i;
        }
        /// <summary>
        /// Reports whether the procedure finds this detail row referenced. On any error the answer
        /// is false.
        /// </summary>
        public bool PurchaseDetails1ReferenceCheck(string PurchaseDetails1Id)
        {
            // false is the default result, returned whenever the scalar cannot be read or parsed.
            bool blnReturnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseDetails1ReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqlcmd.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                pram.Value = PurchaseDetails1Id;
                // bool.Parse accepts only "True" or "False", ignoring case. A bit column comes
                // back as a Boolean and converts to "True" or "False". An integer 1 becomes "1",
                // which throws and falls into the catch.
                blnReturnValue =  bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception et)
            {
                // Any failure, including a parse failure, is reported to the caller as false.
                blnReturnValue = false;
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return blnReturnValue;
        }

        

        /// <summary>
        /// Returns the rows PurchaseUsedQtyGetByPurchaseDetails1Id selects for one detail id. An
        /// error gives an empty table.
        /// </summary>
        public DataTable PurchaseUsedQtyGetByPurchaseDetails1Id(string strPurchaseDetails1Id)
        {
            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter builds its SelectCommand from the procedure name. CommandType must
                // be set before Fill so the name is run as a procedure.
                SqlDataAdapter sqldp = new SqlDataAdapter("PurchaseUsedQtyGetByPurchaseDetails1Id", sqlcon);
                sqldp.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqldp.SelectCommand.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                // The id is passed as VarChar text, exactly as the caller supplied it.
                pram.Value = strPurchaseDetails1Id;
                
                sqldp.Fill(dt);
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }

        /// <summary>
        /// Loads every detail row of one purchase master into a table. The procedure decides which
        /// columns appear.
        /// </summary>
        public DataTable PurchaseDetails1ViewByPurchaseMasterId(string strPurchaseMasterId)
        {
            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Same adapter pattern as the other table reads: procedure name, one VarChar
                // parameter, then Fill.
                SqlDataAdapter sqldp = new SqlDataAdapter("PurchaseDetails1ViewByPurchaseMasterId", sqlcon);
                sqldp.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqldp.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                pram.Value = strPurchaseMasterId;

                sqldp.Fill(dt);
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }

        /// <summary>
        /// Takes a purchase master id and a purchase return id, and returns the procedure's rows
        /// for that pair as a table.
        /// </summary>
        public DataTable PIDtls1ViewByPIMasterIdWithRemainingByNotInCurrPR(string strPurchaseMasterId,string strPRId)
        {
            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldp = new SqlDataAdapter("PIDtls1ViewByPIMasterIdWithRemainingByNotInCurrPR", sqlcon);
                sqldp.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqldp.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                pram.Value = strPurchaseMasterId;
                // The return id is sent as @purchaseReturnMasterId. The single-row variant below
                // sends it under @returnMasterId, because each must match its own procedure.
                pram = sqldp.SelectCommand.Parameters.Add("@purchaseReturnMasterId", SqlDbType.VarChar);
                pram.Value = strPRId;

                sqldp.Fill(dt);
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }
        /// <summary>
        /// Single-row counterpart of the method above. It returns one PurchaseDetails1Info for a
        /// detail id and a return id.
        /// </summary>
        public PurchaseDetails1Info PIDtls1ViewByPIDtls1IdWithRemainingByNotInCurrPR(string strPurchaseDetails1Id, string strPRId)
        {
            // A missing row leaves this object with default values, and it is still returned.
            PurchaseDetails1Info purchasedetails1info = new PurchaseDetails1Info();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PIDtls1ViewByPIDtls1IdWithRemainingByNotInCurrPR", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqlcmd.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                pram.Value = strPurchaseDetails1Id;
                // This procedure expects the return id as @returnMasterId, not
                // @purchaseReturnMasterId.
                pram = sqlcmd.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                pram.Value = strPRId;
                SqlDataReader dr = sqlcmd.ExecuteReader();
                // The last row read wins if the procedure returns more than one.
                while (dr.Read())
                {
                    purchasedetails1info.PurchaseDetails1Id = dr[0].ToString();
                    purchasedetails1info.PurchaseMasterId = dr[1].ToString();
                    purchasedetails1info.ReceiptDetails1Id = dr[2].ToString();
                    purchasedetails1info.OrderDetails1Id = dr[3].ToString();
                    purchasedetails1info.ProductCode = dr[4].ToString();
                    // The column layout is the same as in PurchaseDetails1View, so both procedures
                    // must keep positions 0 to 18 in the same order.
                    purchasedetails1info.Qty = Decimal.Parse(dr[5].ToString());
                    purchasedetails1info.FreeQty = Decimal.Parse(dr[6].ToString());
                    purchasedetails1info.Rate = Decimal.Parse(dr[7].ToString());
                    purchasedetails1info.UnitId = dr[8].ToString();
                    purchasedetails1info.DiscountPercentage = Decimal.Parse(dr[9].ToString());
                    purchasedetails1info.TaxId = dr[10].ToString();
                    purchasedetails1info.TaxType = dr[11].ToString();
                    purchasedetails1info.TaxAmount = Decimal.Parse(dr[12].ToString());
                    purchasedetails1info.GrossAmount = Decimal.Parse(dr[13].ToString());
                    purchasedetails1info.NetAmount = Decimal.Parse(dr[14].ToString());
                    purchasedetails1info.Amount = Decimal.Parse(dr[15].ToString());
                    // DateTime.Parse uses the current culture. A NULL date becomes "" and throws,
                    // leaving only Extra1 and Extra2 unset.
                    purchasedetails1info.ExtraDate = DateTime.Parse(dr[16].ToString());
                    purchasedetails1info.Extra1 = dr[17].ToString();
                    purchasedetails1info.Extra2 = dr[18].ToString();
                }
                // The reader is closed before finally closes the connection on the success path.
                dr.Close();
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // This returns whatever was filled before any failure, so a partly read row can come
            // back without an exception.
            return purchasedetails1info;
        }
    }
}
