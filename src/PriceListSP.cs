using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ValtaTra
{
    /// <summary>
    /// Data access for price-list entries by product, pricing level, branch and applicable-from
    /// date. Same pattern as the rate class: open if closed, always close in finally, show any
    /// error and return the starting value.
    /// </summary>
    internal class PriceListSP : ValtaTra.DBConnection
    {
        /// <summary>
        /// Inserts one entry. Nothing is returned, so the caller learns neither the new id nor
        /// whether the insert took place.
        /// </summary>
        public void PriceListAdd(PriceListInfo pricelistinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("PriceListAdd", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                // Parameters bind by name, not by position. Dates before the year 1753 do not fit
                // SQL datetime and make the call fail.
                par.Value = pricelistinfo.ApplicableFrom;//Set its value

                par = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = pricelistinfo.ProductCode;//Set its value

                par = cmd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                par.Value = pricelistinfo.PricingLevelId;//Set its value

                par = cmd.Parameters.Add("@quantity", SqlDbType.Decimal);
                par.Value = pricelistinfo.Quantity;//Set its value

                par = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                par.Value = pricelistinfo.Rate;//Set its value

                par = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                par.Value = pricelistinfo.UnitId;//Set its value

                par = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = pricelistinfo.BranchId;//Set its value

                par = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                // A null extra string sends no value instead of SQL NULL, so the procedure needs a
                // default for it.
                par.Value = pricelistinfo.Extra1;//Set its value

                par = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                par.Value = pricelistinfo.Extra2;//Set its value

                //Execute the stored procedure return no of rows affected
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Updates the entry identified by PriceListId. Unlike the add, ExtraDate is sent as well,
        /// so the object should be loaded first, for example through PriceListView. A DateTime of
        /// year 1 is below the SQL datetime minimum and fails.
        /// </summary>
        public void PriceListEdit(PriceListInfo pricelistinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("PriceListEdit", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@priceListId", SqlDbType.VarChar);
                par.Value = pricelistinfo.PriceListId;//Set its value

                par = cmd.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                par.Value = pricelistinfo.ApplicableFrom;//Set its value

                par = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = pricelistinfo.ProductCode;//Set its value

                par = cmd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                par.Value = pricelistinfo.PricingLevelId;//Set its value

                par = cmd.Parameters.Add("@quantity", SqlDbType.Decimal);
                par.Value = pricelistinfo.Quantity;//Set its value

                par = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                par.Value = pricelistinfo.Rate;//Set its value

                par = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                par.Value = pricelistinfo.UnitId;//Set its value

                par = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = pricelistinfo.BranchId;//Set its value

                par = cmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                par.Value = pricelistinfo.ExtraDate;//Set its value

                par = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                par.Value = pricelistinfo.Extra1;//Set its value

                par = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                par.Value = pricelistinfo.Extra2;//Set its value

                //Execute the stored procedure return no of rows affected
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// All entries with no filter here. The table is empty on error as well as when there is no
        /// data.
        /// </summary>
        public DataTable PriceListViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command to fill from data adapter
                SqlDataAdapter cmd = new SqlDataAdapter("PriceListViewAll", sqlcon);

                //Specify stored procedure
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;

                cmd.Fill(dtbl);
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //close connection
                sqlcon.Close();
            }
            return (dtbl);  //Return the data table
        }

        /// <summary>
        /// Entries for one product in the current branch. The argument str is the product code. The
        /// branch comes from PublicVariables._branchId at call time.
        /// </summary>
        public DataTable PriceListViewByPrdCode(String str)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command to fill from data adapter
                SqlDataAdapter cmd = new SqlDataAdapter("PriceListViewByPrdCode", sqlcon);

                //Specify stored procedure
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new System.Data.SqlClient.SqlParameter();

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = str;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = PublicVariables._branchId;

                cmd.Fill(dtbl);
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //close connection
                sqlcon.Close();
            }
            return (dtbl);  //Return the data table
        }
        //PriceListViewByPrdCodeAndDate

        public DataTable PriceListViewByPrdCodeAndDate(String str,DateTime dt)
        {
            // Entries for one product and applicable-from date in the current branch. How the date
            // is matched is up to the procedure.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command to fill from data adapter
                SqlDataAdapter cmd = new SqlDataAdapter("PriceListViewByPrdCodeAndDate", sqlcon);

                //Specify stored procedure
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new SqlParameter();

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = str;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                par.Value = dt;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = PublicVariables._branchId;

                cmd.Fill(dtbl);
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //close connection
                sqlcon.Close();
            }
            return (dtbl);  //Return the data table
        }

        /// <summary>
        /// Loads one entry by id. With no row the object keeps its constructed defaults. With
        /// several rows the last one read wins.
        /// </summary>
        public PriceListInfo PriceListView(string priceListId)
        {
            PriceListInfo pricelistinfo = new PriceListInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("PriceListView", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new System.Data.SqlClient.SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@priceListId", SqlDbType.VarChar);
                par.Value = priceListId;//Set its value

                //Execute the stored procedure and read the record
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Read by column position, so the procedure must return these eleven columns
                    // in this order.
                    pricelistinfo.PriceListId=dr[0].ToString();// Id
                    // Parsed from text in the current culture. A NULL column fails here and leaves
                    // the object partly filled.
                    pricelistinfo.ApplicableFrom= DateTime.Parse(dr[1].ToString());// Date
                    pricelistinfo.ProductCode=dr[2].ToString();// Code
                    pricelistinfo.PricingLevelId=dr[3].ToString();// Level
                    pricelistinfo.Quantity=decimal.Parse(dr[4].ToString());// Quantity
                    pricelistinfo.Rate=decimal.Parse(dr[5].ToString());// Rate
                    pricelistinfo.UnitId=dr[6].ToString();// Unit
                    pricelistinfo.BranchId=dr[7].ToString();// Branch
                    pricelistinfo.ExtraDate= DateTime.Parse(dr[8].ToString());// Date
                    pricelistinfo.Extra1=dr[9].ToString();// Extra1
                    pricelistinfo.Extra2=dr[10].ToString();// Extra2
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return pricelistinfo;
        }
        /// <summary>
        /// One entry for a product and pricing level at a date, in the current branch. Each row
        /// read overwrites the object, so only the last row the procedure returns is kept.
        /// </summary>
        public PriceListInfo PriceListViewByPrdCodeAndPricingLevelAndMaxDate(string strPrdCode,string strLevelId,DateTime dtFrom)
        {
            PriceListInfo pricelistinfo = new PriceListInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("PriceListViewByPrdCodeAndPricingLevelAndMaxDate", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new System.Data.SqlClient.SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = strPrdCode;//Set its value

                par = cmd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                par.Value = strLevelId;//Set its value

                par = cmd.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                par.Value = dtFrom;//Set its value

                par = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = PublicVariables._branchId;//Set its value


                //Execute the stored procedure and read the record
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Same column positions as PriceListView. Both procedures must keep one select
                    // order.
                    pricelistinfo.PriceListId = dr[0].ToString();// Id
                    pricelistinfo.ApplicableFrom = DateTime.Parse(dr[1].ToString());// Date
                    pricelistinfo.ProductCode = dr[2].ToString();// Code
                    pricelistinfo.PricingLevelId = dr[3].ToString();// Level
                    pricelistinfo.Quantity = decimal.Parse(dr[4].ToString());// Quantity
                    pricelistinfo.Rate = decimal.Parse(dr[5].ToString());// Rate
                    pricelistinfo.UnitId = dr[6].ToString();// Unit
                    pricelistinfo.BranchId = dr[7].ToString();// Branch
                    pricelistinfo.ExtraDate = DateTime.Parse(dr[8].ToString());// Date
                    pricelistinfo.Extra1 = dr[9].ToString();// Extra1
                    pricelistinfo.Extra2 = dr[10].ToString();// Extra2
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return pricelistinfo;
        }
        /// <summary>
        /// Deletes by product and applicable-from date. No branch or pricing level is passed, so
        /// the procedure alone decides how many entries go.
        /// </summary>
        public void PriceListDelete(String productCode,DateTime dtDate)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("PriceListDelete", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = productCode;//Set its value
                par = cmd.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                par.Value = dtDate;//Set its value

                //Execute the stored procedure return no of rows affected
                cmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// A missing row or a NULL result cannot be parsed as an int, so 0 is returned after the
        /// message, the same as a real 0.
        /// </summary>
        public int PriceListGetMax()
        {
            int functionReturnValue = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("PriceListMax", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Execute the stored procedure and return the max value
                functionReturnValue = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Report rows for a group at a date. Branch and currency come from the arguments, not from
        /// the session, so a report can target any branch.
        /// </summary>
        public DataTable PriceListReportFill(String strGroupId, DateTime dt, String strBranchId,String strCurrency)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command to fill from data adapter
                SqlDataAdapter cmd = new SqlDataAdapter("PriceListReportFill", sqlcon);

                //Specify stored procedure
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new SqlParameter();
                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                par.Value = strGroupId;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                par.Value = dt;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = strBranchId;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                par.Value = strCurrency;

                cmd.Fill(dtbl);
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //close connection
                sqlcon.Close();
            }
            return (dtbl);  //Return the data table
        }
        public DataTable PriceListReportFillByProductCode(String strProductCode, DateTime dt, String strBranchId, String strCurrency)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command to fill from data adapter
                SqlDataAdapter cmd = new SqlDataAdapter("PriceListReportFillByProductCode", sqlcon);

                //Specify stored procedure
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new SqlParameter();
                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = strProductCode;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                par.Value = dt;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = strBranchId;

                //Create a new parameter
                par = cmd.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                par.Value = strCurrency;

                cmd.Fill(dtbl);
            }
            catch (Exception exc)
            {
                //Display the exception message
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //close connection
                sqlcon.Close();
            }
            return (dtbl);  //Return the data table
        }


    }
}
