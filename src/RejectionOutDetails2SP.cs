//*********************        CLASS INFORMATION        ***********************//
/*
Class Name   :  RejectionOutDetails2SP
Extends      :  DBConnection
Created Date :  09 - Dec - 2011
Description  :  This file defines the different methods used to connect
 *              to database and get/set the RejectionOutDetails2 Table.
*/

using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
   //To connect with the database
    class RejectionOutDetails2SP : DBConnection
    {
        // To add the details on RejectionOutDetails2 class
        public void RejectionOutDetails2Add(RejectionOutDetails2Info rejectionoutdetails2info)
        {
            // Writes one line of goods sent back to a supplier. Every failure, from opening the
            // connection to the procedure itself, is shown in a message box and then rethrown, so
            // the caller can tell a failed insert from a successful one.
            try
            {
                // The connection handling matches the customer-side class. sqlcon, inherited from
                // DBConnection, is opened only when closed and is closed again in finally, so
                // every call ends with it closed.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure name is the command text, and parameters are bound to it by name,
                // so each name added here must match the procedure's declaration.
                SqlCommand cmdDBOperation = new SqlCommand("RejectionOutDetails2Add", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionOutDetails1Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.RejectionOutDetails1Id;
                // This class links a line through @receiptDetails2Id, where the customer-side
                // class uses @deliveryNoteDetails2Id. The other fields are the same.
                prmDBOperation = cmdDBOperation.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.ReceiptDetails2Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.BatchId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.GodownId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@qty", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionoutdetails2info.Qty;
                prmDBOperation = cmdDBOperation.Parameters.Add("@freeQty", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionoutdetails2info.FreeQty;
                prmDBOperation = cmdDBOperation.Parameters.Add("@rate", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionoutdetails2info.Rate;
                prmDBOperation = cmdDBOperation.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.UnitId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@amount", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionoutdetails2info.Amount;
                prmDBOperation = cmdDBOperation.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.Extra1;
                prmDBOperation = cmdDBOperation.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.Extra2;   
                // @branchId comes from PublicVariables._branchId at call time rather than from the
                // info object, so the caller cannot choose the branch line by line.
                prmDBOperation = cmdDBOperation.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmDBOperation.Value = PublicVariables._branchId;
                
                // The returned row count is ignored. Success means only that the procedure raised
                // no error.
                cmdDBOperation.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // throw; keeps the original exception and stack trace, so the caller sees the same
                // error the user was just shown.
                throw;
            }
            finally
            {
                // Closes the connection on both paths, including while the rethrown exception is
                // leaving the method.
                sqlcon.Close();
            }
        }

        // To edit the details in RejectionOutDetails2 Table
        public void RejectionOutDetails2Edit(RejectionOutDetails2Info rejectionoutdetails2info)
        {
            // Overwrites one line, identified by rejectionOutDetails2Id. Unlike Add, it sends
            // extraDate and no branchId. Failures are shown and swallowed.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDBOperation = new SqlCommand("RejectionOutDetails2Edit", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                // This is the key of the line to overwrite. If no line has it, ExecuteNonQuery
                // still returns normally and nothing tells the caller.
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionOutDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.RejectionOutDetails2Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionOutDetails1Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.RejectionOutDetails1Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.ReceiptDetails2Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.BatchId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.GodownId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@qty", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionoutdetails2info.Qty;
                prmDBOperation = cmdDBOperation.Parameters.Add("@freeQty", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionoutdetails2info.FreeQty;
                prmDBOperation = cmdDBOperation.Parameters.Add("@rate", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionoutdetails2info.Rate;
                prmDBOperation = cmdDBOperation.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.UnitId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@amount", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionoutdetails2info.Amount;
                // ExtraDate goes as SqlDbType.DateTime, whose range starts in 1753. An earlier
                // value fails the call, and with the catch below that failure is only shown to the
                // user.
                prmDBOperation = cmdDBOperation.Parameters.Add("@extraDate", SqlDbType.DateTime);
                prmDBOperation.Value = rejectionoutdetails2info.ExtraDate;
                prmDBOperation = cmdDBOperation.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.Extra1;
                prmDBOperation = cmdDBOperation.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionoutdetails2info.Extra2;
                cmdDBOperation.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // The method returns normally after a failed update, so the caller cannot tell it
                // from a successful one.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        // To get all details from RejectionOutDetails2 Table
        public DataTable RejectionOutDetails2ViewAll()
        {
            // The table is built before the try, so it is returned even when the query fails, in
            // that case with no rows.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaDBOperation = new SqlDataAdapter("RejectionOutDetails2ViewAll", sqlcon);
                sqldaDBOperation.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill creates columns from the result set and appends the rows. The connection is
                // already open, so Fill leaves it open for the finally block to close.
                sqldaDBOperation.Fill(dtbl);
            }
            catch (Exception ex)
            {
                // The error is only shown, and the caller receives the table either way.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
 
        }

        // To search a particular detail in RejectionOutDetails2
        public RejectionOutDetails2Info RejectionOutDetails2View(string rejectionOutDetails2Id)
        {
            // This object is returned as it is when no row matches, with every field at its
            // default.
            RejectionOutDetails2Info rejectionoutdetails2info = new RejectionOutDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDBOperation = new SqlCommand("RejectionOutDetails2View", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionOutDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionOutDetails2Id;
                // Values are taken by column position, 0 through 12, which ties this method to the
                // column order of the procedure's result.
                SqlDataReader dtrDBOperation = cmdDBOperation.ExecuteReader();
                // Each row read overwrites the same object, so with several rows the last one's
                // values are kept.
                while (dtrDBOperation.Read())
                {
                    rejectionoutdetails2info.RejectionOutDetails2Id = dtrDBOperation[0].ToString();
                    rejectionoutdetails2info.RejectionOutDetails1Id = dtrDBOperation[1].ToString();
                    rejectionoutdetails2info.ReceiptDetails2Id = dtrDBOperation[2].ToString();
                    rejectionoutdetails2info.BatchId = dtrDBOperation[3].ToString();
                    rejectionoutdetails2info.GodownId = dtrDBOperation[4].ToString();
                    // A NULL quantity, rate or amount reads as an empty string, and decimal.Parse
                    // throws in the current culture. Since this catch does not rethrow, the method
                    // then returns the object with only the fields set before the failing column,
                    // for example just the five ids when Qty fails.
                    rejectionoutdetails2info.Qty = decimal.Parse(dtrDBOperation[5].ToString());
                    rejectionoutdetails2info.FreeQty = decimal.Parse(dtrDBOperation[6].ToString());
                    rejectionoutdetails2info.Rate = decimal.Parse(dtrDBOperation[7].ToString());
                    rejectionoutdetails2info.UnitId = dtrDBOperation[8].ToString();
                    rejectionoutdetails2info.Amount = decimal.Parse(dtrDBOperation[9].ToString());
                    // DateTime.Parse reads the date's text in the current culture. A NULL date
                    // fails the same way, leaving ExtraDate, Extra1 and Extra2 unset in the
                    // returned object.
                    rejectionoutdetails2info.ExtraDate= DateTime.Parse(dtrDBOperation[10].ToString());
                    rejectionoutdetails2info.Extra1 = dtrDBOperation[11].ToString();
                    rejectionoutdetails2info.Extra2 = dtrDBOperation[12].ToString();

                }
                // This line is reached only when every row was read. On an error the finally block
                // still closes the connection.
                dtrDBOperation.Close();
            }
            catch (Exception ex)
            {
                // Unlike the matching view of customer-side lines, this catch does not rethrow, so
                // callers cannot rely on an exception to learn that the lookup failed.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return rejectionoutdetails2info;
        }

        //To delete a particular detail in RejectionOutDetails2
        public void RejectionOutDetails2Delete(string RejectionOutDetails2Id)
        {
            // Removes one line by its id, showing and swallowing any failure.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The id is sent as VarChar. An id that matches nothing is not reported, since the
                // row count from ExecuteNonQuery is not checked.
                SqlCommand cmdDBOperation = new SqlCommand("RejectionOutDetails2Delete", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionOutDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = RejectionOutDetails2Id;
                cmdDBOperation.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // With the failure swallowed, the method returns normally whether or not the line
                // was deleted.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
 
        }
        // To get maximum of RejectionOutDetails2Id in RejectionOutDetails2 Table
        public int RejectionOutDetails2GetMax()
        {
            // id stays at 0 and is returned as 0 when either the query or the parse fails.
            int id = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDBOperation = new SqlCommand("RejectionOutDetails2Max", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar gives the first column of the first row, so 12 becomes "12" and
                // then 12. DBNull turns into an empty string, which int.Parse rejects, and no row
                // gives null, on which ToString throws. Both cases leave id at 0.
                id = int.Parse(cmdDBOperation.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // The error is only shown, so callers get 0 for a failure and cannot tell it from
                // a real 0.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return id;
        }

        //To search RejectionOutDetails2 Table by RejectionOutMasterId
        public DataTable RejectionOutDetails2ViewByRejectionOutMasterId(string strRejectionOutMasterId)
        {
            // The table is created first so the caller always gets one, with no rows if the query
            // fails.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaDBOperation = new SqlDataAdapter("RejectionOutDetails2ViewByRejectionOutMasterId", sqlcon);
                sqldaDBOperation.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                // The master id, passed as VarChar under @rejectionOutMasterId, is the only
                // filter. The procedure decides which detail lines belong to it.
                prmDBOperation = sqldaDBOperation.SelectCommand.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                prmDBOperation.Value = strRejectionOutMasterId;
                sqldaDBOperation.Fill(dtbl);

            }
            catch (Exception ex)
            {
                // The error is swallowed as in the other reads, so an id with no lines and a
                // failed query both return a table with no rows.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
 
    }
}
