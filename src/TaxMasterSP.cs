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
                while (sdr.Read())
                {
                    taxmasterinfo.TaxId = sdr[0].ToString();
                    taxmasterinfo.TaxName = sdr[1].ToString();
                    taxmasterinfo.Rate = decimal.Parse(sdr[2].ToString());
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
