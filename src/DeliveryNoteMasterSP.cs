/*
 * Maps delivery note master records to SQL Server stored procedures: saving and updating a note,
 * loading one or all notes, deleting one, reading the highest number, and filling register, report
 * and lookup tables by ledger and branch. Each method opens the inherited sqlcon only when it is
 * closed, runs one procedure and closes the connection in finally. Because all methods share that
 * one connection and close it at the end, calls on one instance must not overlap. Add and Edit
 * show and rethrow errors; every other method shows the error and returns a default value or
 * whatever it had read.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Derives from DBConnection to get the sqlcon field that every method opens and closes. It
    /// declares no fields of its own; branch and year come from PublicVariables where they are
    /// sent.
    /// </summary>
    class DeliveryNoteMasterSP : DBConnection
    {
        /// <summary>
        /// Runs DeliveryNoteMasterAdd and returns whatever result set the procedure selects. On any
        /// error the message is shown to the user and the exception passed on, so the note's save
        /// stops.
        /// </summary>
        public DataTable DeliveryNoteMasterAdd(DeliveryNoteMasterInfo deliverynotemasterinfo)
        {
            // Holds whatever rows the procedure selects. Its columns are set by the procedure, not
            // here, so any caller that reads from it must match that select list.
            DataTable dTable = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // A data adapter is used here instead of ExecuteNonQuery so that rows the
                // procedure returns reach the caller. Fill runs the procedure even though the
                // procedure writes data.
                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("DeliveryNoteMasterAdd", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();

                // ADO.NET treats a parameter whose Value is null as not supplied. A null string
                // property on the info object therefore makes the call fail unless the procedure
                // gives that parameter a default; only DBNull.Value sends SQL NULL.
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@deliverNoteNo", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.DeliverNoteNo;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                sqlparameter.Value = deliverynotemasterinfo.Date;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.LedgerId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.OrderMasterId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.PricingLevelId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.EmployeeId;
                // The bool is sent as a Bit, so true goes to the procedure as 1 and false as 0.
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparameter.Value = deliverynotemasterinfo.Optional;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.Narration;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.CurrecyConversionId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sqlparameter.Value = deliverynotemasterinfo.TotalAmount;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.UserId;
                // The branch comes from PublicVariables._branchId, not from the info object, so
                // the note is saved under whatever branch is current when this runs.
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparameter.Value = PublicVariables._branchId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.LrNo;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.TransportCompany;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.Extra1;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.Extra2;
                // The year is likewise taken from PublicVariables._yearId. Edit sends no year
                // parameter.
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlparameter.Value = PublicVariables._yearId;
                // Fill uses the connection opened above and leaves it open, so the finally is what
                // closes it.
                sqldaAdapter.Fill(dTable);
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
            return dTable;
        }
        /// <summary>
        /// Updates the note identified by DeliveryNoteMasterId. Errors are shown and passed on, so
        /// the note's save stops.
        /// </summary>
        public void DeliveryNoteMasterEdit(DeliveryNoteMasterInfo deliverynotemasterinfo)
        {

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DeliveryNoteMasterEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();

                // The master id identifies the note. As in Add, the branch comes from
                // PublicVariables._branchId, but unlike Add no @yearId is sent.
                sqlparameter = sqlcmd.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.DeliveryNoteMasterId;
                sqlparameter = sqlcmd.Parameters.Add("@deliverNoteNo", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.DeliverNoteNo;
                sqlparameter = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                sqlparameter.Value = deliverynotemasterinfo.Date;
                sqlparameter = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.LedgerId;
                sqlparameter = sqlcmd.Parameters.Add("@orderMasterId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.OrderMasterId;
                sqlparameter = sqlcmd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.PricingLevelId;
                sqlparameter = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.EmployeeId;
                sqlparameter = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparameter.Value = deliverynotemasterinfo.Optional;
                sqlparameter = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.Narration;
                sqlparameter = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.CurrecyConversionId;
                sqlparameter = sqlcmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sqlparameter.Value = deliverynotemasterinfo.TotalAmount;
                sqlparameter = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.UserId;
                sqlparameter = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparameter.Value = PublicVariables._branchId;
                sqlparameter = sqlcmd.Parameters.Add("@lrNo", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.LrNo;
                sqlparameter = sqlcmd.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.TransportCompany;
                sqlparameter = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.Extra1;
                sqlparameter = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparameter.Value = deliverynotemasterinfo.Extra2;
                // The rows-affected count is ignored, so an unknown id finishes without error.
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
        /// <summary>
        /// Returns all rows the procedure selects, with no branch or year sent from here. On error
        /// the message is shown and the table is returned as far as Fill got, usually empty.
        /// </summary>
        public DataTable DeliveryNoteMasterViewAll()
        {
            DataTable dTable = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("DeliveryNoteMasterViewAll", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
        /// <summary>
        /// Fills a DeliveryNoteMasterInfo from the reader by column position, 0 to 19. If no row
        /// matches, the new object's defaults are returned; if several rows come back, each
        /// overwrites the one before and the last one wins.
        /// </summary>
        public DeliveryNoteMasterInfo DeliveryNoteMasterView(string deliveryNoteMasterId)
        {
            DeliveryNoteMasterInfo deliveryNoteMasterInfo = new DeliveryNoteMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DeliveryNoteMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();
                sqlparameter = sqlcmd.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                sqlparameter.Value = deliveryNoteMasterId;

                SqlDataReader dreader = sqlcmd.ExecuteReader();
                while (dreader.Read())
                {
                    deliveryNoteMasterInfo.DeliveryNoteMasterId = dreader[0].ToString();
                    // VoucherNo and SuffixPrefixId are only read here and are never sent by Add or
                    // Edit. BranchId is read from the row, although the writes take the branch
                    // from PublicVariables.
                    deliveryNoteMasterInfo.VoucherNo = dreader[1].ToString();
                    deliveryNoteMasterInfo.DeliverNoteNo = dreader[2].ToString();
                    // DateTime.Parse reads text that DateTime.ToString wrote under the same
                    // current culture, so the value round-trips. A NULL date becomes an empty
                    // string and throws FormatException.
                    deliveryNoteMasterInfo.Date = DateTime.Parse(dreader[3].ToString());
                    deliveryNoteMasterInfo.LedgerId = dreader[4].ToString();
                    deliveryNoteMasterInfo.OrderMasterId = dreader[5].ToString();
                    deliveryNoteMasterInfo.PricingLevelId = dreader[6].ToString();
                    deliveryNoteMasterInfo.EmployeeId = dreader[7].ToString();
                    // A bit column arrives as a bool whose text is True or False, which bool.Parse
                    // accepts. A NULL becomes an empty string and throws, leaving this field and
                    // all later ones at their defaults.
                    deliveryNoteMasterInfo.Optional = bool.Parse(dreader[8].ToString());
                    deliveryNoteMasterInfo.Narration = dreader[9].ToString();
                    deliveryNoteMasterInfo.CurrecyConversionId = dreader[10].ToString();
                    // decimal.Parse gets the amount's text as written under the current culture;
                    // for example 1500.75 reads back as 1500.75.
                    deliveryNoteMasterInfo.TotalAmount = decimal.Parse(dreader[11].ToString());
                    deliveryNoteMasterInfo.UserId = dreader[12].ToString();
                    deliveryNoteMasterInfo.BranchId = dreader[13].ToString();
                    deliveryNoteMasterInfo.SuffixPrefixId = dreader[14].ToString();
                    deliveryNoteMasterInfo.LrNo = dreader[15].ToString();
                    deliveryNoteMasterInfo.TransportCompany = dreader[16].ToString();
                    deliveryNoteMasterInfo.ExtraDate = DateTime.Parse(dreader[17].ToString());
                    deliveryNoteMasterInfo.Extra1 = dreader[18].ToString();
                    deliveryNoteMasterInfo.Extra2 = dreader[19].ToString();

                }
                // This Close is skipped if a parse throws; closing sqlcon in finally then also
                // closes the reader.
                dreader.Close();
            }
            catch (Exception ex)
            {
                // The error is not rethrown, so the caller gets the object with whatever fields
                // were set before the failure.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return deliveryNoteMasterInfo;
        }

        /// <summary>
        /// Returns the procedure's scalar read as a bool: a bit result of 1 arrives as a bool whose
        /// text is True, which parses to true. A null result, a NULL, or text that bool.Parse
        /// rejects, such as 1 returned as an int with text "1", ends in the catch and gives false
        /// after a message.
        /// </summary>
        public bool DeliveryNoteMasterDelete(string DeliveryNoteMasterId)
        {
            bool blnRetValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DeliveryNoteMasterDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();
                sqlparameter = sqlcmd.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                sqlparameter.Value = DeliveryNoteMasterId;
                blnRetValue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // A false from this path can only be told apart from a false returned by the
                // procedure by the message shown to the user.
                blnRetValue = false;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return blnRetValue;
        }

        /// <summary>
        /// Parses the scalar from DeliveryNoteMasterMax as an int, so a result of 42 gives 42. A
        /// null result throws on ToString, and a NULL or non-integer value fails int.Parse; either
        /// way the message is shown and 0 is returned.
        /// </summary>
        public int DeliveryNoteMasterGetMax()
        {
            int iRetValue = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DeliveryNoteMasterMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                iRetValue = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return iRetValue;
        }
        /// <summary>
        /// Uses the same key as DeliveryNoteMasterView but returns the rows as a DataTable, keeping
        /// whatever columns the procedure selects instead of the twenty mapped fields. On error the
        /// table filled so far is returned.
        /// </summary>
        public DataTable DeliveryNoteMasterViewByDeliveryNoteMasterId(string strDeliveryNoteMasterId)
        {
            DataTable dTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("DeliveryNoteMasterViewByDeliveryNoteMasterId", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                sqlparameter.Value = strDeliveryNoteMasterId;
                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
        /// <summary>
        /// Passes a date range, the optional flag and a ledger id, with the branch taken from
        /// PublicVariables._branchId. How fromDate and toDate bound the range is decided by the
        /// procedure. On error the message is shown and the table filled so far is returned.
        /// </summary>
        public DataTable DeliveryNoteRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId)
        {
            DataTable dTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("DeliveryNoteRegisterFill", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();

                // Both dates are sent as DateTime with their time parts, so a caller that wants
                // whole days must set the times before calling.
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparameter.Value = fromDate;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparameter.Value = toDate;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparameter.Value = optional;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparameter.Value = strLedgerId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparameter.Value = PublicVariables._branchId;
                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
        /// <summary>
        /// Unlike the register fill, this method takes the branch as an argument, so a report can
        /// name a branch other than the current one. The condition, order, currency and salesman
        /// values are passed through unchanged as VarChar parameters.
        /// </summary>
        public DataTable DeliveryNoteReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strCondition, string strOrderId, string strCurrencyId, string strSalesManId, string strBranchId)
        {
            DataTable dTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("DeliveryNoteReportFill", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();

                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparameter.Value = fromDate;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparameter.Value = toDate;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparameter.Value = optional;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparameter.Value = strLedgerId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparameter.Value = strBranchId;
                // strCondition is bound as a parameter value and is not joined into SQL text here;
                // what it selects is decided inside the procedure.
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@condition", SqlDbType.VarChar);
                sqlparameter.Value = strCondition;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@orderId", SqlDbType.VarChar);
                sqlparameter.Value = strOrderId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlparameter.Value = strCurrencyId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@salesManId", SqlDbType.VarChar);
                sqlparameter.Value = strSalesManId;
                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
        /// <summary>
        /// Looks up delivery notes for a ledger in the current branch, taken from
        /// PublicVariables._branchId. The rejection-in master id is sent as a third parameter, and
        /// an error returns the table filled so far.
        /// </summary>
        public DataTable GetDeliveryNoteNoCorrespondingtoLedgerAndBranch(string strLedgerId, string strRejectionInMasterId)
        {
            DataTable dTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("GetDeliveryNoteNoCorrespondingtoLedgerAndBranch", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparameter.Value = strLedgerId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparameter.Value = PublicVariables._branchId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                sqlparameter.Value = strRejectionInMasterId;

                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
        /// <summary>
        /// This report variant takes the branch as an argument instead of reading PublicVariables,
        /// and sends no third id.
        /// </summary>
        public DataTable GetDeliveryNoteNoCorrespondingtoLedgerAndBranchForRpt(string strLedgerId, string strBranchId)
        {
            DataTable dTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("GetDeliveryNoteNoCorrespondingtoLedgerAndBranchForRpt", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparameter.Value = strLedgerId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparameter.Value = strBranchId;
                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
        /// <summary>
        /// Performs the same ledger-and-branch lookup, but the third parameter is a sales master id
        /// instead of a rejection-in id. The branch again comes from PublicVariables._branchId.
        /// </summary>
        public DataTable GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI(string strLedgerId, string strSalesMasterId)
        {
            DataTable dTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparameter.Value = strLedgerId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparameter.Value = PublicVariables._branchId;
                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                sqlparameter.Value = strSalesMasterId;

                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
    }
}
