/*
 * Lists the components of one package product. It runs ComponentViewByProductDetailsId with that
 * product's details id and fills a table from the result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Components of package products. Each method runs one stored procedure and shows any error.
    /// </summary>
    class ComponentsSettingsSP : DBConnection
    {
        public DataTable ComponentViewByProductDetailsId(string strProductDetailsId)
        {
            // Created before the try, so a failed open or fill returns an empty table with no
            // columns rather than null.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("ComponentViewByProductDetailsId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmProductDetailsId = new SqlParameter();
                prmProductDetailsId = sqlda.SelectCommand.Parameters.Add("@productDetailsId", SqlDbType.VarChar);
                prmProductDetailsId.Value = strProductDetailsId;

                sqlda.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs after both success and failure, whether or not the connection was already
                // open on entry.
                sqlcon.Close();
            }
            return dtbl;
        }
    }
}
