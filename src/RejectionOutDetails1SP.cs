/*
 * Stores and reads product lines of outgoing rejections, each sent with a master id and a receipt
 * line id, through one stored procedure per operation. Add, Edit and Delete write; ViewAll, View
 * and ViewByRejectionOutMasterId read into a DataTable or an info object; GetMax reads one int. No
 * call order is needed among them, because each method opens and closes the connection on its own.
 * Edit is the only write that sends ExtraDate, and Add is the only method whose errors reach the
 * caller.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Data access for the product lines of outgoing rejections. Each method opens the shared
    /// connection from DBConnection, runs one stored procedure and closes the connection again. A
    /// failure is shown in a message box; the add then rethrows it, and the other methods give
    /// callers a default value back.
    /// </summary>
    class RejectionOutDetails1SP : DBConnection
    {
        #region Methods

        /// <summary>
        /// Inserts one line and returns as text the first column of the first row the procedure
        /// sends back. Returns "" when that column is NULL; a failed call is shown and rethrown.
        /// </summary>
        public string RejectionOutDetails1Add(RejectionOutDetails1Info rejectionoutdetails1info)
        {
            // Reaches the return as "" only when the procedure's value is NULL; on a failure the
            // catch rethrows, so this value is never returned.
            string strIdentity = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("RejectionOutDetails1Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                // Immediately replaced by the first Parameters.Add, which returns the new
                // parameter whose Value the next line sets.
                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcmd.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.RejectionOutMasterId;

                sqlpara = sqlcmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.ReceiptDetails1Id;

                sqlpara = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.ProductCode;

                sqlpara = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlpara.Value = rejectionoutdetails1info.Qty;

                sqlpara = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlpara.Value = rejectionoutdetails1info.FreeQty;

                sqlpara = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlpara.Value = rejectionoutdetails1info.Rate;

                sqlpara = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.UnitId;

                sqlpara = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                // Amount is passed through unchanged; nothing here checks it against Qty and Rate.
                sqlpara.Value = rejectionoutdetails1info.Amount;

                sqlpara = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.Extra1;

                sqlpara = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.Extra2;

                // If the procedure returns no rows, ExecuteScalar gives null and ToString throws.
                // The catch then shows the error and rethrows it. A NULL value becomes "" with no
                // message.
                strIdentity = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original stack trace. The finally block still closes the
                // connection before the exception reaches the caller, and the return below is
                // skipped.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }

            return strIdentity;

        }
        /// <summary>
        /// Updates one line by RejectionOutDetails1Id with twelve parameters, including ExtraDate,
        /// which Add does not send. Failures are shown but not rethrown, so the caller sees a
        /// normal return.
        /// </summary>
        public void RejectionOutDetails1Edit(RejectionOutDetails1Info rejectionoutdetails1info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("RejectionOutDetails1Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcmd.Parameters.Add("@rejectionOutDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.RejectionOutDetails1Id;

                sqlpara = sqlcmd.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.RejectionOutMasterId;

                sqlpara = sqlcmd.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.ReceiptDetails1Id;

                sqlpara = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.ProductCode;

                sqlpara = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlpara.Value = rejectionoutdetails1info.Qty;

                sqlpara = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlpara.Value = rejectionoutdetails1info.FreeQty;

                sqlpara = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlpara.Value = rejectionoutdetails1info.Rate;

                sqlpara = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.UnitId;

                sqlpara = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlpara.Value = rejectionoutdetails1info.Amount;

                sqlpara = sqlcmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                // A date equal to DateTime.MinValue, which is also what an unset DateTime holds,
                // is sent as NULL because SQL Server datetime starts in 1753 and cannot store year
                // 1. Any other date is sent as is, and the cast to object gives both branches of
                // ?: one type.
                sqlpara.Value = rejectionoutdetails1info.ExtraDate == DateTime.MinValue ? (object)DBNull.Value : rejectionoutdetails1info.ExtraDate;
                

                sqlpara = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.Extra1;

                sqlpara = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = rejectionoutdetails1info.Extra2;

                // The affected-row count is dropped, so an id with no row ends quietly.
                sqlcmd.ExecuteNonQuery();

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
        /// <summary>
        /// Loads every line the procedure returns; after a failure the caller gets the table empty
        /// or as far as Fill got.
        /// </summary>
        public DataTable RejectionOutDetails1ViewAll()
        {
             DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

              
                SqlDataAdapter sqlda = new SqlDataAdapter("RejectionOutDetails1ViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Because the connection is already open, Fill does not close it afterwards; the
                // finally block does.
                sqlda.Fill(dtbl);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
      /// <summary>
      /// Reads one line into a new info object by column position 0 to 11, so the procedure's
      /// result order must match. No row leaves all defaults, and several rows leave the last row's
      /// values.
      /// </summary>
      public RejectionOutDetails1Info RejectionOutDetails1View(string rejectionOutDetails1Id)
        {
            RejectionOutDetails1Info objInfo = new RejectionOutDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("RejectionOutDetails1View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcmd.Parameters.Add("@rejectionOutDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionOutDetails1Id;

                SqlDataReader sqlreader = sqlcmd.ExecuteReader();

                while (sqlreader.Read())
                {
                    objInfo.RejectionOutDetails1Id = sqlreader[0].ToString();
                    objInfo.RejectionOutMasterId = sqlreader[1].ToString();
                    objInfo.ReceiptDetails1Id = sqlreader[2].ToString();
                    objInfo.ProductCode = sqlreader[3].ToString();
                    // A NULL quantity column yields "" and decimal.Parse throws, so the error is
                    // shown and the object is returned with only the earlier fields set.
                    objInfo.Qty = decimal.Parse(sqlreader[4].ToString());
                    objInfo.FreeQty = decimal.Parse(sqlreader[5].ToString());
                    objInfo.Rate = decimal.Parse(sqlreader[6].ToString());
                    objInfo.UnitId = sqlreader[7].ToString();
                    objInfo.Amount = decimal.Parse(sqlreader[8].ToString());
                    // Edit stores NULL for a MinValue date, and reading that NULL back here gives
                    // DateTime.Parse("") an empty string, which throws. Such a line is returned
                    // with Extra1 and Extra2 left at their defaults.
                    objInfo.ExtraDate = DateTime.Parse(sqlreader[9].ToString());
                    objInfo.Extra1 = sqlreader[10].ToString();
                    objInfo.Extra2 = sqlreader[11].ToString();
                   
                }

                sqlreader.Close();
              

            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return objInfo;
        }
        /// <summary>
        /// Deletes one line by id; errors are shown and swallowed, so a failed delete returns to
        /// the caller like a successful one.
        /// </summary>
        public void RejectionOutDetails1Delete(string RejectionOutDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("RejectionOutDetails1Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@rejectionOutDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = RejectionOutDetails1Id;

                sqlcmd.ExecuteNonQuery();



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

        /// <summary>
        /// Reads the single value of RejectionOutDetails1Max as an int, so "15" gives 15. A NULL
        /// gives "" and int.Parse throws; no row at all makes ExecuteScalar return null and
        /// ToString throw. Both cases return 0 after the message.
        /// </summary>
        public int RejectionOutDetails1GetMax()
        {
            int maxCount = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }


                SqlCommand sqlcmd = new SqlCommand("RejectionOutDetails1Max", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                maxCount = int.Parse(sqlcmd.ExecuteScalar().ToString());


            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return maxCount;
        }
		 /// <summary>
		 /// Lists the lines of one outgoing-rejection master as a DataTable; an id with no lines
		 /// gives a table with no rows.
		 /// </summary>
		 public DataTable RejectionOutDetails1ViewByRejectionOutMasterId(string strRejectionOutMasterId)
        {
             DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("RejectionOutDetails1ViewByRejectionOutMasterId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                // The adapter built from a procedure name starts with no parameters, so the master
                // id is added to the SelectCommand that Fill runs.
                sqlpara=sqlda.SelectCommand.Parameters.Add("@rejectionOutMasterId",SqlDbType.VarChar);
                sqlpara.Value=strRejectionOutMasterId;
                
                sqlda.Fill(dtbl);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        #endregion
    }
}
