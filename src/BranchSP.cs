/*
 * Runs the branch stored procedures on the connection sqlcon inherited from DBConnection. It maps
 * BranchInfo values to parameters and maps result columns back into a BranchInfo or a DataTable.
 * Each method opens sqlcon if it is closed, builds a stored-procedure command, executes it and
 * closes sqlcon in finally, so the connection is closed again after every call. No exception
 * leaves a method: the message is shown through DravitroMessage and the method returns whatever
 * its result variable held at that point. BranchEditCurrentDate and
 * BranchViewAllAccordingToPrivilege read static values from PublicVariables at call time, so those
 * must be set before calling.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Holds no state of its own and works only through the shared sqlcon, so every call on one
    /// instance uses the same connection object; because each call closes it when done, a call made
    /// while another is still running on the same instance would have its connection closed under
    /// it.
    /// </summary>
    class BranchSP : DBConnection
    {
        /// <summary>
        /// Sends sixteen BranchInfo values as parameters and returns, as text, the first column of
        /// the first row the procedure produces; on any failure the message is shown and the empty
        /// string maxId started with is returned.
        /// </summary>
        public string BranchAdd(BranchInfo branchinfo)
        {
            string maxId = "";
            try
            {
                // Opening only when Closed avoids the InvalidOperationException that Open throws
                // on a connection that is already open.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("BranchAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.BranchId;

                sqlparam = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.CurrencyId;

                sqlparam = sqlcmd.Parameters.Add("@branchName", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.BranchName;

                sqlparam = sqlcmd.Parameters.Add("@address", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Address;

                sqlparam = sqlcmd.Parameters.Add("@phoneNo", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.PhoneNo;

                sqlparam = sqlcmd.Parameters.Add("@fax", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Fax;

                sqlparam = sqlcmd.Parameters.Add("@mobile", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Mobile;

                sqlparam = sqlcmd.Parameters.Add("@email", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Email;

                sqlparam = sqlcmd.Parameters.Add("@web", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Web;

                sqlparam = sqlcmd.Parameters.Add("@tinNo", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.TinNo;

                sqlparam = sqlcmd.Parameters.Add("@cstNo", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.CstNo;

                sqlparam = sqlcmd.Parameters.Add("@panNo", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.PanNo;

                // Logo is sent as the binary Image type so the byte array goes through unchanged,
                // and StartDate as a DateTime rather than text.
                sqlparam = sqlcmd.Parameters.Add("@logo", SqlDbType.Image);
                sqlparam.Value = branchinfo.Logo;

                sqlparam = sqlcmd.Parameters.Add("@startDate", SqlDbType.DateTime);
                sqlparam.Value = branchinfo.StartDate;

                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Extra2;

                sqlparam = sqlcmd.Parameters.Add("@mainBranch", SqlDbType.Bit);
                sqlparam.Value = branchinfo.MainBranch;

                // ExecuteScalar yields null when the procedure returns no rows, and calling
                // ToString on that throws, which lands in the catch and leaves maxId empty.
                maxId = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Closing in finally puts the connection back to Closed on success and failure
                // alike, which the Closed check at the start of the next call relies on.
                sqlcon.Close();
            }
            return maxId;
        }

        public void BranchEditCurrentDate(string curentdate)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BranchEditCurrentDate", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;

                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                // Parsing and then re-formatting with the current culture turns any date text
                // DateTime.Parse accepts into that culture's standard form; text it rejects throws
                // FormatException before ExecuteNonQuery runs, so nothing is written.
                sqlparam.Value = DateTime.Parse(curentdate).ToString();
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
        }

        public void BranchEdit(BranchInfo branchinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BranchEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.BranchId;

                sqlparam = sqlcmd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.CurrencyId;

                sqlparam = sqlcmd.Parameters.Add("@branchName", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.BranchName;

                sqlparam = sqlcmd.Parameters.Add("@address", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Address;

                sqlparam = sqlcmd.Parameters.Add("@phoneNo", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.PhoneNo;

                sqlparam = sqlcmd.Parameters.Add("@fax", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Fax;

                sqlparam = sqlcmd.Parameters.Add("@mobile", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Mobile;

                sqlparam = sqlcmd.Parameters.Add("@email", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Email;

                sqlparam = sqlcmd.Parameters.Add("@web", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Web;

                sqlparam = sqlcmd.Parameters.Add("@tinNo", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.TinNo;

                sqlparam = sqlcmd.Parameters.Add("@cstNo", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.CstNo;

                sqlparam = sqlcmd.Parameters.Add("@panNo", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.PanNo;

                sqlparam = sqlcmd.Parameters.Add("@logo", SqlDbType.Image);
                sqlparam.Value = branchinfo.Logo;

                sqlparam = sqlcmd.Parameters.Add("@startDate", SqlDbType.DateTime);
                sqlparam.Value = branchinfo.StartDate;

                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = branchinfo.Extra2;

                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {

                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Lists the branches the procedure returns for formName and for the user in
        /// PublicVariables._currentUserId; on failure the DataTable is returned as Fill left it,
        /// empty if Fill never ran.
        /// </summary>
        public DataTable BranchViewAllAccordingToPrivilege(string formName)
        {
            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Fill opens and closes a connection itself only when it finds it closed; here it
                // is already open, so Fill leaves it open and the finally block does the closing.
                SqlDataAdapter sqladap = new SqlDataAdapter("BranchViewAllAccordingToPrivilege", sqlcon);

                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                sqlparam = sqladap.SelectCommand.Parameters.Add("@formName", SqlDbType.VarChar);
                sqlparam.Value = formName;

                sqlparam = sqladap.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._currentUserId;

                sqladap.Fill(dt);

            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }

            finally
            {
                sqlcon.Close();
            }

            return dt;
        }

        /// <summary>
        /// startText is passed straight through as the procedure's only parameter; how it filters
        /// rows is decided inside the procedure.
        /// </summary>
        public DataTable BranchViewAll(string startText)
        {
            DataTable dtbl = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("BranchViewAll", sqlcon);
                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqladap.SelectCommand.Parameters.Add("@startText", SqlDbType.VarChar);
                sqlparam.Value = startText;

                sqladap.Fill(dtbl);
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }

        /// <summary>
        /// Fills a fresh BranchInfo from the procedure's rows; with no rows every field stays at
        /// its default, and with several rows each overwrites the previous one, so the last row
        /// wins.
        /// </summary>
        public BranchInfo BranchView(string branchId)
        {
            BranchInfo branch = new BranchInfo();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("BranchView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = branchId;


                SqlDataReader sqldr;
                sqldr = sqlcmd.ExecuteReader();

                while (sqldr.Read())
                {
                    // Columns are read by position 0 to 17, so the procedure's column order must
                    // match this list exactly.
                    branch.BranchId = sqldr[0].ToString();
                    branch.CurrencyId = sqldr[1].ToString();
                    branch.BranchName = sqldr[2].ToString();
                    branch.Address = sqldr[3].ToString();
                    branch.PhoneNo = sqldr[4].ToString();
                    branch.Fax = sqldr[5].ToString();
                    branch.Mobile = sqldr[6].ToString();
                    branch.Email = sqldr[7].ToString();
                    branch.Web = sqldr[8].ToString();
                    branch.TinNo = sqldr[9].ToString();
                    branch.CstNo = sqldr[10].ToString();
                    branch.PanNo = sqldr[11].ToString();
                    // A NULL logo arrives as DBNull, whose cast to byte[] throws; the empty catch
                    // leaves Logo at its default and lets the remaining columns be read.
                    try
                    {
                        byte[] temp = (byte[])(sqldr[12]);
                        branch.Logo = temp;
                    }
                    catch (Exception)
                    {

                    }
                    // The date and bool fields are parsed from each column's text; a NULL becomes
                    // an empty string, which throws, sends control to the outer catch and leaves
                    // this and all later fields unset.
                    branch.StartDate = DateTime.Parse(sqldr[13].ToString());
                    branch.ExtraDate = DateTime.Parse(sqldr[14].ToString());
                    branch.Extra1 = sqldr[15].ToString();
                    branch.Extra2 = sqldr[16].ToString();
                    // A bit column's text is True or False, which bool.Parse accepts.
                    branch.MainBranch = bool.Parse(sqldr[17].ToString());


                }
                sqldr.Close();
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return branch;
        }

        /// <summary>
        /// Runs the same BranchView procedure but returns the raw rows as a DataTable, so columns
        /// keep the procedure's names and NULLs stay DBNull instead of being parsed.
        /// </summary>
        public DataTable BranchViewByBranchId(string branchId)
        {
            DataTable BranchDtbl = new DataTable();


            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("BranchView", sqlcon);
                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqladap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = branchId;


                sqladap.Fill(BranchDtbl);

            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return BranchDtbl;
        }

        /// <summary>
        /// Deletes by id; a constraint or any other database error is only shown in the message,
        /// and the method returns normally either way.
        /// </summary>
        public void BranchDelete(string BranchId)
        {

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BranchDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = BranchId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Parses the procedure's scalar as an Int32, so a result of 12 gives 12; a null or
        /// non-numeric result makes int.Parse throw and the method returns 0.
        /// </summary>
        public Int32 BranchGetMax()
        {
            Int32 id = 0;

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BranchMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                id = int.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return id;
        }

        /// <summary>
        /// Any non-null scalar counts as a match, so even a row whose first column is NULL
        /// (DBNull.Value) yields true; only an empty result, which gives null, yields false, as
        /// does any failure. isFormCompany is passed through as a bit for the procedure to use.
        /// </summary>
        public bool CheckExistanceOfBranchName(string strbranchName, bool isFormCompany)
        {
            bool isExist = false;

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BranchCheckExistanceOfName", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@branchName", SqlDbType.VarChar);
                sqlparam.Value = strbranchName;

                sqlparam = sqlcmd.Parameters.Add("@isFormCompany", SqlDbType.Bit);
                sqlparam.Value = isFormCompany;

                object scalarName = sqlcmd.ExecuteScalar();
                if (scalarName == null)
                {
                    isExist = false;
                }
                else
                {
                    isExist = true;
                }

            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return isExist;
        }
        /// <summary>
        /// Parses the scalar's text with bool.Parse: a bit column gives True or False and maps
        /// directly, whereas a numeric 1 or a NULL gives text bool.Parse rejects, so the catch
        /// shows the message and false is returned. No rows also gives false.
        /// </summary>
        public bool CurrencyCheckRefernceForDefaultCurrency(string branchId)
        {
            bool isExist = false;

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CurrencyCheckRefernceForDefaultCurrency", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = branchId;

                object scalarName = sqlcmd.ExecuteScalar();
                if (scalarName == null)
                {
                    isExist = false;
                }
                else
                {
                    isExist = bool.Parse(scalarName.ToString());
                }

            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return isExist;
        }
    }
}
