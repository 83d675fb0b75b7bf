/*
 * Reads and writes product groups through seven stored procedures on the sqlcon connection field
 * inherited from DBConnection. Each method opens sqlcon if closed, passes a ProductGroupInfo's
 * fields or an id as VarChar parameters to one procedure, shows any exception's message in a
 * dialog and closes sqlcon in finally. No exception reaches the caller, so a failure returns a
 * default: an empty table, an empty id, an empty ProductGroupInfo, or false from the two checks.
 * Add and Edit never call ProductGroupExistance, and Delete never calls
 * ProductGroupReferenceCheck, so callers must run those checks first.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Product groups. Each method runs one stored procedure and shows any error.
    /// </summary>
    class ProductGroupSP : DBConnection
    {
        public DataTable ProductGroupViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                // Opening only when closed avoids the InvalidOperationException that SqlConnection
                // throws when Open is called on an open connection.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("ProductGroupViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill adds the result's columns and rows to dtbl. On failure the table comes back
                // as it stood, possibly with no columns at all.
                sqlda.Fill(dtbl);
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

        public string ProductGroupAdd(ProductGroupInfo productgroupinfo)
        {
            string strProductGroupId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdAdd = new SqlCommand("ProductGroupAdd", sqlcon);
                cmdAdd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // Each Parameters.Add returns the parameter it appended, so prm is reassigned for
                // every argument and its Value set in turn.
                prm = cmdAdd.Parameters.Add("@groupName", SqlDbType.VarChar);
                prm.Value = productgroupinfo.GroupName;
                prm = cmdAdd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = productgroupinfo.Narration;
                prm = cmdAdd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = productgroupinfo.BranchId;
                prm = cmdAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = productgroupinfo.Extra1;
                prm = cmdAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = productgroupinfo.Extra2;
                // ExecuteScalar gives the first column of the first row, so a returned 5 becomes
                // "5". With no row it returns null, ToString throws, and after the catch the
                // result is still "".
                strProductGroupId = cmdAdd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strProductGroupId;
        }

        public void ProductGroupEdit(ProductGroupInfo productgroupinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdEdit = new SqlCommand("ProductGroupEdit", sqlcon);
                cmdEdit.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // Edit sends the same five fields as Add, plus @groupId taken from
                // productgroupinfo.GroupId.
                prm = cmdEdit.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = productgroupinfo.GroupId;
                prm = cmdEdit.Parameters.Add("@groupName", SqlDbType.VarChar);
                prm.Value = productgroupinfo.GroupName;
                prm = cmdEdit.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = productgroupinfo.Narration;
                prm = cmdEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = productgroupinfo.BranchId;
                prm = cmdEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = productgroupinfo.Extra1;
                prm = cmdEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = productgroupinfo.Extra2;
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
        /// Columns are read by position: id, name, narration, branchId, extraDate, extra1, extra2.
        /// </summary>
        public ProductGroupInfo ProductGroupView(string strProductGroupId)
        {
            ProductGroupInfo productgroupinfo = new ProductGroupInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdView = new SqlCommand("ProductGroupView", sqlcon);
                cmdView.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdView.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = strProductGroupId;
                SqlDataReader sdr = cmdView.ExecuteReader();
                // Each row read overwrites all seven properties, so with several rows the last one
                // wins. With none, the object keeps null strings and DateTime.MinValue.
                while (sdr.Read())
                {
                    productgroupinfo.GroupId = sdr[0].ToString();
                    productgroupinfo.GroupName = sdr[1].ToString();
                    productgroupinfo.Narration = sdr[2].ToString();
                    productgroupinfo.BranchId = sdr[3].ToString();
                    // ExtraDate goes through text: the column value is turned into a string and
                    // parsed back in the current culture. A DBNull gives "", so DateTime.Parse
                    // throws FormatException; at that point the first four properties of the row
                    // are set and the last two are not.
                    productgroupinfo.ExtraDate = DateTime.Parse(sdr[4].ToString());
                    productgroupinfo.Extra1 = sdr[5].ToString();
                    productgroupinfo.Extra2 = sdr[6].ToString();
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
            return productgroupinfo;
        }

        public void ProductGroupDelete(string strProductGroupId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDelete = new SqlCommand("ProductGroupDelete", sqlcon);
                cmdDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdDelete.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = strProductGroupId;
                // No row count is read, so the caller cannot tell a missing id from a deleted one.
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
        public bool ProductGroupExistance(string strGroupName, string strProductGroupId)
        {
            bool isExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdExistance = new SqlCommand("ProductGroupExistance", sqlcon);
                cmdExistance.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdExistance.Parameters.Add("@groupName", SqlDbType.VarChar);
                prm.Value = strGroupName;
                prm = cmdExistance.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = strProductGroupId;
                prm = cmdExistance.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the static PublicVariables._branchId rather than from an
                // argument, so the check covers whichever branch is set there at call time.
                prm.Value = PublicVariables._branchId;
                // bool.Parse accepts "True" or "False" in any letter case, with surrounding
                // spaces. A scalar of 1 gives "1" and throws, and a null scalar throws on
                // ToString. Each of these ends in the catch and returns false, which reads as no
                // duplicate.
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
        public bool ProductGroupReferenceCheck(string strProductGroupId)
        {
            bool isReference = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdReference = new SqlCommand("ProductGroupReferenceCheck", sqlcon);
                cmdReference.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdReference.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = strProductGroupId;
                // Parsed as in ProductGroupExistance. Any failure leaves false, which reads as no
                // reference, so a failed check does not block a delete.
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
