/*
 * Maps SalesReturnDetails2Info objects to and from the SalesReturnDetails2 stored procedures.
 * Writes go through a SqlCommand with parameters bound by name, and single reads go through a
 * SqlDataReader that maps columns by position. Lists go through a SqlDataAdapter that fills a
 * DataTable, either of every row or of the rows for one return master id. The branch comes from
 * the static PublicVariables._branchId on insert and is not sent on update. The row id is sent on
 * update, view and delete but not on insert.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Every method here shares the inherited sqlcon. Each opens it only when it is closed and
    /// always closes it in finally, so a connection the caller left open is closed on return.
    /// Exceptions are shown in a message box, and the caller gets a default or empty result;
    /// SalesReturnDetails2Add then passes the exception on, so the return's save stops.
    /// </summary>
    class SalesReturnDetails2SP : DBConnection
    {

        #region SalesReturnDetails2Add

        /// <summary>
        /// Sends every field except ReturnDetails2Id and ExtraDate, which this insert does not
        /// take, and adds the branch from PublicVariables._branchId.
        /// </summary>
        public void SalesReturnDetails2Add(SalesReturnDetails2Info salesreturndetails2info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SalesReturndetails2addComm = new SqlCommand("SalesReturnDetails2Add", sqlcon);
                SalesReturndetails2addComm.CommandType = CommandType.StoredProcedure;

                // As in the other methods, the variable is reassigned to whatever each
                // Parameters.Add returns, so each Value lands on the parameter added just before
                // it.
                SqlParameter parameter = new SqlParameter();

                parameter = SalesReturndetails2addComm.Parameters.Add("@ReturnDetails1Id", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.ReturnDetails1Id;
                parameter = SalesReturndetails2addComm.Parameters.Add("@salesDetails2Id", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.SalesDetails2Id;
                parameter = SalesReturndetails2addComm.Parameters.Add("@batchId", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.BatchId;
                parameter = SalesReturndetails2addComm.Parameters.Add("@godownId", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.GodownId;
                // Decimal parameters are added without precision or scale, so SqlClient infers
                // them from each value it is given.
                parameter = SalesReturndetails2addComm.Parameters.Add("@qty", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.Qty;
                parameter = SalesReturndetails2addComm.Parameters.Add("@freeQty", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.FreeQty;
                parameter = SalesReturndetails2addComm.Parameters.Add("@rate",SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.Rate;
                parameter = SalesReturndetails2addComm.Parameters.Add("@unitId", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.UnitId;
                parameter = SalesReturndetails2addComm.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.DiscountPercentage;
                // The net amount and the amount are stored as the caller computed them; nothing
                // here derives either from the quantity, rate or discount.
                parameter = SalesReturndetails2addComm.Parameters.Add("@netAmount", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.NetAmount;
                parameter = SalesReturndetails2addComm.Parameters.Add("@amount", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.Amount;
                parameter = SalesReturndetails2addComm.Parameters.Add("@extra1", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.Extra1;
                parameter = SalesReturndetails2addComm.Parameters.Add("@extra2", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.Extra2;
                parameter = SalesReturndetails2addComm.Parameters.Add("@branchId", SqlDbType.VarChar);
                parameter.Value = PublicVariables._branchId;

                // A failed insert is shown and passed on to the caller.
                SalesReturndetails2addComm.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message,"Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original stack trace, and the finally closes sqlcon
                // before the exception reaches the caller's handler.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        #endregion
        #region SalesReturnDetails2Edit

        public void SalesReturnDetails2Edit(SalesReturnDetails2Info salesreturndetails2info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SalesReturndetails2editComm = new SqlCommand("SalesReturnDetails2Edit", sqlcon);
                SalesReturndetails2editComm.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter();

                parameter = SalesReturndetails2editComm.Parameters.Add("@ReturnDetails2Id", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.ReturnDetails2Id;
                parameter = SalesReturndetails2editComm.Parameters.Add("@ReturnDetails1Id", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.ReturnDetails1Id;
                parameter = SalesReturndetails2editComm.Parameters.Add("@salesDetails2Id", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.SalesDetails2Id;
                parameter = SalesReturndetails2editComm.Parameters.Add("@batchId", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.BatchId;
                parameter = SalesReturndetails2editComm.Parameters.Add("@godownId", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.GodownId;
                parameter = SalesReturndetails2editComm.Parameters.Add("@qty", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.Qty;
                parameter = SalesReturndetails2editComm.Parameters.Add("@freeQty", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.FreeQty;
                parameter = SalesReturndetails2editComm.Parameters.Add("@rate", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.Rate;
                parameter = SalesReturndetails2editComm.Parameters.Add("@unitId", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.UnitId;
                parameter = SalesReturndetails2editComm.Parameters.Add("@discountPercentage", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.DiscountPercentage;
                parameter = SalesReturndetails2editComm.Parameters.Add("@netAmount", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.NetAmount;
                parameter = SalesReturndetails2editComm.Parameters.Add("@amount", SqlDbType.Decimal);
                parameter.Value = salesreturndetails2info.Amount;
                parameter = SalesReturndetails2editComm.Parameters.Add("@extraDate", SqlDbType.DateTime);
                parameter.Value = salesreturndetails2info.ExtraDate;
                parameter = SalesReturndetails2editComm.Parameters.Add("@extra1", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.Extra1;
                parameter = SalesReturndetails2editComm.Parameters.Add("@extra2", SqlDbType.VarChar);
                parameter.Value = salesreturndetails2info.Extra2;

                // A failure here is shown and swallowed, unlike in SalesReturnDetails2Add, so a
                // caller that saves several lines carries on after a failed update.
                SalesReturndetails2editComm.ExecuteNonQuery();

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
        #endregion
        #region SalesReturnDetails2ViewAll

        public DataTable SalesReturnDetails2ViewAll()
        {
            // Lists every row with no branch or master filter; the table is created before the try
            // so that a failure still returns it, empty or as Fill left it.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter SalesReturndetails2viewallDA = new SqlDataAdapter("SalesReturnDetails2ViewAll", sqlcon);
                SalesReturndetails2viewallDA.SelectCommand.CommandType = CommandType.StoredProcedure;

                SalesReturndetails2viewallDA.Fill(dtbl);

                // The finally closes sqlcon after this value is taken, and the filled DataTable
                // stays usable without the connection.
                return dtbl;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return dtbl;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        #endregion
        #region SalesReturnDetails2View

        public SalesReturnDetails2Info SalesReturnDetails2View(string ReturnDetails2Id)
        {
            // Returned unchanged when no row has this id, with no message, so callers have to
            // check the fields to see whether anything was found.
            SalesReturnDetails2Info salesreturndetails2info = new SalesReturnDetails2Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SalesReturndetails2viewComm = new SqlCommand("SalesReturnDetails2View", sqlcon);
                SalesReturndetails2viewComm.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter();

                parameter = SalesReturndetails2viewComm.Parameters.Add("@ReturnDetails2Id", SqlDbType.VarChar);
                parameter.Value = ReturnDetails2Id;

                // Columns are read by position, so the procedure must keep this select order: id,
                // details-1 id, sales details 2 id, batch, godown, qty, free qty, rate, unit,
                // discount, net amount, amount, extra date, extra1, extra2.
                SqlDataReader reader = SalesReturndetails2viewComm.ExecuteReader();
                // Each row overwrites every field, so the last row wins if the id ever matches
                // more than one.
                while (reader.Read())
                {
                    salesreturndetails2info.ReturnDetails2Id = reader[0].ToString();
                    salesreturndetails2info.ReturnDetails1Id = reader[1].ToString();
                    salesreturndetails2info.SalesDetails2Id = reader[2].ToString();
                    salesreturndetails2info.BatchId = reader[3].ToString();
                    salesreturndetails2info.GodownId = reader[4].ToString();
                    // ToString and decimal.Parse both use the current culture, so a value such as
                    // 12.50 survives the round trip. A NULL column gives an empty string and Parse
                    // throws, which leaves this field and the ones after it unset.
                    salesreturndetails2info.Qty = decimal.Parse(reader[5].ToString());
                    salesreturndetails2info.FreeQty = decimal.Parse(reader[6].ToString());
                    salesreturndetails2info.Rate = decimal.Parse(reader[7].ToString());
                    salesreturndetails2info.UnitId = reader[8].ToString();
                    salesreturndetails2info.DiscountPercentage = decimal.Parse(reader[9].ToString());
                    salesreturndetails2info.NetAmount = decimal.Parse(reader[10].ToString());
                    salesreturndetails2info.Amount = decimal.Parse(reader[11].ToString());
                    // DateTime.Parse reads the text that ToString wrote in the same culture; a
                    // NULL date throws here, and Extra1 and Extra2 stay unset.
                    salesreturndetails2info.ExtraDate = DateTime.Parse(reader[12].ToString());
                    salesreturndetails2info.Extra1 = reader[13].ToString();
                    salesreturndetails2info.Extra2 = reader[14].ToString();
                }
                // Reached only when every row mapped without error; on an exception the finally
                // still closes the connection.
                reader.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return salesreturndetails2info;
        }
        #endregion
        #region SalesReturnDetails2Delete

        /// <summary>
        /// Removes one row by its own id; the affected-row count is ignored, so an unknown id
        /// passes silently.
        /// </summary>
        public void SalesReturnDetails2Delete(string ReturnDetails2Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SalesReturndetails2deleteComm = new SqlCommand("SalesReturnDetails2Delete", sqlcon);
                SalesReturndetails2deleteComm.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter();

                parameter = SalesReturndetails2deleteComm.Parameters.Add("@ReturnDetails2Id", SqlDbType.VarChar);
                parameter.Value = ReturnDetails2Id;

                SalesReturndetails2deleteComm.ExecuteNonQuery();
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
        #endregion
        #region SalesReturnDetails2GetMax

        public int SalesReturnDetails2GetMax()
        {
            // Returned unchanged on any failure, so 0 means either no maximum or an error the user
            // has just seen.
            int intMax = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand SalesReturndetails2GetMax = new SqlCommand("SalesReturnDetails2Max", sqlcon);
                SalesReturndetails2GetMax.CommandType = CommandType.StoredProcedure;

                // The scalar is parsed from its text, so 12 becomes "12" and then 12. A NULL
                // result gives an empty string, and no row gives null, whose ToString throws; both
                // land in the catch and leave intMax at 0.
                intMax = int.Parse(SalesReturndetails2GetMax.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intMax;
        }
        #endregion
        public DataTable SalesReturnDetails2ViewByReturnMasterId(string strReturnMasterId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter SalesReturndetails2viewallDA = new SqlDataAdapter("SalesReturnDetails2ViewByReturnMasterId", sqlcon);
                SalesReturndetails2viewallDA.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter parameter = new SqlParameter();

                parameter = SalesReturndetails2viewallDA.SelectCommand.Parameters.Add("@returnMasterId", SqlDbType.VarChar);
                parameter.Value = strReturnMasterId;

                // An id that matches nothing gives an empty table and no message, while a failure
                // shows a message and returns the table as Fill left it.
                SalesReturndetails2viewallDA.Fill(dtbl);

                return dtbl;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The same table object is returned on both paths, so callers can bind it without
                // a null check.
                return dtbl;
            }
            finally
            {
                sqlcon.Close();
            }
        }
    }
}
