/*
 * Wraps the counter-sale line-item stored procedures. Each public method opens the inherited
 * sqlcon connection if it is closed, builds a stored-procedure command or adapter with typed
 * parameters, runs it, and closes the connection in finally, so every call ends with sqlcon
 * closed. Write methods take a CounterSaleDetails1Info and copy its properties into parameters.
 * Read methods return either a DataTable or a filled info object. Branch and currency are read
 * from PublicVariables at the moment of the call rather than passed in. Errors are shown in a
 * message box; Add and DeleteByMasterId then rethrow, while the others return normally with
 * whatever result they had built.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Every method here uses the one inherited sqlcon object, opening it if needed and closing it
    /// when done, so a caller that held sqlcon open across one of these calls finds it closed
    /// afterwards.
    /// </summary>
    class CounterSaleDetails1SP : DBConnection
    {
        #region Methods

        /// <summary>
        /// Procedure to Add CounterSaleDetails1 detail to the sql database
        /// </summary>
        /// <param name="countersaledetails1info">CounterSaleDetails1 info is a parameter of type CounterSaleDetails1Info</param>
        public void CounterSaleDetails1Add(CounterSaleDetails1Info countersaledetails1info)
        {
            try
            {
                // Opening only when the state is Closed lets a call run on a connection that is
                // already open; a connection in any other state is handed to the command as it is.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The command text is the procedure name, so each parameter name added below must
                // match a parameter declared by that procedure.
                SqlCommand cmd = new SqlCommand("CounterSaleDetails1Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Each Add returns the new parameter, and reassigning sqlparam to it is how the
                // following line sets that parameter's Value; the SqlParameter created just above
                // is replaced by the first Add.
                sqlparam = cmd.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.CounterMasterId;
                sqlparam = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.ProductCode;
                sqlparam = cmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.BatchId;
                sqlparam = cmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.GodownId;
                // Qty, Rate and Amount are sent as three separate decimals. Nothing here derives
                // Amount, so 3 at a rate of 12.50 stores 37.50 only if the caller set Amount to
                // that.
                sqlparam = cmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlparam.Value = countersaledetails1info.Qty;
                sqlparam = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparam.Value = countersaledetails1info.Rate;
                sqlparam = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.UnitId;
                sqlparam = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = countersaledetails1info.Amount;
                sqlparam = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.Extra1;
                sqlparam = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.Extra2;
                // The branch comes from PublicVariables, not from the info object, so a line is
                // stored under whatever branch is current when this runs.
                sqlparam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                // A failure on one line is shown and then rethrown, so a loop adding several lines
                // stops instead of saving the sale with lines missing.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                // finally also runs after the rethrow, so the connection is closed whether the
                // insert succeeded or failed.
                sqlcon.Close();
            }

        }

        /// <summary>
        /// Procedure to edit and save modification  of CounterSaleDetails1 detail to the sql database
        /// </summary>
        /// <param name="countersaledetails1info">CounterSaleDetails1 info is a parameter of type CounterSaleDetails1Info</param>
        public void CounterSaleDetails1Edit(CounterSaleDetails1Info countersaledetails1info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("CounterSaleDetails1Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Unlike Add, Edit sends the line's own id and ExtraDate, but sends no branch id
                // parameter.
                sqlparam = cmd.Parameters.Add("@counterDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.CounterDetails1Id;
                sqlparam = cmd.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.CounterMasterId;
                sqlparam = cmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.ProductCode;
                sqlparam = cmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.BatchId;
                sqlparam = cmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.GodownId;
                sqlparam = cmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlparam.Value = countersaledetails1info.Qty;
                sqlparam = cmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparam.Value = countersaledetails1info.Rate;
                sqlparam = cmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.UnitId;
                sqlparam = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = countersaledetails1info.Amount;
                // ExtraDate is bound as SqlDbType.DateTime, whose range starts in 1753, so an
                // unset DateTime (year 1) makes the call fail and land in the catch.
                sqlparam = cmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                sqlparam.Value = countersaledetails1info.ExtraDate;
                sqlparam = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.Extra1;
                sqlparam = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = countersaledetails1info.Extra2;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so the method returns normally whether or
                // not the update ran.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Function to view all CounterSaleDetails1 detail from the sql database
        /// </summary>
        /// <returns>Returns a SqlDataTable of CounterSaleDetails1 infomation</returns>
        public DataTable CounterSaleDetails1ViewAll()
        {
            // Created before the try so the caller gets an empty table, not null, if opening or
            // filling fails.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter runs on the sqlcon opened above; Fill leaves an already open
                // connection open, and finally closes it.
                SqlDataAdapter da = new SqlDataAdapter("CounterSaleDetails1ViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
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
        /// Function to view specified CounterSaleDetails1 detail from the sql database
        /// </summary>
        /// <param name="counterDetails1Id"> counterDetails1Id is a parameter of type varchar</param>
        /// <returns> CounterSaleDetails1Info object is returned on execution</returns>
        public CounterSaleDetails1Info CounterSaleDetails1View(string counterDetails1Id)
        {
            // Created up front, so the method returns an object holding default values when the id
            // matches no row or the read fails.
            CounterSaleDetails1Info countersaledetails1info = new CounterSaleDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("CounterSaleDetails1View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = cmd.Parameters.Add("@counterDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = counterDetails1Id;
                SqlDataReader drd = cmd.ExecuteReader();
                // Each row read overwrites the same object, so if the procedure returns several
                // rows the last one wins, and with none the defaults stay.
                while (drd.Read())
                {
                    // Columns are read by position, from 0 for the line id through 11 for Extra2,
                    // so this mapping depends on the procedure's column order, not on column
                    // names.
                    countersaledetails1info.CounterDetails1Id = drd[0].ToString();
                    countersaledetails1info.CounterMasterId = drd[1].ToString();
                    countersaledetails1info.ProductCode = drd[2].ToString();
                    countersaledetails1info.BatchId = drd[3].ToString();
                    countersaledetails1info.GodownId = drd[4].ToString();
                    // Numeric columns go through ToString and decimal.Parse. A NULL gives an empty
                    // string, the parse throws, and the catch returns the object filled only up to
                    // GodownId, with Qty still at its default.
                    countersaledetails1info.Qty = decimal.Parse(drd[5].ToString());
                    countersaledetails1info.Rate = decimal.Parse(drd[6].ToString());
                    countersaledetails1info.UnitId = drd[7].ToString();
                    countersaledetails1info.Amount = decimal.Parse(drd[8].ToString());
                    // The date is turned into text and parsed back with the same current culture,
                    // so a non-null value round-trips; a NULL throws here like the numeric parses.
                    countersaledetails1info.ExtraDate = DateTime.Parse(drd[9].ToString());
                    countersaledetails1info.Extra1 = drd[10].ToString();
                    countersaledetails1info.Extra2 = drd[11].ToString();
                }
                // Reached only on success; when an exception is thrown the reader is not closed
                // here, and finally closes the connection beneath it.
                drd.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();

            }
            return countersaledetails1info;
        }
        /// <summary>
        /// Procedure to delete a record of CounterSaleDetails1 detail from the sql database
        /// </summary>
        /// <param name="CounterDetails1Id"> countersaledetails1info.CounterDetails1Id is a parameter of type string</param>

        public void CounterSaleDetails1Delete(string CounterDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // An id that matches no row raises no error, because the affected-row count
                // returned by ExecuteNonQuery is not read.
                SqlCommand cmd = new SqlCommand("CounterSaleDetails1Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = cmd.Parameters.Add("@counterDetails1Id", SqlDbType.VarChar);
                sqlparam.Value = CounterDetails1Id;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                // Shown and not rethrown, so the method returns normally after a failed delete.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Function to read maximum ID of CounterSaleDetails1 detail from the sql database
        /// </summary>
        /// <returns>Returns the maximum ID of CounterSaleDetails1.</returns>
        public int CounterSaleDetails1GetMax()
        {
            // Stays 0 when the query or the parse fails, so a caller sees the same 0 for an error
            // as for a real zero.
            int count = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("CounterSaleDetails1Max", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar gives the first column of the first row. A DBNull result becomes
                // an empty string and no row at all gives null, and both throw here, leaving count
                // at 0. A result of 42 returns 42.
                count = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return count;
        }

        /// <summary>
        /// Deletes the lines under one master id with a single procedure call rather than one call
        /// per line id.
        /// </summary>
        public void CounterSaleDetails1DeleteByMasterId(string strCounterMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("CounterSaleDetails1DeleteByMasterId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = cmd.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = strCounterMasterId;
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {

                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown after the message, like Add, so a caller that replaces a sale's lines
                // can stop before adding new lines on top of old ones that were not removed.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }



        /// <summary>
        /// Returns one sale's lines as a table. The procedure also receives the currency from
        /// PublicVariables, so the same master id can give different values under a different
        /// current currency.
        /// </summary>
        public DataTable CounterSaleDetails1ViewByCounterMasterId(string strCounterMasterId)
        {

            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("CounterSaleDetails1ViewByCounterMasterId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = da.SelectCommand.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = strCounterMasterId;
                // The currency id is read at call time; changing PublicVariables._currencyId
                // between two calls changes what the second call sends.
                sqlparam = da.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._currencyId;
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
        /// Takes the same two parameters as ViewByCounterMasterId but calls the WithSum procedure,
        /// whose rows and columns are set by that procedure alone.
        /// </summary>
        public DataTable CounterSaleDetails1ViewByCounterMasterIdWithSum(string strCounterMasterId)
        {

            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("CounterSaleDetails1ViewByCounterMasterIdWithSum", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = da.SelectCommand.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = strCounterMasterId;
                sqlparam = da.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._currencyId;
                // A failed fill leaves dt empty, and the caller receives that empty table after
                // the message.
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
        #endregion
    }
}
