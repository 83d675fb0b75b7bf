/*
 * Writes, deletes and reads stock posting rows through four stored procedures, using the sqlcon
 * connection inherited from DBConnection. Each method opens sqlcon only when it is closed, builds
 * one command whose parameters the procedure binds by name, runs it, and closes sqlcon in finally.
 * The connection is therefore closed after every call, even one the caller had left open. The two
 * adds and the stock lookup take the branch from PublicVariables._branchId, while the delete takes
 * it as an argument. Apart from StockPostingAdd, an error ends at the message box and the method
 * returns normally.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Stock postings (inward and outward quantities per product, batch and go-down) of the stock
    /// vouchers. Each method runs one stored procedure and shows any error; StockPostingAdd then passes
    /// it on, so a voucher's save stops instead of reporting success without its posting.
    /// </summary>
    class StockPostingSP : DBConnection
    {
        /// <summary>
        /// Inserts one posting row and sends fourteen parameters: every info property except
        /// ReferenceNo and ReferenceType, plus the branch.
        /// </summary>
        public void StockPostingAdd(StockPostingInfo stockpostinginfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // SqlClient binds stored procedure parameters by name, so the order of the Add
                // calls below does not matter, but each name must match the procedure's own.
                SqlCommand sqlcmd = new SqlCommand("StockPostingAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = stockpostinginfo.Date;

                SqlParameter prmVoucherType = new SqlParameter();
                // No size is given for the VarChar parameters, so SqlClient sizes each one from
                // its value. If a string property is null, Value stays null and SqlClient omits
                // the parameter. The procedure then uses its default for it or reports it missing,
                // instead of receiving a SQL NULL.
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = stockpostinginfo.VoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = stockpostinginfo.VoucherNo;

                SqlParameter prmProductCode = new SqlParameter();
                prmProductCode = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prmProductCode.Value = stockpostinginfo.ProductCode;

                SqlParameter prmBatchId = new SqlParameter();
                prmBatchId = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmBatchId.Value = stockpostinginfo.BatchId;

                SqlParameter prmUnitId = new SqlParameter();
                prmUnitId = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmUnitId.Value = stockpostinginfo.UnitId;

                SqlParameter prmGodownId = new SqlParameter();
                prmGodownId = sqlcmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmGodownId.Value = stockpostinginfo.GodownId;

                SqlParameter prmInwardQty = new SqlParameter();
                prmInwardQty = sqlcmd.Parameters.Add("@inwardQty", SqlDbType.Decimal);
                prmInwardQty.Value = stockpostinginfo.InwardQty;

                SqlParameter prmOutwardQty = new SqlParameter();
                prmOutwardQty = sqlcmd.Parameters.Add("@outwardQty", SqlDbType.Decimal);
                prmOutwardQty.Value = stockpostinginfo.OutwardQty;

                SqlParameter prmRate = new SqlParameter();
                prmRate = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prmRate.Value = stockpostinginfo.Rate;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                // The bool is sent as a bit.
                prmOptional.Value = stockpostinginfo.Optional;

                // The info carries no branch; postings go to the session branch.
                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = stockpostinginfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = stockpostinginfo.Extra2;

                // The count of affected rows is discarded. Success means only that no exception
                // was raised.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The bare throw rethrows the same exception with its stack trace intact. The
                // finally block still closes sqlcon before the exception reaches the caller.
                throw;
            }
            finally
            {
                // This runs on success and on failure. Calling Close on a connection that is
                // already closed does nothing.
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Posts the counter entry that takes stock out of an order or receipt for an invoice; the invoice
        /// is named by ReferenceNo and ReferenceType.
        /// </summary>
        public void StockPostingAddAgainst(StockPostingInfo stockpostinginfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Takes the same fourteen inputs as StockPostingAdd plus @referenceNo and
                // @referenceType, sixteen in all.
                SqlCommand sqlcmd = new SqlCommand("StockPostingAddAgainst", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = stockpostinginfo.Date;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = stockpostinginfo.VoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = stockpostinginfo.VoucherNo;

                SqlParameter prmProductCode = new SqlParameter();
                prmProductCode = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prmProductCode.Value = stockpostinginfo.ProductCode;

                SqlParameter prmBatchId = new SqlParameter();
                prmBatchId = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmBatchId.Value = stockpostinginfo.BatchId;

                SqlParameter prmUnitId = new SqlParameter();
                prmUnitId = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmUnitId.Value = stockpostinginfo.UnitId;

                SqlParameter prmGodownId = new SqlParameter();
                prmGodownId = sqlcmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmGodownId.Value = stockpostinginfo.GodownId;

                SqlParameter prmInwardQty = new SqlParameter();
                prmInwardQty = sqlcmd.Parameters.Add("@inwardQty", SqlDbType.Decimal);
                prmInwardQty.Value = stockpostinginfo.InwardQty;

                SqlParameter prmOutwardQty = new SqlParameter();
                prmOutwardQty = sqlcmd.Parameters.Add("@outwardQty", SqlDbType.Decimal);
                prmOutwardQty.Value = stockpostinginfo.OutwardQty;

                SqlParameter prmRate = new SqlParameter();
                prmRate = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prmRate.Value = stockpostinginfo.Rate;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                prmOptional.Value = stockpostinginfo.Optional;

                SqlParameter prmReferenceNo = new SqlParameter();
                prmReferenceNo = sqlcmd.Parameters.Add("@referenceNo", SqlDbType.VarChar);
                // Both reference values come straight from the info. A null one is left out of the
                // call, as with any null string.
                prmReferenceNo.Value = stockpostinginfo.ReferenceNo;

                SqlParameter prmReferenceType = new SqlParameter();
                prmReferenceType = sqlcmd.Parameters.Add("@referenceType", SqlDbType.VarChar);
                prmReferenceType.Value = stockpostinginfo.ReferenceType;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Both adds take the branch from PublicVariables._branchId, so this counter entry
                // is written in the same branch as the posting it offsets.
                prmBranchId.Value = PublicVariables._branchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = stockpostinginfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = stockpostinginfo.Extra2;

                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // No rethrow follows. After the message the method returns normally, whether or
                // not the row was written.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Removes every stock posting of one voucher in one branch. The voucher number comes first.
        /// </summary>
        public void StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(string strVoucherNo, string strVoucherType, string strBranchId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Unlike the adds, this branch is whatever the caller passes, and it need not be
                // PublicVariables._branchId.
                prmBranchId.Value = strBranchId;

                // The affected count is discarded, so deleting zero rows looks the same to the
                // caller as deleting many.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The error is shown and swallowed, and the caller continues as if the delete had
                // run.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Returns the single value that the procedure selects for one product, go-down and batch
        /// in the branch from PublicVariables._branchId.
        /// </summary>
        public decimal ProductGetCurrentStock(string strProductCode, string strGodownId, string strBatchId)
        {
            // 0 is also the failure result, so the return value alone cannot tell an empty stock
            // from an error.
            decimal decResult = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ProductGetCurrentStock", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmProductCode = new SqlParameter();
                prmProductCode = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prmProductCode.Value = strProductCode;

                SqlParameter prmGodownId = new SqlParameter();
                prmGodownId = sqlcmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmGodownId.Value = strGodownId;

                SqlParameter prmBatchId = new SqlParameter();
                prmBatchId = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmBatchId.Value = strBatchId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                // ExecuteScalar gives the first column of the first row, and its text is parsed
                // with the current culture. For example, 12.5 becomes "12.5" and parses back to
                // 12.5. If there is no row, the result is null and ToString throws. A SQL NULL
                // gives DBNull, whose text "" fails to parse. In either case the catch shows the
                // message and 0 is returned.
                decResult = decimal.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Closing here also covers the parse failures above, because they happen inside
                // the try block.
                sqlcon.Close();
            }
            return decResult;
        }
    }
}
