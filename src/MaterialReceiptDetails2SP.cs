/*
 * Wraps the stored procedures for material receipt second-level detail lines: insert, update,
 * read, list, delete and max, plus lookups by receipt master, a deletability check, used
 * quantities and remaining-quantity views tied to rejection-out and purchase documents. Each
 * method opens the inherited sqlcon if it is closed, runs one stored procedure, and closes the
 * connection in finally, so no open connection survives a call. Add, edit and delete rethrow after
 * showing the error, so the caller sees the failure. Every other method swallows the error after
 * the DravitroMessage box and returns its starting default: an empty table, a default info object,
 * 0 or false. Insert and update also stamp the shared PublicVariables._branchId on the row.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace ValtaTra
{
    /// <summary>
    /// Derives from DBConnection for sqlcon. Every method closes it in finally, so a connection the
    /// caller had open is closed after any call.
    /// </summary>
    class MaterialReceiptDetails2SP : DBConnection
    {
        #region Method
        /// <summary>
        /// Inserts one receipt line. Any database error is shown to the user and then rethrown, so
        /// the caller's save stops.
        /// </summary>
        public void MaterialReceiptDetails2Add(MaterialReceiptDetails2Info materialreceiptdetails2info)
        {
            // Eleven values go out: ten from the info object plus the branch id. ReceiptDetails2Id
            // and ExtraDate are not sent, so both are left to the procedure, and no id comes back
            // to the caller.
            try
            {


                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("MaterialReceiptDetails2Add", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcom.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.ReceiptDetails1Id;

                sqlpara = sqlcom.Parameters.Add("@batchId", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.BatchId;

                sqlpara = sqlcom.Parameters.Add("@godownId", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.GodownId;

                sqlpara = sqlcom.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlpara.Value = materialreceiptdetails2info.Qty;

                sqlpara = sqlcom.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlpara.Value = materialreceiptdetails2info.FreeQty;

                sqlpara = sqlcom.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlpara.Value = materialreceiptdetails2info.Rate;

                sqlpara = sqlcom.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.UnitId;
                               
                sqlpara = sqlcom.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlpara.Value = materialreceiptdetails2info.Amount;

                sqlpara = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.Extra1;

                sqlpara = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.Extra2;

                sqlpara = sqlcom.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is read from the shared static when the call runs, so the line is
                // saved under whichever branch is current at that moment.
                sqlpara.Value = PublicVariables._branchId;

                sqlcom.ExecuteNonQuery();

                
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            
           
                   

        }
        #endregion

        #region Update
        /// <summary>
        /// Updates the line named by ReceiptDetails2Id, sending that id plus the same ten values
        /// and the current branch id as the add.
        /// </summary>
        public void MaterialReceiptDetails2Edit(MaterialReceiptDetails2Info materialreceiptdetails2info)
        {
            try
            {


                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("MaterialReceiptDetails2Edit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcom.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.ReceiptDetails2Id;
                

                sqlpara = sqlcom.Parameters.Add("@receiptDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.ReceiptDetails1Id;

                sqlpara = sqlcom.Parameters.Add("@batchId", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.BatchId;

                sqlpara = sqlcom.Parameters.Add("@godownId", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.GodownId;

                sqlpara = sqlcom.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlpara.Value = materialreceiptdetails2info.Qty;

                sqlpara = sqlcom.Parameters.Add("@freeQty", SqlDbType.Decimal);
                sqlpara.Value = materialreceiptdetails2info.FreeQty;

                sqlpara = sqlcom.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlpara.Value = materialreceiptdetails2info.Rate;

                sqlpara = sqlcom.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.UnitId;

                sqlpara = sqlcom.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlpara.Value = materialreceiptdetails2info.Amount;

                sqlpara = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.Extra1;

                sqlpara = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = materialreceiptdetails2info.Extra2;

                sqlpara = sqlcom.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlpara.Value = PublicVariables._branchId;

               
             

                sqlcom.ExecuteNonQuery();


            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrowing after the message box lets the calling code stop its save. An edit
                // failure therefore cannot look like success, as it can in the read methods.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }


        #endregion

        #region Select
        /// <summary>
        /// Lists every row the procedure returns into a new table. On failure the empty table
        /// created at the start comes back, so an empty result may mean either no rows or a shown
        /// error.
        /// </summary>
        public DataTable MaterialReceiptDetails2ViewAll()
        {
            DataTable dtTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("MaterialReceiptDetails2ViewAll", sqlcon);

                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqladap.Fill(dtTable);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return dtTable;

        }


        /// <summary>
        /// Reads one line by ReceiptDetails2Id, mapping columns 0 to 11 by position, so the
        /// procedure's column order must match these indexes. With no row the object keeps its
        /// defaults; with several, each pass overwrites the fields and the last row wins.
        /// </summary>
        public MaterialReceiptDetails2Info MaterialReceiptDetails2View(string receiptDetails2Id)
        {
            MaterialReceiptDetails2Info varMaterialReceiptDetails2Info = new MaterialReceiptDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("MaterialReceiptDetails2View", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcom.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                sqlpara.Value = receiptDetails2Id;


                // The reader uses default behavior and rides on sqlcon, so closing the connection
                // in finally also ends it when an error skips the Close call below.
                SqlDataReader dr = sqlcom.ExecuteReader();
                while (dr.Read())
                {
                    varMaterialReceiptDetails2Info.ReceiptDetails2Id = dr[0].ToString();
                    varMaterialReceiptDetails2Info.ReceiptDetails1Id = dr[1].ToString();
                    varMaterialReceiptDetails2Info.BatchId = dr[2].ToString();
                    varMaterialReceiptDetails2Info.GodownId = dr[3].ToString();
                    // NULL columns become empty strings, and Decimal.Parse throws on them. The
                    // catch shows the error and returns the object filled only up to the failing
                    // column. Example: a Qty of 10.000 round-trips through ToString and Parse as
                    // 10.000m, because both use the current culture.
                    varMaterialReceiptDetails2Info.Qty = Decimal.Parse(dr[4].ToString());
                    varMaterialReceiptDetails2Info.FreeQty = Decimal.Parse(dr[5].ToString());
                    varMaterialReceiptDetails2Info.Rate = Decimal.Parse(dr[6].ToString());
                    varMaterialReceiptDetails2Info.UnitId = dr[7].ToString();
                    varMaterialReceiptDetails2Info.Amount = Decimal.Parse(dr[8].ToString());
                    // ExtraDate is never sent by add or edit, so this value is produced on the
                    // database side. DateTime.Parse fails on a NULL in the same way the decimals
                    // do.
                    varMaterialReceiptDetails2Info.ExtraDate = DateTime.Parse(dr[9].ToString());
                    varMaterialReceiptDetails2Info.Extra1 = dr[10].ToString();
                    varMaterialReceiptDetails2Info.Extra2 = dr[11].ToString();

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

            return varMaterialReceiptDetails2Info;
        }

        /// <summary>
        /// Deletes one line by id and, like add and edit, rethrows after the message box so the
        /// caller sees the failure.
        /// </summary>
        public void MaterialReceiptDetails2Delete(string ReceiptDetails2Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("MaterialReceiptDetails2Delete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcom.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                sqlpara.Value = ReceiptDetails2Id;
                sqlcom.ExecuteNonQuery();


            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        #endregion

        #region GetMax
        /// <summary>
        /// Returns the integer the max procedure selects; for example, a scalar 120 becomes "120"
        /// and then 120. A NULL result makes ToString throw, and a non-integer string makes
        /// Int32.Parse throw. Either is caught, the message is shown and 0 is returned, so 0 also
        /// marks a failure.
        /// </summary>
        public Int32 MaterialReceiptDetails2GetMax()
        {
            Int32 MaterialReceiptDetails2GetMax = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("MaterialReceiptDetails2Max", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                MaterialReceiptDetails2GetMax = Int32.Parse(sqlcom.ExecuteScalar().ToString());


            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return MaterialReceiptDetails2GetMax;
        }
        #endregion

        #region ViewBy
        /// <summary>
        /// MaterialReceiptDetails2
        /// </summary>
        /// <param name="strReceiptMasterId"></param>
        /// <returns></returns>
        public DataTable MaterialReceiptDetails2ViewByReceiptMasterId(string strReceiptMasterId)
        {
            // Lists the lines of one receipt master. Unlike add and edit, no branch id is sent
            // here, so the rows depend only on the master id and the procedure. Errors are shown
            // with the literal "MRD2SP1:" prefix, which
            // ManufacturingJournalDetails1ViewallbyMasterId also uses, and an empty table is
            // returned.
            DataTable dtTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("MaterialReceiptDetails2ViewByReceiptMasterId", sqlcon);

                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqladap.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                sqlpara.Value = strReceiptMasterId;


                sqladap.Fill(dtTable);
                
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("MRD2SP1:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return dtTable;
        }
        #endregion

        #region ReferenceCheck
        /// <summary>
        /// Asks the procedure whether the line may be deleted and parses its single value with
        /// bool.Parse, which accepts only "True" or "False" in any letter case. A SQL bit arrives
        /// as a Boolean whose ToString gives "True" or "False", so bit 1 yields true. A numeric
        /// "1", a NULL, or any database error is caught, shown and reported as false, so the answer
        /// falls back to not deletable.
        /// </summary>
        public bool MaterialReceiptDetails2ReferenceCheck(string ReceiptDetails2Id)
        {
            bool isAbleToDelete = false;
 
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("MaterialReceiptDetails2ReferenceCheck", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcom.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                sqlpara.Value = ReceiptDetails2Id;

                isAbleToDelete=bool.Parse(sqlcom.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                isAbleToDelete = false;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }

            return isAbleToDelete;
        }
        #endregion

        #region InvoiceItemCommonTable
        /// <summary>
        /// MaterialReceiptUsedQtyGetByreceiptDetails2Id
        /// </summary>
        /// <param name="strReceiptDetails2Id"></param>
        /// <returns></returns>
        public DataTable MaterialReceiptUsedQtyGetByreceiptDetails2Id(string strReceiptDetails2Id)
        {
            // Returns whatever table the used-quantity procedure produces for one receipt line.
            // Its columns are not read here, so callers depend directly on the procedure's result
            // shape. On failure the empty table is returned after the message.
            DataTable dtTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("MaterialReceiptUsedQtyGetByreceiptDetails2Id", sqlcon);

                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqladap.SelectCommand.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                sqlpara.Value = strReceiptDetails2Id;


                sqladap.Fill(dtTable);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return dtTable;
        }

        /// <summary>
        /// Lists the lines of one receipt master together with what the procedure reports as
        /// remaining, passing a rejection-out master id as the second filter. Any remaining figure
        /// is worked out entirely in the procedure, and errors give an empty table.
        /// </summary>
        public DataTable MaterialReceiptDetails2ViewByMaterialReceiptMasterIdWithRemaining(string strMaterialReceiptMasterId, string strRejectionOutMasterId)
        {
            DataTable dtTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("MaterialReceiptDetails2ViewByMaterialReceiptMasterIdWithRemaining", sqlcon);

                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqladap.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                sqlpara.Value = strMaterialReceiptMasterId;


                sqlpara = sqladap.SelectCommand.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                sqlpara.Value = strRejectionOutMasterId;

                // Fill runs on the already-open connection and leaves it open; the finally block
                // is what closes it.
                sqladap.Fill(dtTable);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return dtTable;
        }

        public DataTable MRDtls2ViewByMRMasterIdWithRemainingByNotInCurrPI(string strMaterialReceiptMasterId, string strPIMasterId)
        {
            DataTable dtTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("MRDtls2ViewByMRMasterIdWithRemainingByNotInCurrPI", sqlcon);

                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqladap.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                sqlpara.Value = strMaterialReceiptMasterId;


                sqlpara = sqladap.SelectCommand.Parameters.Add("@purchaseMasterId", SqlDbType.VarChar);
                sqlpara.Value = strPIMasterId;

                sqladap.Fill(dtTable);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return dtTable;
        }

        /// <summary>
        /// Reads a single line with its remaining figure for a given rejection-out detail line,
        /// using the same 12-column positional mapping as MaterialReceiptDetails2View, so the
        /// procedure must return columns in that order. An empty result gives a default object. A
        /// NULL numeric or date column stops the mapping at that column, and the partly filled
        /// object is returned after the message.
        /// </summary>
        public MaterialReceiptDetails2Info MaterialReceiptDetails2ViewByMaterialReceiptDetails2IdWithRemaining(string receiptDetails2Id, string rejectionOutDtls1Id)
        {
            MaterialReceiptDetails2Info varMaterialReceiptDetails2Info = new MaterialReceiptDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("MaterialReceiptDetails2ViewByMaterialReceiptDetails2IdWithRemaining", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcom.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                sqlpara.Value = receiptDetails2Id;

                // The C# argument is rejectionOutDtls1Id but the procedure parameter is
                // @rejectionOutDetails1Id; only the @-name has to match the procedure.
                sqlpara = sqlcom.Parameters.Add("@rejectionOutDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = rejectionOutDtls1Id;

              
                SqlDataReader dr = sqlcom.ExecuteReader();
                while (dr.Read())
                {
                    varMaterialReceiptDetails2Info.ReceiptDetails2Id = dr[0].ToString();
                    varMaterialReceiptDetails2Info.ReceiptDetails1Id = dr[1].ToString();
                    varMaterialReceiptDetails2Info.BatchId = dr[2].ToString();
                    varMaterialReceiptDetails2Info.GodownId = dr[3].ToString();
                    varMaterialReceiptDetails2Info.Qty = Decimal.Parse(dr[4].ToString());
                    varMaterialReceiptDetails2Info.FreeQty = Decimal.Parse(dr[5].ToString());
                    varMaterialReceiptDetails2Info.Rate = Decimal.Parse(dr[6].ToString());
                    varMaterialReceiptDetails2Info.UnitId = dr[7].ToString();
                    varMaterialReceiptDetails2Info.Amount = Decimal.Parse(dr[8].ToString());
                    varMaterialReceiptDetails2Info.ExtraDate = DateTime.Parse(dr[9].ToString());
                    varMaterialReceiptDetails2Info.Extra1 = dr[10].ToString();
                    varMaterialReceiptDetails2Info.Extra2 = dr[11].ToString();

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

            return varMaterialReceiptDetails2Info;
        }

        public MaterialReceiptDetails2Info MRDetails2ViewByMRDetails2IdWithRemainingNotInCurrPI(string receiptDetails2Id, string purchaseDetails1Id)
        {
            MaterialReceiptDetails2Info varMaterialReceiptDetails2Info = new MaterialReceiptDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("MRDetails2ViewByMRDetails2IdWithRemainingNotInCurrPI", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcom.Parameters.Add("@receiptDetails2Id", SqlDbType.VarChar);
                sqlpara.Value = receiptDetails2Id;

                sqlpara = sqlcom.Parameters.Add("@purchaseDetails1Id", SqlDbType.VarChar);
                sqlpara.Value = purchaseDetails1Id;


                SqlDataReader dr = sqlcom.ExecuteReader();
                while (dr.Read())
                {
                    varMaterialReceiptDetails2Info.ReceiptDetails2Id = dr[0].ToString();
                    varMaterialReceiptDetails2Info.ReceiptDetails1Id = dr[1].ToString();
                    varMaterialReceiptDetails2Info.BatchId = dr[2].ToString();
                    varMaterialReceiptDetails2Info.GodownId = dr[3].ToString();
                    varMaterialReceiptDetails2Info.Qty = Decimal.Parse(dr[4].ToString());
                    varMaterialReceiptDetails2Info.FreeQty = Decimal.Parse(dr[5].ToString());
                    varMaterialReceiptDetails2Info.Rate = Decimal.Parse(dr[6].ToString());
                    varMaterialReceiptDetails2Info.UnitId = dr[7].ToString();
                    varMaterialReceiptDetails2Info.Amount = Decimal.Parse(dr[8].ToString());
                    varMaterialReceiptDetails2Info.ExtraDate = DateTime.Parse(dr[9].ToString());
                    varMaterialReceiptDetails2Info.Extra1 = dr[10].ToString();
                    varMaterialReceiptDetails2Info.Extra2 = dr[11].ToString();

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

            return varMaterialReceiptDetails2Info;
        }
        #endregion
    }
}
