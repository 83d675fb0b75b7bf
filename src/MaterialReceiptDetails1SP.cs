/*
 * Wraps one stored procedure per method for material receipt detail lines. Each method builds a
 * command or data adapter on the inherited sqlcon, binds its arguments by parameter name and runs
 * it. It then turns the result into a string id, a MaterialReceiptDetails1Info, a DataTable, an
 * int or a bool. MaterialReceiptDetails1Info carries the columns both ways: the add and edit copy
 * its properties into parameters, and the two single-row readers fill it back by column position 0
 * to 11. Apart from the shared connection no state is kept between calls, so the methods need no
 * set order. Three table lookups and one single-row lookup take a second master id that is passed
 * straight to the procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Every method opens the shared sqlcon from DBConnection only if it is closed, and always
    /// closes it in finally. The connection is therefore closed after each call, even if it was
    /// open before the call. Errors are shown in a message box; the add, edit and delete then
    /// rethrow them, and the other methods return their starting value (an empty or partly filled
    /// table, a default object, 0 or false).
    /// </summary>
    class MaterialReceiptDetails1SP : DBConnection
    {
        /// <summary>
        /// MaterialReceiptDetails1Add is used Insert record table
        /// </summary>
        /// <param name="materialreceiptdetails1info"></param>
        public string MaterialReceiptDetails1Add(MaterialReceiptDetails1Info materialreceiptdetails1info)
        {
            // The empty start is what the language needs for the return after the try; the value
            // is returned only on success, since every failure rethrows before reaching the
            // return.
            string strReceiptDetails1Id = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure name is passed as command text. With CommandType set to
                // StoredProcedure below, SqlClient calls it by that name and binds the parameters
                // by name, so the order of the Add calls that follow does not matter.
                SqlCommand ObjCmd = new SqlCommand("MaterialReceiptDetails1Add", sqlcon);
                ObjCmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                // VarChar parameters get no size here, so SqlClient sizes each from the string it
                // holds. A null property is sent as a null Value rather than DBNull.Value, which
                // SqlClient treats as a parameter not supplied. The procedure's default is then
                // used if it has one; otherwise the call fails into the catch.
                param = ObjCmd.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.ReceiptMasterId;

                param = ObjCmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.ProductCode;

                param = ObjCmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.OrderDetails1Id;

                // Qty, FreeQty, Rate and Amount are sent as four separate decimals, and nothing
                // here checks that Amount agrees with Qty times Rate. For example, Qty 10 at Rate
                // 2.5 needs Amount 25 to agree, so the caller or the procedure must keep them
                // consistent.
                param = ObjCmd.Parameters.Add("@qty", SqlDbType.Decimal);
                param.Value = materialreceiptdetails1info.Qty;

                param = ObjCmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                param.Value = materialreceiptdetails1info.FreeQty;

                param = ObjCmd.Parameters.Add("@rate", SqlDbType.Decimal);
                param.Value = materialreceiptdetails1info.Rate;

                param = ObjCmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.UnitId;

                param = ObjCmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = materialreceiptdetails1info.Amount;

                // Only Extra1 and Extra2 are sent. ExtraDate on the info object is read back by
                // the view methods but is never written by this add or by the edit.
                param = ObjCmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.Extra1;

                param = ObjCmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.Extra2;

                // ExecuteScalar returns the first column of the first row the procedure sends
                // back, and this is taken as the new line's id. A database NULL becomes an empty
                // string. If no row comes back, the result is null and ToString throws, so the
                // catch shows and rethrows it.
                strReceiptDetails1Id = ObjCmd.ExecuteScalar().ToString();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A throw with no operand keeps the original stack trace, so after the box is
                // closed the caller receives the same exception object that the database call
                // raised.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only when nothing escaped the try, so the caller gets the text that
            // ExecuteScalar returned, or "" for a database NULL.
            return strReceiptDetails1Id;
        }
        /// <summary>
        /// MaterialReceiptDetails1Edit is used to update record in table
        /// </summary>
        /// <param name="materialreceiptdetails1info"></param>
        public void MaterialReceiptDetails1Edit(MaterialReceiptDetails1Info materialreceiptdetails1info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The same ten fields as the add are sent, plus @receiptDetails1Id to pick the
                // row. All eleven values go on every call, so a caller changing one field still
                // has to supply the others, for example by loading them first through
                // MaterialReceiptDetails1View.
                SqlCommand ObjCmd = new SqlCommand("MaterialReceiptDetails1Edit", sqlcon);
                ObjCmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = ObjCmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.ReceiptDetails1Id;

                param = ObjCmd.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.ReceiptMasterId;

                param = ObjCmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.ProductCode;

                param = ObjCmd.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.OrderDetails1Id;

                param = ObjCmd.Parameters.Add("@qty", SqlDbType.Decimal);
                param.Value = materialreceiptdetails1info.Qty;

                param = ObjCmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                param.Value = materialreceiptdetails1info.FreeQty;

                param = ObjCmd.Parameters.Add("@rate", SqlDbType.Decimal);
                param.Value = materialreceiptdetails1info.Rate;

                param = ObjCmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.UnitId;

                param = ObjCmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = materialreceiptdetails1info.Amount;

                param = ObjCmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.Extra1;

                param = ObjCmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = materialreceiptdetails1info.Extra2;

                // The row count that ExecuteNonQuery returns is discarded. An id matching no row
                // therefore finishes without error, and the caller cannot tell it from a real
                // update.
                ObjCmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// MaterialReceiptDetails1ViewAll is user to Select all Record Details
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable MaterialReceiptDetails1ViewAll()
        {
            // A fresh table is made on each call, so rows from an earlier call never pile up. Fill
            // adds columns and rows to it from the procedure's first result set.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter's select command uses the already open sqlcon. Fill leaves a
                // connection it finds open in that state, so the close in finally is what ends it.
                SqlDataAdapter ObjDat = new SqlDataAdapter("MaterialReceiptDetails1ViewAll", sqlcon);
                ObjDat.SelectCommand.CommandType = CommandType.StoredProcedure;
                ObjDat.Fill(dt);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // On failure dt is still returned, so an empty result here can mean either that no
            // rows matched or that the query failed.
            return dt;
        }
        /// <summary>
        /// MaterialReceiptDetails1View is used to Select Record based on ReceiptDetails1Id
        /// </summary>
        /// <returns>MaterialReceiptDetails1Info</returns>
        public MaterialReceiptDetails1Info MaterialReceiptDetails1View(string receiptDetails1Id)
        {
            // The object is created before the try so the caller always gets one back. When no row
            // is found, its properties keep whatever defaults MaterialReceiptDetails1Info gives
            // them.
            MaterialReceiptDetails1Info materialreceiptdetails1info = new MaterialReceiptDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjCmd = new SqlCommand("MaterialReceiptDetails1View", sqlcon);
                ObjCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                param = ObjCmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                param.Value = receiptDetails1Id;

                SqlDataReader ObjReader = ObjCmd.ExecuteReader();
                // Every returned row overwrites the same object, so if the procedure sends more
                // than one row the last one wins. For example, rows with Qty 5 and then 8 leave
                // Qty at 8.
                while (ObjReader.Read())
                {
                    // Columns are read by position, not by name, so the procedure's select list
                    // must keep this exact order of twelve columns. A reordered list puts values
                    // into the wrong properties, and a shorter one throws IndexOutOfRangeException
                    // into the catch.
                    materialreceiptdetails1info.ReceiptDetails1Id = ObjReader[0].ToString();
                    materialreceiptdetails1info.ReceiptMasterId = ObjReader[1].ToString();
                    materialreceiptdetails1info.ProductCode = ObjReader[2].ToString();
                    materialreceiptdetails1info.OrderDetails1Id = ObjReader[3].ToString();
                    // Numbers go through ToString and Decimal.Parse, both of which use the current
                    // culture, so a value such as 12.50 survives the round trip. A database NULL
                    // becomes "" and makes Parse throw FormatException, and the object then comes
                    // back with only the earlier columns filled.
                    materialreceiptdetails1info.Qty = Decimal.Parse(ObjReader[4].ToString());
                    materialreceiptdetails1info.FreeQty = Decimal.Parse(ObjReader[5].ToString());
                    materialreceiptdetails1info.Rate = Decimal.Parse(ObjReader[6].ToString());
                    materialreceiptdetails1info.UnitId = ObjReader[7].ToString();
                    materialreceiptdetails1info.Amount = Decimal.Parse(ObjReader[8].ToString());
                    // ExtraDate is parsed the same way through the current culture, so a NULL date
                    // column also stops the fill here and leaves Extra1 and Extra2 unset.
                    materialreceiptdetails1info.ExtraDate = DateTime.Parse(ObjReader[9].ToString());
                    materialreceiptdetails1info.Extra1 = ObjReader[10].ToString();
                    materialreceiptdetails1info.Extra2 = ObjReader[11].ToString();
                }
                // This close runs only on the success path. When a Parse throws, the reader is
                // closed together with sqlcon in finally instead.
                ObjReader.Close();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return materialreceiptdetails1info;
        }
        /// <summary>
        /// MaterialReceiptDetails1Delete is used to delete record from the Table
        /// </summary>
        /// <param name="ReceiptDetails1Id"></param>
        public void MaterialReceiptDetails1Delete(string ReceiptDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // This method makes no reference check of its own;
                // MaterialReceiptDetails1ReferenceCheck takes the same id for that purpose and has
                // to be called separately before this one.
                SqlCommand ObjCmd = new SqlCommand("MaterialReceiptDetails1Delete", sqlcon);
                ObjCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                param = ObjCmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                param.Value = ReceiptDetails1Id;

                // As with the edit, the affected-row count is ignored, so deleting an id that no
                // longer exists raises no error.
                ObjCmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// MaterialReceiptDetails1GetMax is used to get maximum objId
        /// </summary>
        /// <returns>objId as Int32</returns>
        public Int32 MaterialReceiptDetails1GetMax()
        {
            // 0 is also the value returned on any failure, so a caller cannot tell a failed lookup
            // from a real maximum of 0.
            Int32 objId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure called is MaterialReceiptDetails1Max, which is a different name
                // from this method's own name.
                SqlCommand ObjCmd = new SqlCommand("MaterialReceiptDetails1Max", sqlcon);
                ObjCmd.CommandType = CommandType.StoredProcedure;

                // The scalar is turned into text and parsed back as a 32-bit int, so a result of
                // 57 gives "57" and then 57. A database NULL gives "" and a FormatException, and
                // no row at all gives null and a NullReferenceException. A value above 2147483647
                // gives an OverflowException. Each of these lands in the catch, and the method
                // returns 0.
                objId = Int32.Parse(ObjCmd.ExecuteScalar().ToString());
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return objId;
        }

        /// <summary>
        /// MaterialReceiptDetails1ViewByReceiptMasterId is used to Select all Record Details
        /// By MaterialReceiptMasterId
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable MaterialReceiptDetails1ViewByReceiptMasterId(string strReceiptMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Returns the detail lines that the procedure selects for one receipt master id,
                // in the order it sends them. The caller receives whatever columns that procedure
                // defines.
                SqlDataAdapter ObjDat = new SqlDataAdapter("MaterialReceiptDetails1ViewByReceiptMasterId", sqlcon);
                ObjDat.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = ObjDat.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                param.Value = strReceiptMasterId;
                ObjDat.Fill(dt);
            }
            catch (Exception Ex)
            {
                // Unlike the other methods, this message is prefixed with a fixed tag, so an error
                // from this lookup can be told apart in the box.
                DravitroMessage.Show("MRD1SP1:" + Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// MaterialReceiptDetails1ReferenceCheck is used to find Reference Existence.
        /// </summary>
        /// <param name="ReceiptDetails1Id"></param>
        /// <returns>bool</returns>
        public bool MaterialReceiptDetails1ReferenceCheck(string ReceiptDetails1Id)
        {
            // Starts false, and false is also what every failure returns, so a failed check reads
            // the same as finding no reference.
            bool blnRef = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjCmd = new SqlCommand("MaterialReceiptDetails1ReferenceCheck", sqlcon);
                ObjCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                param = ObjCmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                param.Value = ReceiptDetails1Id;

                // Boolean.Parse accepts only "True" or "False", in any letter case and with
                // surrounding spaces. A bit column comes back as a bool whose text is one of
                // those, so it parses. An int such as 1 gives "1" and a FormatException, and a
                // NULL gives "" and the same; each case returns false.
                blnRef = Boolean.Parse(ObjCmd.ExecuteScalar().ToString());
            }
            catch (Exception Ex)
            {
                blnRef = false;
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return blnRef;
        }

        /// <summary>
        /// MaterialReceiptUsedQtyGetByreceiptDetails1Id is used to find the used quantity of a receipt detail.
        /// </summary>
        /// <param name="strReceiptDetails1Id"></param>
        /// <returns>DataTable</returns>
        public DataTable MaterialReceiptUsedQtyGetByreceiptDetails1Id(string strReceiptDetails1Id)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The result is a table rather than a single number. A caller reads the used
                // quantity from whatever row and column the procedure supplies, and must also
                // handle a table with zero rows.
                SqlDataAdapter ObjDat = new SqlDataAdapter("MaterialReceiptUsedQtyGetByreceiptDetails1Id", sqlcon);
                ObjDat.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = ObjDat.SelectCommand.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                param.Value = strReceiptDetails1Id;
                ObjDat.Fill(dt);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemaining is used to Select all Record Details
        /// of a receipt with remaining quantity for a rejection out.
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemaining(string strMaterialReceiptMasterId, string strRejectionOutMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Both ids are passed exactly as given. An empty or null rejection-out id is not
                // replaced here, so how it affects the rows returned rests entirely with the
                // procedure.
                SqlDataAdapter ObjDat = new SqlDataAdapter("MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemaining", sqlcon);
                ObjDat.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = ObjDat.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                param.Value = strMaterialReceiptMasterId;
                param = ObjDat.SelectCommand.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                param.Value = strRejectionOutMasterId;
                ObjDat.Fill(dt);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// MaterialReceiptDetails1ViewByMaterialReceiptDetails1IdWithRemaining is used to Select a Record Detail
        /// with remaining quantity for a rejection out.
        /// </summary>
        /// <returns>MaterialReceiptDetails1Info</returns>
        public MaterialReceiptDetails1Info MaterialReceiptDetails1ViewByMaterialReceiptDetails1IdWithRemaining(string deliveryNoteDetails1Id, string rejectionInMasterId)
        {
            MaterialReceiptDetails1Info materialreceiptdetails1info = new MaterialReceiptDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The arguments are bound by their position in the call, not by their names.
                // deliveryNoteDetails1Id goes to @receiptDetails1Id, and rejectionInMasterId goes
                // to @rejectionOutMasterId.
                SqlCommand ObjCmd = new SqlCommand("MaterialReceiptDetails1ViewByMaterialReceiptDetails1IdWithRemaining", sqlcon);
                ObjCmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = ObjCmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                param.Value = deliveryNoteDetails1Id;
                param = ObjCmd.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                param.Value = rejectionInMasterId;
                SqlDataReader ObjReader = ObjCmd.ExecuteReader();
                // This uses the same read as MaterialReceiptDetails1View: twelve columns by
                // position, and the last row wins. A NULL numeric or date column stops the fill at
                // that column, and no row leaves the new object as it was created.
                while (ObjReader.Read())
                {
                    materialreceiptdetails1info.ReceiptDetails1Id = ObjReader[0].ToString();
                    materialreceiptdetails1info.ReceiptMasterId = ObjReader[1].ToString();
                    materialreceiptdetails1info.ProductCode = ObjReader[2].ToString();
                    materialreceiptdetails1info.OrderDetails1Id = ObjReader[3].ToString();
                    materialreceiptdetails1info.Qty = Decimal.Parse(ObjReader[4].ToString());
                    materialreceiptdetails1info.FreeQty = Decimal.Parse(ObjReader[5].ToString());
                    materialreceiptdetails1info.Rate = Decimal.Parse(ObjReader[6].ToString());
                    materialreceiptdetails1info.UnitId = ObjReader[7].ToString();
                    materialreceiptdetails1info.Amount = Decimal.Parse(ObjReader[8].ToString());
                    materialreceiptdetails1info.ExtraDate = DateTime.Parse(ObjReader[9].ToString());
                    materialreceiptdetails1info.Extra1 = ObjReader[10].ToString();
                    materialreceiptdetails1info.Extra2 = ObjReader[11].ToString();
                }
                ObjReader.Close();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return materialreceiptdetails1info;
        }

        /// <summary>
        ///  MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainingByNotInCurrPI is used to Select all Record Details
        ///  Without Adding Remaining Qty within This PI. 
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainingByNotInCurrPI(string strMaterialReceiptMasterId, string PIMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter ObjDat = new SqlDataAdapter("MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainingByNotInCurrPI", sqlcon);
                ObjDat.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = ObjDat.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                param.Value = strMaterialReceiptMasterId;
                // PIMasterId is sent as @purchaseMasterId, next to the receipt master id. Both are
                // VarChar with no size, so each is sized from the string passed in.
                param = ObjDat.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                param.Value = PIMasterId;
                ObjDat.Fill(dt);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo",
                                             DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // As with the other table lookups, the caller gets a table even on failure and has to
            // check its row count before using any rows.
            return dt;
        }
    }
}
