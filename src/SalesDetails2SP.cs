/*
 * Maps sales detail rows to and from stored procedures named after each method. It sends
 * SalesDetails2Info fields as named parameters and reads them back by column position 0 to 14. The
 * add and the edit stamp the row with PublicVariables._branchId. The delete, the single-row reads
 * and the listings send no branch, and SalesDetails2ViewAll sends no filter at all. On error, the
 * single-row readers return a partly filled object, and the reference check returns true. The two
 * readers of one row share one column layout, which must stay in step with their procedures.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ValtaTra
{
    /// <summary>
    /// Data access for sales invoice line details. Every method opens the inherited connection only
    /// when it is closed and closes it in finally, so each call leaves the shared connection
    /// closed. Errors are shown in a message box and the method returns its default result; the
    /// add, edit and delete of a line then pass the error on, so the invoice's save stops.
    /// </summary>
    class SalesDetails2SP : DBConnection
    {

        // methode for add SalesDetails2 Row 
        public void SalesDetails2Add(SalesDetails2Info salesdetails2info)
        {
            // SalesDetails2Id is not sent and nothing is read back, so the caller does not learn
            // the new row's id from this call. ExtraDate is not sent either.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("SalesDetails2Add", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                para.Value = salesdetails2info.SalesDetails1Id;

                para = sqlcmd1.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                para.Value = salesdetails2info.DeliveryNoteDetails2Id;

                para = sqlcmd1.Parameters.Add("@batchId", SqlDbType.VarChar);
                para.Value = salesdetails2info.BatchId;

                para = sqlcmd1.Parameters.Add("@godownId", SqlDbType.VarChar);
                para.Value = salesdetails2info.GodownId;

                // Quantities, rate, discount and amounts go over as Decimal parameters, exactly as
                // they are in salesdetails2info. This method does no rounding or checking.
                para = sqlcmd1.Parameters.Add("@qty", SqlDbType.Decimal);
                para.Value = salesdetails2info.Qty;

                para = sqlcmd1.Parameters.Add("@freeQty", SqlDbType.Decimal);
                para.Value = salesdetails2info.FreeQty;

                para = sqlcmd1.Parameters.Add("@rate", SqlDbType.Decimal);
                para.Value = salesdetails2info.Rate;

                para = sqlcmd1.Parameters.Add("@unitId", SqlDbType.VarChar);
                para.Value = salesdetails2info.UnitId;

                para = sqlcmd1.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                para.Value = salesdetails2info.DiscountPercentage;

                para = sqlcmd1.Parameters.Add("@netAmount", SqlDbType.Decimal);
                para.Value = salesdetails2info.NetAmount;

                para = sqlcmd1.Parameters.Add("@amount", SqlDbType.Decimal);
                para.Value = salesdetails2info.Amount;

                para = sqlcmd1.Parameters.Add("@extra1", SqlDbType.VarChar);
                para.Value = salesdetails2info.Extra1;

                para = sqlcmd1.Parameters.Add("@extra2", SqlDbType.VarChar);
                para.Value = salesdetails2info.Extra2;

                // The branch comes from the shared PublicVariables._branchId, not from
                // salesdetails2info, so that value has to be set before a line is saved.
                para = sqlcmd1.Parameters.Add("@branchId", SqlDbType.VarChar);
                para.Value = PublicVariables._branchId;

                // A failure here is reported to the user and passed on.
                sqlcmd1.ExecuteNonQuery();

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // throw; keeps the original stack trace. The finally block runs before the
                // exception leaves the method, so the connection is already closed when the caller
                // catches it.
                throw;
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Failures that are not SqlException are rethrown too. So an error before
                // execution, such as one from Open or from building the command, also reaches the
                // caller.
                throw;

            }
            finally
            {
                sqlcon.Close();
            }
        }

        // methode for editing SalesDetails2 row

        public void SalesDetails2Edit(SalesDetails2Info salesdetails2info)
        {
            // Sends the same fields as SalesDetails2Add plus @salesDetails2Id, the only value here
            // that names the row to change. ExtraDate is not sent.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("SalesDetails2Edit", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@salesDetails2Id", SqlDbType.VarChar);
                para.Value = salesdetails2info.SalesDetails2Id;

                para = sqlcmd1.Parameters.Add("@salesDetails1Id", SqlDbType.VarChar);
                para.Value = salesdetails2info.SalesDetails1Id;

                para = sqlcmd1.Parameters.Add("@deliveryNoteDetails2Id", SqlDbType.VarChar);
                para.Value = salesdetails2info.DeliveryNoteDetails2Id;

                para = sqlcmd1.Parameters.Add("@batchId", SqlDbType.VarChar);
                para.Value = salesdetails2info.BatchId;

                para = sqlcmd1.Parameters.Add("@godownId", SqlDbType.VarChar);
                para.Value = salesdetails2info.GodownId;

                para = sqlcmd1.Parameters.Add("@qty", SqlDbType.Decimal);
                para.Value = salesdetails2info.Qty;

                para = sqlcmd1.Parameters.Add("@freeQty", SqlDbType.Decimal);
                para.Value = salesdetails2info.FreeQty;

                para = sqlcmd1.Parameters.Add("@rate", SqlDbType.Decimal);
                para.Value = salesdetails2info.Rate;

                para = sqlcmd1.Parameters.Add("@unitId", SqlDbType.VarChar);
                para.Value = salesdetails2info.UnitId;

                para = sqlcmd1.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                para.Value = salesdetails2info.DiscountPercentage;

                para = sqlcmd1.Parameters.Add("@netAmount", SqlDbType.Decimal);
                para.Value = salesdetails2info.NetAmount;

                para = sqlcmd1.Parameters.Add("@amount", SqlDbType.Decimal);
                para.Value = salesdetails2info.Amount;

                para = sqlcmd1.Parameters.Add("@extra1", SqlDbType.VarChar);
                para.Value = salesdetails2info.Extra1;

                para = sqlcmd1.Parameters.Add("@extra2", SqlDbType.VarChar);
                para.Value = salesdetails2info.Extra2;

                para = sqlcmd1.Parameters.Add("@branchId", SqlDbType.VarChar);
                para.Value = PublicVariables._branchId;

                sqlcmd1.ExecuteNonQuery();

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Without this rethrow, a failed edit would return normally, as failures do in the
                // read methods of this class.
                throw;
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;

            }
            finally
            {
                sqlcon.Close();
            }
        }

        // methode for get All SalesDetails2

        public DataTable SalesDetails2ViewAll()
        {
            //Declarations
            DataTable dtblSalesDetails2 = new DataTable();
            // No parameter is bound. Unlike the add and the edit, nothing limits the result to
            // PublicVariables._branchId, and the rows are whatever SalesDetails2ViewAll returns.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldata = new SqlDataAdapter("SalesDetails2ViewAll", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;

                sqldata.Fill(dtblSalesDetails2);

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            // After an error this table is empty and has no columns. After a query that succeeds
            // with no rows, it has the procedure's columns and zero rows.
            return dtblSalesDetails2;

        }

        // methode for get a single SalesDetails2

        public SalesDetails2Info SalesDetails2View(string salesDetails2Id)
        {
            //Declarations
            SalesDetails2Info salesdetails2info = new SalesDetails2Info();

            // The object is created before the try. An unknown id returns it as newly constructed,
            // and several rows leave the values of the last one read.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("SalesDetails2View", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@salesDetails2Id", SqlDbType.VarChar);
                para.Value = salesDetails2Id;

                // The loop below reads by position, not by name, so a change in the procedure's
                // column order moves values into the wrong fields without raising an error.
                SqlDataReader sqlread = sqlcmd1.ExecuteReader();

                while (sqlread.Read())
                {

                    salesdetails2info.SalesDetails2Id = sqlread[0].ToString();
                    salesdetails2info.SalesDetails1Id = sqlread[1].ToString();
                    salesdetails2info.DeliveryNoteDetails2Id = sqlread[2].ToString();
                    salesdetails2info.BatchId = sqlread[3].ToString();
                    salesdetails2info.GodownId = sqlread[4].ToString();
                    // Decimal text comes from ToString in the current culture and is parsed back
                    // in the same culture. For example, 12.50 becomes "12.50" and parses back to
                    // 12.50. A NULL becomes "" and throws, leaving fields 0 to 4 set and the rest
                    // as constructed.
                    salesdetails2info.Qty = decimal.Parse(sqlread[5].ToString());
                    salesdetails2info.FreeQty = decimal.Parse(sqlread[6].ToString());
                    salesdetails2info.Rate = decimal.Parse(sqlread[7].ToString());
                    salesdetails2info.UnitId = sqlread[8].ToString();
                    salesdetails2info.DiscountPercentage = decimal.Parse(sqlread[9].ToString());
                    salesdetails2info.NetAmount = decimal.Parse(sqlread[10].ToString());
                    salesdetails2info.Amount = decimal.Parse(sqlread[11].ToString());
                    // Column 12 is ExtraDate, which the add and the edit never send. It is read
                    // here, and a NULL in it stops the loop before Extra1 and Extra2 are set.
                    salesdetails2info.ExtraDate = DateTime.Parse(sqlread[12].ToString());
                    salesdetails2info.Extra1 = sqlread[13].ToString();
                    salesdetails2info.Extra2 = sqlread[14].ToString();
                    
                }
                // Skipped when a parse above throws; the finally block still closes the
                // connection.
                sqlread.Close();

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return salesdetails2info;

        }

        // methode for delete SalesDetails2 Row 

        public void SalesDetails2Delete(string SalesDetails2Id)
        {

            // Deletes by id alone, with no branch. The check in SalesInvoiceDetails2ReferenceCheck
            // is separate and is not called from here.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("SalesDetails2Delete", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@salesDetails2Id", SqlDbType.VarChar);
                para.Value = SalesDetails2Id;


                sqlcmd1.ExecuteNonQuery();
            }

            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown like the add and the edit, so the caller can tell that the row was not
                // deleted.
                throw;
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;

            }
            finally
            {

                sqlcon.Close();
            }


        }

        // methode for get Last row

        public int SalesDetails2GetMax()
        {
            // Stays 0 when the scalar is null, DBNull or text that is not an integer, since each
            // of these throws before the assignment. For example, a scalar of 42 gives "42" and
            // then 42.
            int count = 0;

            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // SalesDetails2Max takes no parameters, so the value is not limited to a branch or
                // to a sales master.
                SqlCommand sqlcmd = new SqlCommand("SalesDetails2Max", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                count = int.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return count;
        }

        // methode for Bind SalesDetails2

        public DataTable SalesDetails2ViewBySalesMasterId(string strSalesMasterId)
        {
            //Declarations
            DataTable dtblSalesDetails2 = new DataTable();
            // Lists the lines of one sales master. An id that matches nothing gives the
            // procedure's columns and zero rows, while an error gives a table with no columns at
            // all.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldata = new SqlDataAdapter("SalesDetails2ViewBySalesMasterId", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter para;
                para = sqldata.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                para.Value = strSalesMasterId;

                sqldata.Fill(dtblSalesDetails2);

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return dtblSalesDetails2;

        }

        // methode for check sales invoice Details2 referenced or not

        public bool SalesInvoiceDetails2ReferenceCheck(string SalesDetails2Id)
        {

            // The false set here is returned only when the scalar parses as "False". Every
            // exception path below overwrites it.
            bool blnReference = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("SalesInvoiceDetails2ReferenceCheck", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@salesDetails2Id", SqlDbType.VarChar);
                para.Value = SalesDetails2Id;


                // The scalar must convert to "True" or "False". A bit column converts this way,
                // but 1/0 integers or NULL throw and end up as true.
                blnReference = bool.Parse(sqlcmd1.ExecuteScalar().ToString());
            }

            catch (SqlException sqle)
            {
                // On any error this reports "referenced", so a caller that deletes only when this
                // returns false does not proceed after a failed check.
                blnReference = true;
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                // This catch takes what is not a SqlException, for example a
                // NullReferenceException when ExecuteScalar gives null, or a FormatException from
                // bool.Parse.
                blnReference = true;
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {

                sqlcon.Close();
            }

            return blnReference;
        }

        // methode for get invoice used qty

        public DataTable SalesInvoiceUsedQtyGetBySalesDetails2Id(string strSalesDetails2Id)
        {
            //Declarations
            DataTable dtbl = new DataTable();
            // Returns the result of SalesInvoiceUsedQtyGetBySalesDetails2Id for one detail id as
            // it stands. This method reads none of its columns, so their meaning is set by the
            // procedure alone.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldata = new SqlDataAdapter("SalesInvoiceUsedQtyGetBySalesDetails2Id", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter para;
                para = sqldata.SelectCommand.Parameters.Add("@salesDetails2Id", SqlDbType.VarChar);
                para.Value = strSalesDetails2Id;

                sqldata.Fill(dtbl);

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;

        }
        // methode for Bind SalesDetails2 by salesmaster id but without current sales return details2
        public DataTable SalesDetails2ViewBySalesMasterIdNotInCurrSR(string strSIMasterId, string strReturnMasterId)
        {
            //Declarations
            DataTable dtblSalesDetails2 = new DataTable();
            // Works like SalesDetails2ViewBySalesMasterId, but also binds @returnMasterId, so the
            // procedure receives both ids as VarChar. On error, the result is the same empty table
            // with no columns.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldata = new SqlDataAdapter("SalesDetails2ViewBySalesMasterIdNotInCurrSR", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter para;
                para = sqldata.SelectCommand.Parameters.Add("@salesMasterId", SqlDbType.VarChar);
                para.Value = strSIMasterId;

                para = sqldata.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                para.Value = strReturnMasterId;

                sqldata.Fill(dtblSalesDetails2);

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return dtblSalesDetails2;

        }

        // methode for get a single SalesDetails2

        public SalesDetails2Info SalesDetails2ViewBySalesDetails2IdNotInCurrSR(string strSIDetails2Id, string strReturnMasterId)
        {
            //Declarations
            SalesDetails2Info salesdetails2info = new SalesDetails2Info();

            // Uses the same 0 to 14 column mapping as SalesDetails2View. If either procedure
            // changes its column order, both loops must change together.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("SalesDetails2ViewBySalesDetails2IdNotInCurrSR", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@salesDetails2Id", SqlDbType.VarChar);
                para.Value = strSIDetails2Id;

                para = sqlcmd1.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                para.Value = strReturnMasterId;

                // Two ids are bound, @salesDetails2Id and @returnMasterId. An empty result returns
                // the object as newly constructed, which the caller cannot tell apart from a
                // failed read.
                SqlDataReader sqlread = sqlcmd1.ExecuteReader();

                while (sqlread.Read())
                {

                    salesdetails2info.SalesDetails2Id = sqlread[0].ToString();
                    salesdetails2info.SalesDetails1Id = sqlread[1].ToString();
                    salesdetails2info.DeliveryNoteDetails2Id = sqlread[2].ToString();
                    salesdetails2info.BatchId = sqlread[3].ToString();
                    salesdetails2info.GodownId = sqlread[4].ToString();
                    // As in SalesDetails2View, a NULL quantity here gives "" and throws. The
                    // object keeps fields 0 to 4 and is still returned after the message.
                    salesdetails2info.Qty = decimal.Parse(sqlread[5].ToString());
                    salesdetails2info.FreeQty = decimal.Parse(sqlread[6].ToString());
                    salesdetails2info.Rate = decimal.Parse(sqlread[7].ToString());
                    salesdetails2info.UnitId = sqlread[8].ToString();
                    salesdetails2info.DiscountPercentage = decimal.Parse(sqlread[9].ToString());
                    salesdetails2info.NetAmount = decimal.Parse(sqlread[10].ToString());
                    salesdetails2info.Amount = decimal.Parse(sqlread[11].ToString());
                    salesdetails2info.ExtraDate = DateTime.Parse(sqlread[12].ToString());
                    salesdetails2info.Extra1 = sqlread[13].ToString();
                    salesdetails2info.Extra2 = sqlread[14].ToString();

                }
                sqlread.Close();

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return salesdetails2info;

        }

    }
}
