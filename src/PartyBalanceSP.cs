/*
 * Runs the stored procedures behind bill-wise party balances: an insert, a delete by voucher, two
 * yes-or-no reference checks and three reads that return DataTables. Each method uses the sqlcon
 * connection from DBConnection, opening it only when it is Closed and closing it in finally even
 * if the caller had opened it. Arguments travel as stored procedure parameters bound by name, so
 * each name written here must match the procedure's own, while their order in the collection does
 * not matter. Every exception is caught and shown in an OK dialog. The method then returns its
 * default: nothing, false, or the DataTable as Fill left it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Bill-wise party balances ("New" references and the "Against" settlements of them).
    /// Each method runs one stored procedure and shows any error.
    /// </summary>
    class PartyBalanceSP : DBConnection
    {
        /// <summary>
        /// Inserts one row built from every property of partybalanceinfo, fifteen parameters in
        /// all. ExecuteNonQuery's row count is discarded, so apart from the dialog the caller gets
        /// no sign of whether a row was written.
        /// </summary>
        public void PartyBalanceAdd(PartyBalanceInfo partybalanceinfo)
        {
            try
            {
                // Only a Closed connection is opened; one left Broken is used as it is, so the
                // command throws and the error is shown.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PartyBalanceAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                // An unset Date is DateTime.MinValue, outside the SqlDbType.DateTime range, and
                // makes the execute throw; the error is shown and nothing is inserted.
                prmDate.Value = partybalanceinfo.Date;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = partybalanceinfo.LedgerId;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = partybalanceinfo.VoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                // VoucherType and VoucherNo identify the voucher writing this row;
                // PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType takes the same pair of
                // values to remove such rows.
                prmVoucherNo.Value = partybalanceinfo.VoucherNo;

                SqlParameter prmAgainstVoucherType = new SqlParameter();
                prmAgainstVoucherType = sqlcmd.Parameters.Add("@againstVoucherType", SqlDbType.VarChar);
                prmAgainstVoucherType.Value = partybalanceinfo.AgainstVoucherType;

                SqlParameter prmAgainstVoucherNo = new SqlParameter();
                prmAgainstVoucherNo = sqlcmd.Parameters.Add("@againstVoucherNo", SqlDbType.VarChar);
                prmAgainstVoucherNo.Value = partybalanceinfo.AgainstvoucherNo;

                SqlParameter prmReferenceType = new SqlParameter();
                prmReferenceType = sqlcmd.Parameters.Add("@referenceType", SqlDbType.VarChar);
                prmReferenceType.Value = partybalanceinfo.ReferenceType;

                SqlParameter prmDebit = new SqlParameter();
                prmDebit = sqlcmd.Parameters.Add("@debit", SqlDbType.Decimal);
                // Debit and Credit are both always sent; a one-sided entry depends on the caller
                // leaving the other side at its default 0.
                prmDebit.Value = partybalanceinfo.Debit;

                SqlParameter prmCredit = new SqlParameter();
                prmCredit = sqlcmd.Parameters.Add("@credit", SqlDbType.Decimal);
                prmCredit.Value = partybalanceinfo.Credit;

                SqlParameter prmCreditPeriod = new SqlParameter();
                prmCreditPeriod = sqlcmd.Parameters.Add("@creditPeriod", SqlDbType.Int);
                prmCreditPeriod.Value = partybalanceinfo.CreditPeriod;

                SqlParameter prmCurrecyConversionId = new SqlParameter();
                // Bound by name, so this parameter name is the one the procedure must declare; the
                // value comes from the CurrencyConversionId property.
                prmCurrecyConversionId = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prmCurrecyConversionId.Value = partybalanceinfo.CurrencyConversionId;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                // A Bit parameter, so true and false reach the procedure as 1 and 0.
                prmOptional.Value = partybalanceinfo.Optional;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = partybalanceinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = partybalanceinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = partybalanceinfo.Extra2;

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
        /// Removes the party balance rows a voucher wrote: its "New" rows and its "Against" rows.
        /// </summary>
        public void PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(string strVoucherNo, string strVoucherType)
        {
            // Takes voucherNo before voucherType, the reverse of
            // PartyBalanceByVoucherTypeAndVoucherNo; both are strings, so swapped arguments still
            // compile. No row count comes back, so removing nothing and removing rows look the
            // same to the caller.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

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

        public bool PartyBalanceReferenceCheck(string strVoucherNo, string strVoucherType)
        {
            // Starts false so that any failure below returns false, the same value as a negative
            // answer.
            bool isTrue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PartyBalanceReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                // bool.Parse accepts only the text True or False, in any letter case. A bit result
                // arrives as a bool and prints as True or False. An int 1 prints as "1" and throws
                // FormatException, and no row makes ExecuteScalar return null so that ToString
                // throws. Each of those failures is shown and leaves isTrue false.
                isTrue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isTrue;
        }

        /// <summary>
        /// Same steps, parameters and parsing as PartyBalanceReferenceCheck, with voucherNo before
        /// voucherType, but runs PartyBalanceAgainstReferenceCheck; its false likewise covers both
        /// a negative answer and a failure.
        /// </summary>
        public bool PartyBalanceAgainstReferenceCheck(string strVoucherNo, string strVoucherType)
        {
            bool isTrue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PartyBalanceAgainstReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                // Only a scalar that prints as True or False, in any case, parses; anything else,
                // including no row at all, returns false after the dialog.
                isTrue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isTrue;
        }

        /// <summary>
        /// Lists the party balance rows a payment or receipt wrote. The voucher type comes first here.
        /// </summary>
        public DataTable PartyBalanceByVoucherTypeAndVoucherNo(string strVoucherType, string strVoucherNo)
        {
            // Created before the try so that a failure still returns a table rather than null; the
            // caller cannot tell an error from a voucher with no party balance rows.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter runs its select command on the connection opened above; Fill leaves
                // an already open connection open, and finally closes it.
                SqlDataAdapter sqlda = new SqlDataAdapter("PartyBalanceByVoucherTypeAndVoucherNo", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlda.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlda.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                // Fill adds one DataRow per row the procedure returns, in the order it returns
                // them.
                sqlda.Fill(dtbl);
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
        /// Values an amount at the exchange rate of the bill it settles; column 0 of the first row is the result.
        /// </summary>
        public DataTable ForexGainAndLossCalculation(string strVoucherType, string strVoucherNo, decimal decAmount)
        {
            // Reading the result as Rows[0][0] throws IndexOutOfRangeException when a failure left
            // the table without rows, so a caller must check Rows.Count first.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Read through a DataTable rather than ExecuteScalar, so the value keeps the
                // column type the procedure gives it and the caller converts it.
                SqlDataAdapter sqlda = new SqlDataAdapter("ForexGainAndLossCalculation", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlda.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlda.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                SqlParameter prmAmount = new SqlParameter();
                prmAmount = sqlda.SelectCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                // decAmount is sent unchanged as Decimal; nothing here rounds it or the valued
                // amount that comes back.
                prmAmount.Value = decAmount;

                sqlda.Fill(dtbl);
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
        /// Pending bills ("New" references not yet settled) of a ledger on the side a voucher
        /// settles: a "Dr" voucher (payment) settles bills that credited the party, a "Cr" voucher
        /// (receipt) bills that debited it. Settlements made by the voucher being edited are left
        /// out. Columns: voucherType, voucherNo, balance, display.
        /// </summary>
        public DataTable PartyBalanceViewPendingByLedgerId(string strLedgerId, string strCrOrDr, string strVoucherType, string strVoucherNo, string strBranchId)
        {
            // Holds the pending bills; as in the other reads, an error returns it empty after the
            // dialog, so an empty table may mean no pending bills or a failure.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("PartyBalanceViewPendingByLedgerId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = strLedgerId;

                SqlParameter prmCrOrDr = new SqlParameter();
                prmCrOrDr = sqlda.SelectCommand.Parameters.Add("@crOrDr", SqlDbType.VarChar);
                // strCrOrDr goes through as text without any check, so a value other than the ones
                // the procedure expects reaches it unchanged.
                prmCrOrDr.Value = strCrOrDr;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlda.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlda.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = strBranchId;

                // Fill takes the column names from the result set, so code that reads these
                // columns by name breaks if the procedure renames one.
                sqlda.Fill(dtbl);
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
    }
}
