/*
 * Wraps the stored procedures behind delivery note item lines. They write a line, read one line or
 * all lines of a note, check a line's references, fetch the highest id, and read used and
 * remaining quantities. Each method takes the same path: open the inherited sqlcon if it is
 * closed, build a stored-procedure command or adapter with typed parameters, run it, and close
 * sqlcon in finally. Single-line reads map result columns by position onto a fresh
 * DeliveryNoteDetails1Info, and list reads return the DataTable that Fill loaded. Since every call
 * leaves sqlcon closed, calls cannot be chained on one open connection through this class.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Stored procedure calls for delivery note item lines, with the same connection handling as
    /// IntrestPayableDetailsSP. sqlcon is opened only when closed and closed in finally even if the
    /// caller had opened it. Every error is shown in a message box; Add, Edit and Delete then pass
    /// it on, so the note's save stops, and the other methods turn it into a default return value.
    /// </summary>
    class DeliveryNoteDetails1SP : DBConnection
    {
        /// <summary>
        /// Sends one line's fields to the add procedure and returns, as text, the first column of
        /// the first row the procedure yields. The caller gets this value only on success, because
        /// any failure is rethrown.
        /// </summary>
        public string DeliveryNoteDetails1Add(DeliveryNoteDetails1Info deliverynotedetails1info)
        {
            string strMaxId = "";
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjectCommand = new SqlCommand("DeliveryNoteDetails1Add", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                // SqlClient binds stored-procedure parameters by name, so each name here must
                // match the procedure's declaration, while the order of these Add calls does not
                // matter. No VarChar size is set, so it is taken from each value's length.
                paramParameter = ObjectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.DeliveryNoteMasterId;
                paramParameter = ObjectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.ProductCode;
                paramParameter = ObjectCommand.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.OrderDetails1Id;
                // No precision or scale is set for the Decimal parameters, so they follow the
                // value's own digits, and the procedure's declared parameter type governs how the
                // value is stored.
                paramParameter = ObjectCommand.Parameters.Add("@qty", SqlDbType.Decimal);
                paramParameter.Value = deliverynotedetails1info.Qty;
                paramParameter = ObjectCommand.Parameters.Add("@freeQty", SqlDbType.Decimal);
                paramParameter.Value = deliverynotedetails1info.FreeQty;
                paramParameter = ObjectCommand.Parameters.Add("@rate", SqlDbType.Decimal);
                paramParameter.Value = deliverynotedetails1info.Rate;
                paramParameter = ObjectCommand.Parameters.Add("@unitId", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.UnitId;
                // Amount is sent as given and is not checked against Qty and Rate. For example,
                // Qty 3, Rate 2.50 and Amount 7.00 go to the procedure unchanged.
                paramParameter = ObjectCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                paramParameter.Value = deliverynotedetails1info.Amount;
                // A null Extra1 or Extra2 leaves its parameter without a value, which SqlClient
                // does not send, so the procedure's default applies or the call fails. Empty text
                // is sent as an empty string.
                paramParameter = ObjectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.Extra1;
                paramParameter = ObjectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.Extra2;
                // A null scalar (no row returned) throws on ToString and lands in the catch, which
                // shows it and passes it on, as it does any other error. A DBNull result converts
                // to empty text instead of throwing.
                strMaxId = ObjectCommand.ExecuteScalar().ToString();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            return strMaxId;
        }
        /// <summary>
        /// Sends the same fields as Add plus the line's own id, which selects the row the edit
        /// procedure changes.
        /// </summary>
        public void DeliveryNoteDetails1Edit(DeliveryNoteDetails1Info deliverynotedetails1info)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjectCommand = new SqlCommand("DeliveryNoteDetails1Edit", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.DeliveryNoteDetails1Id;
                paramParameter = ObjectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.DeliveryNoteMasterId;
                paramParameter = ObjectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.ProductCode;
                paramParameter = ObjectCommand.Parameters.Add("@orderDetails1Id", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.OrderDetails1Id;
                paramParameter = ObjectCommand.Parameters.Add("@qty", SqlDbType.Decimal);
                paramParameter.Value = deliverynotedetails1info.Qty;
                paramParameter = ObjectCommand.Parameters.Add("@freeQty", SqlDbType.Decimal);
                paramParameter.Value = deliverynotedetails1info.FreeQty;
                paramParameter = ObjectCommand.Parameters.Add("@rate", SqlDbType.Decimal);
                paramParameter.Value = deliverynotedetails1info.Rate;
                paramParameter = ObjectCommand.Parameters.Add("@unitId", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.UnitId;
                paramParameter = ObjectCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                paramParameter.Value = deliverynotedetails1info.Amount;
                paramParameter = ObjectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.Extra1;
                paramParameter = ObjectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                paramParameter.Value = deliverynotedetails1info.Extra2;
                // The affected-row count is discarded, so an id that matches no row raises nothing
                // and the save carries on.
                ObjectCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Returns every row the procedure yields, with no filter. On failure the table comes back
        /// as Fill left it, after the message box, and nothing else marks the failure.
        /// </summary>
        public DataTable DeliveryNoteDetails1ViewAll()
        {
            DataTable DataTableObject = new DataTable();
            try
            {
                // SqlDataAdapter.Fill leaves a connection in the state it found it, so after this
                // open Fill keeps sqlcon open and the finally block closes it.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter DataAdapterObject = new SqlDataAdapter("DeliveryNoteDetails1ViewAll", sqlcon);
                DataAdapterObject.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                DataAdapterObject.Fill(DataTableObject);
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return DataTableObject;

        }

        /// <summary>
        /// Reads one line by id, mapping columns 0 to 11 by position, so the procedure's column
        /// order must match these indexes.
        /// </summary>
        public DeliveryNoteDetails1Info DeliveryNoteDetails1View(string deliveryNoteDetails1Id)
        {

            DeliveryNoteDetails1Info deliverynotedetails1info = new DeliveryNoteDetails1Info();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand ObjectCommand = new SqlCommand("DeliveryNoteDetails1View", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                paramParameter.Value = deliveryNoteDetails1Id;
                SqlDataReader dataReader = ObjectCommand.ExecuteReader();
                // The loop does not stop after one row. With several rows the last row's values
                // stand, and with none the object comes back as its constructor left it, which a
                // caller cannot tell from a real line.
                while (dataReader.Read())
                {
                    deliverynotedetails1info.DeliveryNoteDetails1Id = dataReader[0].ToString();
                    deliverynotedetails1info.DeliveryNoteMasterId = dataReader[1].ToString();
                    deliverynotedetails1info.ProductCode = dataReader[2].ToString();
                    deliverynotedetails1info.OrderDetails1Id = dataReader[3].ToString();
                    // Numeric columns are turned into text and parsed back under the current
                    // culture. A NULL column gives empty text and decimal.Parse throws, so the
                    // object returns with only the fields set before it: for example, the ids and
                    // product code are filled but Qty is left untouched.
                    deliverynotedetails1info.Qty = decimal.Parse(dataReader[4].ToString());
                    deliverynotedetails1info.FreeQty = decimal.Parse(dataReader[5].ToString());
                    deliverynotedetails1info.Rate = decimal.Parse(dataReader[6].ToString());
                    deliverynotedetails1info.UnitId = dataReader[7].ToString();
                    deliverynotedetails1info.Amount = decimal.Parse(dataReader[8].ToString());
                    // Column 9 feeds ExtraDate, which Add and Edit never send. A NULL there fails
                    // DateTime.Parse the same way and leaves Extra1 and Extra2 unset.
                    deliverynotedetails1info.ExtraDate = DateTime.Parse(dataReader[9].ToString());
                    deliverynotedetails1info.Extra1 = dataReader[10].ToString();
                    deliverynotedetails1info.Extra2 = dataReader[11].ToString();

                }
                // If a parse above throws, this close is skipped and the finally block's close of
                // sqlcon follows straight away.
                dataReader.Close();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return deliverynotedetails1info;
        }
        /// <summary>
        /// Reads the same twelve columns at the same positions as DeliveryNoteDetails1View, and the
        /// procedure also receives rejectionInMasterId. The same last-row-wins and
        /// partial-fill-on-failure rules apply.
        /// </summary>
        public DeliveryNoteDetails1Info DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining(string deliveryNoteDetails1Id, string rejectionInMasterId)
        {

            DeliveryNoteDetails1Info deliverynotedetails1info = new DeliveryNoteDetails1Info();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand ObjectCommand = new SqlCommand("DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                paramParameter.Value = deliveryNoteDetails1Id;
                paramParameter = ObjectCommand.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                paramParameter.Value = rejectionInMasterId;
                SqlDataReader dataReader = ObjectCommand.ExecuteReader();
                while (dataReader.Read())
                {
                    deliverynotedetails1info.DeliveryNoteDetails1Id = dataReader[0].ToString();
                    deliverynotedetails1info.DeliveryNoteMasterId = dataReader[1].ToString();
                    deliverynotedetails1info.ProductCode = dataReader[2].ToString();
                    deliverynotedetails1info.OrderDetails1Id = dataReader[3].ToString();
                    deliverynotedetails1info.Qty = decimal.Parse(dataReader[4].ToString());
                    deliverynotedetails1info.FreeQty = decimal.Parse(dataReader[5].ToString());
                    deliverynotedetails1info.Rate = decimal.Parse(dataReader[6].ToString());
                    deliverynotedetails1info.UnitId = dataReader[7].ToString();
                    deliverynotedetails1info.Amount = decimal.Parse(dataReader[8].ToString());
                    deliverynotedetails1info.ExtraDate = DateTime.Parse(dataReader[9].ToString());
                    deliverynotedetails1info.Extra1 = dataReader[10].ToString();
                    deliverynotedetails1info.Extra2 = dataReader[11].ToString();

                }
                dataReader.Close();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return deliverynotedetails1info;
        }
        /// <summary>
        /// Deletes one line by id. A failure is shown and passed on, so the note's save stops.
        /// </summary>
        public void DeliveryNoteDetails1Delete(string DeliveryNoteDetails1Id)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjectCommand = new SqlCommand("DeliveryNoteDetails1Delete", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                paramParameter.Value = DeliveryNoteDetails1Id;
                // As in Edit, the affected-row count is dropped, so deleting an id that matches no
                // row raises nothing.
                ObjectCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Parses the max procedure's scalar as an int. No row gives null and a NULL gives empty
        /// text; both fail and the catch leaves 0. A scalar of 41 returns 41, while 3000000000
        /// overflows int and also returns 0 after the message box.
        /// </summary>
        public int DeliveryNoteDetails1GetMax()
        {
            int intMax = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjectCommand = new SqlCommand("DeliveryNoteDetails1Max", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                intMax = int.Parse(ObjectCommand.ExecuteScalar().ToString());
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intMax;
        }

       /// <summary>
       /// Loads all lines of one delivery note. An id with no lines returns an empty table, and a
       /// failed call returns the table as it stood after the message box.
       /// </summary>
       public DataTable DeliveryNoteDetails1ViewByDeliveryNoteMasterId(string strDeliveryNoteMasterId)
        {
            DataTable DataTableObject = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter DataAdapterObject = new SqlDataAdapter("DeliveryNoteDetails1ViewByDeliveryNoteMasterId", sqlcon);
                DataAdapterObject.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = DataAdapterObject.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                paramParameter.Value = strDeliveryNoteMasterId;
                DataAdapterObject.Fill(DataTableObject);
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return DataTableObject;

        }

        /// <summary>
        /// The scalar's text must read True or False in any letter case. A bit column converts to
        /// that text, so 1 gives true and 0 gives false, while an integer 1 gives the text 1, which
        /// bool.Parse rejects and which lands in the catch.
        /// </summary>
        public bool DeliveryNoteDetails1ReferenceCheck(string DeliveryNoteDetails1Id)
        {
            bool exists = false;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objectCommand = new SqlCommand("DeliveryNoteDetails1ReferenceCheck", sqlcon);
                objectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = objectCommand.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                paramParameter.Value = DeliveryNoteDetails1Id;
                exists = bool.Parse(objectCommand.ExecuteScalar().ToString());
            }
            catch (System.Exception Ex)
            {
                // Any failure reports true, so the line is treated as referenced.
                exists = true;
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return exists;
        }
        /// <summary>
        /// Returns whatever rows and columns the used-quantity procedure selects for one line id.
        /// The code maps none of them, so callers depend on the procedure's column names.
        /// </summary>
        public DataTable DeliveryNoteUsedQtyGetByDeliveryNoteDetails1Id(string strDeliveryNoteDetails1Id)
        {
            DataTable DataTableObject = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter DataAdapterObject = new SqlDataAdapter("DeliveryNoteUsedQtyGetByDeliveryNoteDetails1Id", sqlcon);
                DataAdapterObject.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = DataAdapterObject.SelectCommand.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                paramParameter.Value = strDeliveryNoteDetails1Id;
                DataAdapterObject.Fill(DataTableObject);
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return DataTableObject;

        }
        /// <summary>
        /// Passes both the note id and a rejection-in master id to the procedure. A failure returns
        /// the table as filled so far, and a caller cannot tell it from an empty result except by
        /// the message box.
        /// </summary>
        public DataTable DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemaining(string strDeliveryNoteMasterId,string strRejectionInMasterId)
        {
            DataTable DataTableObject = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter DataAdapterObject = new SqlDataAdapter("DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemaining", sqlcon);
                DataAdapterObject.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = DataAdapterObject.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                paramParameter.Value = strDeliveryNoteMasterId;
                paramParameter = DataAdapterObject.SelectCommand.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                paramParameter.Value = strRejectionInMasterId;
                DataAdapterObject.Fill(DataTableObject);
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return DataTableObject;

        }
        public DataTable DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI(string strDeliveryNoteMasterId, string SIMasterId)
        {
            DataTable DataTableObject = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter DataAdapterObject = new SqlDataAdapter("DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI", sqlcon);
                DataAdapterObject.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = DataAdapterObject.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                paramParameter.Value = strDeliveryNoteMasterId;
                paramParameter = DataAdapterObject.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                paramParameter.Value = SIMasterId;
                DataAdapterObject.Fill(DataTableObject);
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return DataTableObject;

        }
    }
}
