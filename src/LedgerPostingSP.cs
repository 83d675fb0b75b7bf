/*
 * Adds, deletes and looks up ledger postings by running stored procedures on the sqlcon connection
 * inherited from DBConnection. The two add methods take a filled LedgerPostingInfo and differ only
 * in where @branchId comes from; the two deletes and the lookup take a voucher number and type as
 * strings. Every method opens sqlcon only if it is closed, builds a fresh command and closes
 * sqlcon in finally, so even a connection the caller had opened ends up closed. Exceptions are
 * shown in a message box and not rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Ledger postings of every voucher (one debit or credit line per ledger). Each method runs one
    /// stored procedure on the inherited sqlcon, shows any error and closes the connection.
    /// </summary>
    class LedgerPostingSP : DBConnection
    {
        public void LedgerPostingAdd(LedgerPostingInfo ledgerpostinginfo)
        {
            try
            {
                // Opening happens only from the Closed state, and because finally always closes,
                // each call leaves sqlcon closed.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // With CommandType.StoredProcedure the parameters are matched by their @names, so
                // the order in which they are added does not matter.
                SqlCommand sqlcmd = new SqlCommand("LedgerPostingAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                // An unset Date is DateTime.MinValue (year 1), but SqlDbType.DateTime only accepts
                // dates from 1753 on, so such a call throws, the message box appears and no row is
                // written.
                prmDate.Value = ledgerpostinginfo.Date;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = ledgerpostinginfo.VoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = ledgerpostinginfo.VoucherNo;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = ledgerpostinginfo.LedgerId;

                SqlParameter prmDebit = new SqlParameter();
                prmDebit = sqlcmd.Parameters.Add("@debit", SqlDbType.Decimal);
                // Debit and Credit are sent exactly as held in the info; nothing here requires one
                // of them to be 0.
                prmDebit.Value = ledgerpostinginfo.Debit;

                SqlParameter prmCredit = new SqlParameter();
                prmCredit = sqlcmd.Parameters.Add("@credit", SqlDbType.Decimal);
                prmCredit.Value = ledgerpostinginfo.Credit;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                // The bool maps to a SQL bit: true is sent as 1 and false as 0.
                prmOptional.Value = ledgerpostinginfo.Optional;

                // Not every voucher fills BranchId in the info, so the session branch is sent.
                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                // A null Extra1 or Extra2 stays a CLR null rather than DBNull.Value, and SqlClient
                // then sends no value for it, so the procedure's default is used, or the call
                // fails if there is none.
                prmExtra1.Value = ledgerpostinginfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = ledgerpostinginfo.Extra2;

                // The affected-row count is discarded, so a procedure that inserts nothing still
                // looks like success.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Errors end here: the exception text is shown and swallowed, and the caller
                // continues as if the post had happened.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Posts an additional-cost line through the same procedure as LedgerPostingAdd, with the branch
        /// taken from the info.
        /// </summary>
        public void LedgerPostingAdd1(LedgerPostingInfo ledgerpostinginfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The same LedgerPostingAdd procedure runs with the same ten parameters; only
                // @branchId below differs from the method above.
                SqlCommand sqlcmd = new SqlCommand("LedgerPostingAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = ledgerpostinginfo.Date;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = ledgerpostinginfo.VoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = ledgerpostinginfo.VoucherNo;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = ledgerpostinginfo.LedgerId;

                SqlParameter prmDebit = new SqlParameter();
                prmDebit = sqlcmd.Parameters.Add("@debit", SqlDbType.Decimal);
                prmDebit.Value = ledgerpostinginfo.Debit;

                SqlParameter prmCredit = new SqlParameter();
                prmCredit = sqlcmd.Parameters.Add("@credit", SqlDbType.Decimal);
                prmCredit.Value = ledgerpostinginfo.Credit;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                prmOptional.Value = ledgerpostinginfo.Optional;

                // The additional-cost postings send the branch set in the info.
                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // An unset BranchId is null and reaches SqlClient as a missing value, rather than
                // falling back to the session branch.
                prmBranchId.Value = ledgerpostinginfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = ledgerpostinginfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = ledgerpostinginfo.Extra2;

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
        /// Removes every posting of one voucher. The voucher number comes first.
        /// </summary>
        public void LedgerPostingDeleteByVoucherTypeAndVoucherNo(string strVoucherNo, string strVoucherType)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("LedgerPostingDeleteByVoucherTypeAndVoucherNo", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                // Both keys are plain strings, so swapping the two arguments at a call site still
                // compiles and sends each value to the other parameter.
                prmVoucherNo.Value = strVoucherNo;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                // Nothing reports how many rows were removed, so deleting a voucher with no
                // postings looks the same as deleting one with many.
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

        public void LedgerPostingDeleteByVoucherTypeVoucherNoForClearance(string strVoucherNo, string strVoucherType)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("LedgerPostingDeleteByVoucherTypeVoucherNoForClearance", sqlcon);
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

        /// <summary>
        /// Returns the cash or bank ledger id that took the additional-cost contra of an invoice, or "" when
        /// there is none.
        /// </summary>
        public string LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo(string strVoucherNo, string strVoucherType)
        {
            // Starts as "", which is what the caller gets back both when no row matches and when
            // an exception is caught.
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                // ExecuteScalar reads the first column of the first row and ignores any others.
                object objResult = sqlcmd.ExecuteScalar();
                // No row gives null and leaves ""; a NULL column gives DBNull.Value, whose
                // ToString() is also "", so both cases return the same empty string.
                if (objResult != null)
                {
                    strResult = objResult.ToString();
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // The result is already copied into strResult, so closing here before the return
                // loses nothing.
                sqlcon.Close();
            }
            return strResult;
        }
    }
}
