/*
 * Reads and writes purchase return detail rows through stored procedures, using the sqlcon
 * connection inherited from DBConnection. Every method follows the same pattern: it opens the
 * shared connection if it is closed, builds a stored-procedure command or adapter with typed
 * parameters, runs it, and closes the connection in finally. Exceptions are not rethrown. Each one
 * is shown in a message dialog and the method returns whatever default it had built, so a caller
 * cannot tell a failure from an empty result. Each call leaves the shared connection closed,
 * whether it succeeded or not.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// The class holds no fields of its own, so every method shares the one inherited sqlcon
    /// connection and its open/closed state.
    /// </summary>
    class PurchaseReturnDetails2SP : DBConnection
    {
        
        /// <summary>
        /// Inserts one detail row from the info object, but ReturnDetails2Id and ExtraDate are not
        /// sent. The branch comes from the global PublicVariables._branchId, not from the info
        /// object, so the row is tagged with the current session's branch.
        /// </summary>
        public void PurchaseReturnDetails2Add(PurchaseReturnDetails2Info purchasereturndetails2info)
        {
            try
            {
                // The connection is opened only when its state is Closed; a connection in any
                // other state is used as it is.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseReturnDetails2Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // This new parameter is replaced at once, because each Parameters.Add call returns
                // the parameter that then receives its value.
                SqlParameter param = new SqlParameter();

                // Parameters are bound by name, so every name here must match the stored
                // procedure's parameter list. VarChar parameters are added without a size.
                param = sqlcmd.Parameters.Add("@returnDetails1Id", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.ReturnDetails1Id;

                param = sqlcmd.Parameters.Add("@purchaseDetails2Id", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.PurchaseDetails2Id;

                param = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.BatchId;

                param = sqlcmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.GodownId;

                param = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.Qty;

                param = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.FreeQty;

                param = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.Rate;

                param = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.UnitId;

                param = sqlcmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.DiscountPercentage;

                param = sqlcmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.NetAmount;

                param = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.Amount;

                param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.Extra1;

                param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.Extra2;

                // Unlike the other values, this one is read from global state at the moment of the
                // call.
                param = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                // The affected-row count is discarded, so nothing here shows whether a row was
                // actually inserted.
                sqlcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Any failure, whether opening the connection, a missing procedure or a conversion
                // error, is shown to the user and swallowed, so the caller carries on as if the
                // insert had run.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs after both success and failure, so the connection is never left open after
                // this method returns.
                sqlcon.Close();
            }

        }


        public void PurchaseReturnDetails2Edit(PurchaseReturnDetails2Info purchasereturndetails2info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseReturnDetails2Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                param = sqlcmd.Parameters.Add("@returnDetails2Id", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.ReturnDetails2Id;

                param = sqlcmd.Parameters.Add("@returnDetails1Id", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.ReturnDetails1Id;

                param = sqlcmd.Parameters.Add("@purchaseDetails2Id", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.PurchaseDetails2Id;

                param = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.BatchId;

                param = sqlcmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.GodownId;

                param = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.Qty;

                param = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.FreeQty;

                param = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.Rate;

                param = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.UnitId;

                param = sqlcmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.DiscountPercentage;

                param = sqlcmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.NetAmount;

                param = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = purchasereturndetails2info.Amount;

                // SqlDbType.DateTime only holds dates from 1753 onward, so an unset DateTime (year
                // 1) fails when the command executes and ends up in the catch below.
                param = sqlcmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                param.Value = purchasereturndetails2info.ExtraDate;

                param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.Extra1;

                param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = purchasereturndetails2info.Extra2;

               

                sqlcmd.ExecuteNonQuery();
                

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
        /// Returns every row the procedure yields. On error the table comes back empty but never
        /// null, because it is created before the try.
        /// </summary>
        public DataTable PurchaseReturnDetails2ViewAll()
        {
            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("PurchaseReturnDetails2ViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill opens a closed connection itself and restores the state it found. Here the
                // connection was opened above, so the finally block is what closes it.
                da.Fill(dt);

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
        /// Maps the reader by column position 0 to 14, so the procedure's column order must match
        /// these assignments exactly. If no row matches, the returned object keeps only its default
        /// values. If several rows match, each loop pass overwrites the fields and the last row
        /// wins.
        /// </summary>
        public PurchaseReturnDetails2Info PurchaseReturnDetails2View(string returnDetails2Id)
        {
            PurchaseReturnDetails2Info purchaseReturnDetails2Info = new PurchaseReturnDetails2Info();
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseReturnDetails2View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                param = sqlcmd.Parameters.Add("@returnDetails2Id", SqlDbType.VarChar);
                // The id is passed as VarChar, the same way the add and edit methods send ids.
                param.Value = returnDetails2Id;

                SqlDataReader dr = sqlcmd.ExecuteReader();

                while (dr.Read())
                {
                    purchaseReturnDetails2Info.ReturnDetails2Id = dr[0].ToString();

                    purchaseReturnDetails2Info.ReturnDetails1Id = dr[1].ToString();

                    purchaseReturnDetails2Info.PurchaseDetails2Id = dr[2].ToString();

                    purchaseReturnDetails2Info.BatchId = dr[3].ToString();

                    purchaseReturnDetails2Info.GodownId = dr[4].ToString();

                    // The value round-trips through text in the current culture. A NULL column
                    // becomes an empty string, which makes decimal.Parse throw. The read then
                    // stops and the object is returned with only the earlier fields filled.
                    purchaseReturnDetails2Info.Qty = decimal.Parse(dr[5].ToString());

                    purchaseReturnDetails2Info.FreeQty = decimal.Parse(dr[6].ToString());

                    purchaseReturnDetails2Info.Rate = decimal.Parse(dr[7].ToString());

                    purchaseReturnDetails2Info.UnitId = dr[8].ToString();

                    purchaseReturnDetails2Info.DiscountPercentage = decimal.Parse(dr[9].ToString());

                    purchaseReturnDetails2Info.NetAmount = decimal.Parse(dr[10].ToString());

                    purchaseReturnDetails2Info.Amount = decimal.Parse(dr[11].ToString());

                    // DateTime.Parse behaves the same way: a NULL ExtraDate throws here, leaving
                    // Extra1 and Extra2 unset on the returned object.
                    purchaseReturnDetails2Info.ExtraDate = DateTime.Parse(dr[12].ToString());

                    purchaseReturnDetails2Info.Extra1 = dr[13].ToString();

                    purchaseReturnDetails2Info.Extra2 = dr[14].ToString();

                    

                }
                // The reader is closed before the finally block closes the connection. On an
                // exception this line is skipped.
                dr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return purchaseReturnDetails2Info;
        }

        /// <summary>
        /// Deletes by id. No row count is checked, so deleting an id that does not exist looks the
        /// same as a successful delete.
        /// </summary>
        public void PurchaseReturnDetails2Delete(string ReturnDetails2Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseReturnDetails2Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@returnDetails2Id", SqlDbType.VarChar);
                param.Value = ReturnDetails2Id;
                sqlcmd.ExecuteNonQuery();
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
        /// Returns the single value produced by the max procedure, parsed as an int. For example, a
        /// scalar of 57 gives ToString "57", and the method returns 57. If the procedure returns no
        /// row, ExecuteScalar yields null and ToString throws. If it returns NULL, the empty string
        /// fails int.Parse. Either way the exception is caught and the method returns 0, the same
        /// as any other error.
        /// </summary>
        public int PurchaseReturnDetails2GetMax()
        {
            int strReturnDetails2Id = 0;

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("PurchaseReturnDetails2Max", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // The scalar goes through text before parsing, so a value with a fractional part
                // or one beyond the int range also throws and yields 0.
                strReturnDetails2Id = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strReturnDetails2Id;
        }


        /// <summary>
        /// Returns the detail rows belonging to one return master id. The table is empty both when
        /// nothing matches and when an error occurs.
        /// </summary>
        public DataTable PurchaseReturnDetails2ViewByReturnMasterId(string strReturnMasterId)
        {

            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("PurchaseReturnDetails2ViewByReturnMasterId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                // Unlike the view-all method, the parameter here is added to the adapter's
                // SelectCommand, which Fill then executes.
                param = da.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                param.Value = strReturnMasterId;

                da.Fill(dt);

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

    }
}
