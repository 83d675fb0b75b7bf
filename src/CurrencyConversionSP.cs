using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Exchange rates of currencies by date. Each method runs one stored procedure and shows any error.
    /// </summary>
    class CurrencyConversionSP : DBConnection
    {
        /// <summary>
        /// Returns the id of the rate in force for the currency on the date, or "" when there is none, which
        /// callers test.
        /// </summary>
        public string CurrencyConversionRateIdViewByCurrencyId(string strCurrencyId, DateTime dtDate, string strBranchId)
        {
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyConversionRateIdViewByCurrencyId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmCurrencyId = new SqlParameter();
                prmCurrencyId = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prmCurrencyId.Value = strCurrencyId;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = dtDate;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = strBranchId;

                object objResult = sqlcmd.ExecuteScalar();
                if (objResult != null)
                {
                    strResult = objResult.ToString();
                }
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

        public CurrencyConversionInfo CurrencyConversionView(string strCurrencyConversionId)
        {
            CurrencyConversionInfo currencyconversioninfo = new CurrencyConversionInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyConversionView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmCurrecyConversionId = new SqlParameter();
                prmCurrecyConversionId = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prmCurrecyConversionId.Value = strCurrencyConversionId;

                // Column order: currecyConversionId, rate.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                while (sdr.Read())
                {
                    currencyconversioninfo.CurrecyConversionId = sdr[0].ToString();
                    currencyconversioninfo.Rate = decimal.Parse(sdr[1].ToString());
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
            return currencyconversioninfo;
        }
    }
}
