using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Currencies. Each method runs one stored procedure and shows any error.
    /// </summary>
    class CurrencySP : DBConnection
    {
        public CurrencyInfo CurrencyView(string strCurrencyId)
        {
            CurrencyInfo currencyinfo = new CurrencyInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmCurrencyId = new SqlParameter();
                prmCurrencyId = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prmCurrencyId.Value = strCurrencyId;

                // Column order: currencySymbol, noOfDecimalPlace.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                while (sdr.Read())
                {
                    currencyinfo.CurrencySymbol = sdr[0].ToString();
                    currencyinfo.NoOfDecimalPlace = int.Parse(sdr[1].ToString());
                }
                sdr.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return currencyinfo;
        }

        /// <summary>
        /// All currencies (columns currencyId, currencyName, currencySymbol), for the currency
        /// combos. On any error the caller gets an empty table.
        /// </summary>
        public DataTable CurrencyViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("CurrencyViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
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
