/*
 * Wraps the payment master stored procedures on the inherited sqlcon connection, with the same
 * open-if-closed, run, close-in-finally pattern in every method. Error handling differs by method.
 * PaymentMasterAdd, PaymentMasterEdit, PaymentMasterView and PaymentMasterDelete show the message
 * and rethrow. The view-all, max, register, report, detail-delete and reference-check methods show
 * the message and return a default. The year id for an insert comes from PublicVariables._yearId,
 * and PaymentRegisterFill takes its branch from PublicVariables._branchId, while PaymentReportFill
 * takes branch and currency from its caller. The two reference checks parse a scalar as a bool but
 * fall back to opposite values on error.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    class PaymentMasterSP:DBConnection
    {
        /// <summary>
        /// Runs PaymentMasterAdd and returns whatever rows the procedure selects; on any error the
        /// message is shown and the error is rethrown.
        /// </summary>
        public DataTable PaymentMasterAdd(PaymentMasterInfo paymentmasterinfo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // A SqlDataAdapter is used instead of ExecuteNonQuery so that any rows the
                // procedure selects are captured in dt.
                SqlDataAdapter da = new SqlDataAdapter("PaymentMasterAdd", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = da.SelectCommand.Parameters.Add("@paymentNo", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.PaymentNo;
                spar = da.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                spar.Value = paymentmasterinfo.Date;
                spar = da.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.LedgerId;
                spar = da.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.Narration;
                // @date and @optional are typed DateTime and Bit. Every other field, including the
                // ids, is sent as VarChar.
                spar = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                spar.Value = paymentmasterinfo.Optional;
                spar = da.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.UserId;
                spar = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.BranchId;
                spar = da.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.Extra1;
                spar = da.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.Extra2;
                // @yearId is not taken from paymentmasterinfo, so the value sent is whatever the
                // shared PublicVariables._yearId holds at call time.
                spar = da.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                spar.Value = PublicVariables._yearId;
                da.Fill(dt);
                // Returning inside the try still runs the finally, so the connection is closed
                // before the caller receives the table.
                return dt;
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original stack trace. The finally still closes the
                // connection before the exception propagates.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Edit sends the same fields as Add plus the master id, but no year id; errors are shown
        /// and rethrown.
        /// </summary>
        public void PaymentMasterEdit(PaymentMasterInfo paymentmasterinfo)
        {
            // Unlike PaymentMasterAdd, this uses ExecuteNonQuery and returns nothing, so any rows
            // the procedure selects are discarded.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentMasterEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@paymentMasterId", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.PaymentMasterId;
                spar = sqlcmd.Parameters.Add("@paymentNo", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.PaymentNo;
                spar = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                spar.Value = paymentmasterinfo.Date;
                spar = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.LedgerId;
                spar = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.Narration;
                spar = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                spar.Value = paymentmasterinfo.Optional;
                spar = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.UserId;
                spar = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.BranchId;
                spar = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.Extra1;
                spar = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                spar.Value = paymentmasterinfo.Extra2;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        public DataTable PaymentMasterViewAll()
        {
            // Unlike Add and View, this swallows errors and returns the empty table created above.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("PaymentMasterViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        } 
        /// <summary>
        /// If no row matches, the returned object is the default-constructed
        /// PaymentMasterInfo, so callers cannot tell a missing id from an empty record; a read
        /// failure is shown and rethrown.
        /// </summary>
        public PaymentMasterInfo PaymentMasterView(string paymentMasterId)
        {
            PaymentMasterInfo paymentmasterinfo = new PaymentMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@paymentMasterId", SqlDbType.VarChar);
                spar.Value = paymentMasterId;
                SqlDataReader dr = sqlcmd.ExecuteReader();
                // Reads columns 0 to 12 by position. VoucherNo and SuffixPrefixId are filled here
                // even though Add and Edit never send them. With several rows, the last row wins.
                while (dr.Read())
                {
                    paymentmasterinfo.PaymentMasterId = dr[0].ToString();
                    paymentmasterinfo.VoucherNo = dr[1].ToString();
                    paymentmasterinfo.SuffixPrefixId = dr[2].ToString();
                    paymentmasterinfo.PaymentNo = dr[3].ToString();
                    // Date, Optional and ExtraDate are parsed from text. A NULL ExtraDate becomes
                    // an empty string and DateTime.Parse throws; because the catch rethrows, the
                    // caller gets the exception rather than a partly filled object.
                    paymentmasterinfo.Date = DateTime.Parse(dr[4].ToString());
                    paymentmasterinfo.LedgerId = dr[5].ToString();
                    paymentmasterinfo.Narration = dr[6].ToString();
                    // Boolean.Parse expects the "True"/"False" text that a bit column produces.
                    paymentmasterinfo.Optional = Boolean.Parse(dr[7].ToString());
                    paymentmasterinfo.UserId = dr[8].ToString();
                    paymentmasterinfo.BranchId = dr[9].ToString();
                    paymentmasterinfo.ExtraDate = DateTime.Parse(dr[10].ToString());
                    paymentmasterinfo.Extra1 = dr[11].ToString();
                    paymentmasterinfo.Extra2 = dr[12].ToString();
                }
                dr.Close();
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            return paymentmasterinfo;
        }
        public void PaymentMasterDelete(string PaymentMasterId)
        {
            // Failures here are shown and rethrown. PaymentVoucherDeleteDetails swallows its own
            // errors, so a caller that runs both only ever catches errors from this method.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentMasterDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@paymentMasterId", SqlDbType.VarChar);
                spar.Value = PaymentMasterId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        public int PaymentMasterGetMax()
        {
            // maxId stays 0 when the scalar cannot be parsed. For example, DBNull becomes "",
            // int.Parse throws, the message is shown and 0 is returned.
            int maxId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentMasterMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                maxId = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return maxId;
        }
        //PaymentRegisterFill
        public DataTable PaymentRegisterFill(DateTime fromDate,DateTime toDate,bool optional,string strLedgerId)
        {
            // Filters by the given date range, optional flag and ledger, and by the shared
            // PublicVariables._branchId rather than a caller-supplied branch.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("PaymentRegisterFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                spar.Value = fromDate;
                spar = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                spar.Value = toDate;
                spar = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                spar.Value = optional;
                spar = da.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                spar.Value = strLedgerId;
                spar = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                spar.Value = PublicVariables._branchId;
                da.Fill(dt);
                return dt;
            }
            catch (Exception es)
            {
                // The message carries a "POMSP1:" prefix, unlike the other handlers in this class.
                // The error is not rethrown, so the empty table at the end is returned.
                DravitroMessage.Show("POMSP1:" + es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after an error, and returns the empty table created at the start.
            return dt;
        }

        /// <summary>
        /// Runs PaymentVoucherDeleteDetails for one master id; an error is
        /// shown and not rethrown.
        /// </summary>
        public void PaymentVoucherDeleteDetails(string PaymentMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentVoucherDeleteDetails", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@paymentMasterId", SqlDbType.VarChar);
                spar.Value = PaymentMasterId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }   
        
        //PaymentReferenceCheck
        // this use to check reference in master table
        public bool PaymentReferenceCheck(string strPaymentMasterId, string strVoucherType)
        {
            // Any error, including a missing row or a scalar that is not "True"/"False", leaves
            // this false. A failed check therefore reads as "no reference", the opposite of
            // PaymentVoucherCheckRreference.
            bool result = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@paymentMasterId", SqlDbType.VarChar);
                spar.Value = strPaymentMasterId;
                spar = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                spar.Value = strVoucherType;
                result = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
        //PaymentVoucherCheckRreference
        public bool PaymentVoucherCheckRreference(string strMasterId)
        {
            // The catch turns this to true, so false comes back only when the procedure returns a
            // scalar that parses as false.
            bool result = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentVoucherCheckRreference", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                // The argument named strMasterId is bound to @voucherNo.
                spar = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                spar.Value = strMasterId;
                // A missing row or a non-boolean scalar goes to the error path, so this returns
                // true.
                result = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception es)
            {
                result = true;
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }

        //PaymentReportFill
        public DataTable PaymentReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strCurrencyId, string strBranchId)
        {
            // Unlike PaymentRegisterFill, the branch comes from strBranchId and a currency id is
            // added. Parameters of a stored-procedure command are bound by name, so their order in
            // the collection does not matter.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("PaymentReportFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                spar.Value = fromDate;
                spar = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                spar.Value = toDate;
                spar = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                spar.Value = optional;
                spar = da.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                spar.Value = strLedgerId;
                spar = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                spar.Value = strBranchId;
                spar = da.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                spar.Value = strCurrencyId;
                da.Fill(dt);
                // The normal path returns here, and the finally closes the connection first.
                return dt;
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after an error, and returns the empty table created at the start.
            return dt;
        }
    }
}
