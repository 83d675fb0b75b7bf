using System;
using System.Data.SqlClient;
using System.Data;
namespace ValtaTra
{
    /// <summary>
    /// Data access for damaged-stock masters and their details through stored procedures. It
    /// follows the same pattern: the shared sqlcon is opened when Closed and always closed in
    /// finally, and errors are shown. The add and edit methods then rethrow them, so a save
    /// stops; the others swallow them, and callers get an empty table, a default object, 0 or
    /// nothing.
    /// </summary>
    class DamagelStockMasterSP : DBConnection
    {
        /// <summary>
        /// Method for New Record Adding. Executes a Stored Procedure named "DamagelStockMasterAdd" which 
        /// is contained in the database.
        /// </summary>
        /// <param name="DamagelStockMasterInfo"> DamagelStockMasterInfo is a class type parameter which contains all the parameters of 
        /// "DamagelStockMaster" table as its properties</param>        
        public DataTable DamagelStockMasterAdd(DamagelStockMasterInfo damagelstockmasterinfo)
        {
            // An adapter is used so that any rows the procedure selects after the insert come back
            // to the caller. The table is empty when the procedure selects nothing; a failed call
            // is rethrown after its message.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Fill runs the procedure exactly once, so the insert happens as part of this
                // select command.
                SqlDataAdapter adap = new SqlDataAdapter("DamagelStockMasterAdd", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter pDamageStockNo = new SqlParameter();
                pDamageStockNo = adap.SelectCommand.Parameters.Add("@damageStockNo", SqlDbType.VarChar);
                pDamageStockNo.Value = damagelstockmasterinfo.DamageStockNo;

                SqlParameter pDate = new SqlParameter();
                pDate = adap.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                pDate.Value = damagelstockmasterinfo.Date;
                
                SqlParameter pOptional = new SqlParameter();
                pOptional = adap.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                pOptional.Value = damagelstockmasterinfo.Optional;
                
                SqlParameter pNarration = new SqlParameter();
                // A null property value leaves the parameter out of the call rather than sending
                // SQL NULL; DBNull.Value is needed for NULL.
                pNarration = adap.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                pNarration.Value = damagelstockmasterinfo.Narration;

                SqlParameter pTotalAmount = new SqlParameter();
                pTotalAmount = adap.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                pTotalAmount.Value = damagelstockmasterinfo.TotalAmount;

                SqlParameter pUserId = new SqlParameter();
                pUserId = adap.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                pUserId.Value = damagelstockmasterinfo.UserId;
                
                SqlParameter pBranchId = new SqlParameter();
                pBranchId = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                pBranchId.Value = damagelstockmasterinfo.BranchId;

                SqlParameter pExtra1 = new SqlParameter();
                pExtra1 = adap.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                pExtra1.Value = damagelstockmasterinfo.Extra1;

                SqlParameter pExtra2 = new SqlParameter();
                pExtra2 = adap.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                pExtra2.Value = damagelstockmasterinfo.Extra2;

                // The year comes from PublicVariables._yearId, not from the info object, so the
                // record is tied to whatever year is current when it is saved.
                SqlParameter pYearId = new SqlParameter();
                pYearId = adap.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                pYearId.Value = PublicVariables._yearId;
                // Parameters are matched by name, so the order of the blocks above does not
                // matter.
                adap.Fill(dt);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Method for Editing DamagelStockMaster. Executes a Stored Procedure named "DamagelStockMasterEdit" which 
        /// is contained in the database.
        /// </summary>
        /// <param name="DamagelStockMasterInfo"> DamagelStockMasterInfo is a class type parameter which contains all the parameters of 
        /// "DamagelStockMaster" table as its properties</param>        
        public void DamagelStockMasterEdit(DamagelStockMasterInfo damagelstockmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamagelStockMasterEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // The row is identified by @damageStockMasterId. Unlike the add, no @yearId is
                // sent here.
                sqlparam = sqlcmd.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                sqlparam.Value = damagelstockmasterinfo.DamageStockMasterId;
                sqlparam = sqlcmd.Parameters.Add("@damageStockNo", SqlDbType.VarChar);
                sqlparam.Value = damagelstockmasterinfo.DamageStockNo;
                sqlparam = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                sqlparam.Value = damagelstockmasterinfo.Date;
                sqlparam = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = damagelstockmasterinfo.Optional;
                sqlparam = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlparam.Value = damagelstockmasterinfo.Narration;
                sqlparam = sqlcmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                sqlparam.Value = damagelstockmasterinfo.TotalAmount;
                sqlparam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = damagelstockmasterinfo.UserId;
                sqlparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = damagelstockmasterinfo.BranchId;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = damagelstockmasterinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = damagelstockmasterinfo.Extra2;
                sqlcmd.ExecuteNonQuery();

            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }

            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Method for viewing All Records In DamagelStockMaster.Returns a datatable containing all 
        /// the records. Executes a Stored Procedure named "DamagelStockMasterViewAll" which is contained in the database.     
        /// </summary>
        public DataTable DamagelStockMasterViewAll()
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlComd = new SqlDataAdapter("DamagelStockMasterViewAll", sqlcon);
                sqlComd.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqlComd.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }



        /// <summary>
        /// Method for viewing a single record. Takes the master Id as argument.Returns a datatable containing the 
        /// record. Executes a Stored Procedure named DamagelStockMasterView which is contained in the Database.
        /// </summary>
        /// <param name="strMasterId">damageStockMasterId</param>
        public DataTable DamagelStockMasterViewByMAsterId(string strMasterId)
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlComd = new SqlDataAdapter("DamagelStockMasterView", sqlcon);
                sqlComd.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlComd.SelectCommand.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                sqlparam.Value = strMasterId;
                // The current branch from PublicVariables._branchId is sent along with the id.
                // DamagelStockMasterView below calls the same procedure without it.
                sqlparam = sqlComd.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlComd.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }       


