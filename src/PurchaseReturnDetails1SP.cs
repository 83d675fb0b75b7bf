using System;
using System.Data.SqlClient;
using System.Data;
namespace ValtaTra
{
    /// <summary>
    /// >This class is used for define method of purchagereturndetails1 table.
    /// See also:
    /// ValtaTra-->PurchaseReturnDetails1-->PurchaseReturnDetails1Info->
    /// <list type="bullet">
    /// >
    /// <item>PurchaseReturnDetails1Add</item>
    /// <item>PurchaseReturnDetails1Edit</item>
    /// <item>PurchaseReturnDetails1ViewAll</item>
    /// <item>PurchaseReturnDetails1View</item>
    /// <item>PurchaseReturnDetails1Delete</item>
    /// <item>PurchaseReturnDetails1GetMax</item>
    /// <item>PurchaseReturnDetails1ViewByReturnMasterId</item>
    /// </list>
    /// </summary>

    class PurchaseReturnDetails1SP : DBConnection
    {
        /// <summary>
        ///  This method is to insert new purchasereturndetails1 Information to the table purchasereturndetails1
        ///  using sproceduers.
        /// </summary>
        /// <param name="purchasereturndetails1info">purchasereturndetails1info is the instance of class PurchaseReturnDetails1Info</param>
        public string PurchaseReturnDetails1Add(PurchaseReturnDetails1Info purchasereturndetails1info)
        {
            // initially set return value as empty
            string strretval = "";
            // ExecuteScalar gives null when the procedure returns no row, and ToString on that
            // throws. That error, like every other here, is only shown in a message box, so an
            // empty string is what a failed insert returns.
            try
            {
                // Only a Closed connection is opened here, but finally always closes it, so a
                // connection that was already open on entry is also closed on return.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // open connection
                    sqlcon.Open();
                }
                // create sql command
                SqlCommand cmd = new SqlCommand("PurchaseReturnDetails1Add", sqlcon);
                // Parameters bind to the procedure by name, so each name must match its
                // declaration. The VarChar ones have no set size and take it from their value.
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // PurchaseReturnDetails1Id is an auto follow field no need to store value.
                // store strReurnMasterId parameter
                prm = cmd.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.ReturnMasterId;
                // store PurchaseDetails1Id parameter
                prm = cmd.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.PurchaseDetails1Id;
                // store strProductCode parameter
                prm = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.ProductCode;
                // store decQuantity parameter
                prm = cmd.Parameters.Add("@qty", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.Qty;
                // store dbfreeQty parameter
                prm = cmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.FreeQty;
                // store decRate parameter
                prm = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.Rate;
                // store strUnitId parameter
                prm = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.UnitId;
                // store decDiscountPercentage parameter
                prm = cmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.DiscountPercentage;
                // store strTaxId parameter
                prm = cmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.TaxId;
                // store strTax type parameter
                prm = cmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.TaxType;
                // store decTaxAmount parameter
                prm = cmd.Parameters.Add("@taxAmount", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.TaxAmount;
                // store decGrossAmount parameter
                prm = cmd.Parameters.Add("@grossAmount", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.GrossAmount;
                // store decNetAmount parameter
                prm = cmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.NetAmount;
                // store decAmount parameter
                prm = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.Amount;
                // store strExtra1 parameter
                prm = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.Extra1;
                // store strExtra2 parameter
                prm = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.Extra2;
                // execute SqlCommand cmd and check
                strretval = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }
            return strretval;
        }

        /// <summary>
        ///  This method is to update purchasereturndetails1 Information in the table purchasereturndetails1
        ///  using stored procedures.
        /// </summary>
        /// <param name="purchasereturndetails1info">purchasereturndetails1info is the instance of class PurchaseReturnDetails1Info</param>


        public void PurchaseReturnDetails1Edit(PurchaseReturnDetails1Info purchasereturndetails1info)
        {
            // Errors are shown and swallowed, and the affected-row count is discarded, so the
            // caller cannot tell whether any row changed.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // open connection
                    sqlcon.Open();
                }
                // create sql command
                SqlCommand cmd = new SqlCommand("PurchaseReturnDetails1Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // store ReturnDetails1Id parameter
                prm = cmd.Parameters.Add("@returnDetails1Id", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.ReturnDetails1Id;
                // store strReurnMasterId paramter
                prm = cmd.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.ReturnMasterId;
                // store PurchaseDetails1Id parameter
                prm = cmd.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.PurchaseDetails1Id;
                // store strProductCode parameter
                prm = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.ProductCode;
                // store decQuantity parameter
                prm = cmd.Parameters.Add("@qty", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.Qty;
                // store dbfreeQty parameter
                prm = cmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.FreeQty;
                // store decRate parameter
                prm = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.Rate;
                // store strUnitId parameter
                prm = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.UnitId;
                // store decDiscountPercentage parameter
                prm = cmd.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.DiscountPercentage;
                // store strTaxId parameter
                prm = cmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.TaxId;
                // store strTaxType paramter
                prm = cmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.TaxType;
                // store decTaxAmount parameter
                prm = cmd.Parameters.Add("@taxAmount", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.TaxAmount;
                // store decGrossAmount parameter
                prm = cmd.Parameters.Add("@grossAmount", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.GrossAmount;
                // store decNetAmount parameter
                prm = cmd.Parameters.Add("@netAmount", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.NetAmount;
                // store decAmount parameter
                prm = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prm.Value = purchasereturndetails1info.Amount;
                // store dtExtraDate parameter
                prm = cmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                // Add sends no @extraDate and this method does, so the Add and Edit parameter
                // lists differ.
                prm.Value = purchasereturndetails1info.ExtraDate;
                // store strExtra1 parameter
                prm = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.Extra1;
                // store strExtra2 parameter
                prm = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = purchasereturndetails1info.Extra2;
                // execute SqlCommand cmd and check
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }
        }

        /// <summary>
        ///  This method is to view all purchasereturndetails1 Information from the table purchasereturndetails1
        ///  using stored procedures.
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable PurchaseReturnDetails1ViewAll()
        {
            // create a new instance of DataTable dtsPurchaseReturnDetails1
            DataTable dtsPurchaseReturnDetails1 = new DataTable();
            // If Fill fails, the message is shown and the table created above is still returned,
            // so callers always get a table, never null.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // open connection
                    sqlcon.Open();
                }
                // create sql data adapter
                SqlDataAdapter sqlda = new SqlDataAdapter("PurchaseReturnDetails1ViewAll", sqlcon);
                // Fill leaves the connection open because it was opened above, and the finally
                // block closes it.
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // fill rows into DataTable
                sqlda.Fill(dtsPurchaseReturnDetails1);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }
            // return DataTable
            return dtsPurchaseReturnDetails1;
        }

        /// <summary>
        ///  This method is to view purchasereturndetails1 Information based on the ReturnDetails1Id
        ///  using stored procedures.
        /// </summary>
        /// <returns>PurchareReturnDetails1Info</returns>
        public PurchaseReturnDetails1Info PurchaseReturnDetails1View(string returnDetails1Id)
        {
            // create a new instance of purchasereturndetails1info 
            PurchaseReturnDetails1Info purchasereturndetails1info = new PurchaseReturnDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // open connection
                    sqlcon.Open();
                }
                // create sql command
                SqlCommand cmd = new SqlCommand("PurchaseReturnDetails1View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // store ReturnDetails1Id parameter
                prm = cmd.Parameters.Add("@returnDetails1Id", SqlDbType.VarChar);
                prm.Value = returnDetails1Id;
                // create SqlDataReader
                SqlDataReader dr = cmd.ExecuteReader();
                // With no matching row the new object keeps its defaults. With several rows each
                // one overwrites it and the last one wins. Ordinals 0 to 17 must follow the column
                // order of the procedure's result set.
                while (dr.Read())
                {
                    // retrieve information into purchasereturndetails1info instance
                    purchasereturndetails1info.ReturnDetails1Id = dr[0].ToString();
                    purchasereturndetails1info.ReturnMasterId = dr[1].ToString();
                    purchasereturndetails1info.PurchaseDetails1Id = dr[2].ToString();
                    purchasereturndetails1info.ProductCode = dr[3].ToString();
                    // A NULL column reads as an empty string, which decimal.Parse rejects. The
                    // catch then returns the object with the earlier fields set and the rest at
                    // their defaults. Parsing follows the current culture.
                    purchasereturndetails1info.Qty = decimal.Parse(dr[4].ToString());
                    purchasereturndetails1info.FreeQty = decimal.Parse(dr[5].ToString());
                    purchasereturndetails1info.Rate = decimal.Parse(dr[6].ToString());
                    purchasereturndetails1info.UnitId = dr[7].ToString();
                    purchasereturndetails1info.DiscountPercentage = decimal.Parse(dr[8].ToString());
                    purchasereturndetails1info.TaxId = dr[9].ToString();
                    purchasereturndetails1info.TaxType = dr[10].ToString();
                    purchasereturndetails1info.TaxAmount = decimal.Parse(dr[11].ToString());
                    purchasereturndetails1info.GrossAmount = decimal.Parse(dr[12].ToString());
                    purchasereturndetails1info.NetAmount = decimal.Parse(dr[13].ToString());
                    purchasereturndetails1info.Amount = decimal.Parse(dr[14].ToString());
                    // The date goes to text and is parsed back, both in the current culture, so it
                    // only round-trips while that culture stays the same, and milliseconds are
                    // lost.
                    purchasereturndetails1info.ExtraDate = DateTime.Parse(dr[15].ToString());
                    purchasereturndetails1info.Extra1 = dr[16].ToString();
                    purchasereturndetails1info.Extra2 = dr[17].ToString();
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }
            // return instance purchasereturndetails1info
            return purchasereturndetails1info;
        }

        /// <summary>
        ///  This method is to delete purchasereturndetails1 Information based on ReturnDetails1Id in purchasereturndetails1 table
        ///  using stored procedures.
        /// </summary>
        /// <param name="ReturnDetails1Id">ReturnDetails1Id is a parameter of method PurchaseReturnDetails1Delete</param>
        public void PurchaseReturnDetails1Delete(string ReturnDetails1Id)
        {
            // A failed delete is only shown in a message box, and the caller carries on as if it
            // succeeded.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // open connection
                    sqlcon.Open();
                }
                // create sql command
                SqlCommand cmd = new SqlCommand("PurchaseReturnDetails1Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // store ReturnDetails1Id parameter
                prm = cmd.Parameters.Add("@returnDetails1Id", SqlDbType.VarChar);
                prm.Value = ReturnDetails1Id;
                // execute SqlCommand cmd and check
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }
        }

        /// <summary>
        ///  This method is to retrieve ReturnDetails1Id Information 
        ///  from purchasereturndetails1 table using stored procedures.
        /// </summary>
        /// <returns>int</returns>
        public int PurchaseReturnDetails1GetMax()
        {
            // create an integer variable
            int intMaxValue = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // open connection
                    sqlcon.Open();
                }
                // create SqlCommand cmd
                SqlCommand cmd = new SqlCommand("PurchaseReturnDetails1Max", sqlcon);
                // A null result makes ToString throw, and a DBNull (empty text) or a non-integer
                // such as "3.0" makes int.Parse throw. The catch then returns 0, which looks the
                // same as a real maximum of 0.
                cmd.CommandType = CommandType.StoredProcedure;
                // execute SqlCommand cmd and store into integer variable
                intMaxValue = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                // close connection
                sqlcon.Close();
            }
            // return integer variable
            return intMaxValue;
        }

        /// <summary>
        ///  This method is to view all purchasereturndetails1 Information based on ReturnMasterId form purchasereturndetails1 
        ///  table using stored procedures.
        /// </summary>
        /// <param name="strReturnMasterId">strReturnMasterId is a parameter of method PurchaseReturnDetails1ViewByReturnMasterId</param>
        /// <returns>DataTable</returns>
        public DataTable PurchaseReturnDetails1ViewByReturnMasterId(string strReturnMasterId)
        {
            // create a instance of DataTable dtsPurchaseReturnDetails1
            DataTable dtsPurchaseReturnDetails1 = new DataTable();
            // As in ViewAll, an error still returns the table created above, so the result is
            // never null.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // open connection
                    sqlcon.Open();
                }
                // create sqldata adapter 
                SqlDataAdapter sqlda = new SqlDataAdapter("PurchaseReturnDetails1ViewByReturnMasterId", sqlcon);
                // The adapter text is a procedure name, and StoredProcedure is needed for
                // @returnMasterId to be passed as its argument.
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // store ReturnMasterId parameter
                prm = sqlda.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                prm.Value = strReturnMasterId;
                // fill rows into DataTable
                sqlda.Fill(dtsPurchaseReturnDetails1);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // close connection
                sqlcon.Close();
            }
            // return DataTable
            return dtsPurchaseReturnDetails1;
        }

    }
}
