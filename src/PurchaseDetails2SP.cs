/*
 * Runs the purchase detail stored procedures against the database through the inherited sqlcon
 * connection. Each method opens the connection only if it is closed, builds one stored-procedure
 * command or adapter, runs it, and closes the connection in its finally block, so the connection
 * is left closed after every call. Add and Edit copy the fields of a PurchaseDetails2Info into
 * typed parameters, plus the static branch id. The reads return either a DataTable filled by an
 * adapter or a PurchaseDetails2Info built column by column from a reader. Every method catches any
 * exception, passes its message to DravitroMessage.Show and returns normally, so callers get an
 * empty table, a default object, 0 or false rather than an exception.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// DBConnection supplies the sqlcon field used by every method. Calls on one instance must not
    /// overlap: one call's finally Close would close the shared connection under another call that
    /// is still running.
    /// </summary>
    class PurchaseDetails2SP:DBConnection
    {
        /// <summary>
        ///'PurchaseDetails2.Add' is the method used to Add new PurchaseDetails2
        /// </summary>
        /// <param name="purchasedetails2info"></param>
        public void PurchaseDetails2Add(PurchaseDetails2Info purchasedetails2info)
        {
            try
            {
                // The connection is opened only from Closed; any other state is used as is. The
                // finally block closes it in every case, so a connection a caller had already
                // opened is also closed when this call ends.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // With CommandType.StoredProcedure the command text is the procedure name, not
                // SQL, so it must match the database object exactly.
                SqlCommand sqlcmd = new SqlCommand("PurchaseDetails2Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                // SqlClient binds stored procedure parameters by name, so each name must match the
                // procedure's own. No size is given, so the VarChar length is inferred from each
                // value.
                sqlparam = sqlcmd.Parameters.Add("@purchaseDetails1Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.PurchaseDetails1Id;

                sqlparam = sqlcmd.Parameters.Add("@receiptDetails2Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.ReceiptDetails2Id;

                sqlparam = sqlcmd.Parameters.Add("@batchId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.BatchId;

                sqlparam = sqlcmd.Parameters.Add("@godownId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.GodownId;

                // Quantities, rate, discount and amounts are sent as Decimal exactly as the caller
                // set them. Nothing is rounded or checked here, so NetAmount and Amount must
                // already be computed by the caller.
                sqlparam = sqlcmd.Parameters.Add("@qty", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.Qty;

                sqlparam = sqlcmd.Parameters.Add("@freeQty", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.FreeQty;

                sqlparam = sqlcmd.Parameters.Add("@rate", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.Rate;

                sqlparam = sqlcmd.Parameters.Add("@unitId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.UnitId;

                sqlparam = sqlcmd.Parameters.Add("@discountPercentage", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.DiscountPercentage;

                sqlparam = sqlcmd.Parameters.Add("@netAmount", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.NetAmount;

                sqlparam = sqlcmd.Parameters.Add("@amount", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.Amount;

                sqlparam = sqlcmd.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.Extra1;

                sqlparam = sqlcmd.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.Extra2;

                // The branch comes from the static PublicVariables._branchId rather than from the
                // info object, so the row is stored under whatever branch is current when the call
                // runs.
                sqlparam = sqlcmd.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;

                // The affected-row count is discarded and no new id is returned. Add reports a
                // problem only through the message shown on an exception.
                sqlcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Any failure ends here, from opening the connection to an error raised by the
                // procedure. The message is shown and the method returns normally, so a caller
                // cannot tell a failed insert from a successful one.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                // Runs on both paths, so the shared connection is closed even after the message
                // has been shown.
                sqlcon.Close();
            }
        }

        /// <summary>
        ///'PurchaseDetails2.Edit' is the method used to Edit PurchaseDetails2
        /// </summary>
        /// <param name="purchasedetails2info"></param>
        public void PurchaseDetails2Edit(PurchaseDetails2Info purchasedetails2info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand(

                    "PurchaseDetails2Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                // Edit names the row to change by @purchaseDetails2Id, which Add never sends.
                // Otherwise it passes the same fields in the same order, again without ExtraDate.
                sqlparam = sqlcmd.Parameters.Add("@purchaseDetails2Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.PurchaseDetails2Id;

                sqlparam = sqlcmd.Parameters.Add("@purchaseDetails1Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.PurchaseDetails1Id;

                sqlparam = sqlcmd.Parameters.Add("@receiptDetails2Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.ReceiptDetails2Id;

                sqlparam = sqlcmd.Parameters.Add("@batchId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.BatchId;

                sqlparam = sqlcmd.Parameters.Add("@godownId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.GodownId;

                sqlparam = sqlcmd.Parameters.Add("@qty", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.Qty;

                sqlparam = sqlcmd.Parameters.Add("@freeQty", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.FreeQty;

                sqlparam = sqlcmd.Parameters.Add("@rate", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.Rate;

                sqlparam = sqlcmd.Parameters.Add("@unitId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.UnitId;

                sqlparam = sqlcmd.Parameters.Add("@discountPercentage", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.DiscountPercentage;

                sqlparam = sqlcmd.Parameters.Add("@netAmount", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.NetAmount;

                sqlparam = sqlcmd.Parameters.Add("@amount", System.Data.SqlDbType.Decimal);
                sqlparam.Value = purchasedetails2info.Amount;

                sqlparam = sqlcmd.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.Extra1;

                sqlparam = sqlcmd.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
                sqlparam.Value = purchasedetails2info.Extra2;

                sqlparam = sqlcmd.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                // As in Add, the branch is the current static value, so editing a row also
                // rewrites its branch to the one active now.
                sqlparam.Value = PublicVariables._branchId;

                // If no row matches the id, zero rows are affected and nothing here signals it.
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
        ///'PurchaseDetails2.ViewAll' is the method used to view list of all PurchaseDetails2
        /// </summary>
        /// <returns></returns>
        public DataTable PurchaseDetails2ViewAll()
        {
            // The table is created before the try, so on any failure the caller still receives a
            // table that is empty or only partly filled.
            DataTable datatable = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldataadapter = new SqlDataAdapter(

                    "PurchaseDetails2ViewAll", sqlcon);
                // The adapter builds its SelectCommand from the name, so the stored-procedure type
                // is set on that command rather than on the adapter.
                sqldataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill leaves an open connection open, so closing it is left to the finally block.
                // The table's columns come straight from the procedure's result set.
                sqldataadapter.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }

        /// <summary>
        ///'PurchaseDetails2.View' is the method used to view PurchaseDetails2 class properties, for the specified PurchaseDetails2Id
        /// </summary>
        /// <param name="purchaseDetails2Id"></param>
        /// <returns></returns>
        public PurchaseDetails2Info PurchaseDetails2View(string purchaseDetails2Id)
        {
            // Returned unchanged if no row matches, so callers must tell a missing row from a real
            // one by its empty or default fields.
            PurchaseDetails2Info purchaseDetails2Info = new PurchaseDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd  = new SqlCommand(

                    "PurchaseDetails2View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                sqlparam = sqlcmd.Parameters.Add("@purchaseDetails2Id", System.Data.SqlDbType.VarChar);
                // If the id is null, the parameter value is null and SqlClient does not send the
                // parameter at all. The procedure then uses its default or raises an error, which
                // ends in the catch.
                sqlparam.Value = purchaseDetails2Id;


                // Columns are read by ordinal, so the procedure's result must list them in exactly
                // the order 0 to 14 used below.
                SqlDataReader sqldatareader = sqlcmd.ExecuteReader();
                // Each row overwrites the same object, so with several rows the last one wins.
                while (sqldatareader.Read())
                {
                    purchaseDetails2Info.PurchaseDetails2Id = sqldatareader[0].ToString();
                    purchaseDetails2Info.PurchaseDetails1Id = sqldatareader[1].ToString();
                    purchaseDetails2Info.ReceiptDetails2Id = sqldatareader[2].ToString();
                    purchaseDetails2Info.BatchId = sqldatareader[3].ToString();
                    purchaseDetails2Info.GodownId = sqldatareader[4].ToString();
                    // A NULL column becomes DBNull, whose ToString is "", and decimal.Parse("")
                    // throws FormatException. The catch then returns the object with the earlier
                    // fields set and the rest left at their defaults. Parsing uses the current
                    // culture, so "12.50" parses as 12.50 only where '.' is the decimal separator.
                    purchaseDetails2Info.Qty = decimal.Parse(sqldatareader[5].ToString());
                    purchaseDetails2Info.FreeQty = decimal.Parse(sqldatareader[6].ToString());
                    purchaseDetails2Info.Rate = decimal.Parse(sqldatareader[7].ToString());
                    purchaseDetails2Info.UnitId = sqldatareader[8].ToString();
                    purchaseDetails2Info.DiscountPercentage = decimal.Parse(sqldatareader[9].ToString());
                    purchaseDetails2Info.NetAmount = decimal.Parse(sqldatareader[10].ToString());
                    purchaseDetails2Info.Amount = decimal.Parse(sqldatareader[11].ToString());
                    // ExtraDate is filled only from reads like this one; Add and Edit never send
                    // it. DateTime.Parse of a NULL column's "" throws, just as the decimal parses
                    // do.
                    purchaseDetails2Info.ExtraDate = DateTime.Parse(sqldatareader[12].ToString());
                    purchaseDetails2Info.Extra1 = sqldatareader[13].ToString();
                    purchaseDetails2Info.Extra2 = sqldatareader[14].ToString();
                }
                // The reader is closed only on the normal path. The connection close in finally
                // runs either way.
                sqldatareader.Close();
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return purchaseDetails2Info;
        }

        /// <summary>
        ///'PurchaseDetails2.Delete' is the method used to Delete the specified PurchaseDetails2Id
        /// </summary>
        /// <returns></returns>
        public void PurchaseDetails2Delete(string PurchaseDetails2Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd;
                // Deletes straight away; this method runs no reference check.
                // PurchaseInvoiceDetails2ReferenceCheck is a separate call.
                sqlcmd = new SqlCommand(

                    "PurchaseDetails2Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                sqlparam = sqlcmd.Parameters.Add("@purchaseDetails2Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = PurchaseDetails2Id;
                // A missing id affects zero rows, and no count is returned to show it.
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
        ///'PurchaseDetails2.GetMax' is the method used to Get the Maximum no of PurchaseDetails2 from the database
        /// </summary>
        public int PurchaseDetails2GetMax()
        {
            // Stays 0 on any failure, so 0 is returned both for a real maximum of zero and for an
            // error.
            int MaxId=0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand(

                    "PurchaseDetails2Max", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                // ExecuteScalar returns the first column of the first row. With no rows it returns
                // null, and ToString throws NullReferenceException. A NULL value gives "", which
                // int.Parse rejects. In both cases 0 is returned after the message. A value of 57
                // yields 57, but "57.0" or a number beyond int range also fails.
                MaxId = int.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return MaxId;
        }

        /// <summary>
        ///'PurchaseDetails2.ReferenceCheck' is the method used to check wheter the specified PurchaseDetails2Id is used in any other tables
        /// </summary>
        /// <param name="PurchaseDetails2Id"></param>
        /// <returns></returns>
        public bool PurchaseInvoiceDetails2ReferenceCheck(string PurchaseDetails2Id)
        {
            // Starts false, so only a value that parses as true reports the id as referenced.
            bool Result=false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd= new SqlCommand(

                    "PurchaseInvoiceDetails2ReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                sqlparam = sqlcmd.Parameters.Add("@purchaseDetails2Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = PurchaseDetails2Id;
                // bool.Parse accepts "True" or "False" in any case. A SQL bit comes back as a bool
                // whose ToString is "True" or "False". A numeric 1 would give "1", which
                // bool.Parse rejects, so it ends in the catch and returns false.
                Result = bool.Parse(sqlcmd.ExecuteScalar().ToString());
              

            }
            catch (Exception ex)
            {
                // Set again explicitly, so false means either "not referenced" or "the check
                // failed". The two cannot be told apart from the return value.
                Result = false;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return Result;
        }

        /// <summary>
        /// 'PurchaseInvoiceUsedQtyGetByPurchaseDetails2Id'-This PurchaseDetails2SP method used to get the 
        /// used Qty in PurchaseInvoiceDetails2 table for the specified PurchaseDetails2Id
        /// </summary>
        /// <param name="strPurchaseDetails2Id"></param>
        /// <returns>DataTable</returns>
        public DataTable PurchaseInvoiceUsedQtyGetByPurchaseDetails2Id(string strPurchaseDetails2Id)
        {
            // Returned empty if the procedure fails or returns no rows.
            DataTable datatable = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldataadapter = new SqlDataAdapter(
                    "PurchaseInvoiceUsedQtyGetByPurchaseDetails2Id", sqlcon);
                sqldataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                // Parameters for an adapter go on its SelectCommand, the command Fill actually
                // runs.
                sqlparam = sqldataadapter.SelectCommand.Parameters.Add("@purchaseDetails2Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = strPurchaseDetails2Id;

                // The table keeps whatever columns and rows the procedure returns. This method
                // neither sums nor reads the used quantity itself.
                sqldataadapter.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }
        /// <summary>
        ///'PurchaseDetails2.ViewByPurchaseMasterId' is the method used to view all PurchaseDetails2 of the 
        ///specified PurchaseMasterId
        /// </summary>
        /// <param name="strPurchaseMasterId"></param>
        /// <returns>DataTable</returns>
        public DataTable PurchaseDetails2ViewByPurchaseMasterId(string strPurchaseMasterId)
        {
            // Returned empty when the master id has no detail rows or when an error is shown.
            DataTable datatable = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldataadapter = new SqlDataAdapter(
                    "PurchaseDetails2ViewByPurchaseMasterId", sqlcon);
                sqldataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                // A null master id leaves the parameter unsent, as with the other VarChar
                // parameters.
                sqlparam = sqldataadapter.SelectCommand.Parameters.Add("@purchaseMasterId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = strPurchaseMasterId;

                sqldataadapter.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }
        /// <summary>
        ///'PurchaseDetails2.ViewByPurchaseMasterIdNotInCurrPR' is the method used to view all PurchaseDetails2 of the 
        ///specified PurchaseMasterId, except in curr purchase return
        /// </summary>
        /// <param name="strPIMasterId"></param>
        /// <param name="strReturnMasterId"></param>
        /// <returns>DataTable</returns>
        public DataTable PurchaseDetails2ViewByPurchaseMasterIdNotInCurrPR(string strPIMasterId, string strReturnMasterId)
        {
            DataTable datatable = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldataadapter = new SqlDataAdapter(
                    "PurchaseDetails2ViewByPurchaseMasterIdNotInCurrPR", sqlcon);
                sqldataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                // The two ids are sent by name, so their order here does not matter to the
                // procedure, but both names must exist in it.
                sqlparam = sqldataadapter.SelectCommand.Parameters.Add("@purchaseMasterId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = strPIMasterId;

                sqlparam = sqldataadapter.SelectCommand.Parameters.Add("@returnMasterId", System.Data.SqlDbType.VarChar);
                // The return master id is passed so the procedure can leave out what that purchase
                // return holds. The filtering itself happens in the procedure.
                sqlparam.Value = strReturnMasterId;

                // Same Fill rules as the other reads: the connection stays open until the finally
                // block closes it.
                sqldataadapter.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }
        /// <summary>
        ///'PurchaseDetails2.ViewByPurchaseDetails2IdNotInCurrPR' is the method used to view the PurchaseDetails2 of the 
        ///specified PurchaseDetails2Id, except in curr purchase return

        /// PurchaseDetails2 properties
        /// </summary>
        /// <param name="strPIDetails2Id"></param>
        /// <param name="strReturnMasterId"></param>
        /// <returns>PurchaseDetails2Info</returns>
        public PurchaseDetails2Info PurchaseDetails2ViewByPurchaseDetails2IdNotInCurrPR(string strPIDetails2Id, string strReturnMasterId)
        {
            // Starts as a default object, which is returned unchanged when nothing matches the two
            // ids.
            PurchaseDetails2Info PurchaseDetails2Info = new PurchaseDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand(

                    "PurchaseDetails2ViewByPurchaseDetails2IdNotInCurrPR", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                sqlparam = sqlcmd.Parameters.Add("@purchaseDetails2Id", System.Data.SqlDbType.VarChar);
                sqlparam.Value = strPIDetails2Id;

                sqlparam = sqlcmd.Parameters.Add("@returnMasterId", System.Data.SqlDbType.VarChar);
                sqlparam.Value = strReturnMasterId;


                // Read by ordinal with the same 0 to 14 layout as PurchaseDetails2View, so both
                // procedures must return their columns in that order.
                SqlDataReader sqldatareader = sqlcmd.ExecuteReader();
                // With several rows the last one overwrites the earlier ones. A NULL in a decimal
                // or date column stops filling at that field and ends in the catch.
                while (sqldatareader.Read())
                {
                    PurchaseDetails2Info.PurchaseDetails2Id = sqldatareader[0].ToString();
                    PurchaseDetails2Info.PurchaseDetails1Id = sqldatareader[1].ToString();
                    PurchaseDetails2Info.ReceiptDetails2Id = sqldatareader[2].ToString();
                    PurchaseDetails2Info.BatchId = sqldatareader[3].ToString();
                    PurchaseDetails2Info.GodownId = sqldatareader[4].ToString();
                    PurchaseDetails2Info.Qty = decimal.Parse(sqldatareader[5].ToString());
                    PurchaseDetails2Info.FreeQty = decimal.Parse(sqldatareader[6].ToString());
                    PurchaseDetails2Info.Rate = decimal.Parse(sqldatareader[7].ToString());
                    PurchaseDetails2Info.UnitId = sqldatareader[8].ToString();
                    PurchaseDetails2Info.DiscountPercentage = decimal.Parse(sqldatareader[9].ToString());
                    PurchaseDetails2Info.NetAmount = decimal.Parse(sqldatareader[10].ToString());
                    PurchaseDetails2Info.Amount = decimal.Parse(sqldatareader[11].ToString());
                    PurchaseDetails2Info.ExtraDate = DateTime.Parse(sqldatareader[12].ToString());
                    PurchaseDetails2Info.Extra1 = sqldatareader[13].ToString();
                    PurchaseDetails2Info.Extra2 = sqldatareader[14].ToString();
                }
                // Closed only when every row parsed; the finally block still closes the
                // connection.
                sqldatareader.Close();
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            // May be partly filled if a parse failed part way, since fields set before the failure
            // are kept.
            return PurchaseDetails2Info;
        }
    }
}
