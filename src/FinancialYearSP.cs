/*
 * Runs the financial-year stored procedures on SQL Server: it adds and edits years, closes or
 * reopens the current year, lists years, reads one year, deletes a year, gets the max id, filters
 * by date range and checks for transactions in a range. Each method opens the inherited sqlcon
 * only when it is Closed, runs one procedure, and closes the connection in finally, so no call
 * leaves it open. Errors are shown in a message box and swallowed, not rethrown. Callers then get
 * an empty string, an empty table, a default FinancialYearInfo, 0 or false, and must treat these
 * as a possible failure. FinancialYearchangeStatus is the only method here that works with session
 * state: it reads PublicVariables._yearId and may clear PublicVariables._closed.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// All methods share the single sqlcon inherited from DBConnection, and none of them calls
    /// another, so the close in each finally block only ends that method's own work.
    /// </summary>
    class FinancialYearSP : DBConnection
    {
        /// <summary>
        /// Method for New Record Adding. Executes a Stored Procedure named "FinancialYearAdd" which 
        /// is contained in the database.return financial year Id
        /// </summary>
        /// <param name="FinancialYearInfo"> FinancialYearInfo is a class type parameter which contains all the parameters of 
        /// "FinancialYear" table as its properties</param>        
        public string FinancialYearAdd(FinancialYearInfo financialyearinfo)
        {
            // Stays empty unless ExecuteScalar succeeds, so an empty string is what the caller
            // sees when the year was not added or no id came back.
            string strYearId = "";
            try
            {
                // Opening only when the state is Closed avoids calling Open on a connection that
                // is already open, which SqlConnection rejects with an exception.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("FinancialYearAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = financialyearinfo.FromDate;
                sqlparam = sqlcmd.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = financialyearinfo.ToDate;
                sqlparam = sqlcmd.Parameters.Add("@closed", SqlDbType.Bit);
                sqlparam.Value = financialyearinfo.Closed;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = financialyearinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = financialyearinfo.Extra2;
                // ExecuteScalar gives the first column of the first row the procedure selects, and
                // that value's text is returned as the year id. If the procedure selects no row,
                // the result is null, calling ToString on it throws, and the catch leaves
                // strYearId empty.
                strYearId = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                            DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // The connection is already closed here by the finally block, whether the insert
            // succeeded or not.
            return strYearId;
        }

        /// <summary>
        /// Method for Editing finacial year. Executes a Stored Procedure named "FinancialYearEdit" which 
        /// is contained in the database.
        /// </summary>
        /// <param name="FinancialYearInfo"> FinancialYearInfo is a class type parameter which contains all the parameters of
        /// "FinancialYear" table as its properties</param>        
             public void FinancialYearEdit(FinancialYearInfo financialyearinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("FinancialYearEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // The row to update is chosen by financialyearinfo.YearId, so that property must
                // be set before the call. The other values replace the stored ones as given.
                sqlparam = sqlcmd.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlparam.Value = financialyearinfo.YearId;
                sqlparam = sqlcmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = financialyearinfo.FromDate;
                sqlparam = sqlcmd.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = financialyearinfo.ToDate;
                sqlparam = sqlcmd.Parameters.Add("@closed", SqlDbType.Bit);
                sqlparam.Value = financialyearinfo.Closed;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = financialyearinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = financialyearinfo.Extra2;
                // A failure here is only shown in a message box; the method returns normally
                // either way, so a caller cannot tell from the return whether the edit was saved.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

    

            finally
            {
                sqlcon.Close();
            }
        }


        /// <summary>
        /// Method for changing the status of the current financial year. Executes a Stored Procedure named "FinancialYearchangeStatus" which 
        /// is contained in the database.
        /// </summary>
        /// <param name="status">New status of the current financial year</param>        
        public void FinancialYearchangeStatus(bool status)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("FinancialYearchangeStatus", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // The year whose status changes is always the session's current year in
                // PublicVariables._yearId, never one chosen by the caller.
                sqlparam = sqlcmd.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._yearId;
                sqlparam = sqlcmd.Parameters.Add("@status", SqlDbType.Bit);
                sqlparam.Value = status;
                // Only reopening (status false) touches PublicVariables._closed. The flag is
                // cleared before ExecuteNonQuery runs, so it reads false even if the procedure
                // then throws. Passing true leaves the flag as it was.
                if (status ==false)
                {
                    PublicVariables._closed = false;
                }
                sqlcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }


        /// <summary>
        /// Method for viewing All Records In Financial Year.Returns a datatable containing all 
        /// the records. Executes a Stored Procedure named "FinancialYearViewAll" which is contained in the database.     
        /// </summary>
   

            public DataTable FinancialYearViewAll()
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure takes no parameters; Fill adds whatever rows it selects, and the
                // table stays empty if the call throws.
                SqlDataAdapter sqlComd = new SqlDataAdapter("FinancialYearViewAll", sqlcon);
                sqlComd.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlComd.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }

        /// <summary>
        /// Method for viewing active Records that needs to be displayed while login.Returns a datatable containing all 
        /// the records. Executes a Stored Procedure named "FinancialYearViewAllForSeleciton" which is contained in the database.     
        /// </summary>
        
        
        public DataTable FinancialYearViewAllForSeleciton()
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure name is spelled as it stands in the method name, and the two must
                // match the database exactly.
                SqlDataAdapter sqlComd = new SqlDataAdapter("FinancialYearViewAllForSeleciton", sqlcon);
                sqlComd.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlComd.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }
        
        
        /// <summary>
        /// Method for viewing a single record. Takes YearId as argument.Returns an object of class FinancialYearInfo containing all the 
        /// properties. Executes a Stored Procedure named FinancialYearView which is contained in the Database.
        /// </summary>
        /// <param name="yearId">Yearid</param>
        public FinancialYearInfo FinancialYearView(string yearId)
        {
            // A new object is returned even when no row matches or parsing fails, so callers get
            // default property values rather than null.
            FinancialYearInfo financialyearinfo = new FinancialYearInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("FinancialYearView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlparam.Value = yearId;
                // Columns are read by position, 0 to 6 in the order YearId, FromDate, ToDate,
                // Closed, ExtraDate, Extra1 and Extra2, so the procedure's select list must keep
                // that order. If several rows come back, the last one wins.
                SqlDataReader sqldrd = sqlcmd.ExecuteReader();
                while (sqldrd.Read())
                {

                    financialyearinfo.YearId  = sqldrd[0].ToString();
                    // Values go through ToString and then Parse. A NULL column becomes an empty
                    // string, and DateTime.Parse throws on it; the catch then returns an object
                    // whose earlier properties are already set.
                    financialyearinfo.FromDate  = DateTime.Parse(sqldrd[1].ToString());                
                    financialyearinfo.ToDate  = DateTime.Parse(sqldrd[2].ToString());                
                    // A bit column's text is "True" or "False", which bool.Parse accepts; for
                    // example, a stored 1 reads as "True" and gives true.
                    financialyearinfo.Closed  = bool.Parse(sqldrd[3].ToString());                
                    financialyearinfo.ExtraDate  = DateTime.Parse(sqldrd[4].ToString());                
                    financialyearinfo.Extra1  = sqldrd[5].ToString();
                    financialyearinfo.Extra2  = sqldrd[6].ToString();
                }
                sqldrd.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return financialyearinfo ;
        }


        /// <summary>
        /// Method for viewing a single record. Takes YearId as argument.Returns a datatable containing the 
        /// record. Executes a Stored Procedure named FinancialYearView which is contained in the Database.
        /// </summary>
        /// <param name="yearId">Yearid</param>
               public DataTable FinancialYearViewForSelection(string yearId)
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Runs the same FinancialYearView procedure as FinancialYearView, but it keeps the
                // raw rows in a table, so nothing is parsed and NULL values stay as DBNull.
                SqlDataAdapter sqlcmd = new SqlDataAdapter("FinancialYearView", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlparam.Value = yearId;
                // The adapter finds the connection already open, so it leaves it open, and the
                // finally block closes it.
                sqlcmd.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }

        /// <summary>
        /// Method for deleting a record. Takes YearId as argument.
        /// Executes a Stored Procedure named FinancialYearDelete which is contained in the Database.
        /// </summary>
        /// <param name="YearId">YearId</param>            

        public void FinancialYearDelete(string YearId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // A failure, for example one the procedure raises for a year it will not delete,
                // is only shown, and the method returns as if the delete had succeeded.
                SqlCommand sqlcmd = new SqlCommand("FinancialYearDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlparam.Value = YearId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }


        /// <summary>
        /// Method to get the maximum Id. Executes a Stored Procedure named FinancialYearMax.
        /// </summary>
        public int FinancialYearGetMax()
        {
            int id = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("FinancialYearMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // The scalar is converted through its text, so for example a result of 7 becomes
                // "7" and then 7. A null result or text that is not an integer throws; the catch
                // then returns 0, the same value a failed call gives.
                id = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return id;
        }


       
        /// <summary>
        /// Method for viewing acting financial years. Returns a datatable. Executes a Stored Procedure named
        /// FinancialYearViewallActingYear, or FinancialYearGetActiveOrFirst while login.
        /// </summary>
        public DataTable FinancialYearViewallActingYear(bool isLogin)
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda;
                // When isLogin is false the procedure is FinancialYearViewallActingYear, and when
                // it is true it is FinancialYearGetActiveOrFirst. Neither takes parameters, so the
                // flag only picks the procedure.
                if (!isLogin)
                {
                    sqlda = new SqlDataAdapter("FinancialYearViewallActingYear", sqlcon);
                }
                else
                {
                    sqlda = new SqlDataAdapter("FinancialYearGetActiveOrFirst", sqlcon);
                }
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlda.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }
        /// <summary>
        /// Method for viewing financial years between two dates. Returns a datatable. 
        /// Executes a Stored Procedure named FinancialYearGetBetweenDate which is contained in the Database.
        /// </summary>
        public DataTable FinancialYearGetBetweenDate(DateTime fromdate, DateTime todate)
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda;
                sqlda = new SqlDataAdapter("FinancialYearGetBetweenDate", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                // The dates are sent with their time part; which years count as between them, and
                // whether the ends are included, is decided by the procedure.
                sqlparam = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = fromdate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = todate;
                
                sqlda.Fill(datatable);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }

        /// <summary>
        /// Asks the database whether transactions exist between the two dates, and passes
        /// isFromDate through as a bit for the procedure to interpret. It returns true only when
        /// the procedure's scalar parses as true.
        /// </summary>
        public bool FinancialYearCheckTransactionBetweenDate(DateTime dtFromdate, DateTime dtTodate,bool isFromDate)
        {
            // False is both the answer "none found" and the result of any error, because the catch
            // does not change it.
            bool TransactionACQ = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd= new SqlCommand("FinancialYearCheckTransactionBetweenDate", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlpara.Value = dtFromdate;
                sqlpara = sqlcmd.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlpara.Value = dtTodate;
                sqlpara = sqlcmd.Parameters.Add("@isFromDate", SqlDbType.Bit);
                sqlpara.Value = isFromDate;

                // bool.Parse accepts only "True" or "False" text, ignoring case and surrounding
                // spaces. A bit column gives that text, but an integer 1 gives "1", which throws
                // FormatException and makes the method return false.
                TransactionACQ = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return TransactionACQ;

        }
    }
}
