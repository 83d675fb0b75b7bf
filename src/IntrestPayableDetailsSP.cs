/*
 * Wraps the stored procedures for interest payable detail rows. They add, edit and delete a row,
 * read all rows for one payable, read one row by its id or by a payable and parameter pair, and
 * fetch the highest id. Each method opens the inherited sqlcon only if it is closed, binds typed
 * parameters by name, runs the procedure and closes sqlcon in finally. Every exception is shown in
 * a message box and swallowed, Add, Edit and Delete included, so a failed write returns normally.
 * Failed reads return a fresh info object, the table as filled, or 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Every call closes sqlcon when it ends, so a caller that opened the connection to run several
    /// of these calls in a row finds it closed after the first.
    /// </summary>
    class IntrestPayableDetailsSP : DBConnection
    {
        /// <summary>
        /// Sends a new detail row without an id and returns nothing, so this method gives the
        /// caller no id for the stored row.
        /// </summary>
        public void IntrestPayableDetailsAdd(IntrestPayableDetailsInfo intrestpayabledetailsinfo)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjectCommand = new SqlCommand("IntrestPayableDetailsAdd", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@payableId", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.PayableId;
                paramParameter = ObjectCommand.Parameters.Add("@parameterId", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.ParameterId;
                paramParameter = ObjectCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                paramParameter.Value = intrestpayabledetailsinfo.Amount;
                paramParameter = ObjectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.Extra1;
                paramParameter = ObjectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.Extra2;
                // The CurrencyConversionId property is sent under the name @currencyConversioId.
                // Because SqlClient binds by name, the procedure must declare exactly that
                // spelling.
                paramParameter = ObjectCommand.Parameters.Add("@currencyConversioId", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.CurrencyConversionId;
                // A failure here is caught below and not rethrown, so unlike
                // DeliveryNoteDetails1Add the caller carries on as if the row were stored.
                ObjectCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Selects the row by PayableDetailsId and sends the same fields as Add. The affected-row
        /// count is discarded, so an id matching no row passes without error.
        /// </summary>
        public void IntrestPayableDetailsEdit(IntrestPayableDetailsInfo intrestpayabledetailsinfo)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjectCommand = new SqlCommand("IntrestPayableDetailsEdit", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@payableDetailsId", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.PayableDetailsId;
                paramParameter = ObjectCommand.Parameters.Add("@payableId", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.PayableId;
                paramParameter = ObjectCommand.Parameters.Add("@parameterId", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.ParameterId;
                paramParameter = ObjectCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                paramParameter.Value = intrestpayabledetailsinfo.Amount;
                paramParameter = ObjectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.Extra1;
                paramParameter = ObjectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.Extra2;
                paramParameter = ObjectCommand.Parameters.Add("@currencyConversioId", SqlDbType.VarChar);
                paramParameter.Value = intrestpayabledetailsinfo.CurrencyConversionId;
                ObjectCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Passes payableId to the procedure, so the table holds the rows the procedure selects for
        /// that payable. A failure returns the table as it stood, after the message box.
        /// </summary>
        public DataTable IntrestPayableDetailsViewAll(string payableId)
        {
            DataTable DataTableObject = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter DataAdapterObject = new SqlDataAdapter("IntrestPayableDetailsViewAll", sqlcon);
                DataAdapterObject.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = DataAdapterObject.SelectCommand.Parameters.Add("@payableId", SqlDbType.VarChar);
                paramParameter.Value = payableId;
                DataAdapterObject.Fill(DataTableObject);
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return DataTableObject;

        }

        /// <summary>
        /// Maps eight columns by position onto a new info object. With several rows the last row's
        /// values stand, and with none the object returns as constructed.
        /// </summary>
        public IntrestPayableDetailsInfo IntrestPayableDetailsView(string payableDetailsId)
        {

            IntrestPayableDetailsInfo intrestpayabledetailsinfo = new IntrestPayableDetailsInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand ObjectCommand = new SqlCommand("IntrestPayableDetailsView", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@payableDetailsId", SqlDbType.VarChar);
                paramParameter.Value = payableDetailsId;
                SqlDataReader dataReader = ObjectCommand.ExecuteReader();
                while (dataReader.Read())
                {
                    intrestpayabledetailsinfo.PayableDetailsId = dataReader[0].ToString();
                    intrestpayabledetailsinfo.PayableId = dataReader[1].ToString();
                    intrestpayabledetailsinfo.ParameterId = dataReader[2].ToString();
                    // Amount and ExtraDate go through text and back under the current culture. A
                    // NULL amount gives empty text and decimal.Parse throws, so the object comes
                    // back with only the three ids set.
                    intrestpayabledetailsinfo.Amount = decimal.Parse(dataReader[3].ToString());
                    intrestpayabledetailsinfo.ExtraDate = DateTime.Parse(dataReader[4].ToString());
                    intrestpayabledetailsinfo.Extra1 = dataReader[5].ToString();
                    intrestpayabledetailsinfo.Extra2 = dataReader[6].ToString();
                    intrestpayabledetailsinfo.CurrencyConversionId = dataReader[7].ToString();

                }
                dataReader.Close();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intrestpayabledetailsinfo;
        }
        /// <summary>
        /// Reads the row for one payable and parameter pair with the same column mapping as
        /// IntrestPayableDetailsView, so the same last-row-wins and partial-fill rules apply. A
        /// pair with no row returns the object as constructed.
        /// </summary>
        public IntrestPayableDetailsInfo IntrestPayableDetailsViewByMasterIdAndParameterId(string payableId, string parameterId)
        {

            IntrestPayableDetailsInfo intrestpayabledetailsinfo = new IntrestPayableDetailsInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand ObjectCommand = new SqlCommand("IntrestPayableDetailsViewByMasterIdAndParameterId", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@payableId", SqlDbType.VarChar);
                paramParameter.Value = payableId;
                paramParameter = ObjectCommand.Parameters.Add("@parameterId", SqlDbType.VarChar);
                paramParameter.Value = parameterId;
                SqlDataReader dataReader = ObjectCommand.ExecuteReader();
                while (dataReader.Read())
                {
                    intrestpayabledetailsinfo.PayableDetailsId = dataReader[0].ToString();
                    intrestpayabledetailsinfo.PayableId = dataReader[1].ToString();
                    intrestpayabledetailsinfo.ParameterId = dataReader[2].ToString();
                    intrestpayabledetailsinfo.Amount = decimal.Parse(dataReader[3].ToString());
                    intrestpayabledetailsinfo.ExtraDate = DateTime.Parse(dataReader[4].ToString());
                    intrestpayabledetailsinfo.Extra1 = dataReader[5].ToString();
                    intrestpayabledetailsinfo.Extra2 = dataReader[6].ToString();
                    intrestpayabledetailsinfo.CurrencyConversionId = dataReader[7].ToString();

                }
                dataReader.Close();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intrestpayabledetailsinfo;
        }
        /// <summary>
        /// Deletes one detail row by id. An id that matches nothing and a failed call both return
        /// normally, the latter after the message box.
        /// </summary>
        public void IntrestPayableDetailsDelete(string PayableDetailsId)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjectCommand = new SqlCommand("IntrestPayableDetailsDelete", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter paramParameter = new SqlParameter();
                paramParameter = ObjectCommand.Parameters.Add("@payableDetailsId", SqlDbType.VarChar);
                paramParameter.Value = PayableDetailsId;
                ObjectCommand.ExecuteNonQuery();
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Parses the max procedure's scalar as an int. No row, a NULL, non-integer text or a value
        /// past int's range all end in the catch and return 0, which a caller cannot tell from a
        /// real 0 except by the message box.
        /// </summary>
        public int IntrestPayableDetailsGetMax()
        {
            int intMax = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand ObjectCommand = new SqlCommand("IntrestPayableDetailsMax", sqlcon);
                ObjectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                intMax = int.Parse(ObjectCommand.ExecuteScalar().ToString());
            }
            catch (System.Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intMax;
        }
    }
}
