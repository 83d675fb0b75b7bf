/*
 * Reads and writes exchange rates through stored procedures on the inherited sqlcon connection.
 * Each method opens the connection only when it is Closed, builds one command whose parameters
 * come from the arguments or a CurrencyConversionInfo, and runs it. A finally block closes the
 * connection whether the call succeeded or not. No exception reaches the caller: its text is shown
 * in a message box and the method returns its starting value, which is "", a part-filled object, a
 * possibly empty table or false. Callers can therefore detect a failure only through those
 * defaults.
 */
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
            // Stays "" when the query yields no row (null scalar) and also when it yields DBNull,
            // since DBNull.ToString() returns an empty string.
            string strResult = "";
            try
            {
                // The connection is opened only from Closed, and the finally below closes it
                // regardless. The connection is therefore shut after every call.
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
                // Sent as SqlDbType.DateTime with its time part intact. How that time affects the
                // match is up to the procedure.
                prmDate.Value = dtDate;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = strBranchId;

                // ExecuteScalar reads only the first column of the first row. A result with no
                // rows gives null here.
                object objResult = sqlcmd.ExecuteScalar();
                if (objResult != null)
                {
                    strResult = objResult.ToString();
                }
            }
            catch (Exception e)
            {
                // The error is shown rather than thrown, so the caller receives "", the same value
                // as when no id is found.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strResult;
        }

        /// <summary>
        /// Fills only CurrecyConversionId and Rate. Date, currency, narration, branch and the
        /// extras keep their defaults.
        /// </summary>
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
                // Loops over every row, so when there are several rows the last one wins. With no
                // rows, the object keeps a null id and Rate 0.
                while (sdr.Read())
                {
                    currencyconversioninfo.CurrecyConversionId = sdr[0].ToString();
                    // Parsed from the column text using the current culture. A DBNull rate becomes
                    // "" and throws FormatException; the catch shows it, and the id set on the
                    // line above stays in the returned object.
                    currencyconversioninfo.Rate = decimal.Parse(sdr[1].ToString());
                }
                // Closed here on success. An exception skips this line, and only the connection is
                // closed in finally.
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

        /// <summary>
        /// Adds an exchange rate and returns its id ("" on failure).
        /// </summary>
        public string CurrencyConversionAdd(CurrencyConversionInfo currencyconversioninfo)
        {
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyConversionAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                // SqlDbType.DateTime cannot hold dates before 1753. An unset Date of
                // DateTime.MinValue therefore fails on execute and ends in the catch, leaving the
                // result "".
                prm.Value = currencyconversioninfo.Date;
                prm = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.CurrencyId;
                prm = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prm.Value = currencyconversioninfo.Rate;
                prm = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                // A null Narration leaves this parameter's Value null, which SqlClient treats as
                // not supplied rather than as DBNull. The same applies to BranchId, Extra1 and
                // Extra2.
                prm.Value = currencyconversioninfo.Narration;
                prm = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.BranchId;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.Extra2;
                // ToString on a null scalar throws; the catch shows it and "" is returned. A
                // DBNull scalar also yields "", but with no message.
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

        public void CurrencyConversionEdit(CurrencyConversionInfo currencyconversioninfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyConversionEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // Unlike the add call, this sends the id first, alongside the same seven fields.
                prm = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.CurrecyConversionId;
                prm = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prm.Value = currencyconversioninfo.Date;
                prm = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.CurrencyId;
                prm = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prm.Value = currencyconversioninfo.Rate;
                prm = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.Narration;
                prm = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.BranchId;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = currencyconversioninfo.Extra2;
                // The count of affected rows is discarded. An id that matches nothing and a
                // successful edit look the same to the caller.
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
        /// Columns currecyConversionId, date, currencyId, currencyName, rate, narration.
        /// </summary>
        public DataTable CurrencyConversionViewAll(string strBranchId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("CurrencyConversionViewAll", sqlcon);
                // Fill uses the connection opened above and leaves it open, because it was open
                // before Fill ran. The finally then closes it.
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = strBranchId;
                // If an error occurs mid-read, the returned table can hold only some rows, or just
                // columns.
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

        public void CurrencyConversionDelete(string strCurrencyConversionId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyConversionDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prm.Value = strCurrencyConversionId;
                // No result is read, and this method makes no reference check of its own before
                // deleting.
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
        /// True when a party balance row uses the rate.
        /// </summary>
        public bool CurrencyConversionReferenceCheck(string strCurrencyConversionId)
        {
            bool isResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyConversionReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prm.Value = strCurrencyConversionId;
                // bool.Parse accepts only "True" or "False", which a bit column gives through
                // ToString. A scalar of 1 gives "1", and DBNull gives ""; both throw
                // FormatException. A null scalar throws on ToString. In each of these cases the
                // method returns false.
                isResult = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // A false result means either "not referenced" or "the check failed".
            return isResult;
        }

        /// <summary>
        /// True when the currency already has a rate on that date.
        /// </summary>
        public bool CurrencyConversionCheckExistance(string strCurrencyId, DateTime dtDate, string strCurrencyConversionId)
        {
            bool isResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyConversionCheckExistance", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prm.Value = strCurrencyId;
                prm = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prm.Value = dtDate;
                prm = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prm.Value = strCurrencyConversionId;
                prm = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the shared PublicVariables._branchId rather than an
                // argument. CurrencyConversionRateIdViewByCurrencyId, by contrast, takes the
                // branch as a parameter.
                prm.Value = PublicVariables._branchId;
                // Same parsing rule as the reference check: anything other than "True"/"False"
                // text ends in a shown error and a false result.
                isResult = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isResult;
        }
    }
}
