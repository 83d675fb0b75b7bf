/*
 * Saves, changes, deletes and lists damage stock go-down and batch lines through stored
 * procedures, all on the sqlcon connection inherited from DBConnection. Every method opens that
 * connection only when it is closed and closes it in finally, so it is always closed after a call,
 * even one a caller opened beforehand. Add and view send the session branch,
 * PublicVariables._branchId, and edit sends it too; nothing here takes a branch from the info
 * object. The view returns an empty table on failure, while add, edit and delete rethrow.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Go-down and batch lines of damage stock details, as PhysicalStockDetails2SP does for physical
    /// stock. Each method runs one stored procedure and shows any error; add, edit and delete then
    /// pass it on, so a failed save is not taken for a successful one.
    /// </summary>
    class DamageStockDetails2SP : DBConnection
    {
        public void DamageStockDetails2Add(DamageStockDetails2Info damagestockdetails2info)
        {
            try
            {
                // Reuses the connection if it is already open; the finally block below still
                // closes it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamageStockDetails2Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDamageStockDetails1Id = new SqlParameter();
                // The parent link is the details-1 id; add sends no details-2 id, which edit needs
                // to find the row.
                prmDamageStockDetails1Id = sqlcmd.Parameters.Add("@damageStockDetails1Id", SqlDbType.VarChar);
                prmDamageStockDetails1Id.Value = damagestockdetails2info.DamageStockDetails1Id;

                SqlParameter prmBatchId = new SqlParameter();
                prmBatchId = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmBatchId.Value = damagestockdetails2info.BatchId;

                SqlParameter prmGodownId = new SqlParameter();
                prmGodownId = sqlcmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmGodownId.Value = damagestockdetails2info.GodownId;

                SqlParameter prmQty = new SqlParameter();
                // Qty, rate and amount are sent as three separate values, and nothing here checks
                // that they agree: with qty 4 and rate 2.50, the amount stored is whatever the
                // info holds, 10.00 or not.
                prmQty = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                prmQty.Value = damagestockdetails2info.Qty;

                SqlParameter prmRate = new SqlParameter();
                prmRate = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prmRate.Value = damagestockdetails2info.Rate;

                SqlParameter prmUnitId = new SqlParameter();
                prmUnitId = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmUnitId.Value = damagestockdetails2info.UnitId;

                SqlParameter prmAmount = new SqlParameter();
                prmAmount = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prmAmount.Value = damagestockdetails2info.Amount;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = damagestockdetails2info.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = damagestockdetails2info.Extra2;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the session, not from the info object, so a line is saved
                // under whichever branch is current when Add runs.
                prmBranchId.Value = PublicVariables._branchId;

                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrows the same exception with its stack after the message, so the caller's
                // own catch also sees the failure; finally still closes the connection.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the shared connection is never left open for
                // the next call.
                sqlcon.Close();
            }
        }

        public void DamageStockDetails2Edit(DamageStockDetails2Info damagestockdetails2info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamageStockDetails2Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDamageStockDetails2Id = new SqlParameter();
                prmDamageStockDetails2Id = sqlcmd.Parameters.Add("@damageStockDetails2Id", SqlDbType.VarChar);
                // The details-2 id selects the row; every other field sent below replaces the
                // stored value with the info's value, even one the caller did not change.
                prmDamageStockDetails2Id.Value = damagestockdetails2info.DamageStockDetails2Id;

                SqlParameter prmDamageStockDetails1Id = new SqlParameter();
                prmDamageStockDetails1Id = sqlcmd.Parameters.Add("@damageStockDetails1Id", SqlDbType.VarChar);
                prmDamageStockDetails1Id.Value = damagestockdetails2info.DamageStockDetails1Id;

                SqlParameter prmBatchId = new SqlParameter();
                prmBatchId = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmBatchId.Value = damagestockdetails2info.BatchId;

                SqlParameter prmGodownId = new SqlParameter();
                prmGodownId = sqlcmd.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmGodownId.Value = damagestockdetails2info.GodownId;

                SqlParameter prmQty = new SqlParameter();
                prmQty = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                prmQty.Value = damagestockdetails2info.Qty;

                SqlParameter prmRate = new SqlParameter();
                prmRate = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prmRate.Value = damagestockdetails2info.Rate;

                SqlParameter prmUnitId = new SqlParameter();
                prmUnitId = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmUnitId.Value = damagestockdetails2info.UnitId;

                SqlParameter prmAmount = new SqlParameter();
                prmAmount = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prmAmount.Value = damagestockdetails2info.Amount;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = damagestockdetails2info.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = damagestockdetails2info.Extra2;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Edit also sends the session branch, so editing a line while another branch is
                // current sends that branch, not the one the line was added under.
                prmBranchId.Value = PublicVariables._branchId;

                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown like Add, so a failed edit reaches the caller as an exception after the
                // message.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public void DamageStockDetails2Delete(string strDamageStockDetails2Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamageStockDetails2Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDamageStockDetails2Id = new SqlParameter();
                prmDamageStockDetails2Id = sqlcmd.Parameters.Add("@damageStockDetails2Id", SqlDbType.VarChar);
                // Only the line id is sent; unlike add and edit, no branch goes with it.
                prmDamageStockDetails2Id.Value = strDamageStockDetails2Id;

                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The rethrow lets the caller stop a delete sequence when this step fails.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Lists the go-down and batch lines of one damage stock voucher in the columns of the form's
        /// go-down and batch table.
        /// </summary>
        public DataTable DamageStockDetails2ViewByMasterId(string strDamageStockMasterId)
        {
            // Made before the try, so a failed call still returns a table, with no rows and no
            // columns.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("DamageStockDetails2ViewByMasterId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDamageStockMasterId = new SqlParameter();
                prmDamageStockMasterId = sqlda.SelectCommand.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                // The master id selects every go-down and batch line of one voucher, across all of
                // its details-1 lines.
                prmDamageStockMasterId.Value = strDamageStockMasterId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                // The connection is already open here, so Fill leaves it open; finally closes it.
                sqlda.Fill(dtbl);
            }
            catch (Exception e)
            {
                // Not rethrown: after the message the caller gets the empty table and cannot tell
                // a failed read from a voucher with no lines.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Holds whatever rows Fill loaded before any error, or none.
            return dtbl;
        }
    }
}
