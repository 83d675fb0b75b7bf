/*
 * Adds, deletes and lists package sale rows through three stored procedures, all over the sqlcon
 * connection that comes from DBConnection. Each method opens that connection only when its state
 * is Closed, binds its arguments as named parameters on a stored procedure command, runs it, and
 * closes the connection in finally. It closes it even when the caller had it open, so a caller
 * that needs it open afterwards must reopen it. No exception leaves a method: its message is shown
 * in an OK dialog and the method returns its default result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Packages sold on a sales invoice (their components are the invoice lines). Each method runs one
    /// stored procedure and shows any error.
    /// </summary>
    class PackageSaleSP : DBConnection
    {
        /// <summary>
        /// Binds SalesMasterId, ProductCode, Extra1 and Extra2 from packagesaleinfo and returns, as
        /// text, the first column of the first row the procedure selects.
        /// </summary>
        public string PackageSaleAdd(PackageSaleInfo packagesaleinfo)
        {
            string strResult = "";
            try
            {
                // Only a Closed connection is opened; one in another state, such as Broken, is
                // used as it is, and the error from the failing command is shown.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PackageSaleAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmSalesMasterId = new SqlParameter();
                prmSalesMasterId = sqlcmd.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                prmSalesMasterId.Value = packagesaleinfo.SalesMasterId;

                SqlParameter prmProductCode = new SqlParameter();
                prmProductCode = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prmProductCode.Value = packagesaleinfo.ProductCode;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = packagesaleinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = packagesaleinfo.Extra2;

                // If the procedure selects no row, ExecuteScalar gives null and ToString throws;
                // that is caught like any other error, so the method returns the empty string it
                // started with.
                strResult = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strResult;
        }

        /// <summary>
        /// Removes the package sale row with the given id; the affected-row count is discarded, so
        /// an id that matches nothing ends without any message.
        /// </summary>
        public void PackageSaleDelete(string strPackageSaleId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PackageSaleDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmPackageSaleId = new SqlParameter();
                prmPackageSaleId = sqlcmd.Parameters.Add("@packageSaleId", SqlDbType.VarChar);
                prmPackageSaleId.Value = strPackageSaleId;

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

        public DataTable PackageSaleViewBySalesMasterId(string strSalesMasterId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("PackageSaleViewBySalesMasterId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmSalesMasterId = new SqlParameter();
                prmSalesMasterId = sqlda.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                prmSalesMasterId.Value = strSalesMasterId;

                // On failure the message is shown and the table is returned as Fill left it, so an
                // error and a sales master without packages can both look like an empty table.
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
