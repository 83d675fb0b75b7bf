/*
 * Wraps the manufacturing journal master stored procedures for add, edit, list, single view,
 * delete, max-id and a date-range register query, all over the sqlcon connection inherited from
 * DBConnection. Each method opens that connection only if it is closed, runs one procedure, and
 * closes it in a finally block, so no method leaves it open. Exceptions are shown in a
 * DravitroMessage box and not rethrown; callers get an empty table, a default or partly filled
 * info object, or zero. Some values come from the PublicVariables globals rather than the
 * arguments: the year id on add and the branch id in the register query, so these must be set
 * before those calls.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows;

namespace ValtaTra
{
    /// <summary>
    /// Inherits the shared sqlcon connection from DBConnection; every method here opens and closes
    /// it itself.
    /// </summary>
    class ManufacturingJournalMasterSP:DBConnection
    {
        /// <summary>
        /// Runs the insert procedure through a data adapter rather than ExecuteNonQuery, so
        /// whatever result set ManufacturingJournalMasterAdd selects is returned to the caller as a
        /// DataTable.
        /// </summary>
        public DataTable ManufacturingJournalMasterAdd(ManufacturingJournalMasterInfo manufacturingjournalmasterinfo)
        {
            DataTable dtblManufacturingJournalMasterId = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter's SelectCommand is the insert call itself; Fill executes it once and
                // copies any rows it selects into the table.
                SqlDataAdapter daManufacturingJournalMasterAdd = new SqlDataAdapter("ManufacturingJournalMasterAdd", sqlcon);
                daManufacturingJournalMasterAdd.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmJournalNo = new SqlParameter();
                // Parameter names must match the procedure's declared names; the order of the Add
                // calls does not matter.
                prmJournalNo = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@JournalNo", SqlDbType.VarChar);
                prmJournalNo.Value = manufacturingjournalmasterinfo.JournalNo;

                SqlParameter prmDate = new SqlParameter();
                prmDate = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = manufacturingjournalmasterinfo.Date;

                SqlParameter prmProductCode = new SqlParameter();
                prmProductCode = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@productCode", SqlDbType.VarChar);
                prmProductCode.Value = manufacturingjournalmasterinfo.ProductCode;

                SqlParameter prmQuantity = new SqlParameter();
                prmQuantity = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@quantity", SqlDbType.Decimal);
                prmQuantity.Value = manufacturingjournalmasterinfo.Quantity;

                SqlParameter prmUnitId = new SqlParameter();
                prmUnitId = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmUnitId.Value = manufacturingjournalmasterinfo.UnitId;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = manufacturingjournalmasterinfo.Narration;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                // Optional is sent as a SQL bit, so the info property's bool maps to 0 or 1.
                prmOptional.Value = manufacturingjournalmasterinfo.Optional;

                SqlParameter prmUserId = new SqlParameter();
                prmUserId = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                prmUserId.Value = manufacturingjournalmasterinfo.UserId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = manufacturingjournalmasterinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = manufacturingjournalmasterinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = manufacturingjournalmasterinfo.Extra2;

                SqlParameter prmGodownId = new SqlParameter();
                prmGodownId = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmGodownId.Value = manufacturingjournalmasterinfo.GodownId;

                SqlParameter prmBatchId = new SqlParameter();
                prmBatchId = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmBatchId.Value = manufacturingjournalmasterinfo.BatchId;

                SqlParameter prmByearId = new SqlParameter();
                prmByearId = daManufacturingJournalMasterAdd.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                // The year id is taken from the global PublicVariables._yearId, not from the info
                // object, so it reflects whichever year is current when this runs; the edit method
                // sends no year id at all.
                prmByearId.Value = PublicVariables._yearId;

                // Fill keeps the already open connection open; the finally block closes it.
                daManufacturingJournalMasterAdd.Fill(dtblManufacturingJournalMasterId);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Empty with no columns if the call failed, so the caller cannot read a row from it
            // without checking Rows.Count first.
            return dtblManufacturingJournalMasterId;
        }

        /// <summary>
        /// Updates the journal identified by JournalMasterId with the same fields as the add
        /// method, except the year id; the row count is discarded by ExecuteNonQuery.
        /// </summary>
        public void ManufacturingJournalMasterEdit(ManufacturingJournalMasterInfo manufacturingjournalmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdEdit = new SqlCommand("ManufacturingJournalMasterEdit", sqlcon);
                cmdEdit.CommandType = CommandType.StoredProcedure;

                SqlParameter prmJournalMasterId = new SqlParameter();
                prmJournalMasterId = cmdEdit.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                prmJournalMasterId.Value = manufacturingjournalmasterinfo.JournalMasterId;

                SqlParameter prmJournalNo = new SqlParameter();
                prmJournalNo = cmdEdit.Parameters.Add("@JournalNo", SqlDbType.VarChar);
                prmJournalNo.Value = manufacturingjournalmasterinfo.JournalNo;

                SqlParameter prmDate = new SqlParameter();
                prmDate = cmdEdit.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = manufacturingjournalmasterinfo.Date;

                SqlParameter prmProductCode = new SqlParameter();
                prmProductCode = cmdEdit.Parameters.Add("@productCode", SqlDbType.VarChar);
                prmProductCode.Value = manufacturingjournalmasterinfo.ProductCode;

                SqlParameter prmQuantity = new SqlParameter();
                prmQuantity = cmdEdit.Parameters.Add("@quantity", SqlDbType.Decimal);
                prmQuantity.Value = manufacturingjournalmasterinfo.Quantity;

                SqlParameter prmUnitId = new SqlParameter();
                prmUnitId = cmdEdit.Parameters.Add("@unitId", SqlDbType.VarChar);
                prmUnitId.Value = manufacturingjournalmasterinfo.UnitId;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = cmdEdit.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = manufacturingjournalmasterinfo.Narration;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = cmdEdit.Parameters.Add("@optional", SqlDbType.Bit);
                prmOptional.Value = manufacturingjournalmasterinfo.Optional;

                SqlParameter prmUserId = new SqlParameter();
                prmUserId = cmdEdit.Parameters.Add("@userId", SqlDbType.VarChar);
                prmUserId.Value = manufacturingjournalmasterinfo.UserId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = cmdEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = manufacturingjournalmasterinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = cmdEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = manufacturingjournalmasterinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = cmdEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = manufacturingjournalmasterinfo.Extra2;

                SqlParameter prmGodownId = new SqlParameter();
                prmGodownId = cmdEdit.Parameters.Add("@godownId", SqlDbType.VarChar);
                prmGodownId.Value = manufacturingjournalmasterinfo.GodownId;

                SqlParameter prmBatchId = new SqlParameter();
                prmBatchId = cmdEdit.Parameters.Add("@batchId", SqlDbType.VarChar);
                prmBatchId.Value = manufacturingjournalmasterinfo.BatchId;


                // Nothing is returned, so the caller cannot tell whether a row matched the given
                // id.
                cmdEdit.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Caught errors stop here; the caller continues as if the update had succeeded.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Lists all journal masters returned by the procedure; no branch, year or date filter is
        /// sent from here.
        /// </summary>
        public DataTable ManufacturingJournalMasterViewAll()
        {
            DataTable dtblManufacturingJournalMaster = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter daManufacturingJournalMasterViewAll = new SqlDataAdapter("ManufacturingJournalMasterViewAll", sqlcon);
                daManufacturingJournalMasterViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill on an open connection leaves it open; the finally block closes it.
                daManufacturingJournalMasterViewAll.Fill(dtblManufacturingJournalMaster);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblManufacturingJournalMaster;
        }

        /// <summary>
        /// Loads one journal master by id into a new info object, returned even if no row matched.
        /// </summary>
        public ManufacturingJournalMasterInfo ManufacturingJournalMasterView(string JournalMasterId)
        {
            ManufacturingJournalMasterInfo manufacturingjournalmasterinfo = new ManufacturingJournalMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdManufacturingJournalMasterView = new SqlCommand("ManufacturingJournalMasterView", sqlcon);
                cmdManufacturingJournalMasterView.CommandType = CommandType.StoredProcedure;

                SqlParameter prmJournalMasterId = new SqlParameter();
                prmJournalMasterId = cmdManufacturingJournalMasterView.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                prmJournalMasterId.Value = JournalMasterId;

                SqlDataReader drdManufacturingJournalMasterView = cmdManufacturingJournalMasterView.ExecuteReader();

                // Each row overwrites the same object, so the last row wins; if none is read, all
                // properties keep their defaults.
                while (drdManufacturingJournalMasterView.Read())
                {
                    // Reading is by column position, so the procedure must return exactly this
                    // order: id, voucher no, suffix/prefix id, journal no, date, product code,
                    // quantity, unit, narration, optional, user, branch, extra date, extra1,
                    // extra2, godown, batch.
                    manufacturingjournalmasterinfo.JournalMasterId = drdManufacturingJournalMasterView[0].ToString();
                    // VoucherNo and SuffixPrefixId are read here but never sent by the add or edit
                    // methods; their values come from the database side.
                    manufacturingjournalmasterinfo.VoucherNo = drdManufacturingJournalMasterView[1].ToString();
                    manufacturingjournalmasterinfo.SuffixPrefixId = drdManufacturingJournalMasterView[2].ToString();
                    manufacturingjournalmasterinfo.JournalNo = drdManufacturingJournalMasterView[3].ToString();
                    // Date goes from the column through ToString and back through DateTime.Parse,
                    // so both run under the same current culture; a NULL gives "" and throws
                    // FormatException.
                    manufacturingjournalmasterinfo.Date = DateTime.Parse(drdManufacturingJournalMasterView[4].ToString());
                    manufacturingjournalmasterinfo.ProductCode = drdManufacturingJournalMasterView[5].ToString();
                    // decimal.Parse uses the current culture's separators, matching how ToString
                    // formatted the value on the same thread.
                    manufacturingjournalmasterinfo.Quantity = decimal.Parse(drdManufacturingJournalMasterView[6].ToString());
                    manufacturingjournalmasterinfo.UnitId = drdManufacturingJournalMasterView[7].ToString();
                    manufacturingjournalmasterinfo.Narration = drdManufacturingJournalMasterView[8].ToString();
                    // A SQL bit comes back as a bool whose ToString is "True" or "False", which
                    // bool.Parse accepts; a NULL gives "" and throws.
                    manufacturingjournalmasterinfo.Optional = bool.Parse(drdManufacturingJournalMasterView[9].ToString());
                    manufacturingjournalmasterinfo.UserId = drdManufacturingJournalMasterView[10].ToString();
                    manufacturingjournalmasterinfo.BranchId = drdManufacturingJournalMasterView[11].ToString();
                    // A NULL extra date throws here after columns 0 to 11 are assigned, so the
                    // returned object has those filled and Extra1, Extra2, GodownId and BatchId
                    // left at defaults.
                    manufacturingjournalmasterinfo.ExtraDate = DateTime.Parse(drdManufacturingJournalMasterView[12].ToString());
                    manufacturingjournalmasterinfo.Extra1 = drdManufacturingJournalMasterView[13].ToString();
                    manufacturingjournalmasterinfo.Extra2 = drdManufacturingJournalMasterView[14].ToString();
                    manufacturingjournalmasterinfo.GodownId = drdManufacturingJournalMasterView[15].ToString();
                    manufacturingjournalmasterinfo.BatchId = drdManufacturingJournalMasterView[16].ToString();
                }
                // The reader is closed only when every row was read without error; otherwise
                // control jumps straight to the catch.
                drdManufacturingJournalMasterView.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return manufacturingjournalmasterinfo;
        }

        /// <summary>
        /// Sends the journal master id to the delete procedure; whether related detail rows are
        /// also removed depends on that procedure.
        /// </summary>
        public void ManufacturingJournalMasterDelete(string JournalMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDelete = new SqlCommand("ManufacturingJournalMasterDelete", sqlcon);
                cmdDelete.CommandType = CommandType.StoredProcedure;

                SqlParameter prmJournalMasterId = new SqlParameter();
                prmJournalMasterId = cmdDelete.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                prmJournalMasterId.Value = JournalMasterId;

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
        /// Returns the number from the ManufacturingJournalMasterMax procedure as an int.
        /// </summary>
        public int ManufacturingJournalMasterGetMax()
        {
            int intManufacturingJournalMasterId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdGetMax = new SqlCommand("ManufacturingJournalMasterMax", sqlcon);
                cmdGetMax.CommandType = CommandType.StoredProcedure;

                // A null scalar throws on ToString and a DBNull gives "" and throws in int.Parse;
                // either way the catch runs and 0 is returned.
                intManufacturingJournalMasterId = int.Parse(cmdGetMax.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intManufacturingJournalMasterId;
        }
        /// <summary>
        /// Fills the journal register for the range fromDate to toDate and the optional flag,
        /// limited to the branch in PublicVariables._branchId.
        /// </summary>
        public DataTable ManufacturingJounralRegsiterFill(DateTime fromDate, DateTime toDate, bool optional)
        {
            DataTable JounalRegsiterFill = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter JounalRegsiterFillAdp = new SqlDataAdapter("ManufacturingJounralRegsiterFill", sqlcon);
                JounalRegsiterFillAdp.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmFormDate = new SqlParameter();
                // The parameter is named @fromDate to match the procedure; the local variable's
                // name has no effect on the call.
                prmFormDate = JounalRegsiterFillAdp.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                prmFormDate.Value = fromDate;

                SqlParameter prmToDate = new SqlParameter();
                prmToDate = JounalRegsiterFillAdp.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                prmToDate.Value = toDate;

                SqlParameter prmOptional = new SqlParameter();
                prmOptional = JounalRegsiterFillAdp.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                // Passed as a bit, so true and false reach the procedure as 1 and 0.
                prmOptional.Value = optional;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = JounalRegsiterFillAdp.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Branch is read from the global at call time, so the register always reflects the
                // currently selected branch, not one passed in.
                prmBranchId.Value = PublicVariables._branchId;

                JounalRegsiterFillAdp.Fill(JounalRegsiterFill);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, the message is prefixed with "POMSP1:", which lets
                // this failure be told apart from the others in the message box.
                DravitroMessage.Show("POMSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Returns an empty table if the query failed.
            return JounalRegsiterFill;
        }
    }
}
