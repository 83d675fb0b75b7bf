/*
 * Wraps the counter-sale header stored procedures in the same pattern as the line-item class: open
 * the inherited sqlcon if it is closed, bind typed parameters to a named procedure, run it, and
 * close the connection in finally. Add runs through a SqlDataAdapter instead of ExecuteNonQuery,
 * so whatever rows the procedure selects after inserting come back to the caller as a table.
 * Branch, year and currency are read from PublicVariables, except in CounterSaleReportFill, where
 * the caller passes branch and currency. Add and Edit rethrow errors after showing them; the other
 * methods show the error and return their default result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Each method opens the one inherited sqlcon if it is closed and closes it in finally, so no
    /// method leaves it open for the next.
    /// </summary>
    class CounterSaleMasterSP : DBConnection
    {
        #region Methods

        /// <summary>
        /// Function to Add CounterSaleMaster detail to the sql database and return the generated CounterMasterId
        /// </summary>
        /// <param name="countersalemasterinfo">CounterSaleMaster info is a parameter of type CounterSaleMasterInfo</param>
        /// <returns>Returns the CounterMasterId</returns>
        public DataTable CounterSaleMasterAdd(CounterSaleMasterInfo countersalemasterinfo)
        {
            // Stays empty only if the procedure returns no rows; a failure is shown and then
            // rethrown, so callers can tell a failed add from an empty result.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // An adapter is used so the rows selected by the procedure are captured in dt;
                // ExecuteNonQuery would return only a row count.
                SqlDataAdapter da = new SqlDataAdapter("CounterSaleMasterAdd", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = da.SelectCommand.Parameters.Add("@counterSaleNo", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.CounterSaleNo;
                sqlparam = da.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                sqlparam.Value = countersalemasterinfo.Date;
                // Optional and PostedAccount are bound as Bit, so true and false are sent as 1 and
                // 0.
                sqlparam = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = countersalemasterinfo.Optional;
                sqlparam = da.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.Narration;
                sqlparam = da.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sqlparam.Value = countersalemasterinfo.TotalAmount;
                sqlparam = da.SelectCommand.Parameters.Add("@postedAccount", SqlDbType.Bit);
                sqlparam.Value = countersalemasterinfo.PostedAccount;
                sqlparam = da.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.UserId;
                // Branch and year are taken from PublicVariables when the call runs, not from the
                // info object, so the header is filed under the branch and year that are current
                // at that moment.
                sqlparam = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlparam = da.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.Extra1;
                sqlparam = da.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.Extra2;
                // Only Add sends a year id; Edit passes none.
                sqlparam = da.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._yearId;
                da.Fill(dt);
            }
            catch (Exception ex)
            {

                // Errors are rethrown after the message box, so the caller learns the add failed.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                // Runs after the rethrow as well, so the connection is closed whichever way Add
                // ends.
                sqlcon.Close();
            }
            return dt;
        }

        /// <summary>
        /// Procedure to edit and save modification  of CounterSaleMaster detail to the sql database
        /// </summary>
        /// <param name="countersalemasterinfo">CounterSaleMaster info is a parameter of type CounterSaleMasterInfo</param>
        public void CounterSaleMasterEdit(CounterSaleMasterInfo countersalemasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("CounterSaleMasterEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Edit sends the same fields as Add plus CounterMasterId, and no year id.
                sqlparam = cmd.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.CounterMasterId;
                sqlparam = cmd.Parameters.Add("@counterSaleNo", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.CounterSaleNo;
                sqlparam = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                sqlparam.Value = countersalemasterinfo.Date;
                sqlparam = cmd.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = countersalemasterinfo.Optional;
                sqlparam = cmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.Narration;
                sqlparam = cmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sqlparam.Value = countersalemasterinfo.TotalAmount;
                sqlparam = cmd.Parameters.Add("@postedAccount", SqlDbType.Bit);
                sqlparam.Value = countersalemasterinfo.PostedAccount;
                sqlparam = cmd.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.UserId;
                // The branch again comes from PublicVariables, so an edit made while another
                // branch is current sends that other branch.
                sqlparam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlparam = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.Extra1;
                sqlparam = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = countersalemasterinfo.Extra2;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A failed edit is reported to the user and then rethrown, so the caller knows it
                // was not saved.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Function to view all CounterSaleMaster detail from the sql database
        /// </summary>
        /// <returns>Returns a SqlDataTable of CounterSaleMaster infomation</returns>
        public DataTable CounterSaleMasterViewAll()
        {
            // Created before the try, so a failed query returns an empty table rather than null.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("CounterSaleMasterViewAll", sqlcon);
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
        /// Function to view specified CounterSaleMaster detail from the sql database
        /// </summary>
        /// <param name="counterMasterId"> counterMasterId is a parameter of type varchar</param>
        /// <returns> CounterSaleMasterInfo object is returned on execution</returns>
        public CounterSaleMasterInfo CounterSaleMasterView(string counterMasterId)
        {
            // Returned with default values when no row matches or the read fails.
            CounterSaleMasterInfo countersalemasterinfo = new CounterSaleMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("CounterSaleMasterView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = cmd.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = counterMasterId;
                SqlDataReader drd = cmd.ExecuteReader();
                // Each row overwrites the same object; with several rows the last one wins.
                while (drd.Read())
                {
                    // Columns are read by position 0 to 13, so the procedure's column order must
                    // match this list. VoucherNo and SuffixPrefixId are read back here although
                    // neither Add nor Edit in this class sends them.
                    countersalemasterinfo.CounterMasterId = drd[0].ToString();
                    countersalemasterinfo.VoucherNo = drd[1].ToString();
                    countersalemasterinfo.CounterSaleNo = drd[2].ToString();
                    countersalemasterinfo.Date = DateTime.Parse(drd[3].ToString());
                    // bool.Parse accepts only the text True or False, which is what a Bit value
                    // gives through ToString. A NULL gives an empty string, the parse throws, and
                    // the object comes back filled only up to Date.
                    countersalemasterinfo.Optional = bool.Parse(drd[4].ToString());
                    countersalemasterinfo.Narration = drd[5].ToString();
                    // A NULL total throws in decimal.Parse the same way, leaving TotalAmount and
                    // every later property at its default.
                    countersalemasterinfo.TotalAmount = decimal.Parse(drd[6].ToString());
                    countersalemasterinfo.PostedAccount = bool.Parse(drd[7].ToString());
                    countersalemasterinfo.UserId = drd[8].ToString();
                    countersalemasterinfo.BranchId = drd[9].ToString();
                    countersalemasterinfo.SuffixPrefixId = drd[10].ToString();
                    // The date is turned into text and parsed back with the same current culture,
                    // so a non-null value round-trips; a NULL throws here like the other parses.
                    countersalemasterinfo.ExtraDate = DateTime.Parse(drd[11].ToString());
                    countersalemasterinfo.Extra1 = drd[12].ToString();
                    countersalemasterinfo.Extra2 = drd[13].ToString();
                }
                // Reached only on success; when an exception is thrown, finally closes the
                // connection with the reader still open.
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
            return countersalemasterinfo;
        }
        /// <summary>
        /// Procedure to delete a record of CounterSaleMaster detail from the sql database
        /// </summary>
        /// <param name="CounterMasterId"> countersalemasterinfo.CounterMasterId is a parameter of type string</param>

        public void CounterSaleMasterDelete(string CounterMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("CounterSaleMasterDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = cmd.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = CounterMasterId;
                // An id that matches nothing gives no error, since the affected-row count is not
                // read. This method issues no delete for line items itself.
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
        /// Function to read maximum ID of CounterSaleMaster detail from the sql database
        /// </summary>
        /// <returns>Returns the maximum ID of CounterSaleMaster.</returns>
        public int CounterSaleMasterGetMax()
        {
            // Left at 0 on any failure, so 0 stands for both an error and a real zero.
            int count = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("CounterSaleMasterMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // A DBNull scalar becomes an empty string and a missing row gives a null
                // reference. Both throw here and leave count at 0, while a result of 17 returns
                // 17.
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
        /// Fetches one header as a table and passes the current currency from PublicVariables along
        /// with the id.
        /// </summary>
        public DataTable CounterSaleMasterViewByCounterMasterId(string strCounterMasterId)
        {

            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("CounterSaleMasterViewByCounterMasterId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = da.SelectCommand.Parameters.Add("@counterMasterId", SqlDbType.VarChar);
                sqlparam.Value = strCounterMasterId;
                sqlparam = da.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._currencyId;
                // On failure dt stays empty, and that empty table is returned after the message.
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
        /// Fills the register for a date range and optional flag, filtered by the branch and
        /// currency that are current in PublicVariables.
        /// </summary>
        public DataTable CounterSaleRegisterFill(DateTime fromDate, DateTime toDate, bool optional)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("CounterSaleRegisterFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Both dates are sent with their time of day. A toDate at midnight is passed as
                // midnight, and whether later times that day are included is decided by the
                // procedure.
                sqlparam = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = fromDate;
                sqlparam = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = toDate;
                sqlparam = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = optional;
                sqlparam = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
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
        /// Binds the same five parameters as the register, but branch and currency come from the
        /// arguments, so a report can cover a branch or currency other than the current ones.
        /// </summary>
        public DataTable CounterSaleReportFill(DateTime fromDate, DateTime toDate, bool optional, string strCurrencyId, string strBranchId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("CounterSaleReportFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = fromDate;
                sqlparam = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = toDate;
                sqlparam = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = optional;
                // The signature takes currency before branch, while the parameters here are bound
                // branch first. Callers must pass currency as the fourth argument and branch as
                // the fifth, or the two ids are swapped.
                sqlparam = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = strBranchId;
                sqlparam = da.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlparam.Value = strCurrencyId;
                da.Fill(dt);
            }
            catch (Exception ex)
            {

                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Closes the connection on both the success and the failure path, so the
                // empty-or-filled table is returned with sqlcon closed.
                sqlcon.Close();
            }
            return dt;
        }
        #endregion

    }
}
