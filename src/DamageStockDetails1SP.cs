/*
 * Sends damaged-stock detail rows to SQL Server stored procedures and reads them back, one
 * procedure per method. Each method borrows the inherited sqlcon connection, opening it only when
 * it is closed. It then builds a command or data adapter from the procedure name, binds typed
 * parameters, runs it and closes the connection in finally, so the connection is shut after every
 * call, whether or not the call succeeds. Values go out from a DamageStockDetails1Info and come
 * back as that object, a DataTable, scalar text or an int. Only the by-master listing reads shared
 * state: the branch id in PublicVariables.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Wraps the damaged-stock detail procedures with the same open-if-closed, close-in-finally
    /// pattern. On error it shows the message; the add, edit and delete methods then rethrow it,
    /// and the others return a default value. Calls on one instance must not overlap, for the
    /// same shared-connection reason.
    /// </summary>
    class DamageStockDetails1SP : DBConnection
    {
        /// <summary>
        /// Returns the first value the procedure selects, as text. If ExecuteScalar yields null,
        /// ToString throws, and the error is shown and rethrown. A NULL value converts to an
        /// empty string with no message.
        /// </summary>
        public string DamageStockDetails1Add(DamageStockDetails1Info damagestockdetails1info)
        {
            // This initial value is never what the caller receives, because a failure rethrows
            // before the return and success overwrites it.
            string strRetValue = "";
            try
            {
                // The connection is opened only when it is Closed, so a caller that has already
                // opened sqlcon keeps using it; the finally below closes it either way.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamageStockDetails1Add", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparameter = new SqlParameter();

                // The names must match the procedure's declared parameters. With
                // CommandType.StoredProcedure, SqlClient binds parameters by name, so the order in
                // which they are added does not matter.
                sqlparameter = sqlcmd.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.DamageStockMasterId;
                sqlparameter = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.ProductCode;
                sqlparameter = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlparameter.Value = damagestockdetails1info.Qty;
                sqlparameter = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparameter.Value = damagestockdetails1info.Rate;
                sqlparameter = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.UnitId;
                sqlparameter = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparameter.Value = damagestockdetails1info.Amount;
                sqlparameter = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.Extra1;
                sqlparameter = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.Extra2;
                strRetValue = sqlcmd.ExecuteScalar().ToString();

            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message,"Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                // This also runs on the rethrow path, so a failed add still closes the connection.
                sqlcon.Close();

            }

            return strRetValue;
        }
        /// <summary>
        /// No return value; errors are shown and then rethrown, so the caller's save stops.
        /// </summary>
        public void DamageStockDetails1Edit(DamageStockDetails1Info damagestockdetails1info)
        {

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamageStockDetails1Edit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();

                // The detail id identifies the row; the other eight values are passed alongside it
                // under the same names that Add uses.
                sqlparameter = sqlcmd.Parameters.Add("@damageStockDetails1Id", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.DamageStockDetails1Id;
                sqlparameter = sqlcmd.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.DamageStockMasterId;
                sqlparameter = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.ProductCode;
                sqlparameter = sqlcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                sqlparameter.Value = damagestockdetails1info.Qty;
                sqlparameter = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparameter.Value = damagestockdetails1info.Rate;
                sqlparameter = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.UnitId;
                sqlparameter = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparameter.Value = damagestockdetails1info.Amount;
                sqlparameter = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.Extra1;
                sqlparameter = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparameter.Value = damagestockdetails1info.Extra2;
                // The affected-row count is discarded, so an id that matches no row completes
                // without error.
                sqlcmd.ExecuteNonQuery();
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
        /// <summary>
        /// Returns every row the procedure selects. On failure the message is shown and the table
        /// is returned as far as Fill got, usually empty, so the return value alone does not
        /// separate an error from no data.
        /// </summary>
        public DataTable DamageStockDetails1ViewAll()
        {
            DataTable dTable = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("DamageStockDetails1ViewAll", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill runs on the connection that is already open and leaves it open; the finally
                // is what closes it.
                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
        /// <summary>
        /// Builds a DamageStockDetails1Info from the procedure's rows. If no row matches, every
        /// property keeps the default of a newly constructed object.
        /// </summary>
        public DamageStockDetails1Info DamageStockDetails1View(string damageStockDetails1Id)
        {
            DamageStockDetails1Info param = new DamageStockDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamageStockDetails1View", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparameter = new SqlParameter();
                sqlparameter = sqlcmd.Parameters.Add("@damageStockDetails1Id", SqlDbType.VarChar);
                sqlparameter.Value = damageStockDetails1Id;
                SqlDataReader dreader = sqlcmd.ExecuteReader();
                // Columns are read by position, 0 to 9, so the procedure's select list must keep
                // this order. If several rows come back, each one overwrites the one before, and
                // the last row wins.
                while (dreader.Read())
                {
                    param.DamageStockDetails1Id = dreader[0].ToString();
                    param.DamageStockMasterId = dreader[1].ToString();
                    param.ProductCode = dreader[2].ToString();
                    // decimal.Parse reads text that ToString wrote under the same current culture,
                    // so a value such as 12.5 round-trips. A NULL column becomes an empty string
                    // and throws FormatException, which leaves the fields set before it in place.
                    param.Qty = decimal.Parse(dreader[3].ToString());
                    param.Rate = decimal.Parse(dreader[4].ToString());
                    param.UnitId = dreader[5].ToString();
                    param.Amount = decimal.Parse(dreader[6].ToString());
                    // ExtraDate is read back here, although neither Add nor Edit sends it.
                    param.ExtraDate = DateTime.Parse(dreader[7].ToString());
                    param.Extra1 = dreader[8].ToString();
                    param.Extra2 = dreader[9].ToString();

                }
                // This Close is skipped if a parse throws; closing sqlcon in finally also closes
                // the open reader.
                dreader.Close();
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so the caller gets an object that is partly
                // or wholly left at its defaults.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return param;
        }
        /// <summary>
        /// Deletes by detail id with no return value, so a missing id and a successful delete look
        /// the same to the caller; an error is shown and then rethrown.
        /// </summary>
        public void DamageStockDetails1Delete(string DamageStockDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamageStockDetails1Delete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparameter = new SqlParameter();

                sqlparameter = sqlcmd.Parameters.Add("@damageStockDetails1Id", SqlDbType.VarChar);
                sqlparameter.Value = DamageStockDetails1Id;
                sqlcmd.ExecuteNonQuery();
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
        /// <summary>
        /// Parses the procedure's scalar as an int, so a result of 7 gives 7. A null result throws
        /// on ToString, and a NULL or non-integer value fails int.Parse. In either case the error
        /// is shown and 0 is returned, the same value a real zero would give.
        /// </summary>
        public int DamageStockDetails1GetMax()
        {
            int iRetValue = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamageStockDetails1Max", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                iRetValue = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return iRetValue;
        }
        public DataTable DamageStockDetails1ViewAllByMAsterId(string strReceiptMasterId)
        {
            DataTable dTable = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaAdapter = new SqlDataAdapter("DamageStockDetails1ViewAllByMAsterId", sqlcon);
                sqldaAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparameter = new SqlParameter();

                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                sqlparameter.Value = strReceiptMasterId;

                sqlparameter = sqldaAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparameter.Value = PublicVariables._branchId;

                sqldaAdapter.Fill(dTable);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this message carries a fixed prefix before the error
                // text. The error is not rethrown, and the table is returned as filled so far.
                DravitroMessage.Show("MRD2SP1:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dTable;
        }
    }
}
