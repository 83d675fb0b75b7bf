/*
 * Wraps the pricing level stored procedures for add, edit, list, search, single view, delete, max
 * id, name existence check and reference check, all over the sqlcon connection inherited from
 * DBConnection. Each method opens that connection only if it is closed, runs one procedure, and
 * closes it in a finally block, so none leaves it open. Exceptions are shown in a DravitroMessage
 * box and swallowed, so callers get an empty string, empty table, default object, 0 or false. Add
 * and edit take the branch from the info object, while list, search, delete and existence take it
 * from PublicVariables._branchId, so the two must agree for new levels to show up in lists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;

namespace ValtaTra
{
    /// <summary>
    /// Inherits the shared sqlcon connection from DBConnection; every method opens and closes it
    /// itself.
    /// </summary>
    class PricingLevelSP:DBConnection
    {
        /// <summary>
        /// Inserts a pricing level and returns, as a string, the first column of the first row the
        /// PricingLevelAdd procedure selects.
        /// </summary>
        public string PricingLevelAdd(PricingLevelInfo pricinglevelinfo)
        {
            // Stays "" when the insert fails or the procedure returns no row, since a null scalar
            // throws on ToString and the catch leaves this value untouched.
            string pricingLevelMasterId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdInvMasterAdd = new SqlCommand("PricingLevelAdd", sqlcon);
                cmdInvMasterAdd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmPricingLevelName = new SqlParameter();
                // Parameter names must match the procedure's declared names; the Add order here
                // does not matter.
                prmPricingLevelName = cmdInvMasterAdd.Parameters.Add("@pricingLevelName", SqlDbType.VarChar);
                prmPricingLevelName.Value = pricinglevelinfo.PricingLevelName;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = cmdInvMasterAdd.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = pricinglevelinfo.Narration;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = cmdInvMasterAdd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Branch comes from the info object here, unlike the list and delete methods,
                // which use the global branch.
                prmBranchId.Value = pricinglevelinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = cmdInvMasterAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = pricinglevelinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = cmdInvMasterAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = pricinglevelinfo.Extra2;

                // ExecuteScalar reads only the first column of the first row and ignores any other
                // rows.
                pricingLevelMasterId = cmdInvMasterAdd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return pricingLevelMasterId;
        }

        /// <summary>
        /// Updates the level identified by PricingLevelId with the name, narration, branch and
        /// extra fields from the info object.
        /// </summary>
        public void PricingLevelEdit(PricingLevelInfo pricinglevelinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdEdit = new SqlCommand("PricingLevelEdit", sqlcon);
                cmdEdit.CommandType = CommandType.StoredProcedure;

                SqlParameter prmPricingLevelId = new SqlParameter();
                prmPricingLevelId = cmdEdit.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                prmPricingLevelId.Value = pricinglevelinfo.PricingLevelId;

                SqlParameter prmPricingName = new SqlParameter();
                prmPricingName = cmdEdit.Parameters.Add("@pricingLevelName", SqlDbType.VarChar);
                prmPricingName.Value = pricinglevelinfo.PricingLevelName;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = cmdEdit.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = pricinglevelinfo.Narration;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = cmdEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = pricinglevelinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = cmdEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = pricinglevelinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = cmdEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = pricinglevelinfo.Extra2;

                // The affected-row count is discarded, so an id that matches no row goes
                // unnoticed.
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
        /// Lists pricing levels for the branch held in PublicVariables._branchId at call time.
        /// </summary>
        public DataTable PricingLevelViewAll()
        {
            DataTable dtblPricinglevelMaster = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter daPricingMasterViewAll = new SqlDataAdapter("PricingLevelViewAll", sqlcon);
                daPricingMasterViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = daPricingMasterViewAll.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                // Fill leaves the already open connection open; the finally block closes it.
                daPricingMasterViewAll.Fill(dtblPricinglevelMaster);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblPricinglevelMaster;
        }

        public DataTable PricingLevelViewAllForSearch(string str)
        {
            DataTable dtblPricinglevelMaster = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter daPricingMasterViewAll = new SqlDataAdapter("PricingLevelViewAllForSearch", sqlcon);
                daPricingMasterViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmStartText = new SqlParameter();
                prmStartText = daPricingMasterViewAll.SelectCommand.Parameters.Add("@startText", SqlDbType.VarChar);
                // A null str is assigned as-is rather than as DBNull.Value.
                prmStartText.Value = str;


                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = daPricingMasterViewAll.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;


                daPricingMasterViewAll.Fill(dtblPricinglevelMaster);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblPricinglevelMaster;
        }

        /// <summary>
        /// Loads one pricing level by id into a new info object, returned even when no row matches.
        /// </summary>
        public PricingLevelInfo PricingLevelView(string pricingLevelId)
        {
            PricingLevelInfo pricinglevelinfo = new PricingLevelInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdPricingLevelView = new SqlCommand("PricingLevelView", sqlcon);
                cmdPricingLevelView.CommandType = CommandType.StoredProcedure;

                SqlParameter prmPricingLevelId = new SqlParameter();
                prmPricingLevelId = cmdPricingLevelView.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                prmPricingLevelId.Value = pricingLevelId;

                SqlDataReader drdPricingLevelView = cmdPricingLevelView.ExecuteReader();

                // The same object is overwritten for each row, so the last row wins; with no rows
                // it keeps its defaults.
                while (drdPricingLevelView.Read())
                {
                    // Columns are read by position: 0 id, 1 name, 2 narration, 3 branch, 4 extra
                    // date, 5 and 6 the extra strings.
                    pricinglevelinfo.PricingLevelId  = drdPricingLevelView[0].ToString();
                    pricinglevelinfo.PricingLevelName = drdPricingLevelView[1] .ToString();
                    pricinglevelinfo.Narration = drdPricingLevelView[2].ToString();
                    pricinglevelinfo.BranchId = drdPricingLevelView[3].ToString();
                    // A NULL extra date becomes "" and throws FormatException, leaving Extra1 and
                    // Extra2 unset in the object that is still returned.
                    pricinglevelinfo.ExtraDate = DateTime.Parse(drdPricingLevelView[4].ToString());
                    pricinglevelinfo.Extra1 = drdPricingLevelView[5].ToString();
                    pricinglevelinfo.Extra2 = drdPricingLevelView[6].ToString();
                }

                // Closed only on success; an exception skips to the catch.
                drdPricingLevelView.Close();

            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return pricinglevelinfo;
        }

        /// <summary>
        /// Deletes by level id, scoped by the global branch id, so a level from another branch is
        /// not matched through this call unless the procedure ignores that parameter.
        /// </summary>
        public void PricingLevelDelete(string PricingLevelId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDelete = new SqlCommand("PricingLevelDelete", sqlcon);
                cmdDelete.CommandType = CommandType.StoredProcedure;

                SqlParameter prmPricingLevelId = new SqlParameter();
                prmPricingLevelId = cmdDelete.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                prmPricingLevelId.Value = PricingLevelId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = cmdDelete.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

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
        /// Returns the number from the PricingLevelMax procedure as an int, or 0 if the call fails.
        /// </summary>
        public int PricingLevelGetMax()
        {
            int intPricingLevelId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdGetMax = new SqlCommand("PricingLevelMax", sqlcon);
                cmdGetMax.CommandType = CommandType.StoredProcedure;

                // A null scalar throws on ToString and a DBNull becomes "" and fails int.Parse;
                // both fall to the catch and leave 0.
                intPricingLevelId = int.Parse(cmdGetMax.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message,"Account Suit-Demo",DravitroMessage.Buttons.OK,DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intPricingLevelId;
        }

        /// <summary>
        /// Asks the procedure whether pricingLevelName already exists in the current global branch
        /// and returns its answer.
        /// </summary>
        public bool PricingLevelExistance(string pricingLevelName)
        {
            bool blnPricingLevelName = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdInvExistance = new SqlCommand("PricingLevelExistance", sqlcon);
                cmdInvExistance.CommandType = CommandType.StoredProcedure;

                SqlParameter prmPricingLevelName = new SqlParameter();
                prmPricingLevelName = cmdInvExistance.Parameters.Add("@pricingLevelName", SqlDbType.VarChar);
                prmPricingLevelName.Value = pricingLevelName;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = cmdInvExistance.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                // bool.Parse accepts only "True" or "False" (any case, spaces trimmed), which is
                // what a SQL bit gives; a value such as 1 or NULL throws, and the method then
                // returns false.
                blnPricingLevelName = bool.Parse(cmdInvExistance.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // False both when the name is free and when the check failed, so callers cannot tell
            // the two apart.
            return blnPricingLevelName;
        }
        /// <summary>
        /// Asks the procedure whether the given level id is referenced elsewhere; no branch is
        /// sent, unlike the existence check.
        /// </summary>
        public bool PricingLevelReferenceCheck(string strPricingLevelId)
        {
            bool blnPricingLevelReferenceCheck = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdPricingLevelReferenceCheck = new SqlCommand("PricingLevelReferenceCheck", sqlcon);
                cmdPricingLevelReferenceCheck.CommandType = CommandType.StoredProcedure;

                SqlParameter prmPricingLevelId = new SqlParameter();
                prmPricingLevelId = cmdPricingLevelReferenceCheck.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                prmPricingLevelId.Value = strPricingLevelId;


                // Parsed the same way as the existence check, so anything other than a bit result
                // throws and falls back to false.
                blnPricingLevelReferenceCheck = bool.Parse(cmdPricingLevelReferenceCheck.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // False both for "not referenced" and for a failed check.
            return blnPricingLevelReferenceCheck;
        }
    }
}
