/*
 * Puts each batch stored procedure of the database behind one method: save and get id, list all,
 * look up by name, edit, delete and a reference test. Every method uses the inherited sqlcon
 * connection, opening it only if it is closed and closing it in finally, so calls run one after
 * another on that one connection and leave it closed. Failures never reach the caller. The
 * exception text is shown in a message box and the method returns its starting value: an empty
 * string, an empty table, a blank BatchInfo or false.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Batches of products (name with manufacturing and expiry dates). Each method runs one stored
    /// procedure and shows any error.
    /// </summary>
    class BatchSP : DBConnection
    {
        /// <summary>
        /// Stores the batch under its name (new name: insert, known name: its dates updated) and returns its id.
        /// </summary>
        public string BatchSaveorEditandGetId(BatchInfo batchinfo)
        {
            // Stays empty when any step throws, so callers get "" rather than an id on failure.
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BatchSaveorEditandGetId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmBatchName = new SqlParameter();
                prmBatchName = sqlcmd.Parameters.Add("@batchName", SqlDbType.VarChar);
                prmBatchName.Value = batchinfo.BatchName;

                SqlParameter prmMfd = new SqlParameter();
                prmMfd = sqlcmd.Parameters.Add("@mfd", SqlDbType.DateTime);
                prmMfd.Value = batchinfo.Mfd;

                SqlParameter prmExpd = new SqlParameter();
                prmExpd = sqlcmd.Parameters.Add("@expd", SqlDbType.DateTime);
                prmExpd.Value = batchinfo.Expd;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = batchinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = batchinfo.Extra2;

                // The first column of the first row becomes the id text. If the procedure returns
                // no row, ToString on null throws and the catch leaves strResult empty.
                strResult = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strResult;
        }

        /// <summary>
        /// Returns every batch row as the procedure fills it; on error the table comes back empty
        /// with no columns.
        /// </summary>
        public DataTable BatchViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("BatchViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill would open a closed connection by itself, but here the connection is
                // already open and it stays open until the finally block closes it.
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

        /// <summary>
        /// With no row BatchId stays null, which callers test.
        /// </summary>
        public BatchInfo BatchViewByName(string strBatchName)
        {
            BatchInfo batchinfo = new BatchInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BatchViewByName", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmBatchName = new SqlParameter();
                prmBatchName = sqlcmd.Parameters.Add("@batchName", SqlDbType.VarChar);
                prmBatchName.Value = strBatchName;

                // Column order: batchId, batchName, mfd, expd, extra1, extra2.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                // Each row overwrites all fields, so with several matches the last row read wins;
                // with none the object keeps its defaults.
                while (sdr.Read())
                {
                    batchinfo.BatchId = sdr[0].ToString();
                    batchinfo.BatchName = sdr[1].ToString();
                    // DateTime.Parse reads the text form under the current culture. A NULL column
                    // gives an empty string, which throws and leaves BatchId and BatchName already
                    // set on the returned object.
                    batchinfo.Mfd = DateTime.Parse(sdr[2].ToString());
                    batchinfo.Expd = DateTime.Parse(sdr[3].ToString());
                    batchinfo.Extra1 = sdr[4].ToString();
                    batchinfo.Extra2 = sdr[5].ToString();
                }
                // Runs before the finally block closes the connection; if Read or Parse throws,
                // this line is skipped and only the connection close remains.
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
            return batchinfo;
        }

        /// <summary>
        /// Updates the batch whose id is in BatchId with the five other fields. Nothing is
        /// returned, so a failed update shows only through the message box.
        /// </summary>
        public void BatchEdit(BatchInfo batchinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BatchEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // One variable is reused for each Parameters.Add result; every parameter keeps its
                // own value because Add returns a new parameter each time.
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                prm.Value = batchinfo.BatchId;
                prm = sqlcmd.Parameters.Add("@batchName", SqlDbType.VarChar);
                prm.Value = batchinfo.BatchName;
                prm = sqlcmd.Parameters.Add("@mfd", SqlDbType.DateTime);
                prm.Value = batchinfo.Mfd;
                prm = sqlcmd.Parameters.Add("@expd", SqlDbType.DateTime);
                prm.Value = batchinfo.Expd;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = batchinfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = batchinfo.Extra2;
                sqlcmd.ExecuteNonQuery();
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
        /// Removes the batch by id with no reference test of its own; BatchReferenceCheck is the
        /// method that reports whether a batch is in use.
        /// </summary>
        public void BatchDelete(string strBatchId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BatchDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                prm.Value = strBatchId;
                sqlcmd.ExecuteNonQuery();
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
        /// True for the batch NA and for a batch with stock postings.
        /// </summary>
        public bool BatchReferenceCheck(string strBatchId)
        {
            bool isResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("BatchReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                prm.Value = strBatchId;
                // The scalar is turned to text and parsed: a bit 1 becomes "True" and then true. A
                // value whose text is not True or False throws, and the method then returns false.
                isResult = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isResult;
        }
    }
}
