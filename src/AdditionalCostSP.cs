/*
 * Adds, lists and removes the additional cost rows of a voucher, each method running one stored
 * procedure on the inherited sqlcon connection. The connection is opened only when Closed and
 * closed in finally. A voucher's costs are keyed by the voucher type and number pair.
 * AdditionalCostAdd inserts one row per call, while the delete method removes every row for the
 * pair at once. Errors are caught and shown rather than thrown, so the caller gets no signal
 * beyond the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Additional costs (freight and the like) of purchase and sales invoices. Each method runs one
    /// stored procedure and shows any error.
    /// </summary>
    class AdditionalCostSP : DBConnection
    {
        /// <summary>
        /// Sends every property of the info, both amounts included, and returns nothing. The row
        /// count from ExecuteNonQuery is not used.
        /// </summary>
        public void AdditionalCostAdd(AdditionalCostInfo additionalcostinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AdditionalCostAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                // A null VoucherType is not sent, because ADO.NET skips a parameter whose Value is
                // null; the procedure then uses its own default or fails. The same holds for every
                // string property below.
                prmVoucherType.Value = additionalcostinfo.VoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = additionalcostinfo.VoucherNo;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = additionalcostinfo.LedgerId;

                SqlParameter prmDebit = new SqlParameter();
                prmDebit = sqlcmd.Parameters.Add("@debit", SqlDbType.Decimal);
                prmDebit.Value = additionalcostinfo.Debit;

                SqlParameter prmCredit = new SqlParameter();
                prmCredit = sqlcmd.Parameters.Add("@credit", SqlDbType.Decimal);
                prmCredit.Value = additionalcostinfo.Credit;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = additionalcostinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = additionalcostinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = additionalcostinfo.Extra2;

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
        /// Lists the costs of one voucher, the amount turned back into the voucher's currency.
        /// </summary>
        public DataTable AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion(string strVoucherType, string strVoucherNo)
        {
            // The table is empty on error, so a failed load looks the same as a voucher with no
            // costs.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlda.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlda.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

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
        /// Removes every cost row for the voucher type and number. Each method here opens and
        /// closes the connection on its own, with no transaction, so a delete followed by
        /// AdditionalCostAdd calls is not atomic. An error part-way through leaves only the rows
        /// added up to that point.
        /// </summary>
        public void AdditionalCostDeleteByVcouherTypeAndVoucherNo(string strVoucherType, string strVoucherNo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AdditionalCostDeleteByVcouherTypeAndVoucherNo", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                // The row count is dropped, so deleting for a voucher that has no costs is not
                // treated as an error.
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
