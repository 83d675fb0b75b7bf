/*
 * Wraps purchase-invoice stored procedures on SQL Server. Every method follows the same sequence:
 * open the inherited connection if it is closed, build a stored-procedure call with typed
 * parameters, run it, show any exception in a message box, and close the connection in a finally
 * block. Failures never reach the caller. Each method returns a default value instead: an empty
 * DataTable, a blank PurchaseMasterInfo, false or 0. Branch and financial-year ids come either
 * from PublicVariables or from arguments, depending on the method. All methods of one instance
 * share the single sqlcon connection, and each call leaves it closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValtaTra;
namespace ValtaTra
{
    /// <summary>
    /// Gets sqlcon from DBConnection, so every method opens and closes that one shared connection
    /// rather than creating its own.
    /// </summary>
    class PurchaseMasterSP: DBConnection
    {
        //DataTable for PurchaseMasterAdd
        public DataTable PurchaseMasterAdd(PurchaseMasterInfo purchasemasterinfo)
        {
            // Created before the try so that an exception still returns a valid, empty table
            // instead of null.
            DataTable Dt = new DataTable();
            try
            {
                // Opening only when the state is Closed avoids an InvalidOperationException from
                // Open on an already open connection. Any other non-closed state is left as it is.
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                // The string is the stored procedure's name, not SQL text. It is only treated as a
                // name once CommandType is set to StoredProcedure on the next line.
                SqlDataAdapter sda = new SqlDataAdapter("PurchaseMasterAdd", sqlcon);    //create sqldataadapter object
                //CommandType to  StoredProcedure
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                // Each parameter is matched to the procedure by its name string, so a spelling
                // change here, such as @currecyConversionId, must also be made in the procedure.
                sParam = sda.SelectCommand.Parameters.Add("@invoiceNo", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.InvoiceNo;
                sParam = sda.SelectCommand.Parameters.Add("@vendorInvoiceNo", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.VendorInvoiceNo;
                sParam = sda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                sParam.Value = purchasemasterinfo.Date;
                sParam = sda.SelectCommand.Parameters.Add("@invoiceDate", SqlDbType.DateTime);
                sParam.Value = purchasemasterinfo.InvoiceDate;
                sParam = sda.SelectCommand.Parameters.Add("@creditPeriod", SqlDbType.Int);
                sParam.Value = purchasemasterinfo.CreditPeriod;
                sParam = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.LedgerId;
                sParam = sda.SelectCommand.Parameters.Add("@purchaseAccount", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.PurchaseAccount;
                sParam = sda.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.ReceiptMasterId;
                sParam = sda.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.OrderMasterId;
                // Optional is sent as a bit. The same flag is sent by the edit and register
                // methods and read back by PurchaseMasterView.
                sParam = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sParam.Value = purchasemasterinfo.Optional;
                sParam = sda.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.Narration;
                sParam = sda.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.CurrecyConversionId;
                sParam = sda.SelectCommand.Parameters.Add("@taxType", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.TaxType;
                sParam = sda.SelectCommand.Parameters.Add("@taxId1", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.TaxId1;
                sParam = sda.SelectCommand.Parameters.Add("@taxId2", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.TaxId2;
                sParam = sda.SelectCommand.Parameters.Add("@taxAmount1", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.TaxAmount1;
                sParam = sda.SelectCommand.Parameters.Add("@taxAmount2", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.TaxAmount2;
                sParam = sda.SelectCommand.Parameters.Add("@additionalCost", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.AdditionalCost;
                sParam = sda.SelectCommand.Parameters.Add("@totalTax", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.TotalTax;
                sParam = sda.SelectCommand.Parameters.Add("@billDiscount", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.BillDiscount;
                sParam = sda.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.TotalAmount;
                sParam = sda.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.UserId;
                // The branch comes from the global PublicVariables._branchId, not from the info
                // object. Any BranchId set on purchasemasterinfo is ignored for the insert.
                sParam = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sParam.Value = PublicVariables._branchId;
                sParam = sda.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.LrNo;
                sParam = sda.SelectCommand.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.TransportCompany;
                sParam = sda.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.Extra1;
                sParam = sda.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.Extra2;
                // The financial year is taken from the global PublicVariables._yearId. The edit
                // method sends no year parameter, so the year is fixed when the record is first
                // added.
                sParam = sda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                sParam.Value = PublicVariables._yearId;
                // Fill runs the procedure and loads whatever result set it selects into Dt. This
                // is how the caller receives values produced by the insert.
                sda.Fill(Dt);
            }
            catch (Exception e)
            {
                // The exception is only shown to the user. The method then returns Dt, which is
                // empty or partly filled, so callers cannot tell a failure from an empty result.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and on failure, so the shared connection is closed after every
                // call.
                sqlcon.Close();
            }
            return Dt;
        }

        //void for PurchaseMasterEdit
        public void PurchaseMasterEdit(PurchaseMasterInfo purchasemasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                // A plain SqlCommand is used instead of an adapter because no result rows are read
                // back.
                SqlCommand cmd = new SqlCommand("PurchaseMasterEdit", sqlcon);
                //CommandType to  StoredProcedure
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                // The key of the record to update. Apart from this key, the parameter list matches
                // the add method except that @yearId is not sent.
                sParam = cmd.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.PurchaseMasterId;
                sParam = cmd.Parameters.Add("@invoiceNo", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.InvoiceNo;
                sParam = cmd.Parameters.Add("@vendorInvoiceNo", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.VendorInvoiceNo;
                sParam = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                sParam.Value = purchasemasterinfo.Date;
                sParam = cmd.Parameters.Add("@invoiceDate", SqlDbType.DateTime);
                sParam.Value = purchasemasterinfo.InvoiceDate;
                sParam = cmd.Parameters.Add("@creditPeriod", SqlDbType.Int);
                sParam.Value = purchasemasterinfo.CreditPeriod;
                sParam = cmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.LedgerId;
                sParam = cmd.Parameters.Add("@purchaseAccount", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.PurchaseAccount;
                sParam = cmd.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.ReceiptMasterId;
                sParam = cmd.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.OrderMasterId;
                sParam = cmd.Parameters.Add("@optional", SqlDbType.Bit);
                sParam.Value = purchasemasterinfo.Optional;
                sParam = cmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.Narration;
                sParam = cmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.CurrecyConversionId;
                sParam = cmd.Parameters.Add("@taxType", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.TaxType;
                sParam = cmd.Parameters.Add("@taxId1", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.TaxId1;
                sParam = cmd.Parameters.Add("@taxId2", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.TaxId2;
                sParam = cmd.Parameters.Add("@taxAmount1", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.TaxAmount1;
                sParam = cmd.Parameters.Add("@taxAmount2", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.TaxAmount2;
                sParam = cmd.Parameters.Add("@additionalCost", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.AdditionalCost;
                sParam = cmd.Parameters.Add("@totalTax", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.TotalTax;
                sParam = cmd.Parameters.Add("@billDiscount", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.BillDiscount;
                sParam = cmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sParam.Value = purchasemasterinfo.TotalAmount;
                sParam = cmd.Parameters.Add("@userId", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.UserId;
                // As in the add method, the branch is overwritten from PublicVariables._branchId
                // on every edit, whatever the info object holds.
                sParam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sParam.Value = PublicVariables._branchId;
                sParam = cmd.Parameters.Add("@lrNo", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.LrNo;
                sParam = cmd.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.TransportCompany;
                sParam = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.Extra1;
                sParam = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sParam.Value = purchasemasterinfo.Extra2;
                // The affected-row count returned by ExecuteNonQuery is discarded, so an id that
                // matches no row goes unnoticed.
                cmd.ExecuteNonQuery();                      //executes the command
            }
            catch (Exception e)
            {
                // The method returns void, so the caller gets no sign that the update failed. The
                // only signal is this message box.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        //DataTable for PurchaseMasterViewAll
        public  DataTable PurchaseMasterViewAll()
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                // Takes no parameters, so any filtering by branch or year has to happen inside the
                // procedure.
                SqlDataAdapter sda = new SqlDataAdapter("PurchaseMasterViewAll", sqlcon);
                //CommandType to  StoredProcedure
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sda.Fill(Dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        //PurchaseMasterInfo for PurchaseMasterView
        public PurchaseMasterInfo PurchaseMasterView(string purchaseMasterId)
        {
            
            // Created up front and returned even when no row matches. In that case its properties
            // keep their default values.
            PurchaseMasterInfo purchaseMasterInfo = new PurchaseMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                SqlCommand sqlcmd = new SqlCommand("PurchaseMasterView", sqlcon);
                //CommandType to  StoredProcedure
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                // The id is passed through unchanged. A null or unknown id simply yields no row.
                sParam = sqlcmd.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                sParam.Value = purchaseMasterId;
                // The reader holds the connection until it is closed, which is why it is closed
                // before the finally block closes sqlcon.
                SqlDataReader sqlrd = sqlcmd.ExecuteReader();
                // Every row overwrites the same object, so if the procedure returns several rows
                // the last one wins. With zero rows the loop never runs.
                while (sqlrd.Read())
                {
                    // Columns are read by position, from 0 to 30. The procedure must return
                    // exactly this column order; for example, column 4 must be the date and column
                    // 22 the total amount.
                    purchaseMasterInfo.PurchaseMasterId = sqlrd[0].ToString();
                    purchaseMasterInfo.VoucherNo = sqlrd[1].ToString();
                    purchaseMasterInfo.InvoiceNo = sqlrd[2].ToString();
                    purchaseMasterInfo.VendorInvoiceNo = sqlrd[3].ToString();
                    // The value is turned into text and parsed back. A NULL column becomes an
                    // empty string, DateTime.Parse throws, and control jumps to the catch with the
                    // later properties left unset.
                    purchaseMasterInfo.Date = DateTime.Parse(sqlrd[4].ToString());
                    purchaseMasterInfo.InvoiceDate = DateTime.Parse(sqlrd[5].ToString());
                    purchaseMasterInfo.CreditPeriod = int.Parse(sqlrd[6].ToString());
                    purchaseMasterInfo.LedgerId = sqlrd[7].ToString();
                    purchaseMasterInfo.PurchaseAccount = sqlrd[8].ToString();
                    purchaseMasterInfo.ReceiptMasterId = sqlrd[9].ToString();
                    purchaseMasterInfo.OrderMasterId = sqlrd[10].ToString();
                    // A bit column's text is "True" or "False", which bool.Parse accepts. A NULL
                    // gives an empty string and throws.
                    purchaseMasterInfo.Optional = bool.Parse(sqlrd[11].ToString());
                    purchaseMasterInfo.Narration = sqlrd[12].ToString();
                    purchaseMasterInfo.CurrecyConversionId = sqlrd[13].ToString();
                    purchaseMasterInfo.TaxType = sqlrd[14].ToString();
                    purchaseMasterInfo.TaxId1 = sqlrd[15].ToString();
                    purchaseMasterInfo.TaxId2 = sqlrd[16].ToString();
                    // decimal.Parse uses the current culture, so the text from the reader is
                    // parsed back under the same culture that produced it.
                    purchaseMasterInfo.TaxAmount1 = decimal.Parse(sqlrd[17].ToString());
                    purchaseMasterInfo.TaxAmount2 = decimal.Parse(sqlrd[18].ToString());
                    purchaseMasterInfo.AdditionalCost = decimal.Parse(sqlrd[19].ToString());
                    purchaseMasterInfo.TotalTax = decimal.Parse(sqlrd[20].ToString());
                    purchaseMasterInfo.BillDiscount = decimal.Parse(sqlrd[21].ToString());
                    purchaseMasterInfo.TotalAmount = decimal.Parse(sqlrd[22].ToString());
                    purchaseMasterInfo.UserId = sqlrd[23].ToString();
                    purchaseMasterInfo.BranchId = sqlrd[24].ToString();
                    purchaseMasterInfo.SuffixPrefixId = sqlrd[25].ToString();
                    purchaseMasterInfo.LrNo = sqlrd[26].ToString();
                    purchaseMasterInfo.TransportCompany = sqlrd[27].ToString();
                    // ExtraDate is read even though the add and edit methods never send it. A NULL
                    // in this column throws here and skips Extra1 and Extra2.
                    purchaseMasterInfo.ExtraDate = DateTime.Parse(sqlrd[28].ToString());
                    purchaseMasterInfo.Extra1 = sqlrd[29].ToString();
                    purchaseMasterInfo.Extra2 = sqlrd[30].ToString();
                }
                sqlrd.Close();
            }
            catch (Exception e)
            {
                // On any parse or database error, the object returned is partly filled: properties
                // before the failing column hold data, and those after it keep their defaults.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return purchaseMasterInfo;
        }

        //bool for PurchaseMasterDelete
        public bool PurchaseMasterDelete(string PurchaseMasterId)
        {
            // Stays false unless the procedure's scalar parses as true.
            bool Val = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                SqlCommand cmd = new SqlCommand("PurchaseMasterDelete", sqlcon);
                //CommandType to  StoredProcedure
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                sParam = cmd.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                sParam.Value = PurchaseMasterId;
                // ExecuteScalar returns the first column of the first row. Its text must read
                // "True" or "False", ignoring case: a bit value of 1 gives "True" and so true. A
                // result of "1" as text, or no row at all, throws and leads to the catch.
                Val = bool.Parse(cmd.ExecuteScalar().ToString());       //executes the command
            }
            catch (Exception e)
            {
                // Explicitly resets the result so that any failure reports false, even though Val
                // could not have been set before the exception.
                Val = false;
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Val;
        }

        //integer for GetMax
        public int PurchaseMasterGetMax()
        {
            // This 0 is returned if the procedure or the parse fails, so callers cannot tell a
            // failure from a real maximum of 0.
            int intMaxNo = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                SqlCommand cmd = new SqlCommand("PurchaseMasterMax", sqlcon);
                //CommandType to  StoredProcedure
                cmd.CommandType = CommandType.StoredProcedure;
                // The scalar is parsed through its text. For example, a result of 42 becomes "42"
                // and then 42. A NULL result, as from MAX over no rows, makes ToString throw or
                // int.Parse fail, and 0 is returned.
                intMaxNo = int.Parse(cmd.ExecuteScalar().ToString());       //executes the command
            }
            catch (Exception e)
            {
                // Only the message is shown. intMaxNo keeps its initial 0.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intMaxNo;
        }

        //DataTable for  PurchaseInvoiceRegisterFill
        public DataTable PurchaseInvoiceRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId,
            string strdateColumn, string strorderMasterId, string strreceiptMasterId)
        {
            // Empty table on failure, as in the other fill methods.
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                SqlDataAdapter sda = new SqlDataAdapter("PurchaseInvoiceRegisterFill", sqlcon);
                //CommandType to  StoredProcedure
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                sParam = sda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sParam.Value = fromDate;
                sParam = sda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sParam.Value = toDate;
                sParam = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sParam.Value = optional;
                sParam = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sParam.Value = strLedgerId;
                // The register is limited to the current global branch; the caller cannot choose
                // it.
                sParam = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sParam.Value = PublicVariables._branchId;
                // strdateColumn is passed as an ordinary string value. The procedure decides how
                // it chooses between date columns.
                sParam = sda.SelectCommand.Parameters.Add("@dateColumn", SqlDbType.VarChar);
                sParam.Value = strdateColumn;
                sParam = sda.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sParam.Value = strorderMasterId;
                sParam = sda.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                sParam.Value = strreceiptMasterId;
                sda.Fill(Dt);
            }
            catch (Exception e)
            {
                // Unlike every other method here, the message is prefixed with a fixed tag, which
                // tells the user the error came from this register fill.
                DravitroMessage.Show("MRSP1:" + e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }


        //DataTable for  PurchaseMasterViewByPurchaseMasterId
        public DataTable PurchaseMasterViewByPurchaseMasterId(string strPurchaseMasterId)
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                // Returns rows as a DataTable rather than a PurchaseMasterInfo, so NULL columns
                // come back as DBNull instead of throwing as they do in PurchaseMasterView.
                SqlDataAdapter sda = new SqlDataAdapter("PurchaseMasterViewByPurchaseMasterId", sqlcon);
                //CommandType to  StoredProcedure
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                // The single filter is the purchase id, passed unchanged.
                sParam = sda.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                sParam.Value = strPurchaseMasterId;
                sda.Fill(Dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }

        //DataTable for PurchaseInvoiceReportFill
        public DataTable PurchaseInvoiceReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId,
            string strReceiptMasterId, string strCurrencyId, string strBranchId, string strOrderMasterId,DateTime dtDueOn,string strCondition)
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                // Report variant of the register fill. It takes branch, currency, due date and
                // condition from the caller instead of from globals.
                SqlDataAdapter sda = new SqlDataAdapter("PurchaseInvoiceReportFill", sqlcon);
                //CommandType to  StoredProcedure
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                sParam = sda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sParam.Value = fromDate;
                sParam = sda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sParam.Value = toDate;
                sParam = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sParam.Value = optional;
                sParam = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sParam.Value = strLedgerId;
                // The branch comes from the argument here, not from PublicVariables, so a report
                // can cover a branch other than the current one.
                sParam = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sParam.Value = strBranchId; 
                sParam = sda.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                sParam.Value = strReceiptMasterId;
                sParam = sda.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sParam.Value = strCurrencyId;
                sParam = sda.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sParam.Value = strOrderMasterId;
                // dtDueOn is always sent because DateTime is a value type. The caller has to pass
                // some date even when the due-date filter is not wanted.
                sParam = sda.SelectCommand.Parameters.Add("@dueOn", SqlDbType.DateTime);
                sParam.Value = dtDueOn;
                // strCondition is sent as a single VarChar value. How it filters the rows is
                // decided inside the procedure.
                sParam = sda.SelectCommand.Parameters.Add("@condition", SqlDbType.VarChar);
                sParam.Value = strCondition;
                sda.Fill(Dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        //Datatable for GetPINoCorrespondingtoLedgerAndBranchByNotInCurrPR
        public DataTable GetPINoCorrespondingtoLedgerAndBranchByNotInCurrPR(string strLedgerId, string strPurchaseReturnMasterId)
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                // Lists purchase invoices for a ledger in the current branch, excluding those tied
                // to the given purchase return.
                SqlDataAdapter sda = new SqlDataAdapter("GetPINoCorrespondingtoLedgerAndBranchByNotInCurrPR", sqlcon);
                //CommandType to  StoredProcedure
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                sParam = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sParam.Value = strLedgerId;
                // Branch is taken from the global PublicVariables._branchId, as in the add, edit
                // and register methods.
                sParam = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sParam.Value = PublicVariables._branchId;
               
                // The C# argument strPurchaseReturnMasterId is bound to a parameter named
                // @returnMasterId. The name string must match the procedure, not the argument.
                sParam = sda.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                sParam.Value = strPurchaseReturnMasterId;
                sda.Fill(Dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        //datatable for GetPurchaseInvoiceNoCorrespondingtoLedgerAndBranchForRpt
        public DataTable GetPurchaseInvoiceNoCorrespondingtoLedgerAndBranchForRpt(string strLedgerId, string strBranchId)
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)     //checks whether connection is closed
                {
                    sqlcon.Open();                              //opens connection
                }
                // Report form of the invoice-number lookup. It has no return exclusion and takes
                // the branch from the caller.
                SqlDataAdapter sda = new SqlDataAdapter("GetPurchaseInvoiceNoCorrespondingtoLedgerAndBranchForRpt", sqlcon);
                //CommandType to  StoredProcedure
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sParam = new SqlParameter();
                sParam = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sParam.Value = strLedgerId;
                // The branch is given explicitly by the caller rather than read from
                // PublicVariables.
                sParam = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sParam.Value = strBranchId;
                sda.Fill(Dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Returns the filled table, or an empty one if the procedure failed.
            return Dt;
        }

    }
}
