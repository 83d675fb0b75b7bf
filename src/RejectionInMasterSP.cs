/*
 * Wraps the rejection-in master stored procedures: insert, edit, delete, single and list views,
 * the highest id, two date-range listings, and removal of the detail rows tied to one master.
 * Every method opens the inherited connection sqlcon if it is closed, runs one stored procedure
 * through a command or a data adapter, and closes the connection in a finally block. Exceptions
 * are caught and shown as a message box, so failures reach the caller only as default results: an
 * empty DataTable, a blank RejectionInMasterInfo, or 0. Branch and, for insert, year are taken
 * from PublicVariables rather than from the info object, while the report method takes its branch
 * as an argument.
 */
#region USING DIRECTIVES

using System;
using System.Data.SqlClient;
using System.Data;

#endregion

namespace ValtaTra
{
    /// <summary>
    /// Shares the single sqlcon connection from DBConnection across all its methods, so calls on
    /// one instance use the same connection object in turn.
    /// </summary>
    class RejectionInMasterSP : DBConnection
    {
        //**********************************
        //RejectionInMasterAdd
        //**********************************
        public DataTable RejectionInMasterAdd(RejectionInMasterInfo rejectioninmasterinfo)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The insert runs through a SqlDataAdapter rather than ExecuteNonQuery, so
                // whatever result set the procedure selects after inserting comes back to the
                // caller as a DataTable. If the procedure selects nothing, the table is empty.
                SqlDataAdapter da = new SqlDataAdapter("RejectionInMasterAdd", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                param = da.SelectCommand.Parameters.Add("@rejectionInNo", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.RejectionInNo;

                param = da.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.DeliveryNoteMasterId;

                param = da.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = rejectioninmasterinfo.Date;

                param = da.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.LedgerId;

                param = da.SelectCommand.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.PricingLevelId;

                param = da.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.EmployeeId;

                // Bound as Bit, so the bool property is sent as 1 or 0.
                param = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = rejectioninmasterinfo.Optional;

                param = da.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.Narration;

                param = da.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.CurrecyConversionId;

                param = da.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                param.Value = rejectioninmasterinfo.TotalAmount;

                param = da.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.UserId;

                // The branch is taken from the shared PublicVariables value, not from the info
                // object, so the saved row belongs to whichever branch is currently selected.
                param = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                param = da.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.LrNo;

                param = da.SelectCommand.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.TransportCompany;

                param = da.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.Extra1;

                param = da.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.Extra2;

                // Only the insert sends the year, again from PublicVariables. Edit sends no year,
                // so the year stored at insert time is left to the procedure to keep.
                param = da.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = PublicVariables._yearId;

                // Fill executes the procedure and loads any returned rows. With a stored procedure
                // this runs the insert even when the table ends up with no rows.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Closes the connection whether the insert succeeded or was caught, so the
                // returned table is already detached from it.
                sqlcon.Close();
            }
            return dt;
        }


