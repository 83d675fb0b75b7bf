/*
 * Wraps the receipt-detail stored procedures so callers can add, edit, delete and read receipt
 * detail rows. Each method follows the same shape: it opens the inherited connection sqlcon if it
 * is closed, builds a stored-procedure command or adapter on it, runs it, and closes the
 * connection in a finally block. Any exception is caught and shown as a message box instead of
 * being thrown. A failed call therefore looks to the caller like an empty result: an empty
 * DataTable, a blank ReceiptDetailsInfo, or 0. Calls do not depend on each other, but they all
 * share the single connection object from the base class.
 */
#region USING DIRECTIVES
using System;
using System.Data.SqlClient;
using System.Data;
#endregion

namespace ValtaTra
{
    /// <summary>
    /// Inherits sqlcon from DBConnection, so every method on one instance opens, uses and closes
    /// the same connection object.
    /// </summary>
    class ReceiptDetailsSP : DBConnection
    {
        //**********************************
        //ReceiptDetailsAdd
        //**********************************
        public void ReceiptDetailsAdd(ReceiptDetailsInfo receiptdetailsinfo)
        {
            // Exceptions from opening, parameter binding or execution all land in the catch below.
            // The caller gets no signal of failure apart from the message box the user sees.
            try
            {
                // The connection is opened only when it is Closed. A connection already left open
                // is reused as is, and the finally block closes it either way.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("ReceiptDetailsAdd", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                // Parameter names are bound by name to the stored procedure, so each string,
                // including "@currecyConversionId", must match the procedure's declared parameter
                // exactly or the call fails and is reported through the catch.
                param = cmd.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.ReceiptMasterId;

                param = cmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.LedgerId;

                param = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = receiptdetailsinfo.Amount;

                param = cmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.CurrencyConversionId;

                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.Extra2;

                // Runs the insert. The row count it returns is discarded, so the caller cannot
                // tell whether a row was written.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and on failure alike, so the connection is closed before the
                // method returns even after a caught exception.
                sqlcon.Close();
            }
        }


        //**********************************
        //ReceiptDetailsEdit
        //**********************************
        public void ReceiptDetailsEdit(ReceiptDetailsInfo receiptdetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("ReceiptDetailsEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                // Edit binds the same fields as Add plus @receiptDetailsId, which the procedure
                // uses to pick the row to change.
                param = cmd.Parameters.Add("@receiptDetailsId", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.ReceiptDetailsId;

                param = cmd.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.ReceiptMasterId;

                param = cmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.LedgerId;

                param = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = receiptdetailsinfo.Amount;

                param = cmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.CurrencyConversionId;

                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = receiptdetailsinfo.Extra2;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }


        //**********************************
        //ReceiptDetailsViewAll
        //**********************************
        public DataTable ReceiptDetailsViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Calls the procedure with no parameters. The overload further down calls the same
                // procedure name with a master id and branch id.
                SqlDataAdapter da = new SqlDataAdapter("ReceiptDetailsViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }


        //**********************************
        //ReceiptDetailsView
        //**********************************
        public ReceiptDetailsInfo ReceiptDetailsView(string receiptDetailsId)
        {
            ReceiptDetailsInfo receiptdetailsinfo = new ReceiptDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("ReceiptDetailsView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                param = cmd.Parameters.Add("@receiptDetailsId", SqlDbType.VarChar);
                param.Value = receiptDetailsId;

                SqlDataReader dr = cmd.ExecuteReader();
                // Every row read overwrites the same object, so if the procedure returns several
                // rows the last one wins. If it returns none, the blank object created above is
                // returned.
                while (dr.Read())
                {
                    receiptdetailsinfo.ReceiptDetailsId = dr[0].ToString();
                    receiptdetailsinfo.ReceiptMasterId = dr[1].ToString();
                    receiptdetailsinfo.LedgerId = dr[2].ToString();
                    // Columns are read by position, so the procedure's select list must keep this
                    // order. A NULL amount or date becomes an empty string, Parse throws, and the
                    // catch returns an object filled only up to that column.
                    receiptdetailsinfo.Amount = decimal.Parse(dr[3].ToString());
                    receiptdetailsinfo.CurrencyConversionId = dr[4].ToString();
                    receiptdetailsinfo.ExtraDate = DateTime.Parse(dr[5].ToString());
                    receiptdetailsinfo.Extra1 = dr[6].ToString();
                    receiptdetailsinfo.Extra2 = dr[7].ToString();

                }
                dr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return receiptdetailsinfo;
        }


        //**********************************
        //ReceiptDetailsDelete
        //**********************************
        public void ReceiptDetailsDelete(string ReceiptDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("ReceiptDetailsDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                param = cmd.Parameters.Add("@receiptDetailsId", SqlDbType.VarChar);
                param.Value = ReceiptDetailsId;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        //**********************************
        //ReceiptDetailsGetMax
        //**********************************
        public int ReceiptDetailsGetMax()
        {
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("ReceiptDetailsMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                // ExecuteScalar's first cell is turned to text and parsed. If the procedure
                // returns a non-integer, Parse throws. If it returns no row, ToString is called on
                // a null result and throws. In both cases the catch leaves max at 0.
                max = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }


        //**********************************
        //ReceiptDetailsViewAll
        //**********************************
        public DataTable ReceiptDetailsViewAll(string strMAsterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Same procedure name as the parameterless overload, here given a master id to
                // filter by and the current branch.
                SqlDataAdapter da = new SqlDataAdapter("ReceiptDetailsViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pa = new SqlParameter();

                pa = da.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                pa.Value = strMAsterId;

                pa = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the shared PublicVariables value, not from the caller, so
                // results follow whichever branch is currently set there.
                pa.Value = PublicVariables._branchId;
                
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

    }
}
