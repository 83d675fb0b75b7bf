/*
 * Wraps the stored procedures for privilege detail records: each method runs one named procedure
 * over the connection `sqlcon` inherited from DBConnection. A method opens `sqlcon` if it is
 * closed, runs the procedure and closes it again, so every call leaves the shared connection
 * closed when it returns. Add and Edit copy fields of a PrivilegeDetailsInfo into procedure
 * parameters. View and PrivilegeDetailsViewByprivilegeId map result columns back into one by
 * position. All methods except PrivilegeDetailsViewByprivilegeId catch every exception, show its
 * message through DravitroMessage.Show, and return a default value (an empty table, a blank info
 * object or 0).
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;

namespace ValtaTra
{
    //This Class contains 7 Methods PrivilegeDetailsAdd,PrivilegeDetailsEdit,PrivilegeDetailsViewAll,PrivilegeDetailsView,PrivilegeDetailsDelete,
    //PrivilegeDetailsGetMax,PrivilegeDetailsViewByprivilegeId
    //insert,update,delete table name PrivilegeDetails
    class PrivilegeDetailsSP : DBConnection
    {
        /********************
        ' Function Name       :   PrivilegeDetailsAdd
        ' Return Type         :   Void
        ' Argument            :   PrivilegeDetailsInfo Object
        ' Function Purpose    :   To Save the Details about Privileges
        *********************/
        public void PrivilegeDetailsAdd(PrivilegeDetailsInfo privilegedetailsinfo)
        {
            // Any exception from opening, building or executing the command is caught below, so
            // the caller gets no error and cannot tell whether the insert happened.
            try
            {
                // Open is called only when the state is Closed, because calling Open on an already
                // open connection throws InvalidOperationException; this lets the method run
                // whether or not a caller opened `sqlcon` first.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // With CommandType.StoredProcedure the text is taken as a procedure name, and the
                // parameters below are matched to it by name, so each name must equal the
                // procedure's own.
                SqlCommand sqlcmd = new SqlCommand("PrivilegeDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                // Neither PrivilegeDetailsId nor ExtraDate is sent here; Edit sends both.
                sqlpara = sqlcmd.Parameters.Add("@privilegeId", SqlDbType.VarChar);
                sqlpara.Value = privilegedetailsinfo.PrivilegeId;
                sqlpara = sqlcmd.Parameters.Add("@addBit", SqlDbType.Bit);
                sqlpara.Value = privilegedetailsinfo.AddBit;
                sqlpara = sqlcmd.Parameters.Add("@editBit", SqlDbType.Bit);
                sqlpara.Value = privilegedetailsinfo.EditBit;
                sqlpara = sqlcmd.Parameters.Add("@deleteBit", SqlDbType.Bit);
                sqlpara.Value = privilegedetailsinfo.DeleteBit;
                sqlpara = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = privilegedetailsinfo.Extra1;
                sqlpara = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = privilegedetailsinfo.Extra2;
                // The affected-row count returned by ExecuteNonQuery is ignored.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                // The exception stops here after the message is shown; the method still returns
                // normally.
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and on failure, so the connection ends up closed even if a
                // caller had opened it before the call.
                sqlcon.Close();
            }
        }
        /********************
        ' Function Name       :   PrivilegeDetailsEdit
        ' Return Type         :   Void
        ' Argument            :   PrivilegeDetailsInfo Object
        ' Function Purpose    :   To Update the Details about Privileges
        *********************/
        public void PrivilegeDetailsEdit(PrivilegeDetailsInfo privilegedetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeDetailsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                // The id is the value that tells the procedure which record to update; every other
                // field of the object, including ExtraDate, is sent along with it.
                sqlpara = sqlcmd.Parameters.Add("@privilegeDetailsId", SqlDbType.VarChar);
                sqlpara.Value = privilegedetailsinfo.PrivilegeDetailsId;
                sqlpara = sqlcmd.Parameters.Add("@privilegeId", SqlDbType.VarChar);
                sqlpara.Value = privilegedetailsinfo.PrivilegeId;
                sqlpara = sqlcmd.Parameters.Add("@addBit", SqlDbType.Bit);
                sqlpara.Value = privilegedetailsinfo.AddBit;
                sqlpara = sqlcmd.Parameters.Add("@editBit", SqlDbType.Bit);
                sqlpara.Value = privilegedetailsinfo.EditBit;
                sqlpara = sqlcmd.Parameters.Add("@deleteBit", SqlDbType.Bit);
                sqlpara.Value = privilegedetailsinfo.DeleteBit;
                sqlpara = sqlcmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                sqlpara.Value = privilegedetailsinfo.ExtraDate;
                sqlpara = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = privilegedetailsinfo.Extra1;
                sqlpara = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = privilegedetailsinfo.Extra2;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /********************
        ' Function Name       :   PrivilegeDetailsViewAll
        ' Return Type         :   DataTable 
        ' Function Purpose    :   To get details of PrivilegeDetailss 
        *********************/
        public DataTable PrivilegeDetailsViewAll()
        {
            // Created before the try, so a failure returns this empty table, with no columns,
            // instead of null.
            DataTable dt_table = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("PrivilegeDetailsViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves the connection open because it was already open, and the finally
                // block closes it.
                sqlda.Fill(dt_table);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt_table;
        }

        /********************
        ' Function Name       :   PrivilegeDetailsView
        ' Return Type         :   PrivilegeDetailsInfo Object
        ' Argument            :   string
        ' Function Purpose    :   To get details of PrivilegeDetailss 
        *********************/
        public PrivilegeDetailsInfo PrivilegeDetailsView(string privilegeDetailsId)
        {
            // Created before the try, so when no row matches or reading fails, a blank object is
            // returned; a caller can test PrivilegeDetailsId to tell.
            PrivilegeDetailsInfo privilegedetailsinfo = new PrivilegeDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeDetailsView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@privilegeDetailsId", SqlDbType.VarChar);
                sqlpara.Value = privilegeDetailsId;
                SqlDataReader sqldr = sqlcmd.ExecuteReader();

                // Each row read overwrites the same object, so with several rows the last one
                // wins, and with none the object keeps its defaults.
                while (sqldr.Read())
                {
                    // Columns are read by position, so the procedure must return them in this
                    // order: details id, privilege id, the three bits, ExtraDate, Extra1, Extra2.
                    privilegedetailsinfo.PrivilegeDetailsId = sqldr[0].ToString();
                    privilegedetailsinfo.PrivilegeId = sqldr[1].ToString();
                    // A bit column comes back as a boxed bool, whose text "True" or "False"
                    // bool.Parse reads back. A NULL gives DBNull, whose text is "", and bool.Parse
                    // throws FormatException; the catch then returns the object with only the
                    // earlier columns filled.
                    privilegedetailsinfo.AddBit = bool.Parse(sqldr[2].ToString());
                    privilegedetailsinfo.EditBit = bool.Parse(sqldr[3].ToString());
                    privilegedetailsinfo.DeleteBit = bool.Parse(sqldr[4].ToString());
                    // The date goes through its current-culture text and back; a NULL yields ""
                    // and throws FormatException, handled as above.
                    privilegedetailsinfo.ExtraDate = DateTime.Parse(sqldr[5].ToString());
                    privilegedetailsinfo.Extra1 = sqldr[6].ToString();
                    privilegedetailsinfo.Extra2 = sqldr[7].ToString();

                }
                // The reader is closed before the finally block closes the connection it was
                // using.
                sqldr.Close();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return privilegedetailsinfo;
        }
        /********************
        ' Function Name       :   PrivilegeDetailsDelete
        ' Return Type         :  void
        ' Argument            :   string
        ' Function Purpose    :   To delete details of Privilege 
        ' *********************/
        public void PrivilegeDetailsDelete(string PrivilegeDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcmd.Parameters.Add("@privilegeDetailsId", SqlDbType.VarChar);
                sqlpara.Value = PrivilegeDetailsId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /********************
       ' Function Name       :   PrivilegeDetailsGetMax
       ' Return Type         :   integer 
       ' Function Purpose    :   To get Max from PrivilegeDetailss 
       *********************/
        public int PrivilegeDetailsGetMax()
        {
            // Stays 0 when anything fails, so 0 is also the failure result.
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeDetailsMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar returns the first column of the first row. For example, 12 becomes
                // "12" and then 12. No row gives null, and ToString throws NullReferenceException.
                // A NULL value gives "", and int.Parse throws FormatException. Both end in the
                // catch with 0 returned.
                max = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show(Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }


        /********************
       ' Function Name       :   PrivilegeDetailsViewByprivilegeId
       ' Return Type         :   PrivilegeDetailsInfo Object
       ' Argument            :   string
       ' Function Purpose    :   To get details of PrivilegeDetail
       *********************/
        public PrivilegeDetailsInfo PrivilegeDetailsViewByprivilegeId(string strPrivilegeId)
        {
            // There is no try block in this method, so an exception from opening, executing or
            // parsing reaches the caller instead of the message box, and the Close calls below are
            // skipped.
            if (sqlcon.State == ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            PrivilegeDetailsInfo privilegedetailsinfo = new PrivilegeDetailsInfo();
            SqlCommand sqlcmd = new SqlCommand("PrivilegeDetailsViewByprivilegeId", sqlcon);
            sqlcmd.CommandType = CommandType.StoredProcedure;
            SqlParameter sqlpara = new SqlParameter();
            sqlpara = sqlcmd.Parameters.Add("@privilegeId", SqlDbType.VarChar);
            sqlpara.Value = strPrivilegeId;
            SqlDataReader sqldr = sqlcmd.ExecuteReader();
            // The same column order as PrivilegeDetailsView applies, and again the last row read
            // overwrites earlier ones.
            while (sqldr.Read())
            {
                privilegedetailsinfo.PrivilegeDetailsId = sqldr[0].ToString();
                privilegedetailsinfo.PrivilegeId = sqldr[1].ToString();
                privilegedetailsinfo.AddBit = bool.Parse(sqldr[2].ToString());
                privilegedetailsinfo.EditBit = bool.Parse(sqldr[3].ToString());
                privilegedetailsinfo.DeleteBit = bool.Parse(sqldr[4].ToString());
                privilegedetailsinfo.ExtraDate = DateTime.Parse(sqldr[5].ToString());
                privilegedetailsinfo.Extra1 = sqldr[6].ToString();
                privilegedetailsinfo.Extra2 = sqldr[7].ToString();

            }
            sqldr.Close();
            // Reached only when nothing above threw; the reader is closed first, then the
            // connection.
            sqlcon.Close();
            return privilegedetailsinfo;


        }


    }
}
