/*
 * Maintains, keyed by tax id, the links that list which taxes another tax is computed on, through
 * three stored procedures over the connection inherited from DBConnection. Each method opens
 * sqlcon only when it is closed and closes it in finally, so every call runs on its own open and
 * close. Nothing groups the calls together, so a delete followed by several adds runs as separate
 * statements. If one of them fails, the links are left as far as the calls got.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Taxes a bill tax is computed on. Each method runs one stored procedure and shows any error.
    /// </summary>
    class TaxDetailsSP : DBConnection
    {
        /// <summary>
        /// Returns the rows the procedure selects for the tax, with whatever columns it selects.
        /// The table is returned even after an error, so a failure reads as a tax with no links.
        /// </summary>
        public DataTable TaxDetailsViewByTaxId(string strTaxId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("TaxDetailsViewByTaxId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmTaxId = new SqlParameter();
                prmTaxId = sqlda.SelectCommand.Parameters.Add("@taxId", SqlDbType.VarChar);
                prmTaxId.Value = strTaxId;

                // Fill leaves the connection in the state it finds it. Here sqlcon is already
                // open, so it stays open until finally closes it.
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
        /// Records that the tax is computed on the selected tax.
        /// </summary>
        public void TaxDetailsAdd(string strTaxId, string strSelectedTaxId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = strTaxId;
                // Parameters.Add returns the parameter that now sits in the command. Reassigning
                // prm for the second Add therefore leaves @taxId holding its value.
                prm = sqlcmd.Parameters.Add("@selectedTaxId", SqlDbType.VarChar);
                prm.Value = strSelectedTaxId;
                // Each call writes one link. Several selected taxes need one call each, each
                // opening and closing the connection.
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

        public void TaxDetailsDeleteByTaxId(string strTaxId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxDetailsDeleteByTaxId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = strTaxId;
                // All links of the tax are removed in one call. The affected count is discarded,
                // so a tax with no links gives no sign either way.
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
