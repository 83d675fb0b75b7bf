using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Data access for standard rates. Each public method opens the shared connection if it is
    /// closed and closes it in finally, so every call ends with the connection closed and the
    /// instance can serve the next call. Errors never reach the caller. The message is shown and
    /// the method returns its starting value.
    /// </summary>
    internal class StandardRateSP : ValtaTra.DBConnection
    {
        /// <summary>
        /// Inserts one rate and returns, as text, the scalar the procedure selects. If the call
        /// fails or the procedure selects no row, the message box shows and the empty string is
        /// returned.
        /// </summary>
        public String StandardRateAdd(StandardRateInfo standardrateinfo)
        {
            String functionReturnValue = "";

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("StandardRateAdd", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                // Stored procedure parameters bind by name, so each name must match the
                // procedure's own. The order of the Add calls does not matter. A SQL datetime
                // cannot hold dates before the year 1753, so a DateTime of year 1 makes the call
                // fail.
                par.Value = standardrateinfo.ApplicableFrom;//Set its value

                par = cmd.Parameters.Add("@applicableTo", SqlDbType.DateTime);
                par.Value = standardrateinfo.ApplicableTo;//Set its value

                par = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = standardrateinfo.ProductCode;//Set its value

                par = cmd.Parameters.Add("@quantity", SqlDbType.Decimal);
                par.Value = standardrateinfo.Quantity;//Set its value

                par = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                par.Value = standardrateinfo.Rate;//Set its value

                par = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                par.Value = standardrateinfo.UnitId;//Set its value

                par = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value =standardrateinfo.BranchId;//Set its value

                par = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                // A null Extra1 or Extra2 leaves the parameter without a value instead of sending
                // SQL NULL, so the procedure needs a default for it.
                par.Value = standardrateinfo.Extra1;//Set its value

                par = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                par.Value = standardrateinfo.Extra2;//Set its value

                //return the current Id generated
                functionReturnValue = cmd.ExecuteScalar().ToString();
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
        /// Updates the rate identified by StandaredRateId with every field in the object. No row
        /// count is read, so an id that matches nothing is not reported.
        /// </summary>
        public void StandardRateEdit(StandardRateInfo standardrateinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("StandardRateEdit", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new System.Data.SqlClient.SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@standaredRateId", SqlDbType.VarChar);
                // Bound by name, so this spelling must stay the same as the procedure's parameter.
                par.Value = standardrateinfo.StandaredRateId;//Set its value

                par = cmd.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                par.Value = standardrateinfo.ApplicableFrom;//Set its value

                par = cmd.Parameters.Add("@applicableTo", SqlDbType.DateTime);
                par.Value = standardrateinfo.ApplicableTo;//Set its value

                par = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = standardrateinfo.ProductCode;//Set its value

                par = cmd.Parameters.Add("@quantity", SqlDbType.Decimal);
                par.Value = standardrateinfo.Quantity;//Set its value

                par = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                par.Value = standardrateinfo.Rate;//Set its value

                par = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                par.Value = standardrateinfo.UnitId;//Set its value

                par = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = standardrateinfo.BranchId;//Set its value

                par = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                par.Value = standardrateinfo.Extra1;//Set its value

                par = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                par.Value = standardrateinfo.Extra2;//Set its value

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
        /// Returns every row the procedure yields, with no branch filter here. On failure the table
        /// is empty, so an error looks the same as no data.
        /// </summary>
        public DataTable StandardRateViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command to fill from data adapter
                SqlDataAdapter cmd = new SqlDataAdapter("StandardRateViewAll", sqlcon);

                //Specify stored procedure
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;

                // The connection is already open, so Fill leaves it open and the finally block
                // closes it.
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
        /// Rates of one group in the current branch. The branch is read from
        /// PublicVariables._branchId at call time, not passed in.
        /// </summary>
        public DataTable StandardRateViewByGroupId(String strGroupId)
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
                SqlDataAdapter cmd = new SqlDataAdapter("StandardRateViewByGroupId", sqlcon);

                //Specify stored procedure
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter par = new SqlParameter();
                par = cmd.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                par.Value = strGroupId;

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
        /// Same as the group view, also limited by the two dates. The procedure decides how they
        /// compare with each rate's period.
        /// </summary>
        public DataTable StandardRateViewByGroupIdAndDates(String strGroupId,DateTime dtFrom,DateTime dtTo)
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
                SqlDataAdapter cmd = new SqlDataAdapter("StandardRateViewByGroupIdAndDates", sqlcon);

                //Specify stored procedure
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter par = new SqlParameter();
                par = cmd.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                par.Value = strGroupId;

                par = cmd.SelectCommand.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                par.Value = dtFrom;

                par = cmd.SelectCommand.Parameters.Add("@applicableTo", SqlDbType.DateTime);
                par.Value = dtTo;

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
        /// Loads one rate by id. With no matching row the object keeps its constructed defaults.
        /// With several rows the last one read wins.
        /// </summary>
        public StandardRateInfo StandardRateView(string standaredRateId)
        {
            StandardRateInfo standardrateinfo = new StandardRateInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("StandardRateView", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new System.Data.SqlClient.SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@standaredRateId", SqlDbType.VarChar);
                par.Value = standaredRateId;//Set its value

                //Execute the stored procedure and read the record
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Columns are read by position 0 to 10, so the procedure's select list must
                    // keep this order.
                    standardrateinfo.StandaredRateId=dr[0].ToString();// id
                    // Dates and decimals round-trip through text in the current culture. A NULL
                    // column gives an empty string, which fails to parse. Fields assigned before
                    // it stay set, and the partly filled object is returned after the message.
                    standardrateinfo.ApplicableFrom = DateTime.Parse(dr[1].ToString());//From Date
                    standardrateinfo.ApplicableTo = DateTime.Parse(dr[2].ToString());//To Date
                    standardrateinfo.ProductCode = dr[3].ToString();//Product Code
                    standardrateinfo.Quantity = decimal.Parse(dr[4].ToString());//Quantity
                    standardrateinfo.Rate = decimal.Parse(dr[5].ToString());//Rate
                    standardrateinfo.UnitId = dr[6].ToString();//Unit Id
                    standardrateinfo.BranchId = dr[7].ToString();//Branch Id
                    standardrateinfo.ExtraDate = DateTime.Parse(dr[8].ToString());//Date
                    standardrateinfo.Extra1 = dr[9].ToString();//Extra1
                    standardrateinfo.Extra2 = dr[10].ToString();//Extra2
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
            return standardrateinfo;
        }

        /// <summary>
        /// Removes rates by group and period. No branch is passed, so which branches are affected
        /// is up to the procedure.
        /// </summary>
        public void StandardRateDelete(string strGroupId,DateTime dtFrom,DateTime dtTo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("StandardRateDelete", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                //Create input parameters
                SqlParameter par = new System.Data.SqlClient.SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@groupId", SqlDbType.VarChar);
                par.Value = strGroupId;//Set its value

                par = cmd.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                par.Value = dtFrom;//Set its value

                par = cmd.Parameters.Add("@applicableTo", SqlDbType.DateTime);
                par.Value = dtTo;//Set its value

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
        /// Reads an integer from the procedure. A missing row or a NULL result cannot be parsed, so
        /// 0 is returned after the message box, the same as a real 0.
        /// </summary>
        public int StandardRateGetMax()
        {
            int functionReturnValue =0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("StandardRateMax", sqlcon);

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
        /// Asks whether a rate for this product already exists in the period for the current
        /// branch. The scalar must read as the text True or False, as a bit column does. A value
        /// such as 1 fails Boolean.Parse and returns false, the same as any error.
        /// </summary>
        public Boolean StandardRatePeriodCheckExistance(String strProductCode,DateTime dtFrom,DateTime dtTo)
        {
            Boolean functionReturnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    //If connection is closed,open it
                    sqlcon.Open();
                }

                //Create command for calling stored procedure
                SqlCommand cmd = new SqlCommand("StandardRatePeriodCheckExistance", sqlcon);

                //Set the type to stored procedure
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter par = new System.Data.SqlClient.SqlParameter();

                //Create a new parameter
                par = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                par.Value = strProductCode;//Set its value

                par = cmd.Parameters.Add("@applicableFrom", SqlDbType.DateTime);
                par.Value = dtFrom;//Set its value

                par = cmd.Parameters.Add("@applicableTo", SqlDbType.DateTime);
                par.Value = dtTo;//Set its value

                par = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                par.Value = PublicVariables._branchId;//Set its value

                functionReturnValue = Boolean.Parse(cmd.ExecuteScalar().ToString());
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


    }
}
