/*
 * Creates, edits, reads, lists and checks contra voucher headers, each through one stored
 * procedure on the inherited sqlcon. ContraMasterAdd fills a table, so the caller gets both the
 * new master id and the stored number from one row, and that id is what every ContraDetailsSP line
 * needs. ContraMasterView rebuilds a ContraMasterInfo by column position, while ContraRegisterFill
 * and ContraMasterViewAll return tables for lists. The year for Add and the branch for the
 * register come from PublicVariables, not from the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Contra vouchers (cash deposited to or withdrawn from a bank), as PaymentMasterSP does for
    /// payments. Each method runs one stored procedure and shows any error.
    /// </summary>
    class ContraMasterSP : DBConnection
    {
        /// <summary>
        /// Returns one row: column 0 the new master id, column 1 the contra number actually stored.
        /// </summary>
        public DataTable ContraMasterAdd(ContraMasterInfo contramasterinfo)
        {
            // Created before the try, so after a failure the caller gets a table with no rows.
            // Rows.Count must be checked before reading row 0.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // A data adapter is used even though this call writes data, so that Fill runs the
                // procedure and collects the row it returns.
                SqlDataAdapter sqlda = new SqlDataAdapter("ContraMasterAdd", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmContraNo = new SqlParameter();
                prmContraNo = sqlda.SelectCommand.Parameters.Add("@contraNo", SqlDbType.VarChar);
                // This is the proposed number; the caller should show the returned one, not this
                // one.
                prmContraNo.Value = contramasterinfo.ContraNo;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                // An info whose Date was never set sends DateTime.MinValue, and the fill fails
                // with the error shown.
                prmDate.Value = contramasterinfo.Date;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = contramasterinfo.LedgerId;

                SqlParameter prmType = new SqlParameter();
                prmType = sqlda.SelectCommand.Parameters.Add("@type", SqlDbType.VarChar);
                prmType.Value = contramasterinfo.Type;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = sqlda.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = contramasterinfo.Narration;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                prmOptional.Value = contramasterinfo.Optional;

                SqlParameter prmUserId = new SqlParameter();
                prmUserId = sqlda.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                prmUserId.Value = contramasterinfo.UserId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Unlike the year, the branch is taken from the info, so the caller must fill
                // BranchId.
                prmBranchId.Value = contramasterinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlda.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = contramasterinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlda.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = contramasterinfo.Extra2;

                // The year comes from the session, not from the info.
                SqlParameter prmYearId = new SqlParameter();
                prmYearId = sqlda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                // ContraMasterEdit sends no year parameter, so only Add passes the session year.
                prmYearId.Value = PublicVariables._yearId;

                // Fill finds the connection open and leaves it open, so the finally block is what
                // closes it.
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
        /// Sends every header field, with ContraMasterId picking the row, but no year and no line
        /// data; the lines are saved through ContraDetailsSP.
        /// </summary>
        public void ContraMasterEdit(ContraMasterInfo contramasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ContraMasterEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmContraMasterId = new SqlParameter();
                prmContraMasterId = sqlcmd.Parameters.Add("@contraMasterId", SqlDbType.VarChar);
                prmContraMasterId.Value = contramasterinfo.ContraMasterId;

                SqlParameter prmContraNo = new SqlParameter();
                prmContraNo = sqlcmd.Parameters.Add("@contraNo", SqlDbType.VarChar);
                prmContraNo.Value = contramasterinfo.ContraNo;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = contramasterinfo.Date;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = contramasterinfo.LedgerId;

                SqlParameter prmType = new SqlParameter();
                prmType = sqlcmd.Parameters.Add("@type", SqlDbType.VarChar);
                prmType.Value = contramasterinfo.Type;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = contramasterinfo.Narration;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                prmOptional.Value = contramasterinfo.Optional;

                SqlParameter prmUserId = new SqlParameter();
                prmUserId = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                prmUserId.Value = contramasterinfo.UserId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = contramasterinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = contramasterinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = contramasterinfo.Extra2;

                // Returns nothing, so the caller cannot tell from here whether the edit succeeded;
                // a failure only reaches the message box.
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
        /// Runs the procedure with no parameters, so nothing this method sends limits the rows to
        /// the session branch or year.
        /// </summary>
        public DataTable ContraMasterViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("ContraMasterViewAll", sqlcon);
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

        /// <summary>
        /// Contra vouchers of the session branch between two dates for the register; an empty
        /// ledger id means every bank.
        /// </summary>
        public DataTable ContraRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId)
        {
            // Empty, with no columns, after a failure, as in the other list methods.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("ContraRegisterFill", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sprmparam = new SqlParameter();
                sprmparam = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                // The dates go out with whatever time part they carry; a toDate at midnight is
                // sent as midnight.
                sprmparam.Value = fromDate;
                sprmparam = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sprmparam.Value = toDate;
                sprmparam = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                // Sent as a bit, the same type Add and Edit use for the Optional flag.
                sprmparam.Value = optional;
                sprmparam = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                // The caller passes an empty string for every bank; the value is sent unchanged.
                sprmparam.Value = strLedgerId;
                sprmparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Taken from the session, so this call can only ask for the branch the user is
                // logged into.
                sprmparam.Value = PublicVariables._branchId;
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

        public ContraMasterInfo ContraMasterView(string strContraMasterId)
        {
            // Returned as it is when no row matches: its strings stay null and Date stays
            // DateTime.MinValue. Callers can test ContraMasterId for null to spot a missing
            // voucher.
            ContraMasterInfo contramasterinfo = new ContraMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ContraMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmContraMasterId = new SqlParameter();
                prmContraMasterId = sqlcmd.Parameters.Add("@contraMasterId", SqlDbType.VarChar);
                prmContraMasterId.Value = strContraMasterId;

                // Column order: contraMasterId, contraNo, date, ledgerId, type, narration, optional, userId, branchId, extra1, extra2.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                // If several rows came back, each would overwrite the fields, and the last row
                // would win.
                while (sdr.Read())
                {
                    contramasterinfo.ContraMasterId = sdr[0].ToString();
                    contramasterinfo.ContraNo = sdr[1].ToString();
                    // DateTime.Parse reads the text that ToString wrote in the current culture, so
                    // the date and time survive the round trip but milliseconds are dropped. A
                    // NULL date reads as "" and throws, which leaves the fields after it unset.
                    contramasterinfo.Date = DateTime.Parse(sdr[2].ToString());
                    contramasterinfo.LedgerId = sdr[3].ToString();
                    contramasterinfo.Type = sdr[4].ToString();
                    contramasterinfo.Narration = sdr[5].ToString();
                    // A bit column reads as "True" or "False", which bool.Parse accepts. A NULL
                    // reads as "" and throws into the catch.
                    contramasterinfo.Optional = bool.Parse(sdr[6].ToString());
                    contramasterinfo.UserId = sdr[7].ToString();
                    contramasterinfo.BranchId = sdr[8].ToString();
                    contramasterinfo.Extra1 = sdr[9].ToString();
                    contramasterinfo.Extra2 = sdr[10].ToString();
                }
                // The reader must be closed before the connection runs another command; the
                // finally block then closes the connection.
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
            return contramasterinfo;
        }

        /// <summary>
        /// Takes the voucher's master id, not a line id. No count of removed rows comes back.
        /// </summary>
        public void ContraVoucherDeleteDetails(string strContraMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ContraVoucherDeleteDetails", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmContraMasterId = new SqlParameter();
                prmContraMasterId = sqlcmd.Parameters.Add("@contraMasterId", SqlDbType.VarChar);
                prmContraMasterId.Value = strContraMasterId;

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

        public bool ContraVoucherCheckRreference(string strContraMasterId)
        {
            // Replaced by the scalar on success and forced to true in the catch.
            bool isTrue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("ContraVoucherCheckRreference", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                // The master id is sent under the parameter name @voucherNo.
                prmVoucherNo.Value = strContraMasterId;

                // The scalar must read as "True" or "False". A null result or any other text
                // throws and lands in the catch below.
                isTrue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                // A failed check reports true, the same as a reference found, so a caller that
                // blocks on true also blocks when the check could not run.
                isTrue = true;
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs after both the return value is set and the catch has shown its message.
                sqlcon.Close();
            }
            return isTrue;
        }
    }
}
