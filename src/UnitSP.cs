/*
 * Wraps the unit stored procedures. Each public method builds a SqlCommand or SqlDataAdapter on
 * the inherited sqlcon, binds named VarChar parameters and turns the result into a string, bool,
 * DataTable or UnitInfo. The methods share only sqlcon, and every one of them closes it in
 * finally, so they can be called in any order. UnitExistance and UnitReferenceCheck return a bool.
 * The other methods add, change, read or delete unit rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Data access for units of measure, used by the master creation form and the combos that list them.
    /// Each method runs one stored procedure on the inherited sqlcon, opens it only if it is closed
    /// and closes it in finally. Errors are shown in a message box and the method returns its
    /// default value.
    /// </summary>
    class UnitSP:DBConnection
    {
        /// <summary>
        /// Returns the scalar the UnitAdd procedure selects, as text. If the procedure returns no
        /// row, ExecuteScalar gives null and ToString throws. That lands in the catch, so the
        /// result is "", the same as for any other exception.
        /// </summary>
        public string UnitAdd(UnitInfo unitinfo)
        {
            string strUnitId = "";
            try
            {
                // Only a closed connection is opened, and an open one is reused. The finally below
                // closes it either way, so a connection the caller had open is closed on return.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdAdd = new SqlCommand("UnitAdd", sqlcon);
                cmdAdd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // Parameters are bound by name, so their order need not match the procedure.
                // VarChar with no size takes its size from the value. A null property sends no
                // value, so either the procedure's default applies or SQL Server raises an error
                // that ends in the catch.
                prm = cmdAdd.Parameters.Add("@unitName", SqlDbType.VarChar);
                prm.Value = unitinfo.UnitName;
                prm = cmdAdd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = unitinfo.Narration;
                prm = cmdAdd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = unitinfo.BranchId;
                prm = cmdAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = unitinfo.Extra1;
                prm = cmdAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = unitinfo.Extra2;
                strUnitId = cmdAdd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strUnitId;
        }

        public void UnitEdit(UnitInfo unitinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdEdit = new SqlCommand("UnitEdit", sqlcon);
                cmdEdit.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdEdit.Parameters.Add("@unitId", SqlDbType.VarChar);
                prm.Value = unitinfo.UnitId;
                prm = cmdEdit.Parameters.Add("@unitName", SqlDbType.VarChar);
                prm.Value = unitinfo.UnitName;
                prm = cmdEdit.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = unitinfo.Narration;
                prm = cmdEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = unitinfo.BranchId;
                prm = cmdEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = unitinfo.Extra1;
                prm = cmdEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = unitinfo.Extra2;
                cmdEdit.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Rows of the current branch held in PublicVariables. An empty table comes back on failure.
        /// </summary>
        public DataTable UnitViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter's SelectCommand runs on the already opened sqlcon. Fill leaves an
                // open connection open, so the finally is what closes it.
                SqlDataAdapter sda = new SqlDataAdapter("UnitViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = PublicVariables._branchId;
                sda.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }

        /// <summary>
        /// Columns are read by position: id, name, narration, branchId, extraDate, extra1, extra2.
        /// </summary>
        public UnitInfo UnitView(string strUnitId)
        {
            // With no matching row, this new UnitInfo is returned with nothing set.
            UnitInfo unitinfo = new UnitInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdView = new SqlCommand("UnitView", sqlcon);
                cmdView.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdView.Parameters.Add("@unitId", SqlDbType.VarChar);
                prm.Value = strUnitId;
                SqlDataReader sdr = cmdView.ExecuteReader();
                // Each row overwrites every field, so if the procedure returns several rows the
                // last one wins.
                while (sdr.Read())
                {
                    unitinfo.UnitId = sdr[0].ToString();
                    unitinfo.UnitName = sdr[1].ToString();
                    unitinfo.Narration = sdr[2].ToString();
                    unitinfo.BranchId = sdr[3].ToString();
                    // A NULL in column 4 reads as "" and DateTime.Parse, which uses the current
                    // culture, throws FormatException. The method then returns the object with
                    // UnitId through BranchId set but Extra1 and Extra2 unset.
                    unitinfo.ExtraDate = DateTime.Parse(sdr[4].ToString());
                    unitinfo.Extra1 = sdr[5].ToString();
                    unitinfo.Extra2 = sdr[6].ToString();
                }
                sdr.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return unitinfo;
        }

        /// <summary>
        /// Runs UnitDelete for the id and reports nothing back. This method makes no reference test
        /// of its own.
        /// </summary>
        public void UnitDelete(string strUnitId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDelete = new SqlCommand("UnitDelete", sqlcon);
                cmdDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdDelete.Parameters.Add("@unitId", SqlDbType.VarChar);
                prm.Value = strUnitId;
                cmdDelete.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// The scalar must read as "True" or "False". The id is left out of the check, so an edit
        /// keeping its own name passes.
        /// </summary>
        public bool UnitExistance(string strUnitName, string strUnitId)
        {
            // Starts false, so a missing row, a non-boolean scalar or any other exception reports
            // the name as not existing.
            bool isExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdExistance = new SqlCommand("UnitExistance", sqlcon);
                cmdExistance.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdExistance.Parameters.Add("@unitName", SqlDbType.VarChar);
                prm.Value = strUnitName;
                prm = cmdExistance.Parameters.Add("@unitId", SqlDbType.VarChar);
                prm.Value = strUnitId;
                // The branch comes from PublicVariables._branchId, not from the caller, so the
                // check covers only that branch.
                prm = cmdExistance.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = PublicVariables._branchId;
                // A bit column reads back as "True" or "False". An int 1 would read "1",
                // bool.Parse would throw FormatException, and isExist would stay false.
                isExist = bool.Parse(cmdExistance.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isExist;
        }

        /// <summary>
        /// True when a row elsewhere uses the id, so it must not be deleted.
        /// </summary>
        public bool UnitReferenceCheck(string strUnitId)
        {
            bool isReference = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdReference = new SqlCommand("UnitReferenceCheck", sqlcon);
                cmdReference.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdReference.Parameters.Add("@unitId", SqlDbType.VarChar);
                prm.Value = strUnitId;
                // As in UnitExistance, a missing row or a value other than "True"/"False" leaves
                // false, which is the same answer as no reference.
                isReference = bool.Parse(cmdReference.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isReference;
        }
    }
}
