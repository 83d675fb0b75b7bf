/*
 * Reads and writes currencies through stored procedures on the inherited sqlcon connection. Every
 * method has the same shape: open the connection if it is Closed, build one command from the
 * arguments or a CurrencyInfo, run it, show any exception, and close the connection in finally. No
 * exception leaves a method. A failure shows up only as the starting value: "", a part-filled
 * CurrencyInfo, an empty table or false. CurrencyView and CurrencyViewForEdit both return a
 * CurrencyInfo but fill different sets of fields.
 */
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
        /// <summary>
        /// Fills only CurrencySymbol and NoOfDecimalPlace. Id, name, narration and IsDefault keep
        /// their defaults; CurrencyViewForEdit reads the full row.
        /// </summary>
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
                // With no row, the object comes back with a null symbol and 0 places. With several
                // rows, the last row's values are kept.
                while (sdr.Read())
                {
                    currencyinfo.CurrencySymbol = sdr[0].ToString();
                    // int.Parse works on the column text. DBNull becomes "" and throws
                    // FormatException, which leaves the symbol already set and the places at 0.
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
                // Runs even after a caught error, so the connection is closed however the method
                // ends.
                sqlcon.Close();
            }
            return currencyinfo;
        }

        /// <summary>
        /// Adds a currency and returns its id ("" on failure).
        /// </summary>
        public string CurrencyAdd(CurrencyInfo currencyinfo)
        {
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The id is not sent; it comes back as the scalar. A null scalar makes ToString
                // throw, and "" is returned after the message.
                SqlCommand sqlcmd = new SqlCommand("CurrencyAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currencyName", SqlDbType.VarChar);
                // A null name or symbol leaves the parameter's Value null, which SqlClient treats
                // as not supplied rather than as DBNull.
                prm.Value = currencyinfo.CurrencyName;
                prm = sqlcmd.Parameters.Add("@currencySymbol", SqlDbType.VarChar);
                prm.Value = currencyinfo.CurrencySymbol;
                // IsDefault is not among the parameters, so the default flag of a new currency is
                // left to the procedure.
                prm = sqlcmd.Parameters.Add("@noOfDecimalPlace", SqlDbType.Int);
                prm.Value = currencyinfo.NoOfDecimalPlace;
                prm = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = currencyinfo.Narration;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = currencyinfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = currencyinfo.Extra2;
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
        /// Sends the id plus the same six fields as CurrencyAdd, still without IsDefault. No
        /// affected-row count is read, so an id that matches no row raises nothing.
        /// </summary>
        public void CurrencyEdit(CurrencyInfo currencyinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prm.Value = currencyinfo.CurrencyId;
                prm = sqlcmd.Parameters.Add("@currencyName", SqlDbType.VarChar);
                prm.Value = currencyinfo.CurrencyName;
                prm = sqlcmd.Parameters.Add("@currencySymbol", SqlDbType.VarChar);
                prm.Value = currencyinfo.CurrencySymbol;
                prm = sqlcmd.Parameters.Add("@noOfDecimalPlace", SqlDbType.Int);
                prm.Value = currencyinfo.NoOfDecimalPlace;
                prm = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = currencyinfo.Narration;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = currencyinfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = currencyinfo.Extra2;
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
        /// All currencies (columns currencyId, currencyName, currencySymbol, noOfDecimalPlace), for
        /// the currency combos. On any error the caller gets an empty table.
        /// </summary>
        public DataTable CurrencyViewAll()
        {
            // Created before the try, so even a failed open returns an empty table with no columns
            // rather than null.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Takes no parameters, so unlike the exchange-rate list it is not narrowed by
                // branch.
                SqlDataAdapter sqlda = new SqlDataAdapter("CurrencyViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves the already opened connection open, for the finally to close.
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
        /// Read by position: id, name, symbol, decimal places, narration, isDefault.
        /// </summary>
        public CurrencyInfo CurrencyViewForEdit(string strCurrencyId)
        {
            // Starts with all defaults. If the procedure returns no row, the caller gets null
            // strings, 0 places and IsDefault false.
            CurrencyInfo info = new CurrencyInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyViewForEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prm.Value = strCurrencyId;
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                // Reads columns by position, so the procedure's column order must match indexes 0
                // to 5. If there are several rows, the last one read wins.
                while (sdr.Read())
                {
                    info.CurrencyId = sdr[0].ToString();
                    info.CurrencyName = sdr[1].ToString();
                    info.CurrencySymbol = sdr[2].ToString();
                    // int.Parse of the column text uses the current culture; for example "2" gives
                    // 2. Text that is not an integer throws.
                    info.NoOfDecimalPlace = int.Parse(sdr[3].ToString());
                    info.Narration = sdr[4].ToString();
                    // bool.Parse accepts "True" or "False", as a bit column gives. DBNull becomes
                    // "" and throws, leaving IsDefault false and the earlier fields already set.
                    info.IsDefault = bool.Parse(sdr[5].ToString());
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
            return info;
        }

        /// <summary>
        /// Runs the delete without calling CurrencyReferenceCheck, and reads no result.
        /// </summary>
        public void CurrencyDelete(string strCurrencyId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prm.Value = strCurrencyId;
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
        /// True when the currency is the default one or has exchange rates or ledgers.
        /// </summary>
        public bool CurrencyReferenceCheck(string strCurrencyId)
        {
            bool isResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prm.Value = strCurrencyId;
                // bool.Parse works on the scalar text. A bit gives "True" or "False". A value of 1
                // or DBNull throws on parsing, and a null scalar throws on ToString. Each case
                // returns false, the same value as "not referenced".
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

        /// <summary>
        /// Sends the name together with a currency id, and the procedure supplies the true/false
        /// answer. A failed call returns false, which reads the same as a name that is not taken.
        /// </summary>
        public bool CurrencyCheckExistanceOfName(string strName, string strCurrencyId)
        {
            bool isResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyCheckExistanceOfName", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@currencyName", SqlDbType.VarChar);
                prm.Value = strName;
                prm = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                prm.Value = strCurrencyId;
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
