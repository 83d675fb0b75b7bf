/*
 * Wraps the payhead stored procedures on the sqlcon connection inherited from DBConnection. Each
 * method opens that connection when it is Closed, builds a stored-procedure command or adapter
 * with VarChar parameters, runs it and closes the connection in its finally block. The one
 * connection is shared by every method on an instance and closed at the end of each call, so a
 * nested or concurrent call on the same instance would close it under the caller. No method here
 * rethrows: errors are shown through DravitroMessage and the method returns its starting value, so
 * callers see false, 0, an empty table or a blank PayheadInfo rather than an exception.
 * Branch-scoped lookups read the branch from PublicVariables._branchId rather than from an
 * argument.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    class PayheadSP : DBConnection
    {
        //PayheadAdd
        public void PayheadAdd(PayheadInfo payheadinfo)
        {
            // Inserts a payhead from the fields of payheadinfo. No @payheadId is sent, and
            // PayheadId on the passed object is left as it was.
            try
            {
                // The connection is opened only from the Closed state. The finally block closes it
                // whether the command succeeds or fails, so each call leaves it closed.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PayheadAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // The SqlParameter created here is replaced at once. spar only serves as a handle
                // to each parameter that Parameters.Add returns, and the Value assignments fill
                // those parameters.
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@payheadName", SqlDbType.VarChar);
                spar.Value = payheadinfo.PayheadName;
                spar = sqlcmd.Parameters.Add("@type", SqlDbType.VarChar);
                spar.Value = payheadinfo.Type;
                spar = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                spar.Value = payheadinfo.Narration;
                spar = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                spar.Value = payheadinfo.BranchId;
                spar = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                spar.Value = payheadinfo.Extra1;
                spar = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                spar.Value = payheadinfo.Extra2;
                // The affected-row count is ignored, so only an exception reaches the message box.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception es)
            {
                // The exception is swallowed after the message, so the caller cannot tell whether
                // the insert took place.
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        //PayheadEdit
        public void PayheadEdit(PayheadInfo payheadinfo)
        {
            // Sends the same fields as PayheadAdd, with @payheadId from payheadinfo added first.
            // Failures are shown and swallowed as in PayheadAdd.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PayheadEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                spar.Value = payheadinfo.PayheadId;
                spar = sqlcmd.Parameters.Add("@payheadName", SqlDbType.VarChar);
                spar.Value = payheadinfo.PayheadName;
                spar = sqlcmd.Parameters.Add("@type", SqlDbType.VarChar);
                spar.Value = payheadinfo.Type;
                spar = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                spar.Value = payheadinfo.Narration;
                spar = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                spar.Value = payheadinfo.BranchId;
                spar = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                spar.Value = payheadinfo.Extra1;
                spar = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                spar.Value = payheadinfo.Extra2;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        //PayheadViewAll
        public DataTable PayheadViewAll()
        {
            // The table is created before the try, so a failure returns an empty DataTable with no
            // columns rather than null.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // No branch or text parameter is passed here, unlike PayheadViewAllBycondition.
                SqlDataAdapter da = new SqlDataAdapter("PayheadViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves an already open connection open, so the finally block is what closes
                // it.
                da.Fill(dt);
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        //PayheadViewAllBycondition
        public DataTable PayheadViewAllBycondition(string strStartTExt)
        {
            // Passes strStartTExt as @startText together with the shared branch id. Any text
            // matching happens inside the procedure.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("PayheadViewAllBycondition", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = da.SelectCommand.Parameters.Add("@startText", SqlDbType.VarChar);
                spar.Value = strStartTExt;
                spar = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is whatever PublicVariables._branchId holds at call time, not a value
                // the caller passes in.
                spar.Value = PublicVariables._branchId;

                da.Fill(dt);
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }

        public PayheadInfo PayheadView(string payheadId)
        {
            // This object is returned as-is when no row is read or an error occurs. Callers then
            // get a PayheadInfo with default field values, not null.
            PayheadInfo payheadinfo = new PayheadInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PayheadView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                spar.Value = payheadId;
                SqlDataReader dr = sqlcmd.ExecuteReader();
                // If the procedure returns several rows, each row overwrites the fields and the
                // last one wins.
                while (dr.Read())
                {
                    // Columns are read by position 0 to 7, so the procedure's select list must
                    // keep this order: id, name, type, narration, branch, extra date, extra1,
                    // extra2.
                    payheadinfo.PayheadId = dr[0].ToString();
                    payheadinfo.PayheadName = dr[1].ToString();
                    payheadinfo.Type = dr[2].ToString();
                    payheadinfo.Narration = dr[3].ToString();
                    payheadinfo.BranchId = dr[4].ToString();
                    // The date is parsed from its text form under the current culture. A NULL
                    // column becomes an empty string, DateTime.Parse throws, and control jumps to
                    // the catch. The fields already set stay filled, but Extra1 and Extra2 keep
                    // their defaults.
                    payheadinfo.ExtraDate = DateTime.Parse(dr[5].ToString());
                    payheadinfo.Extra1 = dr[6].ToString();
                    payheadinfo.Extra2 = dr[7].ToString();
                }
                // The reader is closed here only on success. On an exception, the finally closes
                // the connection, and that also ends the open reader.
                dr.Close();
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return payheadinfo;
        }
        //PayheadDelete
        public void PayheadDelete(string PayheadId)
        {
            // Deletes by id alone. A reference check is a separate call, PayHeadCheckReference,
            // and is not made here.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PayheadDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                spar.Value = PayheadId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        public int PayheadGetMax()
        {
            // maxId stays 0 whenever parsing fails. For example, a DBNull scalar turns into an
            // empty string, int.Parse throws FormatException, the message is shown and 0 is
            // returned. A null scalar fails one step earlier, at ToString.
            int maxId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PayheadMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                maxId = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return maxId;
        }
        //PayHeadCheckExistanceOfName
        public bool PayHeadCheckExistanceOfName(string strheadname)
        {
            // result is only reached when the try throws, so an error reads as "name not found"
            // (false).
            bool result = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PayHeadCheckExistanceOfName", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@payheadName", SqlDbType.VarChar);
                spar.Value = strheadname;
                spar = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                spar.Value = PublicVariables._branchId;
                // ExecuteScalar gives null only when the procedure yields no result row. Any first
                // value, even DBNull or 0, is not null and therefore counts as an existing name.
                if (sqlcmd.ExecuteScalar() == null)
                {
                    // Returning from inside the try still runs the finally, so the connection is
                    // closed on both branches.
                    return false;
                }
                else
                {
                    return true;
                }
               

            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }

        //PayHeadCheckReference
        // this use to check reference in master table
        public bool PayHeadCheckReference(string payheadId)
        {
            bool result = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PayHeadCheckReference", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                spar.Value = payheadId;
                // bool.Parse accepts only "True"/"False" text, which is what a bit column's
                // ToString yields. An int 1 becomes "1" and throws, and no row gives null and also
                // throws; both cases land in the catch and return false.
                result = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
        //To check if payhead is additive or substractive PayHeadIsAddition
        public bool PayHeadIsAddition(string payheadId)
        {
            // result stays false on any error, so a failed lookup cannot be told apart from a real
            // false from PayheadViewByType.
            bool result = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PayheadViewByType", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter spar = new SqlParameter();
                spar = sqlcmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                spar.Value = payheadId;
                // The scalar follows the same parsing rule as PayHeadCheckReference: it must read
                // as "True" or "False".
                result = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception es)
            {
                DravitroMessage.Show(es.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }

    }
}
