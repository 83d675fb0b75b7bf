/*
 * Wraps the stored procedures for product detail records, each method running one named procedure
 * over the connection `sqlcon` inherited from DBConnection. Every method opens `sqlcon` if it is
 * closed and closes it in a finally block, so the shared connection is closed after each call.
 * Add, Edit and ProductDetailsViewByBranch send the branch from PublicVariables._branchId rather
 * than from the passed object. Add returns the procedure's scalar result as text. View and
 * ProductDetailsViewByBranch map 21 result columns into a ProductDetailsInfo by position. Failures
 * are caught, shown through DravitroMessage.Show, and turned into default results: "", a blank
 * object, an empty table, 0 or false.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;

namespace ValtaTra
{
    //insert,update,delete table name ProductDetails
    public class ProductDetailsSP : DBConnection
    {
        #region Methods
        /********************
        ' Function Name       :   ProductDetailsAdd
        ' Return Type         :   String
        ' Argument            :   ProductDetailsInfo Object
        ' Function Purpose    :   To Save the Details about Products
        *********************/
        public string ProductDetailsAdd(ProductDetailsInfo productdetailsinfo)
        {
            // "" is both the starting value and the result after any failure, so callers can test
            // for "" to detect a failed insert.
            string strProductDetailsId = "";
            try
            {
                // Open is called only when the state is Closed, since Open on an open connection
                // throws InvalidOperationException.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure is resolved by name, and the parameters below are bound by name,
                // so each must match the procedure's parameter names exactly.
                SqlCommand sqlcmd = new SqlCommand("ProductDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.ProductCode;
                sqlpara = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is taken from PublicVariables._branchId, so any BranchId set on
                // productdetailsinfo is not sent.
                sqlpara.Value = PublicVariables._branchId;
                sqlpara = sqlcmd.Parameters.Add("@purchaseRate", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.PurchaseRate;
                sqlpara = sqlcmd.Parameters.Add("@salesRate", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.SalesRate;
                sqlpara = sqlcmd.Parameters.Add("@mrp", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.Mrp;
                sqlpara = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.TaxId;
                sqlpara = sqlcmd.Parameters.Add("@minimumStock", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.MinimumStock;
                // This name must match the procedure's parameter name character for character, as
                // must the property it reads.
                sqlpara = sqlcmd.Parameters.Add("@maximunStock", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.MaximunStock;
                sqlpara = sqlcmd.Parameters.Add("@reorderLevel", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.ReorderLevel;
                sqlpara = sqlcmd.Parameters.Add("@openingStock", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.OpeningStock;
                sqlpara = sqlcmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.TaxType;
                sqlpara = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.Narration;
                // Bit parameters take the bool properties directly; five flags follow in this
                // order.
                sqlpara = sqlcmd.Parameters.Add("@allowBatch", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.AllowBatch;
                sqlpara = sqlcmd.Parameters.Add("@bom", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.Bom;
                sqlpara = sqlcmd.Parameters.Add("@allowComponentSale", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.AllowComponentSale;
                sqlpara = sqlcmd.Parameters.Add("@active", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.Active;
                sqlpara = sqlcmd.Parameters.Add("@showReminder", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.ShowReminder;
                // Neither ProductDetailsId nor ExtraDate is sent on insert.
                sqlpara = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.Extra1;
                sqlpara = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.Extra2;
                // ExecuteScalar yields the first column of the first row the procedure returns,
                // and that text becomes the return value. If no row comes back, the result is null
                // and ToString throws NullReferenceException, which the catch turns into "".
                strProductDetailsId = sqlcmd.ExecuteScalar().ToString();

            }
            catch (Exception Ex)
            {
                // Resetting here also covers a failure after ExecuteScalar returned, so a partly
                // completed call still reports "".
                strProductDetailsId = "";
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                // Closes on both paths, including when a caller had already opened the connection.
                sqlcon.Close();
            }
            return strProductDetailsId;
        }
        /********************
        ' Function Name       :   ProductDetailsEdit
        ' Return Type         :   Void
        ' Argument            :   ProductDetailsInfo Object
        ' Function Purpose    :   To Update the Details about Products
        *********************/
        public void ProductDetailsEdit(ProductDetailsInfo productdetailsinfo)
        {
            // Exceptions are caught below, so the caller cannot tell whether the update happened.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ProductDetailsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                // The id tells the procedure which record to update; every other field is sent
                // with it, so the object should hold all current values before it is passed here.
                sqlpara = sqlcmd.Parameters.Add("@productDetailsId", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.ProductDetailsId;
                sqlpara = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.ProductCode;
                sqlpara = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // As in Add, the branch comes from PublicVariables._branchId, not from the object.
                sqlpara.Value = PublicVariables._branchId;
                sqlpara = sqlcmd.Parameters.Add("@purchaseRate", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.PurchaseRate;
                sqlpara = sqlcmd.Parameters.Add("@salesRate", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.SalesRate;
                sqlpara = sqlcmd.Parameters.Add("@mrp", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.Mrp;
                sqlpara = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.TaxId;
                sqlpara = sqlcmd.Parameters.Add("@minimumStock", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.MinimumStock;
                sqlpara = sqlcmd.Parameters.Add("@maximunStock", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.MaximunStock;
                sqlpara = sqlcmd.Parameters.Add("@reorderLevel", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.ReorderLevel;
                sqlpara = sqlcmd.Parameters.Add("@openingStock", SqlDbType.Decimal);
                sqlpara.Value = productdetailsinfo.OpeningStock;
                sqlpara = sqlcmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.TaxType;
                sqlpara = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.Narration;
                sqlpara = sqlcmd.Parameters.Add("@allowBatch", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.AllowBatch;
                sqlpara = sqlcmd.Parameters.Add("@bom", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.Bom;
                sqlpara = sqlcmd.Parameters.Add("@allowComponentSale", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.AllowComponentSale;
                sqlpara = sqlcmd.Parameters.Add("@active", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.Active;
                sqlpara = sqlcmd.Parameters.Add("@showReminder", SqlDbType.Bit);
                sqlpara.Value = productdetailsinfo.ShowReminder;
                sqlpara = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.Extra1;
                sqlpara = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = productdetailsinfo.Extra2;
                // The affected-row count is ignored, so an id that matches nothing raises no error
                // here.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /********************
        ' Function Name       :   ProductDetailsViewAll
        ' Return Type         :   DataTable 
        ' Function Purpose    :   To get details of ProductDetailss 
        *********************/
        public DataTable ProductDetailsViewAll()
        {
            // Created before the try, so a failure returns this empty, column-less table rather
            // than null.
            DataTable dt_table = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("ProductDetailsViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves the connection open because it was already open, and the finally
                // block closes it.
                sqlda.Fill(dt_table);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt_table;
        }
        /********************
        ' Function Name       :   ProductDetailsView
        ' Return Type         :   ProductDetailsInfo Object
        ' Argument            :   string
        ' Function Purpose    :   To get details of ProductDetailss 
        *********************/
        public ProductDetailsInfo ProductDetailsView(string productDetailsId)
        {
            // Created before the try, so when no row matches or parsing fails, a blank or partly
            // filled object is returned.
            ProductDetailsInfo productdetailsinfo = new ProductDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ProductDetailsView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@productDetailsId", SqlDbType.VarChar);
                sqlpara.Value = productDetailsId;
                SqlDataReader sqldr = sqlcmd.ExecuteReader();

                // Each row overwrites the same object: the last row wins, and with no rows the
                // object keeps its defaults.
                while (sqldr.Read())
                {
                    // Columns are read by position 0 to 20, so the procedure's column order must
                    // match this mapping exactly. ExtraDate is column 18, and Extra1 and Extra2
                    // are columns 19 and 20.
                    productdetailsinfo.ProductDetailsId = sqldr[0].ToString();
                    productdetailsinfo.ProductCode = sqldr[1].ToString();
                    productdetailsinfo.BranchId = sqldr[2].ToString();
                    // Decimals go through their current-culture text and back, so 12.5 gives
                    // "12.5" and then 12.5m. A NULL gives DBNull, whose text is "", and
                    // decimal.Parse throws FormatException; the catch then leaves the remaining
                    // fields at their defaults.
                    productdetailsinfo.PurchaseRate = decimal.Parse(sqldr[3].ToString());
                    productdetailsinfo.SalesRate = decimal.Parse(sqldr[4].ToString());
                    productdetailsinfo.Mrp = decimal.Parse(sqldr[5].ToString());
                    productdetailsinfo.TaxId = sqldr[6].ToString();
                    productdetailsinfo.MinimumStock = decimal.Parse(sqldr[7].ToString());
                    productdetailsinfo.MaximunStock = decimal.Parse(sqldr[8].ToString());
                    productdetailsinfo.ReorderLevel = decimal.Parse(sqldr[9].ToString());
                    productdetailsinfo.OpeningStock = decimal.Parse(sqldr[10].ToString());
                    productdetailsinfo.TaxType = sqldr[11].ToString();
                    productdetailsinfo.Narration = sqldr[12].ToString();
                    // A bit arrives as a boxed bool whose text is "True" or "False", which
                    // bool.Parse reads back; a NULL throws FormatException in the same way as the
                    // decimals.
                    productdetailsinfo.AllowBatch = bool.Parse(sqldr[13].ToString());
                    productdetailsinfo.Bom = bool.Parse(sqldr[14].ToString());
                    productdetailsinfo.AllowComponentSale = bool.Parse(sqldr[15].ToString());
                    productdetailsinfo.Active = bool.Parse(sqldr[16].ToString());
                    productdetailsinfo.ShowReminder = bool.Parse(sqldr[17].ToString());
                    // ExtraDate is read here but not written by Add or Edit; a NULL date gives "",
                    // and DateTime.Parse throws FormatException.
                    productdetailsinfo.ExtraDate = DateTime.Parse(sqldr[18].ToString());
                    productdetailsinfo.Extra1 = sqldr[19].ToString();
                    productdetailsinfo.Extra2 = sqldr[20].ToString();

                }
                // The reader is closed before the finally block closes its connection.
                sqldr.Close();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return productdetailsinfo;
        }
        /********************
        ' Function Name       :   ProductDetailsViewByBranch
        ' Return Type         :   ProductDetailsInfo Object
        ' Argument            :   string
        ' Function Purpose    :   To get details of ProductDetailss 
        *********************/
        public ProductDetailsInfo ProductDetailsViewByBranch(string productCode)
        {
            // Looks up a product by code within the current branch, using the same column mapping
            // and failure handling as ProductDetailsView.
            ProductDetailsInfo productdetailsinfo = new ProductDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ProductDetailsViewByBranch", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = productCode;
                // The branch comes from PublicVariables._branchId, so the result depends on which
                // branch is current when this is called.
                sqlpara = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlpara.Value = PublicVariables._branchId;
                SqlDataReader sqldr = sqlcmd.ExecuteReader();

                // If the code matches more than one row for the branch, the last row read is the
                // one returned.
                while (sqldr.Read())
                {
                    productdetailsinfo.ProductDetailsId = sqldr[0].ToString();
                    productdetailsinfo.ProductCode = sqldr[1].ToString();
                    productdetailsinfo.BranchId = sqldr[2].ToString();
                    productdetailsinfo.PurchaseRate = decimal.Parse(sqldr[3].ToString());
                    productdetailsinfo.SalesRate = decimal.Parse(sqldr[4].ToString());
                    productdetailsinfo.Mrp = decimal.Parse(sqldr[5].ToString());
                    productdetailsinfo.TaxId = sqldr[6].ToString();
                    productdetailsinfo.MinimumStock = decimal.Parse(sqldr[7].ToString());
                    productdetailsinfo.MaximunStock = decimal.Parse(sqldr[8].ToString());
                    productdetailsinfo.ReorderLevel = decimal.Parse(sqldr[9].ToString());
                    productdetailsinfo.OpeningStock = decimal.Parse(sqldr[10].ToString());
                    productdetailsinfo.TaxType = sqldr[11].ToString();
                    productdetailsinfo.Narration = sqldr[12].ToString();
                    productdetailsinfo.AllowBatch = bool.Parse(sqldr[13].ToString());
                    productdetailsinfo.Bom = bool.Parse(sqldr[14].ToString());
                    productdetailsinfo.AllowComponentSale = bool.Parse(sqldr[15].ToString());
                    productdetailsinfo.Active = bool.Parse(sqldr[16].ToString());
                    productdetailsinfo.ShowReminder = bool.Parse(sqldr[17].ToString());
                    productdetailsinfo.ExtraDate = DateTime.Parse(sqldr[18].ToString());
                    productdetailsinfo.Extra1 = sqldr[19].ToString();
                    productdetailsinfo.Extra2 = sqldr[20].ToString();

                }
                // Closing the reader here keeps it from holding the connection when the finally
                // block closes it.
                sqldr.Close();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return productdetailsinfo;
        }

        /********************
        ' Function Name       :   ProductDetailsDelete
        ' Return Type         :  void
        ' Argument            :   string
        ' Function Purpose    :   To delete details of Product 
        ' *********************/
        public void ProductDetailsDelete(string ProductDetailsId)
        {
            // Exceptions are caught below, and the affected-row count is not read, so the caller
            // gets no sign of whether a row was removed.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ProductDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@productDetailsId", SqlDbType.VarChar);
                sqlpara.Value = ProductDetailsId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /********************
       ' Function Name       :   ProductDetailsGetMax
       ' Return Type         :   integer 
       ' Function Purpose    :   To get Max from ProductDetailss 
       *********************/
        public int ProductDetailsGetMax()
        {
            // 0 is returned when anything fails, the same as a genuine scalar of 0.
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ProductDetailsMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // The first column of the first row is read as text, so 7 gives "7" and then 7. A
                // null from no rows throws NullReferenceException, and a DBNull gives "" and
                // FormatException; both paths return 0 after the message.
                max = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }
        /********************
      ' Function Name        :   TaxReferenceForProductCheck
      ' Return Type         :   Bool 
      ' Argument              :   string
      ' Function Purpose    :   To Check TaxReference For Product 
      *********************/
        public Boolean TaxReferenceForProductCheck(string strTaxId, string strProductCode)
        {
            // false is the default, so a failure reads the same as "not found".
            Boolean dataFound = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxReferenceForProductCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                sqlpara.Value = strTaxId;
                sqlpara = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = strProductCode;
                // Boolean.Parse accepts "True" or "False" in any case, which is what a bit
                // column's bool gives. An integer such as 1 gives "1" and throws FormatException,
                // and no row gives null and a NullReferenceException; both return false after the
                // message.
                dataFound = Boolean.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Closed on every path, so each check opens and closes its own connection use.
                sqlcon.Close();
            }
            return dataFound;
        }
        #endregion
    }
}
