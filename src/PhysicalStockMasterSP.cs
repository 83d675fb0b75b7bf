/*
 * Wraps the physical stock stored procedures for the rest of the program, and every public method
 * makes exactly one procedure call over the sqlcon connection inherited from DBConnection. Input
 * comes from a PhysicalStockMasterInfo or plain arguments and is bound as typed SqlParameters.
 * Results come back in one of three ways: a DataTable filled by SqlDataAdapter, one
 * PhysicalStockMasterInfo read column by column from a SqlDataReader, or a scalar parsed to int.
 * Year and branch are sometimes taken from the static PublicVariables fields instead of from the
 * caller. Because all methods share one connection field and close it on exit, a call made while
 * another is still using that connection would close it under the first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ValtaTra
{
    /// <summary>
    /// Each method opens the inherited connection only when it is closed, runs one stored procedure
    /// and closes the connection in finally. Exceptions are shown in a message box; the add and
    /// edit methods then rethrow them, so a save stops, and the others return an empty table, a
    /// blank info object or 0 instead.
    /// </summary>
    class PhysicalStockMasterSP :DBConnection
    {
        /*
        * CLass Name	:PhysicalStockMasterSP
        * CreatedOn	:12-jan-09
        * Purpose     :To insert a new Physical stock
        */
        public DataTable PhysicalStockMasterAdd(PhysicalStockMasterInfo physicalstockmasterinfo)
        {
            // This table is only returned when Fill succeeds, because the catch rethrows and the
            // return below is never reached on error.
            DataTable dtbl = new DataTable();
            try
            {
                // Open raises InvalidOperationException on a connection that is already open, so
                // it is called only from the Closed state; the same guard starts every method
                // here.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Running the insert through Fill returns whatever rows the procedure selects. If
                // it selects none, the table comes back empty; a failed call is rethrown.
                SqlDataAdapter sqldap = new SqlDataAdapter("PhysicalStockMasterAdd", sqlcon);

                // Without StoredProcedure the name would be sent as batch text, and the parameters
                // below would not be bound to the procedure's arguments.
                sqldap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                // No Size is given for the VarChar parameters, so SqlClient takes each size from
                // the value assigned.
                objparam = sqldap.SelectCommand.Parameters.Add("@physicalStockNo", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.PhysicalStockNo;

                // Any value assigned here that is null, rather than DBNull.Value, is treated by
                // SqlClient as not supplied, so the procedure's default applies or the call fails.
                objparam = sqldap.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                objparam.Value = physicalstockmasterinfo.Date;

                objparam = sqldap.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                objparam.Value = physicalstockmasterinfo.Optional;

                objparam = sqldap.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.Narration;

                // No precision or scale is set, so both are taken from the decimal value; 1250.75
                // is sent with scale 2.
                objparam = sqldap.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                objparam.Value = physicalstockmasterinfo.TotalAmount;

                objparam = sqldap.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.UserId;

                objparam = sqldap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.BranchId;

                objparam = sqldap.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.Extra1;

                objparam = sqldap.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.Extra2;

                // The year is not read from the info object but from the static
                // PublicVariables._yearId, so the record gets whatever year is current in the
                // session at save time.
                objparam = sqldap.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                objparam.Value = PublicVariables._yearId;

                // Fill finds the connection already open and leaves it open, so the finally block
                // is what closes it.
                sqldap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original stack trace, and the caller receives the same
                // exception after the message has been shown.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }


        /*
       * CLass Name	:PhysicalStockMasterSP
       * CreatedOn	:12-jan-09
       * Purpose     :To edits the existing Physical stock
       */
        public void PhysicalStockMasterEdit(PhysicalStockMasterInfo physicalstockmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // This uses ExecuteNonQuery, so no rows come back and the caller gets no result
                // from the update.
                SqlCommand sqlcmd = new SqlCommand("PhysicalStockMasterEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                // The id selects the master row to update; unlike Add, no @yearId is sent from
                // here, so Edit cannot change the year.
                objparam = sqlcmd.Parameters.Add("@physicalStockMasterId", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.PhysicalStockMasterId;

                objparam = sqlcmd.Parameters.Add("@physicalStockNo", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.PhysicalStockNo;

                objparam = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                objparam.Value = physicalstockmasterinfo.Date;

                objparam = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                objparam.Value = physicalstockmasterinfo.Optional;

                objparam = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.Narration;

                objparam = sqlcmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                objparam.Value = physicalstockmasterinfo.TotalAmount;

                objparam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.UserId;

                objparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.BranchId;

                objparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.Extra1;

                objparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                objparam.Value = physicalstockmasterinfo.Extra2;

                // The affected-row count is discarded, so an id that matches no row finishes
                // without any exception or message.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }


        /*
        * CLass Name	:PhysicalStockMasterSP
        * CreatedOn	:12-jan-09
        * Purpose     :To return deatils of all the physical stock
        */
        public DataTable PhysicalStockMasterViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // No parameters are passed, so this side applies no branch or year filter to the
                // rows returned.
                SqlDataAdapter sqldap = new SqlDataAdapter("PhysicalStockMasterViewAll", sqlcon);
                sqldap.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqldap.Fill(dt);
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


        /*
        * CLass Name	:PhysicalStockMasterSP
        * CreatedOn	:12-jan-09
        * Purpose     :To returns details of a particular physical stock
        */
        public PhysicalStockMasterInfo PhysicalStockMasterView(string physicalStockMasterId)
        {
            // Created up front so that an unknown id still returns an object: with no rows the
            // loop never runs, and every property keeps the default the PhysicalStockMasterInfo
            // constructor gives it.
            PhysicalStockMasterInfo physicalstockmasterinfo = new PhysicalStockMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PhysicalStockMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                objparam = sqlcmd.Parameters.Add("@physicalStockMasterId", SqlDbType.VarChar);
                objparam.Value = physicalStockMasterId;

                // This reader is closed below only when every parse succeeds; the finally block
                // then closes the connection.
                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                // If the procedure returns several rows, each pass overwrites the same object, so
                // the values of the last row are the ones returned.
                while (sqldr.Read())
                {
                    // Columns are read by position, so the procedure's column order must match the
                    // assignments below, from the master id in column 0 to Extra2 in column 12.
                    physicalstockmasterinfo.PhysicalStockMasterId = sqldr[0].ToString();
                    physicalstockmasterinfo.VoucherNo = sqldr[1].ToString();
                    physicalstockmasterinfo.PhysicalStockNo = sqldr[2].ToString();
                    // ToString and DateTime.Parse both use the current culture, so a date
                    // round-trips; a NULL date becomes "" and Parse throws FormatException, which
                    // reaches the catch with only columns 0 to 2 already copied.
                    physicalstockmasterinfo.Date = DateTime.Parse(sqldr[3].ToString());
                    // A bit column prints as True or False, which bool.Parse accepts; a NULL
                    // prints as "" and throws here the same way.
                    physicalstockmasterinfo.Optional = bool.Parse(sqldr[4].ToString());
                    physicalstockmasterinfo.Narration = sqldr[5].ToString();
                    // A NULL total likewise becomes "" and makes decimal.Parse throw, leaving the
                    // object partly filled.
                    physicalstockmasterinfo.TotalAmount = decimal.Parse(sqldr[6].ToString());
                    physicalstockmasterinfo.UserId = sqldr[7].ToString();
                    physicalstockmasterinfo.BranchId = sqldr[8].ToString();
                    physicalstockmasterinfo.SuffixPrefixId = sqldr[9].ToString();
                    // ExtraDate is parsed like Date, so a NULL here also throws, and Extra1 and
                    // Extra2 are left unset in the returned object.
                    physicalstockmasterinfo.ExtraDate = DateTime.Parse((sqldr[10].ToString()));
                    physicalstockmasterinfo.Extra1 = sqldr[11].ToString();
                    physicalstockmasterinfo.Extra2 = sqldr[12].ToString();
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return physicalstockmasterinfo;
        }


        /*
        * CLass Name	:PhysicalStockMasterSP
        * CreatedOn	:12-jan-09
        * Purpose     :To deletes a particular physical stock
        */
        public void PhysicalStockMasterDelete(string PhysicalStockMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Only the master id is sent; detail rows have their own procedure, reached
                // through PhysicalStockDeleteDetails.
                SqlCommand sqlcmd = new SqlCommand("PhysicalStockMasterDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                objparam = sqlcmd.Parameters.Add("@physicalStockMasterId", SqlDbType.VarChar);
                objparam.Value = PhysicalStockMasterId;
                // The row count is discarded, so deleting an id that does not exist is silent.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // This method is void and does not rethrow, so a failed delete is visible only
                // through the message box.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }


        /*
       * CLass Name	:PhysicalStockMasterSP
       * CreatedOn	:03-03-09
       * Purpose     :To get maximum id in Physical stock table
       */
        public int PhysicalStockMasterGetMax()
        {
            // Stays 0 unless the parse succeeds, so 0 is returned both for a real result of 0 and
            // for any failure.
            int PhysicalStockMasterId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure called is PhysicalStockMasterMax, not a procedure named after this
                // method.
                SqlCommand sqlcmd = new SqlCommand("PhysicalStockMasterMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar gives the first column of the first row; a result of 17 becomes
                // "17" and then 17. No row gives null, and ToString throws NullReferenceException;
                // a NULL value gives DBNull, whose "" makes int.Parse throw FormatException. Both
                // land in the catch.
                PhysicalStockMasterId = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return PhysicalStockMasterId;


        }

        /*
        * CLass Name	:PhysicalStockMasterSP
        * Purpose     :To fill the physical stock register using filter
        */
        public DataTable PhysicalStockRegisterFill(DateTime fromDate, DateTime toDate, bool optional)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldap = new SqlDataAdapter("PhysicalStockRegisterFill", sqlcon);
                sqldap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                // Both bounds are sent as given, time part included; no rounding to whole days
                // happens here.
                objparam = sqldap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                objparam.Value = fromDate;

                objparam = sqldap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                objparam.Value = toDate;

                objparam = sqldap.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                objparam.Value = optional;

                objparam = sqldap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the static PublicVariables._branchId and not from the
                // caller, so the register covers only the session's current branch.
                objparam.Value = PublicVariables._branchId;

                sqldap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                // Unlike most methods here, the message text gets a prefix; PhyscaiStockReportFill
                // uses the same one.
                DravitroMessage.Show("MRSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }

        /*
        * CLass Name	:PhysicalStockMasterSP
        * Purpose     :To delete all records in the physical stock details table on
                       given physical stock master id
        */
        public void PhysicalStockDeleteDetails(string damagestockmasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PhysicalStockDeleteDetails", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                objparam = sqlcmd.Parameters.Add("@physicalStockMasterId", SqlDbType.VarChar);
                // The argument damagestockmasterId is bound to @physicalStockMasterId, so the
                // value passed must be a physical stock master id.
                objparam.Value = damagestockmasterId;
                // The count of removed detail rows is discarded, so a master with no details gives
                // no error.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /*
        * CLass Name	:PhysicalStockMasterSP
        * Purpose     :To returns details of a particular physical stock
        */
        public DataTable PhysicalStockMasterViewByMAsterId(string strMasterId)
        {
            DataTable physicalstockmasterinfo = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // This calls the same PhysicalStockMasterView procedure as the reader-based method
                // above, but it also sends @branchId from PublicVariables._branchId, where that
                // method sends only the id.
                SqlDataAdapter sqldap = new SqlDataAdapter("PhysicalStockMasterView", sqlcon);

                sqldap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                objparam = sqldap.SelectCommand.Parameters.Add("@physicalStockMasterId", SqlDbType.VarChar);
                objparam.Value = strMasterId;

                objparam = sqldap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparam.Value = PublicVariables._branchId;

                // Fill keeps every row and column as returned and parses nothing, so NULL dates or
                // several rows cause no exception here, unlike PhysicalStockMasterView.
                sqldap.Fill(physicalstockmasterinfo);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return physicalstockmasterinfo;



        }

        /*
        * CLass Name	:PhysicalStockMasterSP
        * Purpose     :To returns details of a physical stock report using filter 
        */
        public DataTable PhyscaiStockReportFill(DateTime fromDate, DateTime toDate, bool optional,string branchId,string status,string productcode )
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Every filter comes from the arguments, branch included, so unlike
                // PhysicalStockRegisterFill a caller can report on a branch other than
                // PublicVariables._branchId.
                SqlDataAdapter sqldap = new SqlDataAdapter("PhyscaiStockReportFill", sqlcon);
                sqldap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                objparam = sqldap.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                objparam.Value = fromDate;

                objparam = sqldap.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                objparam.Value = toDate;

                objparam = sqldap.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                objparam.Value = optional;

                objparam = sqldap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparam.Value = branchId;

                // status and productcode are sent exactly as given; a null string counts as a
                // parameter not supplied, not as SQL NULL.
                objparam = sqldap.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
                objparam.Value = status;

                objparam = sqldap.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                objparam.Value = productcode;

                sqldap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MRSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }

    }
}