        /// <summary>
        /// Method for viewing a single record. Takes the master Id as argument.Returns an object of class DamagelStockMasterInfo containing all the 
        /// properties. Executes a Stored Procedure named DamagelStockMasterView which is contained in the Database.
        /// </summary>
        /// <param name="damageStockMasterId">damageStockMasterId</param>
        public DamagelStockMasterInfo DamagelStockMasterView(string damageStockMasterId)
        {
            // With no matching row only defaults come back, so a missing record can't be told
            // apart by a null.
            DamagelStockMasterInfo damagelstockmasterinfo = new DamagelStockMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamagelStockMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // Only the master id is sent, not @branchId, unlike
                // DamagelStockMasterViewByMAsterId, which calls the same procedure.
                sqlparam = sqlcmd.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                sqlparam.Value = damageStockMasterId;
                SqlDataReader sqldrd = sqlcmd.ExecuteReader();
                // If several rows come back, each overwrites the previous one and the last row
                // wins.
                while (sqldrd.Read())
                {

                    // Columns are read by position 0 to 12, so the procedure's select list must
                    // keep this exact order. Adding or moving a column shifts every field after
                    // it.
                    damagelstockmasterinfo.DamageStockMasterId = sqldrd[0].ToString();
                    damagelstockmasterinfo.VoucherNo = sqldrd[1].ToString();
                    damagelstockmasterinfo.DamageStockNo = sqldrd[2].ToString();
                    // The date, bit and decimal columns go through text and Parse under the
                    // current culture. A NULL column throws, leaving earlier fields set and later
                    // ones at their defaults.
                    damagelstockmasterinfo.Date = DateTime.Parse(sqldrd[3].ToString());
                    damagelstockmasterinfo.Optional = bool.Parse(sqldrd[4].ToString());
                    damagelstockmasterinfo.Narration = sqldrd[5].ToString();
                    damagelstockmasterinfo.TotalAmount = decimal.Parse(sqldrd[6].ToString());
                    damagelstockmasterinfo.UserId = sqldrd[7].ToString();
                    damagelstockmasterinfo.BranchId = sqldrd[8].ToString();
                    damagelstockmasterinfo.SuffixPrefixId = sqldrd[9].ToString();
                    damagelstockmasterinfo.ExtraDate = DateTime.Parse(sqldrd[10].ToString());
                    damagelstockmasterinfo.Extra1 = sqldrd[11].ToString();
                    damagelstockmasterinfo.Extra2 = sqldrd[12].ToString();
                }
                // An exception skips this line; closing the connection in finally then ends the
                // reader.
                sqldrd.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return damagelstockmasterinfo;
        }


        /// <summary>
        /// Method for deleting a record. Takes the master Id as argument.
        /// Executes a Stored Procedure named DamagelStockMasterDelete which is contained in the Database.
        /// </summary>
        /// <param name="DamageStockMasterId">damageStockMasterId</param>            

        public void DamagelStockMasterDelete(string DamageStockMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamagelStockMasterDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                sqlparam.Value = DamageStockMasterId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }


        /// <summary>
        /// Method to get the maximum Id. Executes a Stored Procedure named DamagelStockMasterMax.
        /// </summary>
        public int DamagelStockMasterGetMax()
        {
            int id = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("DamagelStockMasterMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // A NULL from the procedure gives an empty string and int.Parse throws. 0 then
                // comes back, the same value as on any other failure.
                id = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return id;
        }

        /// <summary>
        /// Method for Deleting Existing Details.
        /// </summary>
        public void DamageStockDeleteDetails(string damagestockmasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Only the master id is sent, and which detail rows go is decided by the
                // procedure. This call is separate from DamagelStockMasterDelete, and neither one
                // calls the other here.
                SqlCommand sqlcmd = new SqlCommand("DamageStockDeleteDetails", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@damageStockMasterId", SqlDbType.VarChar);
                sqlparam.Value = damagestockmasterId;
                sqlcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo",
                                    DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method for Register Records. Executes a Stored Procedure named 
        /// "DamageStockRegisterFill".
        /// </summary>
        public DataTable DamageStockRegisterFill(DateTime fromDate, DateTime toDate, bool optional)
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("DamageStockRegisterFill", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                // The dates and the optional flag are sent as given. The branch is always the
                // current one from PublicVariables._branchId, never chosen by the caller.
                sqlparam = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlparam.Value = fromDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlparam.Value = toDate;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlparam.Value = optional;
                sqlparam = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqlda.Fill(datatable);
            }
            catch (Exception ex)
            {
                // Only this method prefixes the message with a fixed tag, so an error shown from
                // here can be told apart from the other methods' messages.
                DravitroMessage.Show("MRSP1:"+ ex.Message, "Account Suit-Demo",
                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {

                sqlcon.Close();
            }
            // The table is empty both on failure and when nothing matches.
            return datatable;
        }
    }
}