        //**********************************
        //RejectionInMasterEdit
        //**********************************
        public void RejectionInMasterEdit(RejectionInMasterInfo rejectioninmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("RejectionInMasterEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                // Edit sends the same fields as Add plus @rejectionInMasterId to pick the row, and
                // no @yearId.
                param = cmd.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.RejectionInMasterId;

                param = cmd.Parameters.Add("@rejectionInNo", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.RejectionInNo;

                param = cmd.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.DeliveryNoteMasterId;

                param = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = rejectioninmasterinfo.Date;

                param = cmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.LedgerId;

                param = cmd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.PricingLevelId;

                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.EmployeeId;

                param = cmd.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = rejectioninmasterinfo.Optional;

                param = cmd.Parameters.Add("@narration", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.Narration;

                param = cmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.CurrecyConversionId;

                param = cmd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                param.Value = rejectioninmasterinfo.TotalAmount;

                param = cmd.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.UserId;

                // As in Add, the branch is the current PublicVariables value, so editing from
                // another branch setting sends that other branch id.
                param = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                param = cmd.Parameters.Add("@lrNo", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.LrNo;

                param = cmd.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.TransportCompany;

                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = rejectioninmasterinfo.Extra2;

                cmd.ExecuteNonQuery();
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


        //**********************************
        //RejectionInMasterViewAll
        //**********************************
        public DataTable RejectionInMasterViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Takes no filter at all. Any narrowing by branch or year would have to happen
                // inside the procedure itself.
                SqlDataAdapter da = new SqlDataAdapter("RejectionInMasterViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }


        //**********************************
        //RejectionInMasterView
        //**********************************
        public RejectionInMasterInfo RejectionInMasterView(string rejectionInMasterId)
        {
            RejectionInMasterInfo rejectioninmasterinfo = new RejectionInMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("RejectionInMasterView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                param = cmd.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                param.Value = rejectionInMasterId;

                // The reader is read by column position, so the procedure's select list must keep
                // exactly this order of 20 columns. If several rows come back, each overwrites the
                // same object and the last one is returned.
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    rejectioninmasterinfo.RejectionInMasterId = dr[0].ToString();
                    // VoucherNo, BranchId, SuffixPrefixId and ExtraDate are read here but are not
                    // sent by Add or Edit, so their values come from the database side.
                    rejectioninmasterinfo.VoucherNo = dr[1].ToString();
                    rejectioninmasterinfo.RejectionInNo = dr[2].ToString();
                    rejectioninmasterinfo.DeliveryNoteMasterId = dr[3].ToString();
                    // The DateTime is turned to text and parsed back. A NULL column gives an empty
                    // string, Parse throws, and the catch returns an object filled only up to this
                    // column.
                    rejectioninmasterinfo.Date = DateTime.Parse(dr[4].ToString());
                    rejectioninmasterinfo.LedgerId = dr[5].ToString();
                    rejectioninmasterinfo.PricingLevelId = dr[6].ToString();
                    rejectioninmasterinfo.EmployeeId = dr[7].ToString();
                    // A bit column comes back as a bool whose text is "True" or "False", which
                    // bool.Parse accepts. For example, 1 gives "True" and then true. A NULL column
                    // gives an empty string and throws.
                    rejectioninmasterinfo.Optional = bool.Parse(dr[8].ToString());
                    rejectioninmasterinfo.Narration = dr[9].ToString();
                    rejectioninmasterinfo.CurrecyConversionId = dr[10].ToString();
                    // The decimal goes through the same text round trip. A value such as 125.50 is
                    // turned to text and parsed back under the same culture.
                    rejectioninmasterinfo.TotalAmount = decimal.Parse(dr[11].ToString());
                    rejectioninmasterinfo.UserId = dr[12].ToString();
                    rejectioninmasterinfo.BranchId = dr[13].ToString();
                    rejectioninmasterinfo.SuffixPrefixId = dr[14].ToString();
                    rejectioninmasterinfo.LrNo = dr[15].ToString();
                    rejectioninmasterinfo.TransportCompany = dr[16].ToString();
                    // ExtraDate is parsed the same way, so a NULL here also stops filling at this
                    // point. Extra1 and Extra2 are then left unset.
                    rejectioninmasterinfo.ExtraDate = DateTime.Parse(dr[17].ToString());
                    rejectioninmasterinfo.Extra1 = dr[18].ToString();
                    rejectioninmasterinfo.Extra2 = dr[19].ToString();

                }
                dr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // If the id matched no row, or an exception was caught, this is the object created at
            // the top with only its default property values.
            return rejectioninmasterinfo;
        }


        //**********************************
        //RejectionInMasterDelete
        //**********************************
        public void RejectionInMasterDelete(string RejectionInMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("RejectionInMasterDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                param = cmd.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                // Deletes only through this procedure. Whether detail rows are also removed
                // depends on the procedure. RejectionInDetails1and2DeleteByMasterId below is a
                // separate call for them.
                param.Value = RejectionInMasterId;

                cmd.ExecuteNonQuery();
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

        //**********************************
        //RejectionInMasterGetMax
        //**********************************
        public int RejectionInMasterGetMax()
        {
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("RejectionInMasterMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                // The scalar's text is parsed as an int. A NULL or missing result throws inside
                // the try, so the method shows a message and returns 0.
                max = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }


        //**********************************
        //RejectionInMasterViewByRejectionInMasterId
        //**********************************
        public DataTable RejectionInMasterViewByRejectionInMasterId(string strRejectionInMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Unlike RejectionInMasterView, this returns the procedure's rows as a DataTable
                // with its own column names, without mapping them to RejectionInMasterInfo.
                SqlDataAdapter da = new SqlDataAdapter("RejectionInMasterViewByRejectionInMasterId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                param = da.SelectCommand.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                param.Value = strRejectionInMasterId;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }


        //**********************************
        //RejectionInRegisterFill
        //**********************************
        public DataTable RejectionInRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // The register listing is tied to the current branch from PublicVariables. The
                // date range, optional flag and ledger id are passed through unchanged.
                SqlDataAdapter da = new SqlDataAdapter("RejectionInRegisterFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                param = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;

                param = da.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;

                param = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }


        //**********************************
        //RejectionInReportFill
        //**********************************
        public DataTable RejectionInReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strDeliveryNoteMasterId, string strCurrencyId, string strSalesManId, string strBranchId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Unlike the register, the report takes the branch as an argument, so the caller
                // chooses which branch to report on rather than relying on PublicVariables.
                SqlDataAdapter da = new SqlDataAdapter("RejectionInReportFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();

                // All filter values are passed as given, with no checks here. For example, a
                // fromDate later than toDate is left to the procedure to handle.
                param = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;

                param = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;

                param = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;

                param = da.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;

                param = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;

                param = da.SelectCommand.Parameters.Add("@deliveryNoteMasterId", SqlDbType.VarChar);
                param.Value = strDeliveryNoteMasterId;

                param = da.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;

                param = da.SelectCommand.Parameters.Add("@salesManId", SqlDbType.VarChar);
                param.Value = strSalesManId;

                da.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }


        /// <summary>
        /// Runs one procedure that takes only the master id. Detail rows are located through their
        /// master, not by their own ids.
        /// </summary>
        public void RejectionInDetails1and2DeleteByMasterId(string RejectionInMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("RejectionInDetails1and2DeleteByMasterId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                param = cmd.Parameters.Add("@rejectionInMasterId", SqlDbType.VarChar);
                param.Value = RejectionInMasterId;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // As elsewhere, a failure here is only shown to the user. The caller continues as
                // if the delete had run.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }


    }
}
