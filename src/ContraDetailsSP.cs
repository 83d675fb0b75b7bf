/*
 * Adds, edits, deletes and lists the lines of contra vouchers, with one stored procedure per
 * method on the inherited sqlcon. Add and Edit send the same seven values from a
 * ContraDetailsInfo, and Edit also sends the line id that picks its row. ViewAll selects lines by
 * the voucher's master id, the same id each added line carries. That id is the one
 * ContraMasterSP.ContraMasterAdd returns, so the header is saved before its lines.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Lines of contra vouchers. Each method runs one stored procedure and shows any error.
    /// </summary>
    class ContraDetailsSP : DBConnection
    {
        /// <summary>
        /// Returns nothing, and a failure only shows in the message box, so the caller cannot tell
        /// from here whether the line was stored.
        /// </summary>
        public void ContraDetailsAdd(ContraDetailsInfo contradetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // Opened only when closed, and still closed in the finally block even when it
                    // was open before this call.
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ContraDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmContraMasterId = new SqlParameter();
                prmContraMasterId = sqlcmd.Parameters.Add("@contraMasterId", SqlDbType.VarChar);
                // Must name an existing voucher header, such as column 0 of the table
                // ContraMasterAdd returns.
                prmContraMasterId.Value = contradetailsinfo.ContraMasterId;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = contradetailsinfo.LedgerId;

                SqlParameter prmAmount = new SqlParameter();
                prmAmount = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prmAmount.Value = contradetailsinfo.Amount;

                SqlParameter prmChequeNo = new SqlParameter();
                prmChequeNo = sqlcmd.Parameters.Add("@chequeNo", SqlDbType.VarChar);
                prmChequeNo.Value = contradetailsinfo.ChequeNo;

                SqlParameter prmChequeDate = new SqlParameter();
                prmChequeDate = sqlcmd.Parameters.Add("@chequeDate", SqlDbType.DateTime);
                // Sent as a SQL DateTime, so an unset DateTime.MinValue makes the execute fail.
                prmChequeDate.Value = contradetailsinfo.ChequeDate;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = contradetailsinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = contradetailsinfo.Extra2;

                // The affected row count is discarded.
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

        public void ContraDetailsEdit(ContraDetailsInfo contradetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ContraDetailsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                // The line id picks which row the procedure changes, so ContraDetailsId must be
                // filled before this call.
                SqlParameter prmContraDetailsId = new SqlParameter();
                prmContraDetailsId = sqlcmd.Parameters.Add("@contraDetailsId", SqlDbType.VarChar);
                prmContraDetailsId.Value = contradetailsinfo.ContraDetailsId;

                SqlParameter prmContraMasterId = new SqlParameter();
                prmContraMasterId = sqlcmd.Parameters.Add("@contraMasterId", SqlDbType.VarChar);
                prmContraMasterId.Value = contradetailsinfo.ContraMasterId;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = contradetailsinfo.LedgerId;

                SqlParameter prmAmount = new SqlParameter();
                prmAmount = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prmAmount.Value = contradetailsinfo.Amount;

                SqlParameter prmChequeNo = new SqlParameter();
                prmChequeNo = sqlcmd.Parameters.Add("@chequeNo", SqlDbType.VarChar);
                prmChequeNo.Value = contradetailsinfo.ChequeNo;

                SqlParameter prmChequeDate = new SqlParameter();
                prmChequeDate = sqlcmd.Parameters.Add("@chequeDate", SqlDbType.DateTime);
                prmChequeDate.Value = contradetailsinfo.ChequeDate;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = contradetailsinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = contradetailsinfo.Extra2;

                // As with Add, the row count is dropped and errors only reach the message box.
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

        public void ContraDetailsDelete(string strContraDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ContraDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmContraDetailsId = new SqlParameter();
                // Takes the line's own id, not the voucher's master id.
                prmContraDetailsId = sqlcmd.Parameters.Add("@contraDetailsId", SqlDbType.VarChar);
                prmContraDetailsId.Value = strContraDetailsId;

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

        public DataTable ContraDetailsViewAll(string strContraMasterId)
        {
            // Created before the try, so any failure returns an empty table with no columns. A
            // caller that reads columns by name from it will find none.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("ContraDetailsViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmContraMasterId = new SqlParameter();
                prmContraMasterId = sqlda.SelectCommand.Parameters.Add("@contraMasterId", SqlDbType.VarChar);
                prmContraMasterId.Value = strContraMasterId;

                // Fill leaves an open connection open, so it stays open here until the finally
                // block closes it.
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
