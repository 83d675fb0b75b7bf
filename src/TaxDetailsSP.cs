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
