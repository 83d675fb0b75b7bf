/*
 * Saves, changes, reads, lists and removes product brands, and answers two yes-or-no questions:
 * whether a brand name is already taken in the session branch, and whether a brand id is still in
 * use elsewhere. BrandAdd, BrandEdit and BrandDelete run neither check themselves, so a caller has
 * to run BrandExistance or BrandReferenceCheck beforehand. BrandViewAll and BrandExistance send
 * the session branch from PublicVariables._branchId, while Add and Edit take the branch from the
 * BrandInfo they are given.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Data access for product brands, used by the master creation form and the combos that list them.
    /// Each method runs one stored procedure on the inherited sqlcon, opens it only if it is closed
    /// and closes it in finally. Errors are shown in a message box and the method returns its
    /// default value.
    /// </summary>
    class BrandSP:DBConnection
    {
        public string BrandAdd(BrandInfo brandinfo)
        {
            // Stays "" unless the scalar is read, so an empty return means the add did not
            // complete or gave back no id.
            string strBrandId = "";
            try
            {
                // An already open connection is reused as it is, and the finally block still
                // closes it afterwards, even if this method did not open it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdAdd = new SqlCommand("BrandAdd", sqlcon);
                cmdAdd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // Each Add call returns the new parameter and reassigns prm to it, so one variable
                // fills every parameter in turn; the names must match the procedure's own
                // parameter names.
                prm = cmdAdd.Parameters.Add("@brandName", SqlDbType.VarChar);
                prm.Value = brandinfo.BrandName;
                prm = cmdAdd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = brandinfo.Narration;
                prm = cmdAdd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the info, not from the session, so the caller must fill
                // BranchId.
                prm.Value = brandinfo.BranchId;
                prm = cmdAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = brandinfo.Extra1;
                prm = cmdAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = brandinfo.Extra2;
                // ExecuteScalar gives the first column of the first row, read here as the new id.
                // A NULL value comes back as DBNull, whose ToString is "". No row at all gives
                // null, and the ToString call then throws, so the message box shows and "" is
                // returned.
                strBrandId = cmdAdd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strBrandId;
        }

        public void BrandEdit(BrandInfo brandinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Sends the same values as BrandAdd plus @brandId, which picks the row to change.
                // Nothing is returned, so a failure is visible only as the message box.
                SqlCommand cmdEdit = new SqlCommand("BrandEdit", sqlcon);
                cmdEdit.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdEdit.Parameters.Add("@brandId", SqlDbType.VarChar);
                prm.Value = brandinfo.BrandId;
                prm = cmdEdit.Parameters.Add("@brandName", SqlDbType.VarChar);
                prm.Value = brandinfo.BrandName;
                prm = cmdEdit.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = brandinfo.Narration;
                prm = cmdEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = brandinfo.BranchId;
                prm = cmdEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = brandinfo.Extra1;
                prm = cmdEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = brandinfo.Extra2;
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
        public DataTable BrandViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("BrandViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Read at call time, so after the session branch changes, the next call lists the
                // new branch.
                prm.Value = PublicVariables._branchId;
                // Fill leaves the connection open because it found it open; the finally block is
                // what closes it.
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
        public BrandInfo BrandView(string strBrandId)
        {
            // Returned unfilled when no row matches: its strings stay null and ExtraDate stays
            // DateTime.MinValue.
            BrandInfo brandinfo = new BrandInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdView = new SqlCommand("BrandView", sqlcon);
                cmdView.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdView.Parameters.Add("@brandId", SqlDbType.VarChar);
                prm.Value = strBrandId;
                SqlDataReader sdr = cmdView.ExecuteReader();
                // If several rows came back, each would overwrite the fields, and the last row's
                // values would stay.
                while (sdr.Read())
                {
                    brandinfo.BrandId = sdr[0].ToString();
                    brandinfo.BrandName = sdr[1].ToString();
                    brandinfo.Narration = sdr[2].ToString();
                    brandinfo.BranchId = sdr[3].ToString();
                    // DateTime.Parse reads the text that ToString wrote in the current culture, so
                    // the date survives, but milliseconds are lost. A NULL date reads as "" and
                    // throws, which leaves Extra1 and Extra2 unset in the returned info.
                    brandinfo.ExtraDate = DateTime.Parse(sdr[4].ToString());
                    brandinfo.Extra1 = sdr[5].ToString();
                    brandinfo.Extra2 = sdr[6].ToString();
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
            return brandinfo;
        }

        public void BrandDelete(string strBrandId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDelete = new SqlCommand("BrandDelete", sqlcon);
                cmdDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // BrandDelete runs no reference check of its own.
                prm = cmdDelete.Parameters.Add("@brandId", SqlDbType.VarChar);
                prm.Value = strBrandId;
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
        public bool BrandExistance(string strBrandName, string strBrandId)
        {
            // This is also the value returned after a failure, so an error makes the name look
            // free.
            bool isExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdExistance = new SqlCommand("BrandExistance", sqlcon);
                cmdExistance.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdExistance.Parameters.Add("@brandName", SqlDbType.VarChar);
                prm.Value = strBrandName;
                prm = cmdExistance.Parameters.Add("@brandId", SqlDbType.VarChar);
                prm.Value = strBrandId;
                prm = cmdExistance.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = PublicVariables._branchId;
                // bool.Parse ignores case and surrounding spaces, so " true " passes. A scalar of
                // "1" or "0" throws into the catch, and false is returned.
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
        public bool BrandReferenceCheck(string strBrandId)
        {
            bool isReference = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdReference = new SqlCommand("BrandReferenceCheck", sqlcon);
                cmdReference.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdReference.Parameters.Add("@brandId", SqlDbType.VarChar);
                prm.Value = strBrandId;
                // A failure here leaves false, which reads as "not referenced".
                // ContraVoucherCheckRreference reports true on failure instead.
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
