/*
 * Stores and reads interest parameter settings and related interest figures through SQL Server
 * stored procedures, using the connection sqlcon inherited from DBConnection. Every method follows
 * the same pattern: open the shared connection if it is closed, bind typed parameters, run the
 * procedure through a data adapter, a reader, a scalar or a non-query call, and close the
 * connection in finally. Because sqlcon is one field shared by all methods of an instance, calls
 * run one after another, and each leaves the connection closed. Any exception is caught and shown
 * to the user in a message box, and the method then returns its default result, so callers see a
 * failure as an empty, zero, false or blank result. Several lookups also filter by the current
 * branch read from PublicVariables._branchId rather than from an argument.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Data-access class for interest parameter settings; it keeps no fields of its own, only the
    /// connection inherited from DBConnection.
    /// </summary>
    class IntrestParameterSettingsSP : DBConnection
    {
        /// <summary>
        /// Inserts a settings row through IntrestParameterSettingsAdd and returns whatever result
        /// set the procedure selects, which is why a data adapter is used rather than a non-query
        /// command. ParameterId and ExtraDate are not sent; only voucher, ledger, date, the two
        /// flags, the two extra strings and the branch go in. On failure the returned table holds
        /// whatever Fill reached, usually nothing.
        /// </summary>
        public DataTable IntrestParameterSettingsAdd(IntrestParameterSettingsInfo intrestparametersettingsinfo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                // Opened only when the state is Closed; any other state is left as found, and the
                // later call fails into the catch block.
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                // The procedure name is passed as the select text; the next line switches
                // CommandType to StoredProcedure so SqlClient calls it by name instead of running
                // it as SQL text.
                SqlDataAdapter sqlcmd = new SqlDataAdapter("IntrestParameterSettingsAdd", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                // This first SqlParameter is never used; each Parameters.Add call below returns
                // the parameter it created, and prm is reassigned to it.
                SqlParameter prm = new SqlParameter();

                // No size is given for VarChar, so SqlClient takes the size from each assigned
                // string value.
                prm = sqlcmd.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.VoucherType;

                prm = sqlcmd.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.VoucherNo;

                prm = sqlcmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.LedgerId;

                prm = sqlcmd.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                // SQL datetime only accepts years from 1753 onwards, so a DateTime.MinValue here
                // makes the call fail and the method return an empty table.
                prm.Value = intrestparametersettingsinfo.Date;

                // The Bit parameters take the bool flags directly.
                prm = sqlcmd.SelectCommand.Parameters.Add("@payable", SqlDbType.Bit);
                prm.Value = intrestparametersettingsinfo.Payable;

                prm = sqlcmd.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                prm.Value = intrestparametersettingsinfo.Optional;

                prm = sqlcmd.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.Extra1;

                
                prm = sqlcmd.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.Extra2;

                prm = sqlcmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.BranchId;

                // Fill runs the procedure through SelectCommand; the connection is already open,
                // so Fill leaves it open and the finally block closes it.
                sqlcmd.Fill(dtbl);
            }
            catch (Exception e)
            {
                // The error is shown, not rethrown, so execution still reaches the return below
                // with dtbl.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and failure alike, so every call leaves the shared connection
                // closed for the next method.
                sqlcon.Close();
            }
            return dtbl;

        }
        /// <summary>
        /// Updates the row identified by ParameterId with the same fields Add sends. Nothing is
        /// returned, and a failure only shows a message, so the caller cannot tell whether the
        /// update happened.
        /// </summary>
        public void IntrestParameterSettingsEdit(IntrestParameterSettingsInfo intrestparametersettingsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("IntrestParameterSettingsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                // ParameterId selects the row to change; it is the only field here that Add does
                // not send.
                prm = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.ParameterId;

                prm = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.VoucherType;

                prm = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.VoucherNo;

                prm = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.LedgerId;

                prm = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prm.Value = intrestparametersettingsinfo.Date;

                prm = sqlcmd.Parameters.Add("@payable", SqlDbType.Bit);
                prm.Value = intrestparametersettingsinfo.Payable;

                prm = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                prm.Value = intrestparametersettingsinfo.Optional;

                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.Extra1;

                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.Extra2;

                prm = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = intrestparametersettingsinfo.BranchId;

                // The affected-row count from ExecuteNonQuery is discarded, so an id that matches
                // no row passes without notice.
                sqlcmd.ExecuteNonQuery();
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
        /// Returns every row the IntrestParameterSettingsViewAll procedure selects; no parameters
        /// and no branch filter are passed from here.
        /// </summary>
        public DataTable IntrestParameterSettingsViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlcmd = new SqlDataAdapter("IntrestParameterSettingsViewAll", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                // With no parameters bound, the result depends only on the procedure itself.
                sqlcmd.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        /// <summary>
        /// Builds a settings object from IntrestParameterSettingsView by column position: 0 id, 1
        /// voucher type, 2 voucher number, 3 ledger, 4 date, 5 payable, 6 optional, 7 extra date, 8
        /// and 9 the extra strings, 10 branch. If no row comes back, the freshly constructed object
        /// is returned unchanged. If several come back, each overwrites the fields and the last one
        /// wins.
        /// </summary>
        public IntrestParameterSettingsInfo IntrestParameterSettingsView(string parameterId)
        {
            IntrestParameterSettingsInfo intrestparametersettingsinfo = new IntrestParameterSettingsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("IntrestParameterSettingsView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prm.Value = parameterId;
                SqlDataReader dr = sqlcmd.ExecuteReader();
                while (dr.Read())
                {
                    intrestparametersettingsinfo.ParameterId = dr[0].ToString();
                    intrestparametersettingsinfo.VoucherType = dr[1].ToString();
                    intrestparametersettingsinfo.VoucherNo = dr[2].ToString();
                    intrestparametersettingsinfo.LedgerId = dr[3].ToString();
                    // A DBNull date renders as an empty string, so DateTime.Parse throws and the
                    // catch returns the object with only the earlier columns set. Parsing also
                    // uses the current culture, matching the format ToString produced.
                    intrestparametersettingsinfo.Date = DateTime.Parse(dr[4].ToString());
                    // A bit column renders as "True" or "False", which Boolean.Parse accepts; a
                    // NULL renders as an empty string and throws.
                    intrestparametersettingsinfo.Payable = Boolean.Parse(dr[5].ToString());
                    intrestparametersettingsinfo.Optional = Boolean.Parse(dr[6].ToString());
                    // Column 7 fills ExtraDate, a field that Add and Edit do not send; a NULL here
                    // ends the load with columns 8 to 10 unset.
                    intrestparametersettingsinfo.ExtraDate = DateTime.Parse(dr[7].ToString());
                    intrestparametersettingsinfo.Extra1 = dr[8].ToString();
                    intrestparametersettingsinfo.Extra2 = dr[9].ToString();
                    intrestparametersettingsinfo.BranchId = dr[10].ToString();
                }
                // The reader is closed before the finally block closes the connection; if a parse
                // throws inside the loop, this line is skipped and only the connection close runs.
                dr.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intrestparametersettingsinfo;
        }
        /// <summary>
        /// Deletes by ParameterId alone. An overload further down calls the same procedure with
        /// voucher number and type instead, so that procedure receives one set of parameters or the
        /// other.
        /// </summary>
        public void IntrestParameterSettingsDelete(string ParameterId)
        {

            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("IntrestParameterSettingsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prm.Value = ParameterId;
                sqlcmd.ExecuteNonQuery();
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
        /// Returns the scalar of IntrestParameterSettingsMax as an int. A null scalar (no rows)
        /// makes ToString throw, and a DBNull gives an empty string that int.Parse rejects. Either
        /// way a message is shown and 0 is returned, the same value as a real result of 0.
        /// </summary>
        public int IntrestParameterSettingsGetMax()
        {
            int intparameterid = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("IntrestParameterSettingsMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                intparameterid = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intparameterid;
        }
        /// <summary>
        /// The same InterestPayableGetInterestToPayByParameterId procedure serves both directions;
        /// only the isPayable bit tells it which one to use.
        /// </summary>
        public DataTable InterestGetInterestToPayOrReceiveByParameterId(string parameterId, bool isPayable)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlcmd = new SqlDataAdapter("InterestPayableGetInterestToPayByParameterId", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.SelectCommand.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prm.Value = parameterId;


                prm = sqlcmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the global PublicVariables._branchId, so the result
                // depends on which branch is current when this runs, not on an argument.
                prm.Value = PublicVariables._branchId;

                prm = sqlcmd.SelectCommand.Parameters.Add("@isPayable", SqlDbType.Bit);
                prm.Value = isPayable;
                sqlcmd.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;

        }
        /// <summary>
        /// Runs InterestPayableGetInterestToPay for one voucher of one ledger in the current
        /// branch, with isPayable choosing the direction, and returns its rows as they come.
        /// </summary>
        public DataTable InterestGetPaidAmountOfVoucher(string ledgerId, string strVoucherType, string voucherNo, bool isPayable)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlcmd = new SqlDataAdapter("InterestPayableGetInterestToPay", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = ledgerId;

                prm = sqlcmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = PublicVariables._branchId;

                prm = sqlcmd.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = strVoucherType;

                prm = sqlcmd.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prm.Value = voucherNo;

                prm = sqlcmd.SelectCommand.Parameters.Add("@isPayable", SqlDbType.Bit);
                prm.Value = isPayable;
                sqlcmd.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;

        }
        /// <summary>
        /// Fills a table from InterestPayableGetTotalAmount for one ledger in the current branch;
        /// whatever rows the procedure selects are returned without further processing.
        /// </summary>
        public DataTable InterestGetTotalVcouherAmount(string ledgerId, bool isPayable)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlcmd = new SqlDataAdapter("InterestPayableGetTotalAmount", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = ledgerId;

                prm = sqlcmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = PublicVariables._branchId;

                prm = sqlcmd.SelectCommand.Parameters.Add("@isPayable", SqlDbType.Bit);
                prm.Value = isPayable;
                sqlcmd.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;

        }
           /// <summary>
           /// Same shape as the ledger version above, but keyed by parameter id and using
           /// InterestGetTotalAmountByParameterId.
           /// </summary>
           public DataTable InterestGetTotalVoucherAmountByParameterId(string strparameterId,bool isPayable)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlcmd = new SqlDataAdapter("InterestGetTotalAmountByParameterId", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.SelectCommand.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prm.Value = strparameterId;

                prm = sqlcmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = PublicVariables._branchId;

                prm = sqlcmd.SelectCommand.Parameters.Add("@isPayable", SqlDbType.Bit);
                prm.Value = isPayable;
                sqlcmd.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;

        }
        /// <summary>
        /// Fetches the rate that applies to a parameter on a given date as a single scalar.
        /// decimal.Parse reads the ToString text in the current culture, so a rate of 12.5 survives
        /// the trip as text. A null or DBNull result throws and the method returns 0, which the
        /// caller cannot tell apart from a zero rate.
        /// </summary>
        public decimal InterestParameterDetailsGetInterestRate(string parameterId, DateTime date)
        {
            decimal parameterInterestInterestRate=0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("InterestParameterDetailsGetInterestRate", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prm.Value = parameterId;

                prm = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prm.Value = date;

                parameterInterestInterestRate = decimal.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return parameterInterestInterestRate;
        }
        /// <summary>
        /// Returns the amount from InterestPaidGetPaidDetailsOfAParameter, or 0 when the scalar is
        /// null.
        /// </summary>
        public decimal InterestPaidGetPaidDetailsOfAParameter(string parameterId,bool isPayable)
        {
            decimal amount = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("InterestPaidGetPaidDetailsOfAParameter", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prm.Value = parameterId;


                prm = sqlcmd.Parameters.Add("@isPayable", SqlDbType.Bit);
                prm.Value = isPayable;
                // ExecuteScalar runs once for the null test and again for the value, so the
                // procedure executes twice. Null (no rows) gives 0 directly. DBNull is not null,
                // renders as an empty string, makes decimal.Parse throw, and also ends in 0
                // through the catch.
                if (sqlcmd.ExecuteScalar() == null)
                    amount = 0;
                else
                    amount = decimal.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return amount;
        }
        /// <summary>
        /// Returns the currency id from PartyBalanceGetCurrencyIdByParameterId as text. A DBNull
        /// result becomes an empty string; a null result throws, shows a message and also leaves
        /// the empty string.
        /// </summary>
        public string PartyBalanceGetCurrencyIdByParameterId(string parameterId)
        {
            string currencyId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("PartyBalanceGetCurrencyIdByParameterId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prm.Value = parameterId;

                currencyId = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return currencyId;
        }
        /// <summary>
        /// Overload of the earlier delete that sends voucher number and voucher type instead of a
        /// parameter id, to the same IntrestParameterSettingsDelete procedure.
        /// </summary>
        public void IntrestParameterSettingsDelete(string vocuherNumber, string voucherType)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("IntrestParameterSettingsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prm.Value = vocuherNumber;

                prm = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = voucherType;
                sqlcmd.ExecuteNonQuery();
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
        /// Returns the settings rows for one voucher in the current branch from
        /// InterestParameterByVoucherTypeAndVoucherNo.
        /// </summary>
        public DataTable InterestParameterByVoucherTypeAndVoucherNo(string strVoucherType,string strVoucherNo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlcmd = new SqlDataAdapter("InterestParameterByVoucherTypeAndVoucherNo", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = strVoucherType;

                prm = sqlcmd.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prm.Value = strVoucherNo;

                prm = sqlcmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value =PublicVariables._branchId;

                sqlcmd.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        /// <summary>
        /// Takes the same inputs as the previous method; the two differ only in the procedure
        /// called, here InterestParameterByVoucherTypeAndVoucherNoWithConversion.
        /// </summary>
        public DataTable InterestParameterByVoucherTypeAndVoucherNoWithConversion(string strVoucherType, string strVoucherNo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlDataAdapter sqlcmd = new SqlDataAdapter("InterestParameterByVoucherTypeAndVoucherNoWithConversion", sqlcon);
                sqlcmd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = strVoucherType;

                prm = sqlcmd.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prm.Value = strVoucherNo;

                prm = sqlcmd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = PublicVariables._branchId;

                sqlcmd.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }

        /// <summary>
        /// Asks InterestParameterReferenceCheck whether a reference exists for the master id,
        /// voucher type and ledger, and returns its scalar as a bool.
        /// </summary>
        public bool InterestParameterReferenceCheck(string strMasterId,string strVoucherType, string strledgerId)
        {
           bool isExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("InterestParameterReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@MasterId", SqlDbType.VarChar);
                prm.Value = strMasterId;

                prm = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = strVoucherType;

                prm = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = strledgerId;

                // bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces,
                // which is how a bit value renders. An integer such as 1, the empty string from
                // DBNull, or a null scalar throws, and the caller gets false.
                isExist = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isExist;

        }
        /// <summary>
        /// Takes the same inputs as the reference check but returns the scalar as a string, held in
        /// a variable named parameterId. An empty string comes back on DBNull or on any failure.
        /// </summary>
        public string InterestParameterReferenceCheckForSave(string strMasterId, string strVoucherType, string strledgerId)
        {
            string parameterId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("InterestParameterReferenceCheckForSave", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@MasterId", SqlDbType.VarChar);
                prm.Value = strMasterId;

                prm = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = strVoucherType;

                prm = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = strledgerId;

                // A null scalar (no rows) throws on ToString, so the empty initial value is
                // returned after the message.
                parameterId = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return parameterId;

        }
        /// <summary>
        /// Deletes through IntrestParameterSettingsDeleteByLdegerId, adding the ledger id to the
        /// voucher number and type used by the voucher-level overload above.
        /// </summary>
        public void IntrestParameterSettingsDeleteByLdegerId(string vocuherNumber, string voucherType,string LedgerId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed) { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("IntrestParameterSettingsDeleteByLdegerId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();

                prm = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prm.Value = vocuherNumber;

                prm = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prm.Value = voucherType;

                prm = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = LedgerId;
                // As with the other deletes, the affected-row count is dropped, so a call that
                // removes nothing looks the same as one that succeeds.
                sqlcmd.ExecuteNonQuery();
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

    }
}
