/*
 * Reads and writes the product lines of incoming rejections, running one stored procedure per
 * operation over the sqlcon connection inherited from DBConnection. Every method takes the same
 * path: open the connection if it is closed, build a command or adapter with typed parameters, run
 * it, then close the connection in finally. This means no method leaves the connection open, even
 * when it was already open on entry. No error leaves these methods: each one shows the exception
 * message in a message box and returns the default or partial result it held. Add returns the
 * procedure's first result value as text, and GetMax reads one value as an int.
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
    /// Declares no fields of its own and works only through the inherited sqlcon, so calls on one
    /// instance run one after another on that single connection.
    /// </summary>
    class RejectionInDetails1SP : DBConnection
    {
        #region Methods

        /// <summary>
        /// Sends the ten line values as typed parameters and returns, as text, the first column of
        /// the first row the procedure sends back. Any failure is shown and "" is returned, so ""
        /// covers both a NULL result and a failed call.
        /// </summary>
        public string RejectionInDetails1Add(RejectionInDetails1Info rejectionindetails1info)
        {
            string strIdentity = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("RejectionInDetails1Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                // This first instance is replaced by the first Parameters.Add, which returns the
                // parameter it created so the next line can set its value.
                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcmd.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.RejectionInMasterId;

                sqlpara = sqlcmd.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.DeliveryNoteDetails1Id;

                sqlpara = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.ProductCode;

                sqlpara = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlpara.Value = rejectionindetails1info.Qty;

                sqlpara = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlpara.Value = rejectionindetails1info.FreeQty;

                sqlpara = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlpara.Value = rejectionindetails1info.Rate;

                sqlpara = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.UnitId;

                // Amount is sent as the info object holds it and is not recomputed here from Qty
                // and Rate.
                sqlpara = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlpara.Value = rejectionindetails1info.Amount;

                sqlpara = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.Extra1;

                sqlpara = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.Extra2;

                // With no rows ExecuteScalar gives null and ToString throws into the catch, while
                // a DBNull value simply turns into "".
                strIdentity = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so control goes on through finally and the method
                // returns strIdentity, still "" when the failure came before the assignment.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs even when the connection was already open on entry, so callers cannot rely
                // on it staying open across these calls.
                sqlcon.Close();
            }

            return strIdentity;

        }
        /// <summary>
        /// Updates the line named by RejectionInDetails1Id with the same ten values Add sends; no
        /// date parameter is passed, and a failure is only shown in a message box.
        /// </summary>
        public void RejectionInDetails1Edit(RejectionInDetails1Info rejectionindetails1info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("RejectionInDetails1Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcmd.Parameters.Add("@rejectionInDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.RejectionInDetails1Id;

                sqlpara = sqlcmd.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.RejectionInMasterId;

                sqlpara = sqlcmd.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.DeliveryNoteDetails1Id;

                sqlpara = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.ProductCode;

                sqlpara = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlpara.Value = rejectionindetails1info.Qty;

                sqlpara = sqlcmd.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlpara.Value = rejectionindetails1info.FreeQty;

                sqlpara = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlpara.Value = rejectionindetails1info.Rate;

                sqlpara = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.UnitId;

                sqlpara = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlpara.Value = rejectionindetails1info.Amount;

                sqlpara = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.Extra1;

                sqlpara = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = rejectionindetails1info.Extra2;

                // The affected-row count is discarded, so an id that matches no row ends without
                // notice.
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
        /// Fills a new DataTable with every row the procedure returns, taking column names and
        /// types from its result. On failure the table comes back empty or holding the rows loaded
        /// before the error.
        /// </summary>
        public DataTable RejectionInDetails1ViewAll()
        {
             DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

              
                SqlDataAdapter sqlda = new SqlDataAdapter("RejectionInDetails1ViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill finds the connection already open and leaves it open, so the finally block
                // is what closes it.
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
      /// Looks up one line by id and copies its twelve columns into a new info object by position,
      /// so the procedure's column order must match indexes 0 to 11.
      /// </summary>
      public RejectionInDetails1Info RejectionInDetails1View(string rejectionInDetails1Id)
        {
            RejectionInDetails1Info objInfo = new RejectionInDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("RejectionInDetails1View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcmd.Parameters.Add("@rejectionInDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionInDetails1Id;

                SqlDataReader sqlreader = sqlcmd.ExecuteReader();

                // With no matching row the loop never runs and the object keeps its defaults; with
                // several rows each overwrites the one before, so the last row wins.
                while (sqlreader.Read())
                {
                    objInfo.RejectionInDetails1Id = sqlreader[0].ToString();
                    objInfo.RejectionInMasterId = sqlreader[1].ToString();
                    objInfo.DeliveryNoteDetails1Id = sqlreader[2].ToString();
                    objInfo.ProductCode = sqlreader[3].ToString();
                    // Numbers travel through text: a decimal 12.50 becomes "12.50" and parses back
                    // to 12.50 under the same culture. A NULL column becomes "" and decimal.Parse
                    // throws, which leaves only the earlier fields set.
                    objInfo.Qty = decimal.Parse(sqlreader[4].ToString());
                    objInfo.FreeQty = decimal.Parse(sqlreader[5].ToString());
                    objInfo.Rate = decimal.Parse(sqlreader[6].ToString());
                    objInfo.UnitId = sqlreader[7].ToString();
                    objInfo.Amount = decimal.Parse(sqlreader[8].ToString());
                    // ExtraDate is read from column 9 even though Add and Edit send no date. A
                    // NULL there becomes "" and makes DateTime.Parse throw, so Extra1 and Extra2
                    // stay at their defaults.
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

            // Returned even after a failure, so an empty or partly filled object looks the same to
            // the caller as a real row.
            return objInfo;
        }
        /// <summary>
        /// Removes the line with the given id; neither a missing id nor a failure reaches the
        /// caller beyond the message box.
        /// </summary>
        public void RejectionInDetails1Delete(string RejectionInDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("RejectionInDetails1Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@rejectionInDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = RejectionInDetails1Id;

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
        /// Returns the single value of RejectionInDetails1Max as an int, so a result of 7 gives 7.
        /// A NULL gives "" and int.Parse throws, as does a value outside int range or one written
        /// like "7.0"; each case returns 0 after the message.
        /// </summary>
        public int RejectionInDetails1GetMax()
        {
            int maxCount = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }


                SqlCommand sqlcmd = new SqlCommand("RejectionInDetails1Max", sqlcon);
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
		 /// Returns the lines of one master id as a DataTable, the same way ViewAll does but
		 /// passing the id as the procedure's only parameter.
		 /// </summary>
		 public DataTable RejectionInDetails1ViewByRejectionInMasterId(string strRejectionInMasterId)
        {
             DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("RejectionInDetails1ViewByRejectionInMasterId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                // The parameter goes on the adapter's SelectCommand, because that is the command
                // Fill executes.
                sqlpara=sqlda.SelectCommand.Parameters.Add("@rejectionInMasterId",SqlDbType.VarChar);
                sqlpara.Value=strRejectionInMasterId;
                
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
