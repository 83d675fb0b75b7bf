/*
 * Stores and fetches second-level delivery note lines by calling stored procedures by name, one
 * procedure call per method. The class declares no fields of its own and works only through the
 * inherited sqlcon, so calls can come in any order. Add and Edit copy fields from a
 * DeliveryNoteDetails2Info into typed parameters and add the branch from
 * PublicVariables._branchId. Delete sends only the line id. Single-line reads copy a twelve-column
 * row into a fresh info object by column position, and list reads fill a DataTable with whatever
 * columns the procedure returns. The Remaining and NotInCurrSI variants send a second id alongside
 * the first.
 */
#region USING

using System;
using System.Data;
using System.Data.SqlClient;

#endregion

namespace ValtaTra
{
    /// <summary>
    /// Data access for second-level delivery note lines through stored procedures on the shared
    /// connection sqlcon. Every method opens sqlcon only when it is closed and always closes it in
    /// finally, so no call leaves it open for the next one. Errors are shown in a message box. Add,
    /// Edit and Delete then pass them on, so the note's save stops; the other methods give a default
    /// result on failure: an empty table, an unfilled info object, 0 or false.
    /// </summary>
    class DeliveryNoteDetails2SP : DBConnection
    {
        #region METHODS

        //Add
        public void DeliveryNoteDetails2Add(DeliveryNoteDetails2Info deliverynotedetails2info)
        {
            // Any exception, whether from opening the connection, a missing procedure or a
            // constraint failure, ends in the catch below. The row is then not written, and the
            // exception is passed on to the caller.
            try
            {
                // The State check is needed because sqlcon is shared and Open throws
                // InvalidOperationException on a connection that is already open; the same guard
                // opens every method below.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The command text is only the procedure's name. Setting
                // CommandType.StoredProcedure on the next line makes SqlClient call that procedure
                // and pass the parameters below to it by name.
                SqlCommand cmdDeliveryNoteDetails2Add = new SqlCommand("DeliveryNoteDetails2Add", sqlcon);
                cmdDeliveryNoteDetails2Add.CommandType = CommandType.StoredProcedure;
                // The object created here is replaced by the first Parameters.Add. The variable is
                // then reassigned by each Add, so each following Value line sets the parameter
                // just added.
                SqlParameter paraDeliveryNoteDetails2Add = new SqlParameter();

                // Parameters bind by name, so each name must match the procedure's parameter and
                // the order of the Add calls does not matter. A property left null gives a null
                // Value, and SqlClient does not send such a parameter, so the procedure uses its
                // default or reports a missing parameter.
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.DeliveryNoteDetails1Id;
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@batchId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.BatchId;
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@godownId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.GodownId;
                // Qty, FreeQty, Rate and Amount are sent exactly as the caller set them. Amount is
                // not worked out from Qty and Rate here, so with Qty 10, Rate 2.5 and Amount 20
                // the value 20 is stored.
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@qty", SqlDbType.Decimal);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.Qty;
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@freeQty", SqlDbType.Decimal);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.FreeQty;
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@rate", SqlDbType.Decimal);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.Rate;
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@unitId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.UnitId;
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@amount", SqlDbType.Decimal);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.Amount;
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@extra1", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.Extra1;
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@extra2", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Add.Value = deliverynotedetails2info.Extra2;
                // The branch comes from the global PublicVariables._branchId and not from the info
                // object, so every line written by a call goes to whatever branch is current at
                // that moment.
                paraDeliveryNoteDetails2Add = cmdDeliveryNoteDetails2Add.Parameters.Add("@branchId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Add.Value = PublicVariables._branchId;
                // The row count that ExecuteNonQuery returns is not used; the method ends normally
                // whenever the procedure raises no error.
                cmdDeliveryNoteDetails2Add.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception is shown and passed on, so the caller's save stops.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
                // A bare throw passes the original exception on with its stack trace kept; the
                // finally block runs and closes sqlcon before the caller sees it.
                throw;
            }
            finally
            {
                // This runs on success and on failure, after the message box in the failure case.
                sqlcon.Close();
            }
        }

        //Edit
        public void DeliveryNoteDetails2Edit(DeliveryNoteDetails2Info deliverynotedetails2info)
        {
            // Edit sends the same field parameters as Add and one more, the id of the row to
            // change. A failure is shown and then passed on, in the same way as in Add.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdDeliveryNoteDetails2Edit = new SqlCommand("DeliveryNoteDetails2Edit", sqlcon);
                cmdDeliveryNoteDetails2Edit.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDeliveryNoteDetails2Edit = new SqlParameter();

                // This id picks the row to update; the parameters after it carry the new values,
                // including the parent id from DeliveryNoteDetails1Id, which can therefore change
                // too.
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.DeliveryNoteDetails2Id;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@deliveryNoteDetails1Id", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.DeliveryNoteDetails1Id;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@batchId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.BatchId;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@godownId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.GodownId;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@qty", SqlDbType.Decimal);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.Qty;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@freeQty", SqlDbType.Decimal);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.FreeQty;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@rate", SqlDbType.Decimal);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.Rate;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@unitId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.UnitId;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@amount", SqlDbType.Decimal);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.Amount;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@extra1", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.Extra1;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@extra2", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Edit.Value = deliverynotedetails2info.Extra2;
                paraDeliveryNoteDetails2Edit = cmdDeliveryNoteDetails2Edit.Parameters.Add("@branchId", SqlDbType.VarChar);
                // As in Add, the branch written is the current global one, whichever branch the
                // row had before.
                paraDeliveryNoteDetails2Edit.Value = PublicVariables._branchId;
                // The affected-row count is discarded, so an id that matches no row ends normally
                // and gives the caller no sign that nothing changed.
                cmdDeliveryNoteDetails2Edit.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
                // Passing the exception on lets the caller stop its save after the user has seen
                // the message.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        //ViewAll
        public DataTable DeliveryNoteDetails2ViewAll()
        {
            // The table is created before the try. A failure therefore returns a table with
            // neither rows nor columns, while an empty result from the procedure still carries the
            // procedure's columns.
            DataTable dtblDeliveryNoteDetails2ViewAll = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // No parameters are sent, so this code applies no branch or other filter; any
                // filtering happens inside the procedure.
                SqlDataAdapter adaDeliveryNoteDetails2ViewAll = new SqlDataAdapter("DeliveryNoteDetails2ViewAll", sqlcon);
                adaDeliveryNoteDetails2ViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves a connection open if it was already open, so sqlcon stays open until
                // the finally block closes it.
                adaDeliveryNoteDetails2ViewAll.Fill(dtblDeliveryNoteDetails2ViewAll);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblDeliveryNoteDetails2ViewAll;
        }

