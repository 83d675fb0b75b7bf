/*
 * Stores, reads and searches invoice declaration records, each tied to a branch and a from/to date
 * range, by calling named stored procedures over the sqlcon connection inherited from
 * DBConnection. Every method follows one pattern: open sqlcon if it is closed, build a command or
 * adapter with typed parameters, run it, and close sqlcon in finally, so no call leaves the shared
 * connection open for the next one. No method passes an error on. Each shows the exception message
 * in a DravitroMessage box, and the value-returning ones then return the value they started with:
 * an empty table, a freshly constructed info object, zero, false or an empty string. The search,
 * the date-range check and the header/footer lookup take the branch from PublicVariables._branchId
 * rather than from their arguments, so the session's current branch must be set before they are
 * called.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Holds no state of its own; every method works on the sqlcon member inherited from
    /// DBConnection.
    /// </summary>
    class InvoiceDeclarationSP:DBConnection
    {
        /// <summary>
        /// Method for add InvoiceDeclaration
        /// </summary>
        /// <param name="invoicedeclarationinfo"></param>
        public void InvoiceDeclarationAdd(InvoiceDeclarationInfo invoicedeclarationinfo)
        {
            // Inserts one declaration. No declaration id is sent and nothing is returned to the
            // caller.
            try
            {
                // Open is called only when the state is exactly Closed, since calling Open on a
                // SqlConnection that is already open throws InvalidOperationException.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("InvoiceDeclarationAdd", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                // Parameter names must match the names the procedure declares. With VarChar and no
                // size set, ADO.NET sizes each parameter from the value it is given.
                tblparam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // A null string property leaves the parameter without a value rather than sending
                // SQL NULL, so the procedure either uses its own default for it or reports the
                // parameter as not supplied.
                tblparam.Value = invoicedeclarationinfo.BranchId;
                tblparam = cmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                tblparam.Value = invoicedeclarationinfo.FromDate;
                tblparam = cmd.Parameters.Add("@toDate", SqlDbType.DateTime);
                tblparam.Value = invoicedeclarationinfo.ToDate;
                tblparam = cmd.Parameters.Add("@declaration", SqlDbType.VarChar);
                tblparam.Value = invoicedeclarationinfo.Declaration;
                tblparam = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                tblparam.Value = invoicedeclarationinfo.Extra1;
                tblparam = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                tblparam.Value = invoicedeclarationinfo.Extra2;
                // The affected-row count from ExecuteNonQuery is ignored, so an insert that
                // touches no rows returns exactly like one that does.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex )
            {

                // The error is shown and not rethrown, so the method returns normally and the
                // caller cannot tell a failed insert from a successful one.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs after success and after failure alike, so sqlcon is closed whenever the
                // method returns.
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method for edit InvoiceDeclaration
        /// </summary>
        /// <param name="invoicedeclarationinfo"></param>
        public void InvoiceDeclarationEdit(InvoiceDeclarationInfo invoicedeclarationinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The row is picked by @declarationId; the remaining parameters carry the same
                // fields, in the same order, as the add.
                SqlCommand cmd = new SqlCommand("InvoiceDeclarationEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@declarationId", SqlDbType.VarChar);
                tblparam.Value = invoicedeclarationinfo.DeclarationId;
                tblparam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                tblparam.Value = invoicedeclarationinfo.BranchId;
                tblparam = cmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                tblparam.Value = invoicedeclarationinfo.FromDate;
                tblparam = cmd.Parameters.Add("@toDate", SqlDbType.DateTime);
                tblparam.Value = invoicedeclarationinfo.ToDate;
                tblparam = cmd.Parameters.Add("@declaration", SqlDbType.VarChar);
                tblparam.Value = invoicedeclarationinfo.Declaration;
                tblparam = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                tblparam.Value = invoicedeclarationinfo.Extra1;
                tblparam = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                tblparam.Value = invoicedeclarationinfo.Extra2;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                // As in the add, a failure is only shown, and the caller carries on as if the edit
                // had gone through.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method to get all  InvoiceDeclaration
        /// </summary>
        /// <returns></returns>
        public DataTable InvoiceDeclarationViewAll()
        {
            // Created before the try so that a failure still returns an empty table with no
            // columns instead of null.
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter aptr = new SqlDataAdapter("InvoiceDeclarationViewAll", sqlcon);
                aptr.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill takes its columns from the procedure's result set. Fill would open and
                // close the connection itself if needed, but sqlcon is already open here and stays
                // open until finally.
                aptr.Fill(Dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Method for get individual InvoiceDeclaration
        /// </summary>
        /// <param name="declarationId"></param>
        /// <returns></returns>
        public InvoiceDeclarationInfo InvoiceDeclarationView(string declarationId)
        {
            // This fresh object is also the result when no row matches or when the read fails, so
            // a caller cannot tell those cases apart from a real record by the return value alone.
            InvoiceDeclarationInfo info = new InvoiceDeclarationInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("InvoiceDeclarationView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@declarationId", SqlDbType.VarChar);
                tblparam.Value = declarationId;
                //Declare data reader
                SqlDataReader rdr;
                //Execute command
                rdr = cmd.ExecuteReader();
                // Each row overwrites every field of info, so when the procedure returns several
                // rows the last one wins. When it returns none, the object stays as constructed.
                while (rdr.Read())
                {
                    // Columns are read by position. The procedure's select list must keep this
                    // order (id, branch, from date, to date, declaration, extra date, extra1,
                    // extra2), or values land in the wrong properties.
                    info.DeclarationId = rdr[0].ToString();
                    info.BranchId = rdr[1].ToString();
                    // Dates are turned into current-culture text and parsed back with
                    // DateTime.Parse. A NULL column becomes empty text, which makes Parse throw
                    // FormatException.
                    info.FromDate = DateTime.Parse(rdr[2].ToString());
                    info.ToDate = DateTime.Parse(rdr[3].ToString());
                    info.Declaration = rdr[4].ToString();
                    // For example, a NULL in column 5 stops the read here: DeclarationId through
                    // Declaration are filled, Extra1 and Extra2 keep their constructed values, and
                    // after the message box that partly filled object is returned.
                    info.ExtraDate = DateTime.Parse(rdr[5].ToString());
                    info.Extra1 = rdr[6].ToString();
                    info.Extra2 = rdr[7].ToString();
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return info;
        }
        /// <summary>
        /// Method for delete InvoiceDeclaration
        /// </summary>
        /// <param name="DeclarationId"></param>
        public void InvoiceDeclarationDelete(string DeclarationId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Create command object
                SqlCommand cmd = new SqlCommand("InvoiceDeclarationDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@declarationId", SqlDbType.VarChar);
                tblparam.Value = DeclarationId;
                // The row count is not checked, so an id that matches nothing produces no message
                // unless the procedure itself raises an error.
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
        /// <summary>
        /// method to get Max InvoiceDeclarationId.
        /// </summary>
        /// <returns></returns>
        public int InvoiceDeclarationGetMax()
        {
            // Stays 0 when the query fails, so 0 is also what a caller sees on any error.
            int max=0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("InvoiceDeclarationMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar reads the first column of the first row. With no row it returns
                // null, and ToString throws. With a NULL value it returns DBNull, whose text is
                // empty, and int.Parse throws. Either way the catch shows a message and 0 is
                // returned. A value such as 12 becomes the text 12 and parses to 12.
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
        
        /// <summary>
        /// Method for search by start text or date
        /// </summary>
        /// <param name="strStartText"></param>
        /// <param name="isByDate"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataTable InvoiceDeclarationViewAllByCondition(string strStartText,bool isByDate,DateTime date)
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter aptr = new SqlDataAdapter("InvoiceDeclarationViewAllByCondition", sqlcon);
                aptr.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                // Both @startText and @date are sent on every call, whatever isByDate holds. A
                // null strStartText leaves its parameter without a value.
                tblparam = aptr.SelectCommand.Parameters.Add("@startText", SqlDbType.VarChar);
                tblparam.Value = strStartText;
                tblparam = aptr.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the session-wide PublicVariables._branchId, not from an
                // argument, so the rows returned follow whichever branch is current when the call
                // is made.
                tblparam.Value = PublicVariables._branchId;
                tblparam = aptr.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                tblparam.Value = date;
                tblparam = aptr.SelectCommand.Parameters.Add("@isByDate", SqlDbType.Bit);
                // The bool goes into the Bit parameter as 1 for true and 0 for false.
                tblparam.Value = isByDate;
                aptr.Fill(Dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Method to check existence of sales declaration between the dates
        /// </summary>
        /// <param name="fromdate"></param>
        /// <param name="todate"></param>
        /// <param name="declarationId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool InvoiceDeclarationCheckExistnaceBetweenDate(DateTime fromdate, DateTime todate, string declarationId, string type)
        {
            // Starts false, so a failed call reads the same as a false answer from the procedure.
            bool status=false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("InvoiceDeclarationCheckExistnaceBetweenDate", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                tblparam.Value = fromdate;
                tblparam = cmd.Parameters.Add("@toDate", SqlDbType.DateTime);
                tblparam.Value = todate;
                tblparam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                tblparam.Value =  PublicVariables._branchId;
                tblparam = cmd.Parameters.Add("@declarationId", SqlDbType.VarChar);
                // declarationId and type are passed through exactly as given; what they select is
                // decided inside the procedure.
                tblparam.Value = declarationId;
                tblparam = cmd.Parameters.Add("@type", SqlDbType.VarChar);
                tblparam.Value = type;
                 // bool.Parse accepts only the texts True and False, in any letter case. A bit
                 // result comes back as a bool whose text is True or False. An int result of 1
                 // would give the text 1, make Parse throw, and end with a message and false.
                 status = bool.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return status;
        }
        /// <summary>
        /// method to get invoice header and footer on the given date
        /// </summary>
        /// <param name="date"></param>
        /// <param name="_branchId"></param>
        /// <returns></returns>
        public string InvoiceHeaderFooterGetOnDate(DateTime date, string _branchId)
        {
            // An empty string is the result both when no row matches the date and when the call
            // fails.
            string declarationId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("InvoiceHeaderFooterGetOnDate", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                tblparam.Value = date ;
                tblparam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // As in the search above, the branch is taken from PublicVariables._branchId.
                tblparam.Value = PublicVariables._branchId;
                //Declare data reader
                SqlDataReader rdr;
                //Execute command
                rdr = cmd.ExecuteReader();
                // Only column 0 is read, and each row overwrites the previous one, so with several
                // rows the id from the last row returned is kept.
                while (rdr.Read())
                {
                    declarationId= rdr[0].ToString();
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return declarationId;
        }
    }
}
