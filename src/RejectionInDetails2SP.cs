//*********************        CLASS INFORMATION        ***********************//
/*
Class Name   :  RejectionInDetails2SP
Extends      :  DBConnection
Created Date :  07 - Dec - 2011
Description  :  This file defines the different methods used to connect
 *              to database and get/set the RejectionInDetails2 Table.
*/

using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
   //To connect with the database
    class RejectionInDetails2SP : DBConnection
    {
        // To add the details on RejectionInDetails2 class
        public void RejectionInDetails2Add(RejectionInDetails2Info rejectionindetails2info)
        {
            // Writes one line of goods a customer sent back. Every failure is shown in a message
            // box and then rethrown, so the caller can tell a failed insert
            // from a successful one.
            try
            {
                // sqlcon comes from DBConnection and every method of this class uses it. It is
                // opened only when it is closed, and the finally block closes it after each call,
                // so no method leaves it open for the next one.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // With CommandType.StoredProcedure the command text is the procedure name, and
                // SqlClient binds each added parameter to the procedure by its name, not by the
                // order in which it is added.
                SqlCommand cmdDBOperation = new SqlCommand("RejectionInDetails2Add", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                // Parameters.Add returns the parameter it appended, so each Add followed by a
                // Value assignment sets the value on the parameter just created.
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionInDetails1Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.RejectionInDetails1Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.DeliveryNoteDetails2Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.BatchId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.GodownId;
                // Quantities, rate and amount go as Decimal. Amount is sent exactly as the caller
                // set it; it is not recomputed here from Qty and Rate.
                prmDBOperation = cmdDBOperation.Parameters.Add("@qty", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionindetails2info.Qty;
                prmDBOperation = cmdDBOperation.Parameters.Add("@freeQty", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionindetails2info.FreeQty;
                prmDBOperation = cmdDBOperation.Parameters.Add("@rate", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionindetails2info.Rate;
                prmDBOperation = cmdDBOperation.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.UnitId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@amount", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionindetails2info.Amount;
                prmDBOperation = cmdDBOperation.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.Extra1;
                prmDBOperation = cmdDBOperation.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.Extra2;
                // The branch is not taken from the info object but from PublicVariables._branchId
                // as it stands at the moment of the call, so the line is stored under whatever
                // branch that holds then.
                prmDBOperation = cmdDBOperation.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmDBOperation.Value = PublicVariables._branchId;
                
                // The count of affected rows is discarded, so success here means only that the
                // procedure raised no error.
                cmdDBOperation.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // After the user has seen the message, throw; with no operand rethrows the same
                // exception with its stack trace intact.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, closing the shared connection even while
                // the rethrown exception is leaving the method.
                sqlcon.Close();
            }
        }

        // To edit the details in RejectionInDetails2 Table
        public void RejectionInDetails2Edit(RejectionInDetails2Info rejectionindetails2info)
        {
            // Overwrites one line, identified by rejectionInDetails2Id. It sends extraDate but no
            // branchId, unlike Add. Failures are shown and rethrown.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Edit needs @rejectionInDetails2Id as the key of the row to overwrite. Every
                // other field of the info object is sent too, so a caller that fills only some of
                // them still passes the rest with whatever values they hold.
                SqlCommand cmdDBOperation = new SqlCommand("RejectionInDetails2Edit", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionInDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.RejectionInDetails2Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionInDetails1Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.RejectionInDetails1Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.DeliveryNoteDetails2Id;
                prmDBOperation = cmdDBOperation.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.BatchId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.GodownId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@qty", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionindetails2info.Qty;
                prmDBOperation = cmdDBOperation.Parameters.Add("@freeQty", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionindetails2info.FreeQty;
                prmDBOperation = cmdDBOperation.Parameters.Add("@rate", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionindetails2info.Rate;
                prmDBOperation = cmdDBOperation.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.UnitId;
                prmDBOperation = cmdDBOperation.Parameters.Add("@amount", SqlDbType.Decimal);
                prmDBOperation.Value = rejectionindetails2info.Amount;
                // SqlDbType.DateTime accepts only dates from 1753 onward. An earlier ExtraDate,
                // such as an unset DateTime of year 1, makes this call fail, and the error is
                // shown and rethrown.
                prmDBOperation = cmdDBOperation.Parameters.Add("@extraDate", SqlDbType.DateTime);
                prmDBOperation.Value = rejectionindetails2info.ExtraDate;
                prmDBOperation = cmdDBOperation.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.Extra1;
                prmDBOperation = cmdDBOperation.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionindetails2info.Extra2;
                // As in Add, the affected row count is dropped, so an id that matches no row is
                // not reported as an error here.
                cmdDBOperation.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // The message is shown and then the exception is rethrown, so a failed update
                // reaches the caller just as a failed insert does.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        // To get all details from RejectionInDetails2 Table
        public DataTable RejectionInDetails2ViewAll()
        {
            // The table is created before the try so the method can return it even when opening or
            // filling fails. In that case the caller gets a table with no rows rather than an
            // exception.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaDBOperation = new SqlDataAdapter("RejectionInDetails2ViewAll", sqlcon);
                sqldaDBOperation.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill builds the columns from the procedure's result and adds one row per record.
                // Because the connection was already opened above, Fill leaves it open and the
                // finally block closes it.
                sqldaDBOperation.Fill(dtbl);
            }
            catch (Exception ex)
            {
                // Unlike Add, Edit and Delete, this catch does not rethrow. The table is returned
                // as it stands, and the caller cannot tell a failure from a result with no rows.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
 
        }

        // To search a particular detail in RejectionInDetails2
        public RejectionInDetails2Info RejectionInDetails2View(string rejectionInDetails2Id)
        {
            // When the id matches nothing, the loop body never runs and this fresh object is
            // returned with every field at its default value.
            RejectionInDetails2Info rejectionindetails2info = new RejectionInDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDBOperation = new SqlCommand("RejectionInDetails2View", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionInDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = rejectionInDetails2Id;
                // Columns are read by position, 0 to 12, so the procedure must return them in
                // exactly this order. A reordered select would put values into the wrong fields or
                // fail to parse them.
                SqlDataReader dtrDBOperation = cmdDBOperation.ExecuteReader();
                // If the procedure returns more than one row, each pass overwrites the same
                // object, so the last row's values are the ones returned.
                while (dtrDBOperation.Read())
                {
                    rejectionindetails2info.RejectionInDetails2Id = dtrDBOperation[0].ToString();
                    rejectionindetails2info.RejectionInDetails1Id= dtrDBOperation[1].ToString();
                    rejectionindetails2info.DeliveryNoteDetails2Id= dtrDBOperation[2].ToString();
                    rejectionindetails2info.BatchId = dtrDBOperation[3].ToString();
                    rejectionindetails2info.GodownId = dtrDBOperation[4].ToString();
                    // A NULL column becomes an empty string and decimal.Parse throws. The error is
                    // shown and rethrown, so no partly filled object is returned.
                    // Parsing follows the current culture.
                    rejectionindetails2info.Qty = decimal.Parse(dtrDBOperation[5].ToString());
                    rejectionindetails2info.FreeQty = decimal.Parse(dtrDBOperation[6].ToString());
                    rejectionindetails2info.Rate = decimal.Parse(dtrDBOperation[7].ToString());
                    rejectionindetails2info.UnitId = dtrDBOperation[8].ToString();
                    rejectionindetails2info.Amount = decimal.Parse(dtrDBOperation[9].ToString());
                    // As with the decimals above, a NULL date column becomes an empty string, and
                    // DateTime.Parse throws on it.
                    rejectionindetails2info.ExtraDate= DateTime.Parse(dtrDBOperation[10].ToString());
                    rejectionindetails2info.Extra1 = dtrDBOperation[11].ToString();
                    rejectionindetails2info.Extra2 = dtrDBOperation[12].ToString();

                }
                // The reader is closed here only when every row was read without error. The
                // connection is closed in finally on both paths.
                dtrDBOperation.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Because the exception is rethrown, the return below is reached only when the
                // reader loop completed.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            return rejectionindetails2info;
        }

        //To delete a particular detail in RejectionInDetails2
        public void RejectionInDetails2Delete(string RejectionInDetails2Id)
        {
            // Removes one line by its id. Failures are shown and rethrown as in Add.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The id is sent as VarChar. Since the row count is not checked, deleting an id
                // that matches nothing returns normally.
                SqlCommand cmdDBOperation = new SqlCommand("RejectionInDetails2Delete", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                prmDBOperation = cmdDBOperation.Parameters.Add("@rejectionInDetails2Id", SqlDbType.VarChar);
                prmDBOperation.Value = RejectionInDetails2Id;
                cmdDBOperation.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The exception is rethrown as in Add and Edit, so a caller deleting several lines
                // in a loop stops at the first failure unless it catches the error.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
 
        }
        // To get maximum of RejectionInDetails2Id in RejectionInDetails2 Table
        public int RejectionInDetails2GetMax()
        {
            // id starts at 0, and 0 is what the caller gets back whenever anything in the try
            // fails, because the catch below does not rethrow.
            int id = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDBOperation = new SqlCommand("RejectionInDetails2Max", sqlcon);
                cmdDBOperation.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar returns the first column of the first row. A value of 57 becomes
                // "57" and then 57. A NULL result is DBNull, whose ToString gives an empty string
                // that int.Parse rejects. No row at all gives null, whose ToString throws. Both
                // cases end in the catch with id still 0.
                id = int.Parse(cmdDBOperation.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so a returned 0 may be either a real value
                // or a failure.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return id;
        }
        // To search RejectionInDetails2 Table by RejectionInMasterId
        public DataTable RejectionInDetails2ViewByRejectionInMasterId(string strRejectionInMasterId)
        {
            // As in ViewAll, the table exists before the try, so a table with no rows is returned
            // on failure.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaDBOperation = new SqlDataAdapter("RejectionInDetails2ViewByRejectionInMasterId", sqlcon);
                sqldaDBOperation.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prmDBOperation = new SqlParameter();
                // The only filter is the master id, passed as VarChar under @rejectionInMasterId.
                // The procedure decides which detail rows belong to it.
                prmDBOperation = sqldaDBOperation.SelectCommand.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                prmDBOperation.Value = strRejectionInMasterId;
                
                sqldaDBOperation.Fill(dtbl);

            }
            catch (Exception ex)
            {
                // The error is swallowed as in ViewAll, so a master id with no lines and a failed
                // query both reach the caller as a table with no rows.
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
