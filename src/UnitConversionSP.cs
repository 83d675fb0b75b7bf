/*
 * Reads and writes a product's unit conversions through stored procedures on the sqlcon connection
 * inherited from DBConnection. Every method follows the same pattern: it opens sqlcon if its state
 * is Closed, builds the command with typed parameters and executes it. It then passes any
 * exception's message to DravitroMessage.Show instead of throwing, and closes sqlcon in finally.
 * Because the close always runs, the shared connection is closed after each call even if it was
 * open beforehand. Callers get no exception on failure, only a default result or nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Unit conversions of products. Each method runs one stored procedure and shows any error.
    /// </summary>
    class UnitConversionSP : DBConnection
    {
        /// <summary>
        /// Returns the value the procedure yields for the product and unit, or 0 when the call
        /// fails, so a failure and a stored value of 0 look alike to the caller.
        /// </summary>
        public decimal UnitConversionRateView(string strProductCode, string strUnitId)
        {
            decimal decResult = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UnitConversionRateView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmProductCode = new SqlParameter();
                prmProductCode = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prmProductCode.Value = strProductCode;

                SqlParameter prmUnitId = new SqlParameter();
                prmUnitId = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmUnitId.Value = strUnitId;

                // ExecuteScalar reads the first column of the first row. With no row it returns
                // null and ToString throws; a DBNull becomes an empty string that decimal.Parse
                // rejects. Both cases land in the catch with decResult still 0. ToString and
                // decimal.Parse both use the current culture, so a value of 12.5 round-trips to
                // 12.5.
                decResult = decimal.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return decResult;
        }

        /// <summary>
        /// Fills a table with the procedure's rows for the product. The table is returned even
        /// after an error, holding whatever rows were loaded before it, possibly none.
        /// </summary>
        public DataTable UnitViewAllByProductCode(string strProductCode)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("UnitViewAllByProductCode", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmProductCode = new SqlParameter();
                prmProductCode = sqlda.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                prmProductCode.Value = strProductCode;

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
        /// Adds a unit of the product: one such unit holds decConversionRate units of the product's own unit.
        /// </summary>
        public void UnitConversionAdd(string strProductCode, string strUnitId, decimal decConversionRate)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UnitConversionAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prm.Value = strProductCode;
                prm = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                prm.Value = strUnitId;
                prm = sqlcmd.Parameters.Add("@conversionRate", SqlDbType.Decimal);
                prm.Value = decConversionRate;
                // A failed insert is only shown, not rethrown, so the caller cannot tell whether
                // the unit was added.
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
        /// Removes the product's other units; its own unit stays.
        /// </summary>
        public void UnitConversionDeleteByProductCode(string strProductCode)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UnitConversionDeleteByProductCode", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                prm.Value = strProductCode;
                // As in the other methods, an error here is shown and swallowed, and the product's
                // units may be left as they were.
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