        //View
        public DeliveryNoteDetails2Info DeliveryNoteDetails2View(string deliveryNoteDetails2Id)
        {
            // The info object is built before the try and returned in every case. If no row comes
            // back or reading fails at once, it holds only what its constructor set.
            DeliveryNoteDetails2Info deliverynotedetails2info = new DeliveryNoteDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdDeliveryNoteDetails2View = new SqlCommand("DeliveryNoteDetails2View", sqlcon);
                cmdDeliveryNoteDetails2View.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDeliveryNoteDetails2View = new SqlParameter();

                paraDeliveryNoteDetails2View = cmdDeliveryNoteDetails2View.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                paraDeliveryNoteDetails2View.Value = deliveryNoteDetails2Id;
                // The reader uses sqlcon, which the finally block closes whether or not the loop
                // completes.
                SqlDataReader drdDeliveryNoteDetails2View = cmdDeliveryNoteDetails2View.ExecuteReader();
                // Each row read overwrites the fields, so with several rows the last one wins.
                // With no rows the loop body never runs.
                while (drdDeliveryNoteDetails2View.Read())
                {
                    // Columns are read by position 0 to 11, so the procedure's select list must
                    // keep this order. Renaming a column has no effect, but moving one changes
                    // which field it fills.
                    deliverynotedetails2info.DeliveryNoteDetails2Id = (drdDeliveryNoteDetails2View[0].ToString());
                    deliverynotedetails2info.DeliveryNoteDetails1Id = (drdDeliveryNoteDetails2View[1].ToString());
                    deliverynotedetails2info.BatchId = (drdDeliveryNoteDetails2View[2].ToString());
                    deliverynotedetails2info.GodownId = (drdDeliveryNoteDetails2View[3].ToString());
                    // Numbers are round-tripped through text. A value of 12.5 becomes "12.5" and
                    // parses back to 12.5m under the current culture. A NULL column yields DBNull,
                    // whose text is empty. decimal.Parse throws FormatException on that, so the
                    // method ends in the catch and returns an object whose fields before this one
                    // are set and whose later fields are not.
                    deliverynotedetails2info.Qty = decimal.Parse(drdDeliveryNoteDetails2View[4].ToString());
                    deliverynotedetails2info.FreeQty = decimal.Parse(drdDeliveryNoteDetails2View[5].ToString());
                    deliverynotedetails2info.Rate = decimal.Parse(drdDeliveryNoteDetails2View[6].ToString());
                    deliverynotedetails2info.UnitId = (drdDeliveryNoteDetails2View[7].ToString());
                    deliverynotedetails2info.Amount = decimal.Parse(drdDeliveryNoteDetails2View[8].ToString());
                    // DateTime.Parse of the column's text behaves the same way. A NULL date gives
                    // empty text and throws, so Extra1 and Extra2 stay unset in the returned
                    // object.
                    deliverynotedetails2info.ExtraDate = DateTime.Parse(drdDeliveryNoteDetails2View[9].ToString());
                    deliverynotedetails2info.Extra1 = (drdDeliveryNoteDetails2View[10].ToString());
                    deliverynotedetails2info.Extra2 = (drdDeliveryNoteDetails2View[11].ToString());
                }
                drdDeliveryNoteDetails2View.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Callers get an object in every case, so a missing row is told apart only by its
            // fields keeping their constructed values.
            return deliverynotedetails2info;
        }


