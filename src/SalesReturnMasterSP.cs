/*
 * Wraps the stored procedures behind a sales return header: insert, update, read one or all,
 * delete, highest id, a register and a report listing, and removal of a return's detail lines.
 * Each method builds a command or adapter on the inherited sqlcon and binds named parameters with
 * explicit SQL types. It then runs the procedure and maps the result into a DataTable, a
 * SalesReturnMasterInfo or an int. The branch, and on insert also the year, come from
 * PublicVariables rather than from the caller. No transaction spans two calls, so rows written by
 * one call stay even if a later call fails.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
namespace ValtaTra
{
    /// <summary>
    /// Data access for sales returns. Each method opens the inherited shared connection only if it
    /// is closed, and always closes it in finally, so the connection is closed after every call,
    /// even one a caller had opened. Errors are shown in a message box and the method returns its
    /// default (an empty table, a blank info object, or 0), so callers cannot tell a failure from an
    /// empty result; the return's add, edit and lines delete then pass the error on, so its save stops.
    /// </summary>
    internal class SalesReturnMasterSP : DBConnection
    {
        /// <summary>
        ///  To add new Sales Return Master
        /// </summary>
        /// <param name="salesreturnmasterinfo">Passing the SalesReturnMasterInfo which includes new Sales Return Master information</param>
        /// <returns>Returns inserted row</returns>
        public DataTable SalesReturnMasterAdd(SalesReturnMasterInfo salesreturnmasterinfo)
        {
            // Starts empty, so when the procedure returns no result set the caller gets a table
            // with no columns and no rows.
            DataTable dt = new DataTable();
            try
            {
                // Only the Closed state leads to Open. Any other state goes straight on to the
                // adapter with the connection as it is.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // An adapter is used rather than ExecuteNonQuery so that whatever the procedure
                // selects after inserting comes back in dt. Because the connection is already
                // open, Fill leaves it open until finally.
                SqlDataAdapter dacmd = new SqlDataAdapter("SalesReturnMasterAdd", sqlcon);
                dacmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pmtr = new SqlParameter();
                // VarChar parameters are given no size, so SqlClient sizes each one from the
                // string value it is given.
                pmtr = dacmd.SelectCommand.Parameters.Add("@returnNo", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.ReturnNo;
                pmtr = dacmd.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                pmtr.Value = salesreturnmasterinfo.Date;
                pmtr = dacmd.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.SalesMasterId;
                pmtr = dacmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.LedgerId;
                pmtr = dacmd.SelectCommand.Parameters.Add("@salesAccount", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.SalesAccount;
                pmtr = dacmd.SelectCommand.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.PricingLevelId;
                pmtr = dacmd.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.EmployeeId;      
                // A bool bound as Bit is sent as 1 for true and 0 for false.
                pmtr = dacmd.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                pmtr.Value = salesreturnmasterinfo.Optional;
                pmtr = dacmd.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.Narration;   
                // Parameters are matched by name, so this spelling must match the name the
                // procedure declares.
                pmtr = dacmd.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.CurrecyConversionId;
                pmtr = dacmd.SelectCommand.Parameters.Add("@taxType", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.TaxType;
                pmtr = dacmd.SelectCommand.Parameters.Add("@taxId1", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.TaxId1;
                pmtr = dacmd.SelectCommand.Parameters.Add("@taxId2", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.TaxId2;
                // Decimal parameters are given no precision or scale, so SqlClient takes them from
                // each value.
                pmtr = dacmd.SelectCommand.Parameters.Add("@taxAmount1", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.TaxAmount1;
                pmtr = dacmd.SelectCommand.Parameters.Add("@taxAmount2", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.TaxAmount2;
                pmtr = dacmd.SelectCommand.Parameters.Add("@totalTax", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.TotalTax;
                pmtr = dacmd.SelectCommand.Parameters.Add("@additionalCost", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.AdditionalCost;
                pmtr = dacmd.SelectCommand.Parameters.Add("@billDiscount", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.BillDiscount;
                pmtr = dacmd.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.TotalAmount;
                pmtr = dacmd.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.UserId;
                pmtr = dacmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is taken from the session's PublicVariables, not from the info
                // object, so any BranchId set on salesreturnmasterinfo is ignored here.
                pmtr.Value = PublicVariables._branchId;
                pmtr = dacmd.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.LrNo;
                pmtr = dacmd.SelectCommand.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.TransportCompany;
                pmtr = dacmd.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.Extra1;     
                pmtr = dacmd.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.Extra2;   
                pmtr = dacmd.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                // The year is sent only on insert. The edit method passes no @yearId.
                pmtr.Value = PublicVariables._yearId;
                // The procedure runs here. Any result columns it selects become the columns of dt.
                dacmd.Fill(dt);
            }
            catch (Exception e)
            {
                // Passed on, so the return's save stops.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original stack trace. The finally block still closes the
                // connection before the exception reaches the caller.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            // This line is reached only when Fill succeeded, since every failure is rethrown
            // above.
            return dt;
        }
        /// <summary>
        /// To edit existing Sales Return Master
        /// </summary>
        /// <param name="salesreturnmasterinfo">Passing the SalesReturnMasterInfo which includes edited Sales Return Master information</param>
        public void SalesReturnMasterEdit(SalesReturnMasterInfo salesreturnmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The method returns nothing, so a caller can learn that the update worked only
                // from the absence of an exception.
                SqlCommand cmd = new SqlCommand("SalesReturnMasterEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pmtr = new SqlParameter();
                // The row to update is named by ReturnMasterId. The rest of the list repeats the
                // insert's parameters, less @yearId.
                pmtr = cmd.Parameters.Add("@ReturnMasterId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.ReturnMasterId;
                pmtr = cmd.Parameters.Add("@returnNo", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.ReturnNo;
                pmtr = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                pmtr.Value = salesreturnmasterinfo.Date;
                pmtr = cmd.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.SalesMasterId;
                pmtr = cmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.LedgerId;
                pmtr = cmd.Parameters.Add("@salesAccount", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.SalesAccount;
                pmtr = cmd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.PricingLevelId;
                pmtr = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.EmployeeId;
                pmtr = cmd.Parameters.Add("@optional", SqlDbType.Bit);
                pmtr.Value = salesreturnmasterinfo.Optional;
                pmtr = cmd.Parameters.Add("@narration", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.Narration;
                pmtr = cmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.CurrecyConversionId;
                pmtr = cmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.TaxType;
                pmtr = cmd.Parameters.Add("@taxId1", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.TaxId1;
                pmtr = cmd.Parameters.Add("@taxId2", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.TaxId2;
                pmtr = cmd.Parameters.Add("@taxAmount1", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.TaxAmount1;
                pmtr = cmd.Parameters.Add("@taxAmount2", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.TaxAmount2;
                pmtr = cmd.Parameters.Add("@totalTax", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.TotalTax;
                pmtr = cmd.Parameters.Add("@additionalCost", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.AdditionalCost;
                pmtr = cmd.Parameters.Add("@billDiscount", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.BillDiscount;
                pmtr = cmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                pmtr.Value = salesreturnmasterinfo.TotalAmount;
                pmtr = cmd.Parameters.Add("@userId", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.UserId;
                pmtr = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // As on insert, the branch comes from PublicVariables and not from the info
                // object.
                pmtr.Value = PublicVariables._branchId;
                pmtr = cmd.Parameters.Add("@lrNo", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.LrNo;
                pmtr = cmd.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.TransportCompany;            
                pmtr = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.Extra1;
                pmtr = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                pmtr.Value = salesreturnmasterinfo.Extra2;    
                // The affected-row count is thrown away, so an id that matches no row finishes
                // without any error here.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown for the same reason as in the insert, and the finally block closes the
                // connection first.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        ///  To display all Sales Return Master
        /// </summary>
        /// <returns>returns all Sales Return Master rows</returns>
        public DataTable SalesReturnMasterViewAll()
        {
            // On failure Fill may never add columns, so a caller that reads columns by name on the
            // returned table would fail as well.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Takes no parameters and no branch or year filter from this side. Whatever the
                // procedure returns is passed back unchanged.
                SqlDataAdapter da = new SqlDataAdapter("SalesReturnMasterViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// To display requested Sales Return Master
        /// </summary>
        /// <param name="ReturnMasterId">Id of Sales Return Master for which details are requested</param>
        /// <returns>returns requested Sales Return Master details</returns>
        public SalesReturnMasterInfo SalesReturnMasterView(string ReturnMasterId)
        {
            // Created up front so that an id with no matching row returns an object that holds
            // only its default values.
            SalesReturnMasterInfo objSpinfo = new SalesReturnMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("SalesReturnMasterView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pmtr = new SqlParameter();
                pmtr = cmd.Parameters.Add("@ReturnMasterId", SqlDbType.VarChar);
                pmtr.Value = ReturnMasterId;
                // Reads every row returned. If several come back, each one overwrites the fields,
                // so the last row wins.
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Columns are read by position, from 0 to 28, so the procedure's select list
                    // must keep this exact order. If a column were added before the date, dr[3]
                    // would be parsed as a date and the read would fail.
                    objSpinfo.ReturnMasterId = dr[0].ToString();
                    // VoucherNo and SuffixPrefixId are read here, though the insert and edit
                    // methods never send them.
                    objSpinfo.VoucherNo = dr[1].ToString();
                    objSpinfo.ReturnNo = dr[2].ToString();
                    // The date, flag and amount columns go through ToString and Parse, so a NULL
                    // in any of them throws. The catch then shows the error and returns a blank
                    // object.
                    objSpinfo.Date = DateTime.Parse(dr[3].ToString());
                    objSpinfo.SalesMasterId = dr[4].ToString();
                    objSpinfo.LedgerId = dr[5].ToString();
                    objSpinfo.SalesAccount = dr[6].ToString();
                    objSpinfo.PricingLevelId = dr[7].ToString();
                    objSpinfo.EmployeeId = dr[8].ToString();
                    // A SQL bit read through ToString gives "True" or "False", which bool.Parse
                    // accepts.
                    objSpinfo.Optional = bool.Parse(dr[9].ToString());
                    objSpinfo.Narration = dr[10].ToString();
                    objSpinfo.CurrecyConversionId = dr[11].ToString();
                    objSpinfo.TaxType = dr[12].ToString();
                    objSpinfo.TaxId1 = dr[13].ToString();
                    objSpinfo.TaxId2 = dr[14].ToString();
                    // decimal.ToString and decimal.Parse both use the current culture, so a
                    // decimal column round-trips within the same culture.
                    objSpinfo.TaxAmount1 = decimal.Parse(dr[15].ToString());
                    objSpinfo.TaxAmount2 = decimal.Parse(dr[16].ToString());
                    objSpinfo.TotalTax = decimal.Parse(dr[17].ToString());
                    objSpinfo.AdditionalCost = decimal.Parse(dr[18].ToString());
                    objSpinfo.BillDiscount = decimal.Parse(dr[19].ToString());
                    objSpinfo.TotalAmount = decimal.Parse(dr[20].ToString());
                    objSpinfo.UserId = dr[21].ToString();
                    objSpinfo.BranchId = dr[22].ToString();
                    objSpinfo.SuffixPrefixId = dr[23].ToString();
                    objSpinfo.LrNo = dr[24].ToString();
                    objSpinfo.TransportCompany = dr[25].ToString();
                    // ExtraDate is filled only here. The insert and edit methods send no value for
                    // it.
                    objSpinfo.ExtraDate = DateTime.Parse(dr[26].ToString());
                    objSpinfo.Extra1 = dr[27].ToString();
                    objSpinfo.Extra2 = dr[28].ToString();
                }
                dr.Close();
            }
            catch (Exception e)
            {
                // Replaces the partly filled object. A parse that fails at column 15 therefore
                // returns all defaults rather than a mix of real and default fields.
                objSpinfo = new SalesReturnMasterInfo();
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return objSpinfo;
        }
        /// <summary>
        /// To delete a Sales Return Master
        /// </summary>
        /// <param name="ReturnMasterId">Id of Sales Return Master which are to be deleted</param>
        public void SalesReturnMasterDelete(string ReturnMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Errors are swallowed here, and the affected-row count is discarded. An unknown
                // id and a failed delete both look like success to the caller, apart from the
                // message box.
                SqlCommand cmd = new SqlCommand("SalesReturnMasterDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pmtr = new SqlParameter();
                pmtr = cmd.Parameters.Add("@ReturnMasterId", SqlDbType.VarChar);
                pmtr.Value = ReturnMasterId;
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// To get the latest inserted Sales Return Master id
        /// </summary>
        /// <returns>returns latest inserted Sales Return Master id</returns>
        public int SalesReturnMasterGetMax()
        {
            // Stays 0 whenever the scalar can't be read as an int, so 0 means either no rows or a
            // failure.
            int MaxId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("SalesReturnMasterMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar gives null when there is no row, and DBNull.Value when MAX runs
                // over an empty table. In the first case ToString throws, and in the second it
                // gives "", which int.Parse rejects. Both are caught, a message box shows, and 0
                // is returned.
                MaxId = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return MaxId;
        }
        /// <summary>
        /// Method to Fill the Sales Return  register 
        /// </summary>
        /// <returns>Data view of the Sales Return  register</returns>
        public DataTable SalesReturnRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strSMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The ledger and sales master ids are passed through as strings. How the procedure
                // filters on them is decided inside the procedure.
                SqlDataAdapter da = new SqlDataAdapter("SalesReturnRegisterFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pmtr = new SqlParameter();
                // Both dates are sent with their time part as given. No rounding to whole days
                // happens on this side.
                pmtr = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                pmtr.Value = fromDate;
                pmtr = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                pmtr.Value = toDate;
                pmtr = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                pmtr.Value = optional;
                pmtr = da.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                pmtr.Value = strLedgerId;
                pmtr = da.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                pmtr.Value = strSMasterId;
                // Here the branch comes from the session, unlike SalesReturnReportFill, which
                // takes it as an argument.
                pmtr = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                pmtr.Value = PublicVariables._branchId;
                da.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Method to display the Sales Return register selected column report
        /// </summary>
        /// <returns>Dataview of Sales Return register selected column report</returns>
        public DataTable SalesReturnReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strSalesMasterId, string strCurrencyId, string strBranchId, string strSalesManId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Parameters are added in a different order from the method's arguments. That is
                // harmless, because they are bound by name.
                SqlDataAdapter da = new SqlDataAdapter("SalesReturnReportFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pmtr = new SqlParameter();
                pmtr = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                pmtr.Value = fromDate;
                pmtr = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                pmtr.Value = toDate;
                pmtr = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                pmtr.Value = optional;
                pmtr = da.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                pmtr.Value = strLedgerId;
                pmtr = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is the caller's strBranchId, so this report can cover a branch other
                // than the session's.
                pmtr.Value = strBranchId;
                pmtr = da.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                pmtr.Value = strSalesMasterId;
                pmtr = da.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                pmtr.Value = strCurrencyId;
                pmtr = da.SelectCommand.Parameters.Add("@salesManId", SqlDbType.VarChar);
                pmtr.Value = strSalesManId;
                da.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Method to delete the existing Sales Return Dtls1 and Dtls2 by Sales Return Master Id 
        /// </summary>
        /// <param name="ReturnMasterId">Id from Sales Return Master</param>
        public void SalesReturnDtls1andDtls2DeleteBySRMasterId(string ReturnMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Removes the return's detail lines by header id. It is a separate call from the
                // header delete and the edit, each with its own open and close.
                SqlCommand cmd = new SqlCommand("SalesReturnDtls1andDtls2DeleteBySRMasterId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pmtr = new SqlParameter();
                pmtr = cmd.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                pmtr.Value = ReturnMasterId;
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Unlike the header delete, this one rethrows, so a caller saving the return stops
                // when the lines can't be removed.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method to display Sales Return master by Sales Return Master Id
        /// </summary>
        /// <param name="strReturnMasterId">Id of Sales Return master</param>
        /// <returns>Dataview of Sales Return master by Sales Return Master Id</returns>
        public DataTable SalesReturnMasterViewByReturnMasterId(string strReturnMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Returns the header as a raw table instead of a SalesReturnMasterInfo. Nothing is
                // parsed, so NULL columns arrive as DBNull rather than making the call fail.
                SqlDataAdapter da = new SqlDataAdapter("SalesReturnMasterViewByReturnMasterId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pmtr = new SqlParameter();
                pmtr = da.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                pmtr.Value = strReturnMasterId;
                da.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
    }
}
