/*
 * Wraps the stored procedures for sales return detail lines. Each line is linked to a return
 * master id and a sales detail id and carries product, quantities, rate, unit, discount, tax and
 * amounts. Each method opens the inherited sqlcon connection when it is closed, runs one stored
 * procedure and closes the connection in finally. SalesReturnDetails1Add is the only method that
 * rethrows after showing an error. The others show the message and return their starting value: an
 * empty table, 0, a default info object, or nothing for Edit and Delete. SalesReturnDetails1View
 * maps columns to SalesReturnDetails1Info by position, so the procedure's select order and this
 * mapping must change together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace  ValtaTra
{
    /// <summary>
    /// Shares one sqlcon with DBConnection. Every method closes it on exit, so overlapping calls on
    /// one instance would close the connection under each other.
    /// </summary>
    class SalesReturnDetails1SP : DBConnection
    {
        /// <summary>
        /// Inserts one return detail line and returns the value the stored procedure selects back,
        /// as a string. An error is shown and passed on, so the return's save stops.
        /// </summary>
        public string SalesReturnDetails1Add(SalesReturnDetails1Info salesreturndetails1info)
        {
            // This "" is returned only when the scalar is DBNull, whose ToString is "". On any
            // error the catch rethrows, so no value is returned at all.
            string strReturnDetails1Id = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalesReturnDetails1Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                // The header id comes from the caller, so it must already be known before any line
                // is sent.
                param = cmd.Parameters.Add("@ReturnMasterId", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.ReturnMasterId;

                param = cmd.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.SalesDetails1Id;

                param = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.ProductCode;

                // Quantities, rate, discount percentage, tax amount and the gross, net and plain
                // amounts are all sent as the caller computed them. Nothing here derives one value
                // from another or checks that they agree.
                param = cmd.Parameters.Add("@qty", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.Qty;

                param = cmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.FreeQty;

                param = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.Rate;

                param = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.UnitId;

                param = cmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.DiscountPercentage;

                // Tax id and tax type go as VarChar text alongside the Decimal tax amount. No
                // check ties the amount to the type here.
                param = cmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.TaxId;

                param = cmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.TaxType;

                param = cmd.Parameters.Add("@taxAmount", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.TaxAmount;

                param = cmd.Parameters.Add("@grossAmount", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.GrossAmount;

                param = cmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.NetAmount;

                param = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.Amount;
               
                // ExtraDate is not sent on insert. Only SalesReturnDetails1Edit passes it.
                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.Extra2;

                // If the procedure selects no row, ExecuteScalar yields null and ToString throws.
                // That lands in the catch, so the error is passed on.
                strReturnDetails1Id = cmd.ExecuteScalar().ToString();
            }
            catch(Exception ex)
            {
                DravitroMessage.Show( ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The bare throw keeps the original stack trace. It runs after the dialog, and the
                // finally still closes sqlcon before the exception leaves the method.
                throw;
            }
            finally
            {                
                sqlcon.Close();
            }
            return strReturnDetails1Id;
        }

        /// <summary>
        /// Sends the line id first, then every value Add sends, plus ExtraDate. Unlike Add, errors
        /// here are swallowed after the dialog, so the caller cannot tell a failed update from a
        /// successful one.
        /// </summary>
        public void SalesReturnDetails1Edit(SalesReturnDetails1Info salesreturndetails1info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalesReturnDetails1Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@ReturnDetails1Id", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.ReturnDetails1Id;

                param = cmd.Parameters.Add("@ReturnMasterId", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.ReturnMasterId;

                param = cmd.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.SalesDetails1Id;

                param = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.ProductCode;

                param = cmd.Parameters.Add("@qty", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.Qty;

                param = cmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.FreeQty;

                param = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.Rate;

                param = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.UnitId;

                param = cmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.DiscountPercentage;

                param = cmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.TaxId;

                param = cmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.TaxType;

                param = cmd.Parameters.Add("@taxAmount", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.TaxAmount;

                param = cmd.Parameters.Add("@grossAmount", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.GrossAmount;

                param = cmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.NetAmount;

                param = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = salesreturndetails1info.Amount;

                // The date is sent as the info object holds it. If it was never set, that is
                // DateTime.MinValue, which SqlDbType.DateTime cannot store (its range starts at
                // 1753), so the call fails into the dialog.
                param = cmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                param.Value = salesreturndetails1info.ExtraDate;

                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salesreturndetails1info.Extra2;  

                // The affected-row count is discarded, so an id that matches no line passes
                // without any message.
                cmd.ExecuteNonQuery();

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
        /// Calls a procedure with no parameters, so no return master id or branch filter is sent.
        /// </summary>
        public DataTable SalesReturnDetails1ViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("SalesReturnDetails1ViewAll", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;
                // When the adapter is given a connection that is already open, Fill leaves it
                // open; the finally closes it.
                adap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {                
                sqlcon.Close();
            }
            return dtbl;           
        }
        /// <summary>
        /// Reads one line by column ordinals 0 to 17, in the order the assignments below list. If
        /// the procedure's select list shifted by one column, values would land in the wrong
        /// fields. The text fields would take them without error, and only a parse further down
        /// could fail.
        /// </summary>
        public SalesReturnDetails1Info SalesReturnDetails1View(string ReturnDetails1Id)
        {
            SalesReturnDetails1Info salesreturndetails1info = new SalesReturnDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalesReturnDetails1View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@ReturnDetails1Id", SqlDbType.VarChar);
                param.Value = ReturnDetails1Id;

                SqlDataReader dtr = cmd.ExecuteReader();
                // With several rows the last one's values win. With none the object keeps its
                // default values, and nothing tells the caller the id was not found.
                while (dtr.Read())
                {
                    salesreturndetails1info.ReturnDetails1Id = dtr[0].ToString();
                    salesreturndetails1info.ReturnMasterId = dtr[1].ToString();
                    salesreturndetails1info.SalesDetails1Id = dtr[2].ToString();
                    salesreturndetails1info.ProductCode = dtr[3].ToString();
                    // decimal.Parse reads text that ToString produced under the same current
                    // culture, so a value such as 12.50 round-trips. A NULL column gives "" and
                    // throws FormatException, leaving Qty and every later field unset while the
                    // first four are filled.
                    salesreturndetails1info.Qty = decimal.Parse(dtr[4].ToString());
                    salesreturndetails1info.FreeQty = decimal.Parse(dtr[5].ToString());
                    salesreturndetails1info.Rate = decimal.Parse(dtr[6].ToString());
                    salesreturndetails1info.UnitId = dtr[7].ToString();
                    salesreturndetails1info.DiscountPercentage = decimal.Parse(dtr[8].ToString());
                    salesreturndetails1info.TaxId = dtr[9].ToString();
                    salesreturndetails1info.TaxType = dtr[10].ToString();
                    salesreturndetails1info.TaxAmount = decimal.Parse(dtr[11].ToString());
                    salesreturndetails1info.GrossAmount = decimal.Parse(dtr[12].ToString());
                    salesreturndetails1info.NetAmount = decimal.Parse(dtr[13].ToString());
                    salesreturndetails1info.Amount = decimal.Parse(dtr[14].ToString());
                    // ExtraDate goes through DateTime.Parse the same way. A NULL here alone skips
                    // Extra1 and Extra2 and shows the dialog, although every earlier field is
                    // already filled.
                    salesreturndetails1info.ExtraDate = DateTime.Parse(dtr[15].ToString());
                    salesreturndetails1info.Extra1 = dtr[16].ToString();
                    salesreturndetails1info.Extra2 = dtr[17].ToString();
                }
                // Closed here on success. On an error the method goes straight to the catch, and
                // the finally closes the connection.
                dtr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return salesreturndetails1info;
        }
        /// <summary>
        /// Deletes one line by its id. Errors end in the dialog and the affected-row count is
        /// ignored, so deleting an unknown id looks the same as success.
        /// </summary>
        public void SalesReturnDetails1Delete(string ReturnDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalesReturnDetails1Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@ReturnDetails1Id", SqlDbType.VarChar);
                param.Value = ReturnDetails1Id;

                cmd.ExecuteNonQuery();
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
        /// Parses the scalar as an int. A missing row (null) fails in ToString, a NULL value gives
        /// "", and a value above int.MaxValue such as "3000000000" throws OverflowException. Each
        /// of these ends in the dialog and a return of 0, so 0 also stands for failure.
        /// </summary>
        public int SalesReturnDetails1GetMax()
        {
            int intMax = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalesReturnDetails1Max", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                intMax = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intMax;
        }

        /// <summary>
        /// Returns the lines the procedure yields for one return master id, as a table whose
        /// columns are whatever that procedure selects.
        /// </summary>
        public DataTable SalesReturnDetails1ViewByReturnMasterId(string strReturnMasterId)
        {
            DataTable dtblSalesReturnDetails1 = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Uses a different procedure from SalesReturnDetails1ViewAll, and the master id
                // parameter is the only value sent to it.
                SqlDataAdapter adap = new SqlDataAdapter("SalesReturnDetails1ViewByReturnMasterId", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                param.Value = strReturnMasterId;

                adap.Fill(dtblSalesReturnDetails1);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // The table was created before the try, so on failure the caller gets an empty table,
            // the same as for a header with no lines.
            return dtblSalesReturnDetails1;
        }
    }
}
