/*
 * Wraps a set of stored procedures for purchase return masters. They add or edit a master from a
 * PurchaseReturnMasterInfo, read one back into such an object, list all masters, delete a master
 * or its two detail sets by return master id, fetch a maximum value, and fill register and report
 * tables filtered by dates and keys. Each public method is self-contained: it builds a command or
 * adapter on the inherited sqlcon, binds parameters by name, runs once and returns, so callers
 * need no setup or call order. The add call takes branch and year from PublicVariables, edit and
 * register take only the branch from there, and the report gets its branch as an argument.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MessageBox = System.Windows.Forms.MessageBox;


namespace ValtaTra
{
    /// <summary>
    /// Data access for purchase return masters, built on the shared sqlcon connection inherited
    /// from DBConnection. Every method opens that connection only when it is closed, but always
    /// closes it in finally, so a caller that held it open finds it closed afterwards. Apart from
    /// the master delete, which shows the error and then rethrows it, any database or parse error
    /// is shown in a message box and the method returns its default value.
    /// </summary>
    class PurchaseReturnMasterSP : DBConnection
    {

        //function to add new Purchase Return 
        public DataTable PurchaseReturnMasterAdd(PurchaseReturnMasterInfo purchasereturnmasterinfo)
        {
            // Created before the try so the method still returns a table if opening, binding or
            // filling fails; on failure it comes back with no rows and no columns.
            DataTable dt = new DataTable();
            try
            {
                // Fill would open and re-close a closed connection by itself, but opening here
                // keeps this method in the same pattern as the command-based ones below.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The adapter's SelectCommand is what actually runs the procedure, so every
                // parameter below is attached to it rather than to a separate SqlCommand.
                SqlDataAdapter sqldata = new SqlDataAdapter("PurchaseReturnMasterAdd", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;


                // This first instance is never used: each Parameters.Add call below returns the
                // parameter it created, and the variable is simply pointed at that one before its
                // Value is set.
                SqlParameter objectSqlParameter = new SqlParameter();

                // Parameters are matched to the procedure by name, not position, so the order of
                // these Add calls does not matter. A string property left null is sent with a null
                // Value, which SqlClient treats as not supplied, so the procedure's default or its
                // missing-parameter error applies.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@returnNo", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.ReturnNo;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.PurchaseMasterId;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.LedgerId;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@purchaseAccount", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.PurchaseAccount;

                // A bool bound as Bit goes over as 1 for true and 0 for false.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                objectSqlParameter.Value = purchasereturnmasterinfo.Optional;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.Narration;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.CurrecyConversionId;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@taxType", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxType;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@taxId1", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxId1;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@taxId2", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxId2;

                // Decimal amounts are bound with no precision or scale set here, so SqlClient
                // derives them from each value.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@taxAmount1", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxAmount1;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@taxAmount2", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxAmount2;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@totalTax", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.TotalTax;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@additionalCost", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.AdditionalCost;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@billDiscount", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.BillDiscount;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.TotalAmount;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.UserId;

                // Branch comes from the global session value, not from the info object, so
                // whatever BranchId the caller put on the object is ignored on insert.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                objectSqlParameter.Value = PublicVariables._branchId;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.LrNo;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.TransportCompany;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.Extra1;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.Extra2;

                // Bound as a DateTime taken from the info object's Date property.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("date", SqlDbType.DateTime);
                objectSqlParameter.Value = purchasereturnmasterinfo.Date;

                // Year is also taken from the global session, tying the new return to the current
                // financial year that the rest of the program has selected.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                objectSqlParameter.Value = PublicVariables._yearId;



                // Whatever result set the procedure selects becomes the returned table; with no
                // select it stays empty.
                sqldata.Fill(dt);


            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so the caller sees a normal return with
                // an empty table and must check row count to detect failure.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);


            }
            finally
            {
                // Runs on success and failure alike, closing the shared connection even when a
                // caller had opened it before the call.
                sqlcon.Close();
            }
            return dt;
        }

        //function to edit the Purchase return master
        public void PurchaseReturnMasterEdit(PurchaseReturnMasterInfo purchasereturnmasterinfo)
        {
            // Mirrors the add call but runs as a non-query and identifies the row by
            // ReturnMasterId, so the procedure decides which record to update.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // A plain SqlCommand is used because nothing is read back; the method returns
                // void.
                SqlCommand command = new SqlCommand("PurchaseReturnMasterEdit", sqlcon);
                command.CommandType = CommandType.StoredProcedure;


                SqlParameter objectSqlParameter = new SqlParameter();


                // The key of the row to change; if it matches nothing, the command still completes
                // and no error is shown.
                objectSqlParameter = command.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.ReturnMasterId;

                objectSqlParameter = command.Parameters.Add("@returnNo", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.ReturnNo;

                objectSqlParameter = command.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.PurchaseMasterId;

                objectSqlParameter = command.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.LedgerId;

                objectSqlParameter = command.Parameters.Add("@purchaseAccount", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.PurchaseAccount;

                objectSqlParameter = command.Parameters.Add("@optional", SqlDbType.Bit);
                objectSqlParameter.Value = purchasereturnmasterinfo.Optional;

                objectSqlParameter = command.Parameters.Add("@narration", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.Narration;

                objectSqlParameter = command.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.CurrecyConversionId;

                objectSqlParameter = command.Parameters.Add("@taxType", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxType;

                objectSqlParameter = command.Parameters.Add("@taxId1", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxId1;

                objectSqlParameter = command.Parameters.Add("@taxId2", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxId2;

                objectSqlParameter = command.Parameters.Add("@taxAmount1", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxAmount1;

                objectSqlParameter = command.Parameters.Add("@taxAmount2", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.TaxAmount2;

                objectSqlParameter = command.Parameters.Add("@totalTax", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.TotalTax;

                objectSqlParameter = command.Parameters.Add("@additionalCost", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.AdditionalCost;

                objectSqlParameter = command.Parameters.Add("@billDiscount", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.BillDiscount;

                objectSqlParameter = command.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                objectSqlParameter.Value = purchasereturnmasterinfo.TotalAmount;

                objectSqlParameter = command.Parameters.Add("@userId", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.UserId;

                // Branch is again taken from the session, while year is not sent at all on edit,
                // so the stored year of the record is whatever the procedure keeps.
                objectSqlParameter = command.Parameters.Add("@branchId", SqlDbType.VarChar);
                objectSqlParameter.Value = PublicVariables._branchId;

                objectSqlParameter = command.Parameters.Add("@lrNo", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.LrNo;

                objectSqlParameter = command.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.TransportCompany;

                objectSqlParameter = command.Parameters.Add("@extra1", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.Extra1;

                objectSqlParameter = command.Parameters.Add("@extra2", SqlDbType.VarChar);
                objectSqlParameter.Value = purchasereturnmasterinfo.Extra2;

                objectSqlParameter = command.Parameters.Add("date", SqlDbType.DateTime);
                objectSqlParameter.Value = purchasereturnmasterinfo.Date;



                // The affected-row count returned here is discarded, so a caller cannot tell an
                // update of zero rows from one that changed the record.
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Failures are swallowed after the message, so the caller continues as if the edit
                // succeeded.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
        }
       
        //function to viewall the purchase return master
        public DataTable PurchaseReturnMasterViewAll()
        {
            // Returned empty if the procedure fails, so a grid bound to it simply shows nothing.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldata = new SqlDataAdapter("PurchaseReturnMasterViewAll", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;

                // No parameters are sent; any branch or year filtering has to happen inside the
                // procedure.
                sqldata.Fill(dt);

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
        
        //function to view the purchase return by passing returnmasterid
        public PurchaseReturnMasterInfo PurchaseReturnMasterView(string returnMasterId)
        {
            // A fresh object is returned when no row matches, so callers get default values (null
            // strings, zero amounts, false flag, DateTime.MinValue) rather than null.
            PurchaseReturnMasterInfo purchasereturnmasterinfo = new PurchaseReturnMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand command = new SqlCommand("PurchaseReturnMasterView", sqlcon);
                command.CommandType = CommandType.StoredProcedure;


                SqlParameter objectSqlParameter = new SqlParameter();


                objectSqlParameter = command.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = returnMasterId;


                // Columns are read below by ordinal, so the procedure's select list must keep this
                // exact order of 27 columns; reordering it shifts every field.
                SqlDataReader sqlvwpurchasereturn = command.ExecuteReader();


                // Each row overwrites the same object, so if the procedure returns several rows
                // only the last one survives.
                while (sqlvwpurchasereturn.Read())
                {

                    purchasereturnmasterinfo.ReturnMasterId = sqlvwpurchasereturn[0].ToString();
                    purchasereturnmasterinfo.VoucherNo = sqlvwpurchasereturn[1].ToString();
                    purchasereturnmasterinfo.ReturnNo = sqlvwpurchasereturn[2].ToString();
                    purchasereturnmasterinfo.PurchaseMasterId = sqlvwpurchasereturn[3].ToString();
                    purchasereturnmasterinfo.LedgerId = sqlvwpurchasereturn[4].ToString();
                    purchasereturnmasterinfo.PurchaseAccount = sqlvwpurchasereturn[5].ToString();
                    // A bit column converts to the text True or False, which bool.Parse accepts; a
                    // NULL becomes an empty string and throws FormatException.
                    purchasereturnmasterinfo.Optional = bool.Parse(sqlvwpurchasereturn[6].ToString());
                    purchasereturnmasterinfo.Narration = sqlvwpurchasereturn[7].ToString();
                    purchasereturnmasterinfo.CurrecyConversionId = sqlvwpurchasereturn[8].ToString();
                    purchasereturnmasterinfo.TaxType = sqlvwpurchasereturn[9].ToString();
                    purchasereturnmasterinfo.TaxId1 = sqlvwpurchasereturn[10].ToString();
                    purchasereturnmasterinfo.TaxId2 = sqlvwpurchasereturn[11].ToString();
                    // Amounts round-trip through text, for example a stored 12.50 becomes the
                    // string 12.50 and parses back to 12.50m. A NULL amount gives an empty string,
                    // which throws and stops filling at this field.
                    purchasereturnmasterinfo.TaxAmount1 = decimal.Parse(sqlvwpurchasereturn[12].ToString());
                    purchasereturnmasterinfo.TaxAmount2 = decimal.Parse(sqlvwpurchasereturn[13].ToString());
                    purchasereturnmasterinfo.TotalTax = decimal.Parse(sqlvwpurchasereturn[14].ToString());
                    purchasereturnmasterinfo.AdditionalCost = decimal.Parse(sqlvwpurchasereturn[15].ToString());
                    purchasereturnmasterinfo.BillDiscount = decimal.Parse(sqlvwpurchasereturn[16].ToString());
                    purchasereturnmasterinfo.TotalAmount = decimal.Parse(sqlvwpurchasereturn[17].ToString());
                    purchasereturnmasterinfo.UserId = sqlvwpurchasereturn[18].ToString();
                    // Branch and suffix-prefix id are read back here although the add and edit
                    // calls never take them from the object.
                    purchasereturnmasterinfo.BranchId = sqlvwpurchasereturn[19].ToString();
                    purchasereturnmasterinfo.SuffixPrefixId = sqlvwpurchasereturn[20].ToString();
                    purchasereturnmasterinfo.LrNo = sqlvwpurchasereturn[21].ToString();
                    purchasereturnmasterinfo.TransportCompany = sqlvwpurchasereturn[22].ToString();
                    // Parsed from the provider's string form of the datetime; a NULL date throws,
                    // leaving the fields above already filled and the ones below at their
                    // defaults.
                    purchasereturnmasterinfo.Date = DateTime.Parse(sqlvwpurchasereturn[23].ToString());
                    purchasereturnmasterinfo.Extra1 = sqlvwpurchasereturn[24].ToString();
                    purchasereturnmasterinfo.Extra2 = sqlvwpurchasereturn[25].ToString();
                    // ExtraDate is read back even though add and edit never send it, so its value
                    // is whatever the database holds.
                    purchasereturnmasterinfo.ExtraDate = DateTime.Parse(sqlvwpurchasereturn[26].ToString());
                    
                }

                // Closing the reader before the finally block frees the connection for the close
                // that follows.
                sqlvwpurchasereturn.Close();

            }
            catch (Exception ex)
            {
                // A parse failure inside the loop lands here too, so the returned object may be
                // partly filled with no sign of that beyond the message.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);


            }
            finally
            {
                sqlcon.Close();
            }
            // Returned whether or not a row was found or an error occurred.
            return purchasereturnmasterinfo;
        }

        //function to delete the purchase return by returmasterid
        public void PurchaseReturnMasterDelete(string ReturnMasterId)
        {
            // Deletes only the master row; the detail rows have their own call below, and this
            // method performs no checks of its own before issuing the delete.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand command = new SqlCommand("PurchaseReturnMasterDelete", sqlcon);
                command.CommandType = CommandType.StoredProcedure;


                SqlParameter objectSqlParameter = new SqlParameter();

                objectSqlParameter = command.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = ReturnMasterId;


                // The row count is ignored, so deleting an id that does not exist raises no error
                // here.
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Unlike the other methods, the user sees the message and the exception still
                // reaches the caller.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original stack trace; the finally block still runs before
                // the exception leaves the method, so the connection is closed by the time the
                // caller catches it.
                throw;


            }
            finally
            {
                // Closes even on the rethrow path, leaving the caller free to retry without a
                // stale open connection.
                sqlcon.Close();
            }
        }

        //function to get the max of purchase return master
        public int PurchaseReturnMasterGetMax()
        {
            // Doubles as the failure value: it is returned as 0 when the call fails or yields
            // nothing usable.
            int i = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand command = new SqlCommand("PurchaseReturnMasterMax", sqlcon);
                command.CommandType = CommandType.StoredProcedure;

                // The scalar goes through text before parsing. A result of 15 becomes the string
                // 15 and then 15; no row gives null and a NullReferenceException, a NULL gives an
                // empty string and a FormatException, and both end in the catch with i still 0.
                i = int.Parse(command.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                // Because the failure is only shown, a caller cannot tell a real maximum of 0 from
                // an error.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);


            }
            finally
            {
                sqlcon.Close();
            }
            // Whatever maximum the procedure defines is returned as is; no offset is added here.
            return i;
        }
      
        //function to delete the purchase return dtl1 and dtl2 by returnmasterid
        public void PurchaseReturnDtls1andDtls2DeleteByPRMasterId(string ReturnMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // One procedure removes rows from both detail sets for the given master id, so a
                // single round trip clears them together.
                SqlCommand command = new SqlCommand("PurchaseReturnDtls1andDtls2DeleteByPRMasterId", sqlcon);
                command.CommandType = CommandType.StoredProcedure;


                SqlParameter objectSqlParameter = new SqlParameter();


                objectSqlParameter = command.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = ReturnMasterId;

                // Rows affected are discarded; a master with no details completes without
                // complaint.
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Errors are swallowed here, unlike the master delete, so a caller running both
                // deletes only learns of a failure in this step from the message box.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);


            }
            finally
            {
                sqlcon.Close();
            }
        }
 
        //function to fill the purchase return register
        public DataTable PurchaseReturnRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strPMasterId)
        {
            // Stays empty on failure, so a register screen shows no rows rather than an error
            // state.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldata = new SqlDataAdapter("PurchaseReturnRegisterFill", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter objectSqlParameter = new SqlParameter();

                // The date range is passed as given; whether the bounds are inclusive and how a
                // time part is handled is decided by the procedure.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                objectSqlParameter.Value = fromDate;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                objectSqlParameter.Value = toDate;

                // Sent as a Bit filter alongside ledger and purchase master ids; how empty or null
                // ids are treated is up to the procedure.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                objectSqlParameter.Value = optional;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                objectSqlParameter.Value = strLedgerId;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = strPMasterId;

                // The register is always limited to the session branch, regardless of what the
                // caller passes.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                objectSqlParameter.Value = PublicVariables._branchId;

                // Rows and columns come straight from the procedure's result set.
                sqldata.Fill(dt);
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

        //fuction to view the purchase return 
        public DataTable PurchaseReturnMasterViewByReturnMasterId(string strReturnMasterId)
        {
            // Returns the master as a DataTable, unlike PurchaseReturnMasterView which maps a
            // single row onto an info object.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldata = new SqlDataAdapter("PurchaseReturnMasterViewByReturnMasterId", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter objectSqlParameter = new SqlParameter();

                // The same key as the view and delete calls, bound as VarChar from the caller's
                // string.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = strReturnMasterId;

                // The columns are whatever this procedure selects; callers address them by name or
                // index at their own risk.
                sqldata.Fill(dt);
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

        //function to fill the purchasereturn report
        public DataTable PurchaseReturnReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strPurchaseMasterId, string strCurrencyId, string strBranchId)
        {
            // The report takes its branch from the caller, so it can cover a branch other than the
            // current session one.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldata = new SqlDataAdapter("PurchaseReturnReportFill", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter objectSqlParameter = new SqlParameter();

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                objectSqlParameter.Value = fromDate;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                objectSqlParameter.Value = toDate;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                objectSqlParameter.Value = optional;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                objectSqlParameter.Value = strLedgerId;

                // Parameters are added in a different order than the method's arguments, which is
                // harmless because the procedure binds them by name.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                objectSqlParameter.Value = strBranchId;

                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                objectSqlParameter.Value = strPurchaseMasterId;

                // Currency is an extra filter not present in the register call.
                objectSqlParameter = sqldata.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                objectSqlParameter.Value = strCurrencyId;


                // An empty table after this line can mean either no matching rows or a failure
                // that was already shown to the user.
                sqldata.Fill(dt);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            // Returned in every case, filled or empty.
            return dt;

        }

    }
}