        //Delete
        public void DeliveryNoteDetails2Delete(string DeliveryNoteDetails2Id)
        {
            // Delete sends only the line id; no branch is passed. It does not call
            // DeliveryNoteDetails2ReferenceCheck itself, so any such check must be made by the
            // caller first.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdDeliveryNoteDetails2Delete = new SqlCommand("DeliveryNoteDetails2Delete", sqlcon);
                cmdDeliveryNoteDetails2Delete.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDeliveryNoteDetails2Delete = new SqlParameter();

                paraDeliveryNoteDetails2Delete = cmdDeliveryNoteDetails2Delete.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                paraDeliveryNoteDetails2Delete.Value = DeliveryNoteDetails2Id;
                // The affected-row count is ignored, so deleting an id that does not exist ends
                // normally.
                cmdDeliveryNoteDetails2Delete.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
                // As in Add and Edit, the error is passed on after the message so the calling
                // operation stops.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        //Get Max
        public int DeliveryNoteDetails2GetMax()
        {
            // 0 stays the result whenever the try fails, so a caller cannot tell a failure from a
            // real maximum of 0 by the value alone.
            int maxno = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdMax = new SqlCommand("DeliveryNoteDetails2Max", sqlcon);
                cmdMax.CommandType = CommandType.StoredProcedure;
                // The scalar is parsed as text. A result of 17 gives "17" and returns 17. A NULL
                // result is DBNull, whose empty text makes int.Parse throw. No row at all gives
                // null, and ToString then throws. A value above int.MaxValue overflows. Each of
                // these failures shows a message and returns 0.
                maxno = int.Parse(cmdMax.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return maxno;

        }

        //View By Delivery Note Master Id
        public DataTable DeliveryNoteDetails2ViewByDeliveryNoteMasterId(string strDeliveryNoteMasterId)
        {
            // As in DeliveryNoteDetails2ViewAll, a failure returns a table with no columns, while
            // a master id with no lines returns the procedure's columns with zero rows.
            DataTable dtblDeliveryNoteDetails2ViewByDeliveryNoteMasterId = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adaDeliveryNoteDetails2ViewByDeliveryNoteMasterId = new SqlDataAdapter("DeliveryNoteDetails2ViewByDeliveryNoteMasterId", sqlcon);
                adaDeliveryNoteDetails2ViewByDeliveryNoteMasterId.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDeliveryNoteDetails2ViewByDeliveryNoteMasterId = new SqlParameter();

                // The master id is passed as given; an id with no lines is not an error and simply
                // fills no rows.
                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterId = adaDeliveryNoteDetails2ViewByDeliveryNoteMasterId.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterId.Value = strDeliveryNoteMasterId;
                adaDeliveryNoteDetails2ViewByDeliveryNoteMasterId.Fill(dtblDeliveryNoteDetails2ViewByDeliveryNoteMasterId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblDeliveryNoteDetails2ViewByDeliveryNoteMasterId;

        }
        //Reference Check
        public bool DeliveryNoteDetails2ReferenceCheck(string DeliveryNoteDetails2Id)
        {
            // The result is false only when the scalar's text parses as False. A parse result of
            // True, and every exception, including a null scalar or a failure to open the
            // connection, lead to true.
            bool existenceResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdExists = new SqlCommand("DeliveryNoteDetails2ReferenceCheck", sqlcon);
                cmdExists.CommandType = CommandType.StoredProcedure;
                SqlParameter paraExists = new SqlParameter();

                // The id is the only input; what counts as a reference is decided inside the
                // procedure.
                paraExists = cmdExists.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                paraExists.Value = DeliveryNoteDetails2Id;
                // bool.Parse accepts only "True" or "False" in any case. A bit column converts to
                // that text, but a numeric 1 or 0 gives "1" or "0", which throws. For example, a
                // scalar of 1 ends in the catch and returns true.
                existenceResult = bool.Parse(cmdExists.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                // On any failure the result is true, so the line is treated as referenced.
                existenceResult = true;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return existenceResult;

        }
        //DeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id
        public DataTable DeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id(string strDeliveryNoteDetails2Id)
        {
            // The table is built before the try, so on failure the caller gets a table with no
            // rows and no columns.
            DataTable dtblDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adaDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id = new SqlDataAdapter("DeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id", sqlcon);
                adaDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id = new SqlParameter();

                // The same line id used by the other methods selects which quantities the
                // procedure returns.
                paraDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id = adaDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id.SelectCommand.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                paraDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id.Value = strDeliveryNoteDetails2Id;
                adaDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id.Fill(dtblDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblDeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id;

        }

        //View By Delivery Note Master Id With Remaining
        public DataTable DeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining(string strDeliveryNoteMasterId, string strRejectionInMasterId)
        {
            // Like DeliveryNoteDetails2ViewByDeliveryNoteMasterId, with a second id sent. On
            // failure the result is a table with no columns.
            DataTable dtblDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adaDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining = new SqlDataAdapter("DeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining", sqlcon);
                adaDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining = new SqlParameter();

                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining = adaDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining.Value = strDeliveryNoteMasterId;
                // The second parameter goes to @rejectionInMasterId. Both are VarChar, so the ids
                // are passed as the caller's strings with no checks here.
                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining = adaDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining.SelectCommand.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining.Value = strRejectionInMasterId;
                adaDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining.Fill(dtblDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining;

        }

        //View By Delivery Note Details2 Id With Remaining

        public DeliveryNoteDetails2Info DeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining(string deliveryNoteDetails2Id, string rejectionInDetails1Id)
        {
            // The same twelve-column mapping as DeliveryNoteDetails2View, from a different
            // procedure that also takes a rejection line id. Its NULL and last-row-wins rules hold
            // here too.
            DeliveryNoteDetails2Info deliverynotedetails2info = new DeliveryNoteDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining = new SqlCommand("DeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining", sqlcon);
                cmdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining = new SqlParameter();

                paraDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining = cmdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                paraDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.Value = deliveryNoteDetails2Id;
                // The second id is sent as @rejectionInDetails1Id. How it changes the returned
                // quantities is decided by the procedure.
                paraDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining = cmdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.Parameters.Add("@rejectionInDetails1Id", SqlDbType.VarChar);
                paraDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.Value = rejectionInDetails1Id;
                SqlDataReader drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining = cmdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.ExecuteReader();
                // Each row overwrites the fields, so the last row read is the one returned.
                while (drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.Read())
                {
                    deliverynotedetails2info.DeliveryNoteDetails2Id = (drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[0].ToString());
                    deliverynotedetails2info.DeliveryNoteDetails1Id = (drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[1].ToString());
                    deliverynotedetails2info.BatchId = (drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[2].ToString());
                    deliverynotedetails2info.GodownId = (drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[3].ToString());
                    // A NULL in any decimal column throws here and leaves later fields, including
                    // ExtraDate, Extra1 and Extra2, at their constructed values.
                    deliverynotedetails2info.Qty = decimal.Parse(drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[4].ToString());
                    deliverynotedetails2info.FreeQty = decimal.Parse(drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[5].ToString());
                    deliverynotedetails2info.Rate = decimal.Parse(drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[6].ToString());
                    deliverynotedetails2info.UnitId = (drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[7].ToString());
                    deliverynotedetails2info.Amount = decimal.Parse(drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[8].ToString());
                    deliverynotedetails2info.ExtraDate = DateTime.Parse(drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[9].ToString());
                    deliverynotedetails2info.Extra1 = (drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[10].ToString());
                    deliverynotedetails2info.Extra2 = (drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining[11].ToString());
                }
                drdDeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return deliverynotedetails2info;
        }

        //DN Details2 View By DN Details2 Id With Remaining Not In Curr SI
        public DeliveryNoteDetails2Info DNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI(string deliveryNoteDetails2Id, string salesDetails1Id)
        {
            // The same twelve-column mapping again, this time with a sales line id as the second
            // input. The returned object follows the same default and partial-fill rules.
            DeliveryNoteDetails2Info deliverynotedetails2info = new DeliveryNoteDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI = new SqlCommand("DNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI", sqlcon);
                cmdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI = new SqlParameter();

                paraDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI = cmdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                paraDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI.Value = deliveryNoteDetails2Id;
                // The sales line id is sent as @salesDetails1Id alongside the delivery note line
                // id.
                paraDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI = cmdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                paraDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI.Value = salesDetails1Id;
                SqlDataReader drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI = cmdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI.ExecuteReader();
                // If the procedure returns more than one row, the last one fills the object.
                while (drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI.Read())
                {
                    deliverynotedetails2info.DeliveryNoteDetails2Id = (drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[0].ToString());
                    deliverynotedetails2info.DeliveryNoteDetails1Id = (drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[1].ToString());
                    deliverynotedetails2info.BatchId = (drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[2].ToString());
                    deliverynotedetails2info.GodownId = (drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[3].ToString());
                    deliverynotedetails2info.Qty = decimal.Parse(drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[4].ToString());
                    deliverynotedetails2info.FreeQty = decimal.Parse(drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[5].ToString());
                    deliverynotedetails2info.Rate = decimal.Parse(drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[6].ToString());
                    deliverynotedetails2info.UnitId = (drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[7].ToString());
                    deliverynotedetails2info.Amount = decimal.Parse(drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[8].ToString());
                    deliverynotedetails2info.ExtraDate = DateTime.Parse(drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[9].ToString());
                    deliverynotedetails2info.Extra1 = (drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[10].ToString());
                    deliverynotedetails2info.Extra2 = (drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI[11].ToString());
                }
                drdDNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK , DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return deliverynotedetails2info;
        }

        //View By Delivery Note Master Id With Remaining not in curr SI
        public DataTable DeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI(string strDeliveryNoteMasterId, string strSIMasterId)
        {
            // Like the other list reads, the table is returned even after a failure, then without
            // columns.
            DataTable dtblDeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The procedure name string here differs from the local variable names. The string
                // is what must match the procedure in the database exactly.
                SqlDataAdapter adaDeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI = new SqlDataAdapter("DeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI", sqlcon);
                adaDeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI = new SqlParameter();

                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI = adaDeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI.Value = strDeliveryNoteMasterId;
                // The sales master id is passed as @salesMasterId, so the procedure receives both
                // the delivery note master and the sales master ids.
                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI = adaDeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                paraDeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI.Value = strSIMasterId;
                adaDeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI.Fill(dtblDeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // The caller gets the filled table, or the empty one if anything above failed.
            return dtblDeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingNotInCurrSI;

        }

        #endregion
    }
}
