/*
 * Wraps stored procedures for physical stock count detail lines, and each method follows the same
 * sequence: open the inherited sqlcon if it is closed, build a stored-procedure command or adapter
 * with named parameters, run it, and close the connection in a finally block. Because each method
 * closes the shared connection on the way out, no connection stays open from one call to the next.
 * Lines travel in and out as PhysicalStockDetails1Info objects or DataTables. The per-master
 * listing also sends the branch held in PublicVariables._branchId, so its result depends on
 * whatever branch is set there at call time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ValtaTra
{
    /// <summary>
    /// Data access for physical stock count detail lines, one stored procedure per operation on the
    /// shared sqlcon from DBConnection. Errors appear as a message box; the add, edit and delete
    /// methods then rethrow them, so a save stops, and the others give the caller a default value.
    /// </summary>
    class PhysicalStockDetails1SP:DBConnection
    {
        /// <summary>
        /// Returns the ID produced by the procedure as text. A failure is shown and then rethrown.
        /// </summary>
        public string PhysicalStockDetails1Add(PhysicalStockDetails1Info physicalstockdetails1info)
        {
            string mstrGeneratedId = "";
            try
            {
                // The connection is opened only when it is closed, so a call made while it is
                // already open reuses it. The finally block closes it either way.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand objcmd = new SqlCommand("PhysicalStockDetails1Add", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;

                // This placeholder object is replaced at once; objparam only points at the
                // parameter most recently returned by Parameters.Add so that its Value can be set.
                SqlParameter objparam = new SqlParameter();

                // With CommandType.StoredProcedure, SqlClient binds parameters by name. The names
                // must match the procedure's, but the order of the Add calls does not matter.
                objparam = objcmd.Parameters.Add("@physicalStockMasterId", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.PhysicalStockMasterId;

                objparam = objcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.ProductCode;

                objparam = objcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                objparam.Value = physicalstockdetails1info.Qty;

                objparam = objcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                objparam.Value = physicalstockdetails1info.Rate;

                objparam = objcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.UnitId;

                objparam = objcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                objparam.Value = physicalstockdetails1info.Amount;

                // Only Extra1 and Extra2 are sent. ExtraDate is not passed here, although View
                // reads it back from column 7.
                objparam = objcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.Extra1;

                objparam = objcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.Extra2;

                // If the procedure returns no row, ExecuteScalar gives null and ToString throws.
                // The catch then shows and rethrows it.
                mstrGeneratedId = objcmd.ExecuteScalar().ToString();


            }
            catch (Exception ex)
            {
                // The exception is shown and then passed on, so the caller's save stops.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                // Runs after the rethrow as well, so a failed insert does not leave the shared
                // connection open for the next call.
                sqlcon.Close();
            }
            // Reached only after ExecuteScalar succeeds, because the catch block always rethrows.
            return mstrGeneratedId;
        }

        /// <summary>
        /// Returns nothing. A failed update shows a message box and is then rethrown.
        /// </summary>
        public void PhysicalStockDetails1Edit(PhysicalStockDetails1Info physicalstockdetails1info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand objcmd = new SqlCommand("PhysicalStockDetails1Edit", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                // Edit sends the same eight fields as Add, plus the detail ID that identifies the
                // row to update.
                objparam = objcmd.Parameters.Add("@physicalStockDetails1Id", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.PhysicalStockDetails1Id;

                objparam = objcmd.Parameters.Add("@physicalStockMasterId", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.PhysicalStockMasterId;

                objparam = objcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.ProductCode;

                objparam = objcmd.Parameters.Add("@qty", SqlDbType.Decimal);
                objparam.Value = physicalstockdetails1info.Qty;

                objparam = objcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                objparam.Value = physicalstockdetails1info.Rate;

                objparam = objcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.UnitId;

                objparam = objcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                objparam.Value = physicalstockdetails1info.Amount;

                objparam = objcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.Extra1;

                objparam = objcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                objparam.Value = physicalstockdetails1info.Extra2;

                // The affected-row count is discarded, so an ID that matches no row finishes
                // without any error.
                objcmd.ExecuteNonQuery();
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
        public DataTable PhysicalStockDetails1ViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Because the connection is already open, Fill leaves it open rather than opening
                // and closing it itself; the finally block does the closing.
                SqlDataAdapter objda = new SqlDataAdapter("PhysicalStockDetails1ViewAll", sqlcon);
                objda.SelectCommand.CommandType = CommandType.StoredProcedure;


                objda.Fill(dtbl);
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so the caller receives an empty table and cannot tell a
                // failure from a result with no rows.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }

        public PhysicalStockDetails1Info PhysicalStockDetails1View(string physicalStockDetails1Id)
        {
            // The new object with default values is what gets returned when the procedure yields
            // no row.
            PhysicalStockDetails1Info physicalstockdetails1info = new PhysicalStockDetails1Info();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand objcmd = new SqlCommand("PhysicalStockDetails1View", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                objparam = objcmd.Parameters.Add("@physicalStockDetails1Id", SqlDbType.VarChar);
                objparam.Value = physicalStockDetails1Id;

                SqlDataReader objdr;
                objdr = objcmd.ExecuteReader();

                // If the procedure returns several rows, each one overwrites the fields, so the
                // last row wins.
                while (objdr.Read())
                {
                    // Columns are read by position 0 to 9, so the procedure's select list must
                    // keep this exact order.
                    physicalstockdetails1info.PhysicalStockDetails1Id = objdr[0].ToString();
                    physicalstockdetails1info.PhysicalStockMasterId = objdr[1].ToString();
                    physicalstockdetails1info.ProductCode = objdr[2].ToString();
                    // A DBNull turns into an empty string, which decimal.Parse rejects, and
                    // control jumps to the catch. ToString and Parse both use the current culture,
                    // so a value such as 12.5 makes the round trip intact.
                    physicalstockdetails1info.Qty = decimal.Parse(objdr[3].ToString());
                    physicalstockdetails1info.Rate = decimal.Parse(objdr[4].ToString());
                    physicalstockdetails1info.UnitId = objdr[5].ToString();
                    physicalstockdetails1info.Amount = decimal.Parse(objdr[6].ToString());
                    // A null date fails the same way, leaving ExtraDate, Extra1 and Extra2 at
                    // their defaults.
                    physicalstockdetails1info.ExtraDate = DateTime.Parse(objdr[7].ToString());
                    physicalstockdetails1info.Extra1 = objdr[8].ToString();
                    physicalstockdetails1info.Extra2 = objdr[9].ToString();
                }
                objdr.Close();

            }
            catch (Exception ex)
            {
                // The partly filled object is still returned. For example, if Qty fails to parse,
                // the ID, master ID and product code are already set, but Qty and every later
                // field keep their defaults.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return physicalstockdetails1info;
        }

        /// <summary>
        /// A failed delete shows a message and is then rethrown to the caller.
        /// </summary>
        public void PhysicalStockDetails1Delete(string PhysicalStockDetails1Id)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand objcmd = new SqlCommand("PhysicalStockDetails1Delete", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter objparam = new SqlParameter();

                objparam = objcmd.Parameters.Add("@physicalStockDetails1Id", SqlDbType.VarChar);
                // Only the detail ID is sent, so exactly the rows the procedure matches on that ID
                // are affected.
                objparam.Value = PhysicalStockDetails1Id;

                objcmd.ExecuteNonQuery();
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
        public int PhysicalStockDetails1GetMax()
        {
            int intRetValue = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand objcmd = new SqlCommand("PhysicalStockDetails1Max", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                // A scalar of 57 becomes "57" and then 57. A null result makes ToString throw, and
                // a DBNull gives an empty string that int.Parse rejects; in both cases the catch
                // shows the error and the method returns 0.
                intRetValue = int.Parse(objcmd.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Returns 0 both on failure and when the procedure itself returns 0.
            return intRetValue;
        }

        public DataTable PhysicalStockDetails1ViewAllByMAsterId(string strReceiptMasterId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The argument is sent as @physicalStockMasterId whatever its parameter name
                // suggests.
                SqlDataAdapter objda = new SqlDataAdapter("PhysicalStockDetails1ViewAllByMAsterId", sqlcon);
                objda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter();

                parameter = objda.SelectCommand.Parameters.Add("@physicalStockMasterId", SqlDbType.VarChar);
                parameter.Value = strReceiptMasterId;

                parameter = objda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is read from the static at call time, not supplied by the caller.
                parameter.Value = PublicVariables._branchId;
                objda.Fill(dtbl);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this message puts a fixed prefix before the error
                // text. As in the other read methods, the caller then gets an empty table.
                DravitroMessage.Show("MRD2SP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
    }
}
