/*
 * Wraps each VAT journal detail operation in one stored procedure call on the inherited sqlcon
 * connection. Writes pass an info object's fields as parameters; reads map result columns back by
 * position. Every method opens the shared connection only when it is closed and closes it in
 * finally, so each call stands alone and none shares a transaction with another. The add, edit and
 * delete show the error and then rethrow it. The view-all, single-view and max methods show the
 * error and return an empty table, a default info object or 0 instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ValtaTra
{
    class VatJournalDetailsSP: DBConnection//to Insert,Edit,Delete,View
    {
        /// <summary>
        /// A failure shows the exception text in a message box and is rethrown, so the caller's save
        /// stops and does not report success.
        /// </summary>
        public void VatJournalDetailsAdd(VatJournalDetailsInfo vatjournaldetailsinfo)
        {
            try 
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                // Both credit and debit are always sent. The detail's own id and ExtraDate are not
                // passed.
                SqlCommand sqlcmd = new SqlCommand("VatJournalDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@vatJournalMasterId", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.VatJournalMasterId;
                sqlparam = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.LedgerId;
                sqlparam = sqlcmd.Parameters.Add("@credit", SqlDbType.Decimal);
                sqlparam.Value = vatjournaldetailsinfo.Credit;
                sqlparam = sqlcmd.Parameters.Add("@debit", SqlDbType.Decimal);
                sqlparam.Value = vatjournaldetailsinfo.Debit;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.Extra2;
                sqlcmd.ExecuteNonQuery();            
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);               
                // The bare throw keeps the original stack trace, and the finally block still
                // closes the connection before the exception leaves the method.
                throw;
            }
            finally
            { sqlcon.Close(); }
        }

        public void VatJournalDetailsEdit(VatJournalDetailsInfo vatjournaldetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("VatJournalDetailsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@vatJournalDetailsId", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.VatJournalDetailsId;
                sqlparam = sqlcmd.Parameters.Add("@vatJournalMasterId", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.VatJournalMasterId;
                sqlparam = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.LedgerId;
                sqlparam = sqlcmd.Parameters.Add("@credit", SqlDbType.Decimal);
                sqlparam.Value = vatjournaldetailsinfo.Credit;
                sqlparam = sqlcmd.Parameters.Add("@debit", SqlDbType.Decimal);
                sqlparam.Value = vatjournaldetailsinfo.Debit;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = vatjournaldetailsinfo.Extra2;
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
        /// Loads the procedure's rows for one journal master id, also passing the static
        /// PublicVariables._branchId as it stands at call time. Errors are swallowed here, so an
        /// empty table can mean either no rows or a failure.
        /// </summary>
        public DataTable VatJournalDetailsViewAll(string strMasterId)
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlDataAdapter sqldataadapter = new SqlDataAdapter("VatJournalDetailsViewAll", sqlcon);
                sqldataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqldataadapter.SelectCommand.Parameters.Add("@vatJournalMasterId", SqlDbType.VarChar);
                sqlparam.Value = strMasterId;
                sqlparam = sqldataadapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqldataadapter.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { 
                sqlcon.Close(); 
            }
            return datatable;
        }

        /// <summary>
        /// Maps columns by position in this order: id, master id, ledger id, credit, debit,
        /// ExtraDate, Extra1, Extra2. The procedure's column order must match. No row leaves the
        /// default object; if several rows come back, the last one wins.
        /// </summary>
        public VatJournalDetailsInfo VatJournalDetailsView(string vatJournalDetailsId)
        {
            VatJournalDetailsInfo vatjournaldetailsinfo = new VatJournalDetailsInfo();
            SqlDataReader funreader;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("VatJournalDetailsView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@vatJournalDetailsId", SqlDbType.VarChar);
                sqlparam.Value = vatJournalDetailsId;
                funreader = sqlcmd.ExecuteReader();
                while (funreader.Read())
                {
                    vatjournaldetailsinfo.VatJournalDetailsId = funreader[0].ToString();
                    vatjournaldetailsinfo.VatJournalMasterId = funreader[1].ToString();
                    vatjournaldetailsinfo.LedgerId = funreader[2].ToString();
                    // A NULL credit or debit becomes an empty string, and decimal.Parse then
                    // throws. The catch returns a partly filled object. For example, a NULL debit
                    // leaves only id, master id, ledger id and credit set.
                    vatjournaldetailsinfo.Credit = decimal.Parse(funreader[3].ToString());
                    vatjournaldetailsinfo.Debit = decimal.Parse(funreader[4].ToString());
                    vatjournaldetailsinfo.ExtraDate = DateTime.Parse(funreader[5].ToString());
                    vatjournaldetailsinfo.Extra1 = funreader[6].ToString();
                    vatjournaldetailsinfo.Extra2 = funreader[7].ToString();
                }
                funreader.Close();
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }
            return vatjournaldetailsinfo;
        }

        /// <summary>
        /// Unlike SalarySettingsDetailsDelete, which takes a master id, this method takes a single
        /// detail id, and a failure is rethrown after the message.
        /// </summary>
        public void VatJournalDetailsDelete(string VatJournalDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("VatJournalDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@vatJournalDetailsId", SqlDbType.VarChar);
                sqlparam.Value = VatJournalDetailsId;                                
                sqlcmd.ExecuteNonQuery();
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            { sqlcon.Close(); }
        }

        /// <summary>
        /// Follows the same conversion as the salary max. A null or DBNull scalar, or a value
        /// outside the int range, makes the parse fail; the message is shown and 0 is returned, so
        /// 0 also stands for failure.
        /// </summary>
        public int VatJournalDetailsGetMax()
        {
            int maxno=0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("VatJournalDetailsMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                maxno = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return maxno;
        }
    }
}
