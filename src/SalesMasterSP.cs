/*
 * Runs the sales invoice stored procedures. It saves and edits an invoice header, reads one
 * invoice or all of them, deletes one, fetches an integer maximum, and fills a set of sales report
 * tables. Writes copy SalesMasterInfo properties into named parameters, while the branch id, and
 * for a new invoice the year id, come from PublicVariables instead. Results come back in four
 * forms: a DataTable filled by an adapter, a SalesMasterInfo copied column by column from a
 * reader, a bool, or an int from a scalar. All methods share the inherited sqlcon. Each call opens
 * it when needed and leaves it closed, so no connection state carries from one call to the next.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ValtaTra
{
    /// <summary>
    /// Sales invoice data access through stored procedures on the inherited sqlcon connection.
    /// Every method follows one pattern: open sqlcon only if it is Closed, run one procedure, close
    /// it in finally. Because of that finally, sqlcon is always closed after a call, even one the
    /// caller opened first. Each method shows ex.Message in a DravitroMessage box and returns the
    /// value it started with, an empty DataTable, false, 0 or a new SalesMasterInfo; SalesMasterAdd
    /// and SalesMasterEdit then pass the exception on, so the invoice's save stops.
    /// </summary>
    class SalesMasterSP : DBConnection
    {
        /// <summary>
        /// Function for add SalesMater
        /// </summary>
        /// <param name="salesmasterinfo"></param>
        /// <returns></returns>
        public DataTable SalesMasterAdd(SalesMasterInfo salesmasterinfo)
        {
            // The table handed back to the caller. Fill adds whatever columns and rows the
            // procedure selects, so a procedure that returns no result set yields a table with no
            // columns at all.
            DataTable dt = new DataTable();
            try
            {
               
                // A state other than Closed, such as Broken, skips Open. The command below then
                // fails on that connection and the failure goes to the catch.
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                // An adapter is used rather than a plain command so that whatever the procedure
                // selects after the insert reaches the caller as a table. Its SelectCommand
                // carries the procedure call and every parameter.
                SqlDataAdapter cmd = new SqlDataAdapter("SalesMasterAdd", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                // This first SqlParameter is replaced at once by the object Parameters.Add
                // returns. From then on, param is only a handle for setting the Value of each
                // parameter just added.
                SqlParameter param = new SqlParameter();
                // Parameters are matched to the procedure by name, because CommandType is
                // StoredProcedure. Each name string must therefore match the procedure's
                // declaration, but the order in which they are added does not matter.
                param = cmd.SelectCommand.Parameters.Add("@invoiceNo", SqlDbType.VarChar);
                param.Value = salesmasterinfo.InvoiceNo;
                // The SqlDbType given to Add, not the .NET type of the property, decides the type
                // SQL Server receives. Date goes as DateTime and CreditPeriod as Int.
                param = cmd.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = salesmasterinfo.Date;
                param = cmd.SelectCommand.Parameters.Add("@creditPeriod", SqlDbType.Int);
                param.Value = salesmasterinfo.CreditPeriod;
                param = cmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.LedgerId;
                param = cmd.SelectCommand.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.PricingLevelId;
                param = cmd.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.EmployeeId;
                param = cmd.SelectCommand.Parameters.Add("@salesAccount", SqlDbType.VarChar);
                param.Value = salesmasterinfo.SalesAccount;
                param = cmd.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.DeliveryNoteMasterId;
                param = cmd.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.OrderMasterId;
                // Optional, and PackageSale further down, travel as Bit: true arrives as 1 and
                // false as 0.
                param = cmd.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = salesmasterinfo.Optional;
                param = cmd.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                param.Value = salesmasterinfo.Narration;
                param = cmd.SelectCommand.Parameters.Add("@customerName", SqlDbType.VarChar);
                param.Value = salesmasterinfo.CustomerName;
                param = cmd.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.CurrecyConversionId;
                param = cmd.SelectCommand.Parameters.Add("@taxType", SqlDbType.VarChar);
                param.Value = salesmasterinfo.TaxType;
                param = cmd.SelectCommand.Parameters.Add("@taxId1", SqlDbType.VarChar);
                param.Value = salesmasterinfo.TaxId1;
                param = cmd.SelectCommand.Parameters.Add("@taxId2", SqlDbType.VarChar);
                param.Value = salesmasterinfo.TaxId2;
                // The six amounts are sent exactly as SalesMasterInfo holds them. Nothing here
                // checks that TotalTax equals TaxAmount1 plus TaxAmount2, or recomputes
                // TotalAmount from the other figures; for example, 10 + 8 with a TotalTax of 20
                // goes through unchanged.
                param = cmd.SelectCommand.Parameters.Add("@taxAmount1", SqlDbType.Decimal);
                param.Value = salesmasterinfo.TaxAmount1;
                param = cmd.SelectCommand.Parameters.Add("@taxAmount2", SqlDbType.Decimal);
                param.Value = salesmasterinfo.TaxAmount2;
                param = cmd.SelectCommand.Parameters.Add("@totalTax", SqlDbType.Decimal);
                param.Value = salesmasterinfo.TotalTax;
                param = cmd.SelectCommand.Parameters.Add("@additionalCost", SqlDbType.Decimal);
                param.Value = salesmasterinfo.AdditionalCost;
                param = cmd.SelectCommand.Parameters.Add("@billDiscount", SqlDbType.Decimal);
                param.Value = salesmasterinfo.BillDiscount;
                param = cmd.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                param.Value = salesmasterinfo.TotalAmount;
                param = cmd.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.UserId;
                // The branch is taken from PublicVariables._branchId, not from the info object.
                // The header is therefore sent under whichever branch is current when this runs,
                // and salesmasterinfo.BranchId is never read here.
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param = cmd.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                param.Value = salesmasterinfo.LrNo;
                param = cmd.SelectCommand.Parameters.Add("@transportCompany", SqlDbType.VarChar);
                param.Value = salesmasterinfo.TransportCompany;
                param = cmd.SelectCommand.Parameters.Add("@packageSale", SqlDbType.Bit);
                param.Value = salesmasterinfo.PackageSale;
                param = cmd.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salesmasterinfo.Extra1;
                param = cmd.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salesmasterinfo.Extra2;
                // The year id also comes from PublicVariables. This is the only method in the
                // class that sends a @yearId.
                param = cmd.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = PublicVariables._yearId;
                // Fill runs the procedure on the connection opened above and loads its rows into
                // dt. An error raised by the procedure surfaces here as an exception and goes to
                // the catch.
                cmd.Fill(dt);
                
            }
            catch (Exception ex)
            {
                // On any failure the message is shown and the exception passed on.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original exception object and its stack trace. The return
                // below is then skipped, and the finally still closes sqlcon before the exception
                // leaves the method.
                throw;
            }
            finally { sqlcon.Close(); }
            // Reached only on success, so a caller of this method never receives an empty table as
            // a sign of failure.
            return dt;
        }
        /// <summary>
        /// Function for Edit SalesMaster
        /// </summary>
        /// <param name="salesmasterinfo"></param>
        public void SalesMasterEdit(SalesMasterInfo salesmasterinfo)
        {
            try
            {
               
                // The same open-if-Closed guard as every method here. An already open sqlcon is
                // reused and is still closed by the finally below.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Run as a non-query: nothing the procedure returns reaches the caller. A failure
                // is shown and passed on.
                SqlCommand cmd = new SqlCommand("SalesMasterEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                // The id of the invoice being changed goes first. The parameters after it mirror
                // SalesMasterAdd in the same names and SqlDbTypes, except that SalesMasterAdd also
                // sends @yearId.
                param = cmd.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.SalesMasterId;
                param = cmd.Parameters.Add("@invoiceNo", SqlDbType.VarChar);
                param.Value = salesmasterinfo.InvoiceNo;
                param = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = salesmasterinfo.Date;
                param = cmd.Parameters.Add("@creditPeriod", SqlDbType.Int);
                param.Value = salesmasterinfo.CreditPeriod;
                param = cmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.LedgerId;
                param = cmd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.PricingLevelId;
                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.EmployeeId;
                param = cmd.Parameters.Add("@salesAccount", SqlDbType.VarChar);
                param.Value = salesmasterinfo.SalesAccount;
                param = cmd.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.DeliveryNoteMasterId;
                param = cmd.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.OrderMasterId;
                param = cmd.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = salesmasterinfo.Optional;
                param = cmd.Parameters.Add("@narration", SqlDbType.VarChar);
                param.Value = salesmasterinfo.Narration;
                param = cmd.Parameters.Add("@customerName", SqlDbType.VarChar);
                param.Value = salesmasterinfo.CustomerName;
                param = cmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.CurrecyConversionId;
                param = cmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                param.Value = salesmasterinfo.TaxType;
                param = cmd.Parameters.Add("@taxId1", SqlDbType.VarChar);
                param.Value = salesmasterinfo.TaxId1;
                param = cmd.Parameters.Add("@taxId2", SqlDbType.VarChar);
                param.Value = salesmasterinfo.TaxId2;
                param = cmd.Parameters.Add("@taxAmount1", SqlDbType.Decimal);
                param.Value = salesmasterinfo.TaxAmount1;
                param = cmd.Parameters.Add("@taxAmount2", SqlDbType.Decimal);
                param.Value = salesmasterinfo.TaxAmount2;
                param = cmd.Parameters.Add("@totalTax", SqlDbType.Decimal);
                param.Value = salesmasterinfo.TotalTax;
                param = cmd.Parameters.Add("@additionalCost", SqlDbType.Decimal);
                param.Value = salesmasterinfo.AdditionalCost;
                param = cmd.Parameters.Add("@billDiscount", SqlDbType.Decimal);
                param.Value = salesmasterinfo.BillDiscount;
                param = cmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                param.Value = salesmasterinfo.TotalAmount;
                param = cmd.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = salesmasterinfo.UserId;
                // As in SalesMasterAdd, the branch comes from PublicVariables._branchId. Editing
                // while another branch is current sends that other branch's id.
                param = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param =cmd.Parameters.Add("@lrNo",SqlDbType.VarChar);
                param.Value = salesmasterinfo.LrNo;
                param =cmd.Parameters.Add("@transportCompany",SqlDbType.VarChar);
                param.Value = salesmasterinfo.TransportCompany;
                param=cmd.Parameters.Add("@packageSale",SqlDbType.Bit);
                param.Value=salesmasterinfo.PackageSale;
                param=cmd.Parameters.Add("@extra1",SqlDbType.VarChar);
                param.Value=salesmasterinfo.Extra1;
                // @extra2 is the last parameter added, so this call sends no @yearId and no
                // SalesMasterInfo.BranchId.
                param=cmd.Parameters.Add("@extra2",SqlDbType.VarChar);
                param.Value=salesmasterinfo.Extra2;
                // The affected-row count returned by ExecuteNonQuery is discarded. This method
                // therefore cannot tell its caller whether any row actually changed.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The exception is rethrown after the message box, so the caller sees both, and
                // sqlcon is closed by the finally on the way out.
                throw;
            }
            finally { sqlcon.Close(); }
        }

        /// <summary>
        /// Function for View all SalesMaster
        /// </summary>
        /// <returns></returns>
        public DataTable SalesMasterViewAll()
        {
            // If the procedure fails, the catch shows the message without rethrowing, and dt is
            // returned as far as Fill got. A screen cannot tell a failed read from one that found
            // no invoices.
            DataTable dt = new DataTable();
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                // No parameters are added. The procedure alone decides which rows come back, and
                // this method passes no branch or year filter.
                SqlDataAdapter cmd = new SqlDataAdapter("SalesMasterViewAll", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill reads every row the procedure returns into memory at once, so the size of
                // the table grows with the number of invoices selected.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for View SalesMaster
        /// </summary>
        /// <param name="salesMasterId"></param>
        /// <returns></returns>
        public SalesMasterInfo SalesMasterView(string salesMasterId)
        {
            // Returned even when no row matches. In that case every property keeps the value a new
            // SalesMasterInfo gives it, so callers need another way to spot a missing invoice.
            SalesMasterInfo objsalesMasterInfo = new SalesMasterInfo();
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                // A reader is used here instead of a table so that each column can be copied by
                // position into a typed property.
                SqlCommand cmd = new SqlCommand("SalesMasterView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                // The id is sent exactly as given. An empty or unknown id simply returns no row
                // and leaves the object unfilled.
                param = cmd.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                param.Value = salesMasterId;
                SqlDataReader dr = cmd.ExecuteReader();
                // Each row read overwrites every property. If the procedure returns several rows,
                // the object ends up holding the last one.
                while (dr.Read())
                {
                    // Columns are read by ordinal, 0 through 32, so the procedure's select list
                    // must keep exactly this order. A shorter result set throws
                    // IndexOutOfRangeException, and a reordered one fills the wrong properties.
                    objsalesMasterInfo.SalesMasterId = dr[0].ToString();
                    // VoucherNo, BranchId, SuffixPrefixId and ExtraDate are filled here although
                    // SalesMasterAdd and SalesMasterEdit never send them. Their values come only
                    // from the database.
                    objsalesMasterInfo.VoucherNo = dr[1].ToString();
                    objsalesMasterInfo.InvoiceNo = dr[2].ToString();
                    // The date goes through ToString and DateTime.Parse under the current culture.
                    // A NULL column gives an empty string, Parse throws FormatException, and the
                    // object returns with only the properties set before this point filled.
                    objsalesMasterInfo.Date = DateTime.Parse(dr[3].ToString());
                    // int.Parse follows the same pattern: a stored 30 becomes 30, while a NULL
                    // becomes "" and throws, ending the copy at this column.
                    objsalesMasterInfo.CreditPeriod = int.Parse(dr[4].ToString());
                    objsalesMasterInfo.LedgerId = dr[5].ToString();
                    objsalesMasterInfo.PricingLevelId = dr[6].ToString();
                    objsalesMasterInfo.EmployeeId = dr[7].ToString();
                    objsalesMasterInfo.SalesAccount = dr[8].ToString();
                    objsalesMasterInfo.DeliveryNoteMasterId = dr[9].ToString();
                    objsalesMasterInfo.OrderMasterId = dr[10].ToString();
                    // bool.Parse accepts only the text True or False, ignoring case and
                    // surrounding spaces. A bit column read through ToString yields exactly that
                    // text, but NULL yields "" and throws.
                    objsalesMasterInfo.Optional = bool.Parse(dr[11].ToString());
                    objsalesMasterInfo.Narration = dr[12].ToString();
                    objsalesMasterInfo.CustomerName = dr[13].ToString();
                    objsalesMasterInfo.CurrecyConversionId = dr[14].ToString();
                    objsalesMasterInfo.TaxType = dr[15].ToString();
                    objsalesMasterInfo.TaxId1 = dr[16].ToString();
                    objsalesMasterInfo.TaxId2 = dr[17].ToString();
                    // Each amount is turned to text and parsed back with decimal.Parse. Both steps
                    // use the current culture, so the round trip keeps the value, e.g. 118.50
                    // stays 118.50. A NULL gives "" and throws FormatException.
                    objsalesMasterInfo.TaxAmount1 = decimal.Parse(dr[18].ToString());
                    objsalesMasterInfo.TaxAmount2 = decimal.Parse(dr[19].ToString());
                    objsalesMasterInfo.TotalTax = decimal.Parse(dr[20].ToString());
                    objsalesMasterInfo.AdditionalCost = decimal.Parse(dr[21].ToString());
                    objsalesMasterInfo.BillDiscount = decimal.Parse(dr[22].ToString());
                    objsalesMasterInfo.TotalAmount = decimal.Parse(dr[23].ToString());
                    objsalesMasterInfo.UserId = dr[24].ToString();
                    objsalesMasterInfo.BranchId = dr[25].ToString();
                    objsalesMasterInfo.SuffixPrefixId = dr[26].ToString();
                    objsalesMasterInfo.LrNo = dr[27].ToString();
                    objsalesMasterInfo.TransportCompany = dr[28].ToString();
                    // PackageSale follows the same bool.Parse rule as Optional, so a NULL in
                    // column 29 stops the copy before ExtraDate, Extra1 and Extra2.
                    objsalesMasterInfo.PackageSale = bool.Parse(dr[29].ToString());
                    // ExtraDate is parsed like Date. A NULL in column 30 ends the copy there, and
                    // Extra1 and Extra2 keep their defaults.
                    objsalesMasterInfo.ExtraDate = DateTime.Parse(dr[30].ToString());
                    objsalesMasterInfo.Extra1 = dr[31].ToString();
                    objsalesMasterInfo.Extra2 = dr[32].ToString();
                }
                // Reached only when every row was copied without a parse failure. If a parse
                // throws, control jumps to the catch and this line is skipped.
                dr.Close();
            }
            catch (Exception ex)
            {
                // Nothing is rethrown. The caller receives the partly or wholly default object
                // returned below and can only learn of the failure from the message box.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return objsalesMasterInfo;
        }
        /// <summary>
        /// Function for Delete SalesMaster
        /// </summary>
        /// <param name="SalesMasterId"></param>
        /// <returns></returns>
        public bool SalesMasterDelete(string SalesMasterId)
        {
           // Starts false and is set to false again in the catch. Every failure, including a parse
           // failure, therefore returns false.
           bool status=false;
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("SalesMasterDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                param.Value = SalesMasterId;
                // ExecuteScalar returns the first column of the first row. No row gives null, and
                // ToString then throws NullReferenceException. A NULL gives "" and a
                // FormatException, and a number such as 1 is not True or False either. Each of
                // these lands in the catch and returns false.
                status = bool.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                status = false;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return status;
        }
        /// <summary>
        /// Function to get max of sales Master
        /// </summary>
        /// <returns></returns>
        public int SalesMasterGetMax()
        {
            // 0 is returned when the call or the parse fails. A caller cannot separate a real
            // result of 0 from a failure by the value alone.
            int maxVoucherNumberFromSalesMaster = 0;
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // No parameters are sent, so no branch or year id from PublicVariables reaches
                // this procedure.
                SqlCommand cmd = new SqlCommand("SalesMasterMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // The scalar is turned to text and parsed as an int, so a result of 42 gives 42. A
                // NULL gives "" and a FormatException, a decimal such as 42.0 also fails to parse,
                // and a value above int.MaxValue throws OverflowException. All of them end in the
                // catch and return 0.
                maxVoucherNumberFromSalesMaster = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return maxVoucherNumberFromSalesMaster;
        }
        /// <summary>
        /// Function for SalesMasterFill for a perticuler SalesMasterId
        /// </summary>
        /// <param name="strSalesMasterId"></param>
        /// <returns></returns>
        public DataTable SalesMasterViewBySalesMasterId(string strSalesMasterId)
        {
            // Like the other table methods that do not rethrow, a failure leaves dt as Fill left
            // it and shows only the message box.
            DataTable dt = new DataTable();
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlDataAdapter cmd = new SqlDataAdapter("SalesMasterViewBySalesMasterId", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                // The id is sent as given, with no check for null or empty text. What such an id
                // matches is decided by the procedure.
                param = cmd.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                param.Value = strSalesMasterId;
                // Unlike SalesMasterView, the row stays in a table under the procedure's own
                // column names. Nothing is parsed, so NULL cells remain DBNull instead of
                // throwing.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }

        /// <summary>
        /// Sales Invoice Register Report Fill
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="optional"></param>
        /// <param name="strLedgerId"></param>
        /// <param name="strorderMasterId"></param>
        /// <param name="strdeliveryNoteMasterId"></param>
        /// <returns></returns>
        public DataTable SalesInvoiceRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId,string strorderMasterId,string strdeliveryNoteMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter cmd = new SqlDataAdapter("SalesInvoiceRegisterFill", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                // fromDate and toDate keep their time parts. Whether the range covers all of
                // toDate depends on the DateTime the caller builds; for example, midnight on the
                // last day stops at the start of that day if the procedure compares with a time.
                param = cmd.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = cmd.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = cmd.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;
                param = cmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                // The branch here is PublicVariables._branchId, not a method parameter.
                // SalesInvoiceReportFill, by contrast, takes the branch from its caller.
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param = cmd.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                param.Value = strorderMasterId;
                param = cmd.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                param.Value = strdeliveryNoteMasterId;
                // A report that fails to run returns whatever Fill loaded and shows the message,
                // so a report screen gets an empty grid rather than an exception.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for SalesInvoice Register Report Filling
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="optional"></param>
        /// <param name="strLedgerId"></param>
        /// <param name="strReceiptMasterId"></param>
        /// <param name="strCurrencyId"></param>
        /// <param name="strBranchId"></param>
        /// <param name="strOrderMasterId"></param>
        /// <param name="dtDueOn"></param>
        /// <param name="strCondition"></param>
        /// <param name="strSalesManId"></param>
        /// <returns></returns>
        public DataTable SalesInvoiceReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId,string strReceiptMasterId,string strCurrencyId,string strBranchId,string strOrderMasterId,DateTime dtDueOn,string strCondition,string strSalesManId)
        {
            DataTable dt = new DataTable();
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // This is the widest report call, with eleven parameters, all passed through as
                // given. No value is checked or defaulted in C#, so an empty string reaches the
                // procedure as an empty string.
                SqlDataAdapter cmd = new SqlDataAdapter("SalesInvoiceReportFill", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = cmd.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = cmd.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;
                param = cmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                // The branch is the caller's strBranchId rather than PublicVariables._branchId, so
                // this report's branch is chosen by its caller.
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                param = cmd.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                param.Value = strReceiptMasterId;
                param = cmd.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;
                param=cmd.SelectCommand.Parameters.Add("@orderMasterId",SqlDbType.VarChar);     
                param.Value=strOrderMasterId;
                // The due date and the condition text are sent unchanged. This method never
                // compares them or reads them itself.
                param=cmd.SelectCommand.Parameters.Add("@dueOn",SqlDbType.DateTime);
                param.Value=dtDueOn;
                param=cmd.SelectCommand.Parameters.Add("@condition",SqlDbType.VarChar);
                param.Value=strCondition;
                param = cmd.SelectCommand.Parameters.Add("@salesManId", SqlDbType.VarChar);
                param.Value = strSalesManId;
                // As with the other fills, any error raised here is caught below and not rethrown.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for get SalesInvoice No which are corresponding to a perticuler ledgerid and branchId
        /// </summary>
        /// <param name="strLedgerId"></param>
        /// <param name="strBranchId"></param>
        /// <returns></returns>
        public DataTable GetSalesInvoiceNoCorrespondingtoLedgerAndBranchForRpt(string strLedgerId, string strBranchId)
        {
            DataTable dt = new DataTable();
           
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter cmd = new SqlDataAdapter("GetSalesInvoiceNoCorrespondingtoLedgerAndBranchForRpt", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                // The branch is taken from the caller's strBranchId, unlike
                // GetSINoCorrespondingtoLedgerAndBranchByNotInCurrSR, which uses
                // PublicVariables._branchId.
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                // The returned table carries the procedure's own columns. Callers bind to those
                // names, so renaming a column in the procedure affects them, not this method.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for Get Sales Invoice No which are corresponding to a perticuler ledger id
        /// </summary>
        /// <param name="strLedgerId"></param>
        /// <param name="strSalesReturnMasterId"></param>
        /// <returns></returns>
        public DataTable GetSINoCorrespondingtoLedgerAndBranchByNotInCurrSR(string strLedgerId, string strSalesReturnMasterId)
        {
            DataTable dt = new DataTable();
            
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter cmd = new SqlDataAdapter("GetSINoCorrespondingtoLedgerAndBranchByNotInCurrSR", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                // The branch comes from PublicVariables._branchId, so only the currently selected
                // branch is ever sent from this method.
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                // The C# argument strSalesReturnMasterId is sent under the name @returnMasterId.
                // Only the quoted string has to match the procedure's declaration.
                param = cmd.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                param.Value = strSalesReturnMasterId;
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for Sales and Stock Report
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="strGroupId"></param>
        /// <param name="strProductCode"></param>
        /// <param name="strBranchId"></param>
        /// <param name="strCurrencyId"></param>
        /// <returns></returns>
        public DataTable StockAndSaleReportFill(DateTime fromDate, DateTime toDate, string strGroupId, string strProductCode, string strBranchId,string strCurrencyId)
        {
            DataTable dt = new DataTable();
           
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter cmd = new SqlDataAdapter("StockAndSaleReportFill", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                // These reports spell the dates @fromdate and @todate, while the invoice register
                // fills use @fromDate and @toDate. Keep each spelling as it stands, since it is
                // matched against that procedure's own declaration.
                param = cmd.SelectCommand.Parameters.Add("@fromdate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = cmd.SelectCommand.Parameters.Add("@todate", SqlDbType.DateTime);
                param.Value = toDate;
                param = cmd.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = strGroupId;
                // The product is identified here by strProductCode, passed as @productCode, rather
                // than by an id.
                param = cmd.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                param.Value = strProductCode;
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                param = cmd.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;
                // A failure is shown and swallowed, so the caller receives dt as Fill left it.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for Marketwise Sales Report
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="strAreaId"></param>
        /// <param name="strMarketId"></param>
        /// <param name="strBranchId"></param>
        /// <param name="isVoucherwise"></param>
        /// <param name="isOptional"></param>
        /// <param name="strCurrencyId"></param>
        /// <returns></returns>
        public DataTable MarketwiseSalesReportFill(DateTime fromDate, DateTime toDate, string strAreaId, string strMarketId, bool isVoucherwise, string strBranchId,bool isOptional,string strCurrencyId)
        {
            // Failure handling matches the other report fills: the message is shown, nothing is
            // rethrown, and the table is returned as Fill left it.
            DataTable dt = new DataTable();
          
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter cmd = new SqlDataAdapter("MarketwiseSalesReportFill", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.SelectCommand.Parameters.Add("@fromdate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = cmd.SelectCommand.Parameters.Add("@todate", SqlDbType.DateTime);
                param.Value = toDate;
                param = cmd.SelectCommand.Parameters.Add("@areaId", SqlDbType.VarChar);
                param.Value = strAreaId;
                param = cmd.SelectCommand.Parameters.Add("@marketId", SqlDbType.VarChar);
                param.Value = strMarketId;
                // isVoucherwise and isOptional both go as Bit. This method passes them on without
                // using them.
                param = cmd.SelectCommand.Parameters.Add("@voucherwise", SqlDbType.Bit);
                param.Value = isVoucherwise;
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                param= cmd.SelectCommand.Parameters.Add("@optional",SqlDbType.Bit);
                param.Value=isOptional;
                param = cmd.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;
                // All eight values are sent exactly as the caller supplied them; the branch here
                // comes from strBranchId, not PublicVariables.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for SalesManwise Sales Report
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="strEmployeeId"></param>
        /// <param name="isVoucherwise"></param>
        /// <param name="strBranchId"></param>
        /// <param name="isOptional"></param>
        /// <param name="strCurrencyId"></param>
        /// <returns></returns>
        public DataTable SalesManwiseSalesReportFill(DateTime fromDate, DateTime toDate, string strEmployeeId, bool isVoucherwise, string strBranchId, bool isOptional,string strCurrencyId)
        {
            DataTable dt = new DataTable();
           
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter cmd = new SqlDataAdapter("SalesManwiseSalesReportFill", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.SelectCommand.Parameters.Add("@fromdate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = cmd.SelectCommand.Parameters.Add("@todate", SqlDbType.DateTime);
                param.Value = toDate;
                // This method sends the same seven parameters, with the same names and types, as
                // SalesManwiseSalesOrderReportFill. Only the procedure name differs.
                param = cmd.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = strEmployeeId;
                param = cmd.SelectCommand.Parameters.Add("@voucherwise", SqlDbType.Bit);
                param.Value = isVoucherwise;
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                param= cmd.SelectCommand.Parameters.Add("@optional",SqlDbType.Bit);
                param.Value=isOptional;
                param= cmd.SelectCommand.Parameters.Add("@currencyId",SqlDbType.VarChar);
                param.Value=strCurrencyId;
                // Any failure is caught below and not rethrown, leaving dt as Fill left it.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for SalesManwise Sales Order Report
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="strEmployeeId"></param>
        /// <param name="isVoucherwise"></param>
        /// <param name="strBranchId"></param>
        /// <param name="isOptional"></param>
        /// <param name="strCurrencyId"></param>
        /// <returns></returns>
        public DataTable SalesManwiseSalesOrderReportFill(DateTime fromDate, DateTime toDate, string strEmployeeId, bool isVoucherwise, string strBranchId, bool isOptional, string strCurrencyId)
        {
            DataTable dt = new DataTable();
           
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Only this procedure name separates the method from SalesManwiseSalesReportFill.
                // A change to one parameter list is not carried over to the other.
                SqlDataAdapter cmd = new SqlDataAdapter("SalesManwiseSalesOrderReportFill", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.SelectCommand.Parameters.Add("@fromdate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = cmd.SelectCommand.Parameters.Add("@todate", SqlDbType.DateTime);
                param.Value = toDate;
                param = cmd.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = strEmployeeId;
                param = cmd.SelectCommand.Parameters.Add("@voucherwise", SqlDbType.Bit);
                param.Value = isVoucherwise;
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                param = cmd.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = isOptional;
                param = cmd.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;
                // As in the other report methods, a failure shows the message and returns the
                // table as Fill left it.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            return dt;
        }
        /// <summary>
        /// Function for Product Vs SalesMan Report
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="strGroupId"></param>
        /// <param name="strProductCode"></param>
        /// <param name="strBranchId"></param>
        /// <param name="isOptional"></param>
        /// <param name="strCurrencyId"></param>
        /// <returns></returns>
        public DataTable ProductVsSalesManReportFill(DateTime fromDate, DateTime toDate, string strGroupId, string strProductCode, string strBranchId, bool isOptional,string strCurrencyId)
        {
            DataTable dt = new DataTable();
               
            try
            {
               
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter cmd = new SqlDataAdapter("ProductVsSalesManReportFill", sqlcon);
                cmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.SelectCommand.Parameters.Add("@fromdate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = cmd.SelectCommand.Parameters.Add("@todate", SqlDbType.DateTime);
                param.Value = toDate;
                // The parameter set is the one StockAndSaleReportFill sends, with @optional added
                // as a Bit.
                param = cmd.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = strGroupId;
                param = cmd.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                param.Value = strProductCode;
                param = cmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                param = cmd.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = isOptional;
                param = cmd.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;
                // The rows come back under the procedure's own column names and are handed to the
                // caller unchanged.
                cmd.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }
            // Returned after the finally has closed sqlcon, so the caller holds a table that is
            // fully detached from the connection.
            return dt;
        }

        
    }
}
