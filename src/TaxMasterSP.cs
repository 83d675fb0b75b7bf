/*
 * Reads and writes tax master rows through ten stored procedures over the connection inherited
 * from DBConnection. Every method opens sqlcon only when it is closed, builds a stored procedure
 * command or adapter, runs it, and closes sqlcon in finally. Errors are shown in a message box and
 * swallowed, so each method returns its starting value: an empty info, an empty table, "" or
 * false. Single taxes come back as TaxMasterInfo, read from the reader by column position, and
 * lists come back as DataTables.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Taxes. Each method runs one stored procedure and shows any error.
    /// </summary>
    class TaxMasterSP : DBConnection
    {
        /// <summary>
        /// Fills only TaxId, TaxName and Rate; every other property keeps its default.
        /// </summary>
        public TaxMasterInfo TaxMasterView(string strTaxId)
        {
            TaxMasterInfo taxmasterinfo = new TaxMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmTaxId = new SqlParameter();
                prmTaxId = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prmTaxId.Value = strTaxId;

                // Column order: taxId, taxName, rate.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                // Each row overwrites the same info, so with several rows the last one wins. With
                // no rows the info stays empty, with TaxId null and Rate 0.
                while (sdr.Read())
                {
                    taxmasterinfo.TaxId = sdr[0].ToString();
                    taxmasterinfo.TaxName = sdr[1].ToString();
                    // The rate is parsed from text with the current culture. A NULL rate gives ""
                    // and a FormatException, which lands in the catch with TaxId and TaxName
                    // already set.
                    taxmasterinfo.Rate = decimal.Parse(sdr[2].ToString());
                }
                // After an error this line is skipped, and closing sqlcon in finally ends the
                // reader instead.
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
            return taxmasterinfo;
        }

        /// <summary>
        /// Lists the taxes applicable on "Product", on "Bill" or ("") on both, active ones plus those the
        /// voucher being edited already uses.
        /// </summary>
        public DataTable TaxGetByCondition(string strApplicableOn, bool isActive, string strVoucherType, string strVoucherNo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("TaxGetByCondition", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmApplicableOn = new SqlParameter();
                prmApplicableOn = sqlda.SelectCommand.Parameters.Add("@applicableOn", SqlDbType.VarChar);
                prmApplicableOn.Value = strApplicableOn;

                SqlParameter prmIsActive = new SqlParameter();
                prmIsActive = sqlda.SelectCommand.Parameters.Add("@isActive", SqlDbType.Bit);
                prmIsActive.Value = isActive;

                SqlParameter prmVoucherType = new SqlParameter();
                prmVoucherType = sqlda.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                prmVoucherType.Value = strVoucherType;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlda.SelectCommand.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = strVoucherNo;

                // The table holds whatever columns the procedure selects. After an error it is
                // returned empty, which looks the same as no matching tax.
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
        /// Adds a tax and returns its id ("" on failure).
        /// </summary>
        public string TaxMasterAdd(TaxMasterInfo taxmasterinfo)
        {
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxMasterAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // Nine parameters are sent and none of them is @taxId. The id is read back from
                // the scalar result below.
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@taxName", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.TaxName;
                prm = sqlcmd.Parameters.Add("@applicableOn", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.ApplicableOn;
                prm = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prm.Value = taxmasterinfo.Rate;
                prm = sqlcmd.Parameters.Add("@calculatingMode", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.CalculatingMode;
                prm = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.LedgerId;
                prm = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.Narration;
                prm = sqlcmd.Parameters.Add("@isActive", SqlDbType.Bit);
                prm.Value = taxmasterinfo.IsActive;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.Extra2;
                // ExecuteScalar returns the first column of the first row, converted to text. A
                // null result throws on ToString and, like any other error, leaves strResult as
                // "".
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

        public void TaxMasterEdit(TaxMasterInfo taxmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxMasterEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.TaxId;
                prm = sqlcmd.Parameters.Add("@taxName", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.TaxName;
                prm = sqlcmd.Parameters.Add("@applicableOn", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.ApplicableOn;
                prm = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                prm.Value = taxmasterinfo.Rate;
                prm = sqlcmd.Parameters.Add("@calculatingMode", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.CalculatingMode;
                prm = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.LedgerId;
                prm = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.Narration;
                prm = sqlcmd.Parameters.Add("@isActive", SqlDbType.Bit);
                prm.Value = taxmasterinfo.IsActive;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = taxmasterinfo.Extra2;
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
        /// Columns taxId, taxName, applicableOn, rate, calculatingMode, isActive.
        /// </summary>
        public DataTable TaxMasterViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("TaxMasterViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // After an error the empty table is still returned and reads as a list with no
                // taxes.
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
        /// Read by position: id, name, rate, applicableOn, calculatingMode, ledgerId, narration, isActive.
        /// </summary>
        public TaxMasterInfo TaxMasterViewForEdit(string strTaxId)
        {
            TaxMasterInfo info = new TaxMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxMasterViewForEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = strTaxId;
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                // This is the same last-row-wins loop as in TaxMasterView. With no row, every
                // property stays at its default.
                while (sdr.Read())
                {
                    info.TaxId = sdr[0].ToString();
                    info.TaxName = sdr[1].ToString();
                    // Rate parses with the current culture. A NULL rate gives "" and a
                    // FormatException, which leaves the later properties unset.
                    info.Rate = decimal.Parse(sdr[2].ToString());
                    info.ApplicableOn = sdr[3].ToString();
                    info.CalculatingMode = sdr[4].ToString();
                    info.LedgerId = sdr[5].ToString();
                    info.Narration = sdr[6].ToString();
                    // A bit column's text is "True" or "False", which bool.Parse accepts. NULL
                    // becomes "" and fails, and the catch returns the info with IsActive false.
                    info.IsActive = bool.Parse(sdr[7].ToString());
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
        /// Deletes by id without any check of its own. It does not call TaxMasterReferenceCheck, so
        /// whether the tax is still in use must be settled before this call.
        /// </summary>
        public void TaxMasterDelete(string strTaxId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxMasterDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = strTaxId;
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
        /// True for the tax NA and a tax that products use or another tax is calculated on.
        /// </summary>
        public bool TaxMasterReferenceCheck(string strTaxId)
        {
            // false is also the error result, so a failed check looks the same as a tax that is
            // not referenced.
            bool isResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxMasterReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = strTaxId;
                // The scalar's text must be "True" or "False" in any letter case. A bit column
                // gives that form. An int 1 would give "1" and a FormatException, which is caught
                // and returns false.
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
        /// Sends the name together with a tax id and parses the scalar the same way as
        /// TaxMasterReferenceCheck. Any error or a null result returns false.
        /// </summary>
        public bool TaxMasterCheckExistanceOfName(string strName, string strTaxId)
        {
            bool isResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TaxMasterCheckExistanceOfName", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@taxName", SqlDbType.VarChar);
                prm.Value = strName;
                prm = sqlcmd.Parameters.Add("@taxId", SqlDbType.VarChar);
                prm.Value = strTaxId;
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
        /// Tax report: the tax of the purchase and sales vouchers of the period, of one voucher type or All.
        /// </summary>
        public System.Data.DataTable TaxReportFill(DateTime fromDate, DateTime toDate, bool isOptional, string strVoucherType, string strBranchId, string strCurrencyId)
        {
            // The System.Data names are spelled out in full here. They are the same types that the
            // using directive already brings in for the other methods.
            System.Data.DataTable dtbl = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Six filters are sent by name: the date range, the optional flag, the voucher
                // type, the branch and the currency. The branch and currency both come from the
                // caller.
                SqlDataAdapter sda = new SqlDataAdapter("TaxReportFill", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();
                oParam = sda.SelectCommand.Parameters.Add("@fromDate", System.Data.SqlDbType.DateTime);
                oParam.Value = fromDate;
                oParam = sda.SelectCommand.Parameters.Add("@toDate", System.Data.SqlDbType.DateTime);
                oParam.Value = toDate;
                oParam = sda.SelectCommand.Parameters.Add("@optional", System.Data.SqlDbType.Bit);
                oParam.Value = isOptional;
                oParam = sda.SelectCommand.Parameters.Add("@voucherType", System.Data.SqlDbType.VarChar);
                oParam.Value = strVoucherType;
                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = strBranchId;
                oParam = sda.SelectCommand.Parameters.Add("@currencyId", System.Data.SqlDbType.VarChar);
                oParam.Value = strCurrencyId;
                // Fill keeps sqlcon open because it was already open, and finally closes it once
                // the report is loaded or has failed.
                sda.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // The table is returned even after an error, so a failed report looks the same as an
            // empty one.
            return dtbl;
        }
    }
}
