/*
 * Stores and reads the employee lines under one bonus/deduction master id. One call adds a line,
 * one removes the lines of a master, and one returns them as a table. Each call is its own command
 * on the inherited sqlcon with no shared transaction, so removing a master's lines and adding new
 * ones are separate steps. A failure part way leaves whatever the earlier calls already wrote.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// The employee rows of a bonus/deduction master (frmBonus): employee, bonus or deduction,
    /// amount. Same pattern as BonusDeductionMasterSP: the connection is opened only when closed
    /// and closed in finally; errors are shown and a default returned.
    /// </summary>
    class BonusDeductionDetailsSP : DBConnection
    {
        /// <summary>
        /// Adds one line for an employee; isBonus is sent as a SQL bit, 1 for true and 0 for false.
        /// </summary>
        public void BonusDeductionDetailsAdd(string strMasterId, string strEmployeeId, bool isBonus, decimal dcAmount)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BonusDeductionDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sprmparam = new SqlParameter();
                sprmparam = sqlcmd.Parameters.Add("@bonusDeductionMasterId", SqlDbType.VarChar);
                sprmparam.Value = strMasterId;
                sprmparam = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sprmparam.Value = strEmployeeId;
                sprmparam = sqlcmd.Parameters.Add("@bonus", SqlDbType.Bit);
                sprmparam.Value = isBonus;
                // No precision or scale is set on this decimal parameter, so ADO.NET takes them
                // from the value; for example 1500.50 is sent with scale 2.
                sprmparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sprmparam.Value = dcAmount;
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
        /// Removes the lines of the given master through one procedure call; the affected row count
        /// from ExecuteNonQuery is discarded.
        /// </summary>
        public void BonusDeductionDetailsDeleteByMasterId(string strMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BonusDeductionDetailsDeleteByMasterId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sprmparam = new SqlParameter();
                sprmparam = sqlcmd.Parameters.Add("@bonusDeductionMasterId", SqlDbType.VarChar);
                sprmparam.Value = strMasterId;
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
        /// The rows of a master: employeeId, type ("Bonus" or "Deduction"), amount.
        /// </summary>
        public DataTable BonusDeductionDetailsViewByMasterId(string strMasterId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter's own SelectCommand carries the master id. Fill leaves the already
                // open connection open, and finally closes it.
                SqlDataAdapter sdaadapter = new SqlDataAdapter("BonusDeductionDetailsViewByMasterId", sqlcon);
                sdaadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sprmparam = new SqlParameter();
                sprmparam = sdaadapter.SelectCommand.Parameters.Add("@bonusDeductionMasterId", SqlDbType.VarChar);
                sprmparam.Value = strMasterId;
                sdaadapter.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // On error the table is returned empty, so a caller cannot tell a failure from a
            // master with no lines except by the message box.
            return dtbl;
        }
    }
}
