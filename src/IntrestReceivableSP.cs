/*
 * Wraps the interest receivable stored procedures so that forms can add, edit, read, list, delete
 * and report on receivable entries through the sqlcon connection inherited from DBConnection. Each
 * method opens sqlcon only when it is Closed, binds its parameters by name, runs one procedure and
 * closes the connection in finally. Because of this, separate calls are independent and never
 * share a transaction. Every method here catches any exception and reports its text through
 * DravitroMessage.Show. Methods with a result then return a default: an empty DataTable, a partly
 * filled info object or 0. Year and branch scoping come from the static PublicVariables values
 * rather than from arguments in the add and register methods.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
  /// <summary>
  /// Keeps no state of its own. Every method ends by closing the inherited sqlcon whatever its
  /// state was on entry, so a caller that opened the connection itself will find it closed after
  /// any call here.
  /// </summary>
  internal class IntrestReceivableSP:DBConnection
    {
        /// <summary>
        /// Runs IntrestReceivableAdd through a data adapter so that any rows the procedure selects
        /// come back as the result. It sends ReceivableNo rather than ReceivableId, and takes the
        /// year from PublicVariables._yearId instead of the info object. On failure the table comes
        /// back empty with no columns, the same as when the procedure selects nothing.
        /// </summary>
        public DataTable IntrestReceivableAdd(IntrestReceivableInfo intrestreceivableinfo)
        {
              
             DataTable dtbl1 = new DataTable();            
            try
            {              
                // The shared connection may already be open, and opening it again would throw, so
                // it is opened only when Closed. Any other state, such as Broken, is left as it
                // is, and the command below then fails into the catch.
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
              // Given only a procedure name, the adapter builds its SelectCommand from it.
              // CommandType is switched to StoredProcedure before Fill so that the parameters
              // below bind to the procedure's own named parameters.
              SqlDataAdapter sqlda = new SqlDataAdapter("IntrestReceivableAdd", sqlcon);
              
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            
            SqlParameter param = new SqlParameter();
            // Each Parameters.Add returns the new parameter, so the same variable is reused to set
            // every value in turn. A null property is not turned into DBNull.Value, and SqlClient
            // then treats that parameter as not supplied. The call therefore fails into the catch
            // unless the procedure gives that parameter a default.
            param = sqlda.SelectCommand.Parameters.Add("@receivableNo", SqlDbType.VarChar);
            param.Value = intrestreceivableinfo.ReceivableNo;
                      
            param = sqlda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
            // Sent as SqlDbType.DateTime. A value outside that SQL type's range, such as an unset
            // DateTime.MinValue, makes the call fail into the catch.
            param.Value = intrestreceivableinfo.Date;
            
            param = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
            // The same bit flag that the register and report queries below filter on.
            param.Value = intrestreceivableinfo.Optional;
            
            param = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
            param.Value = intrestreceivableinfo.LedgerId;

            param = sqlda.SelectCommand.Parameters.Add("@paidTo", SqlDbType.VarChar);
            param.Value = intrestreceivableinfo.PaidTo;

            param = sqlda.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
            param.Value = intrestreceivableinfo.Narration;
            
            param = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
            param.Value = intrestreceivableinfo.BranchId;
            
            param = sqlda.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
            param.Value = intrestreceivableinfo.UserId;
            
            param = sqlda.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
            param.Value = intrestreceivableinfo.Extra1;
            
            param = sqlda.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
            param.Value = intrestreceivableinfo.Extra2;

            param = sqlda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
            // Read from shared static state, so this must run after PublicVariables._yearId has
            // been set. The edit below sends no year at all.
            param.Value = PublicVariables._yearId;

            // Fill runs the procedure on the connection opened above and leaves it open, which is
            // why the finally block closes it.
            sqlda.Fill(dtbl1);
               
            }
            catch (Exception err)
            {
                // Reported and not rethrown, so the caller carries on as if the add had returned
                // no rows.
                DravitroMessage.Show(err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                
            }
            finally
            {
            sqlcon.Close();
            }
            return dtbl1;
         }

         public void IntrestReceivableEdit(IntrestReceivableInfo intrestreceivableinfo)
         {
             
           
             try
             {
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }

             SqlCommand sqlcmd = new SqlCommand("IntrestReceivableEdit",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
              SqlParameter param = new SqlParameter();
              
              param = sqlcmd.Parameters.Add("@receivableId", SqlDbType.VarChar);
              param.Value = intrestreceivableinfo.ReceivableId;
              
              param = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
              param.Value = intrestreceivableinfo.Date;

              param = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
              param.Value = intrestreceivableinfo.Optional;

              param = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
              param.Value = intrestreceivableinfo.LedgerId;

              param = sqlcmd.Parameters.Add("@paidTo", SqlDbType.VarChar);
              param.Value = intrestreceivableinfo.PaidTo;

              param = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
              param.Value = intrestreceivableinfo.Narration;

              param = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
              param.Value = intrestreceivableinfo.BranchId;
              
              param = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
              param.Value = intrestreceivableinfo.UserId;

              param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
              param.Value = intrestreceivableinfo.Extra1;
              
              param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
              param.Value = intrestreceivableinfo.Extra2;
              // The affected-row count is discarded, so a ReceivableId that matches nothing
              // finishes without error unless the procedure raises one.
              sqlcmd.ExecuteNonQuery();
              
             
             
             }
             catch (Exception err90)
             {
                 DravitroMessage.Show(err90.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                
             }
             finally
             {
                 sqlcon.Close();
             }
         
         }
         /// <summary>
         /// Returns every row the procedure selects; no branch or year is passed in. On failure the
         /// table comes back empty with no columns.
         /// </summary>
         public DataTable IntrestReceivableViewAll()
         {
             
           DataTable dtbl9 = new DataTable();
           try
           {
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
              SqlDataAdapter sqlda9 = new SqlDataAdapter("IntrestReceivableViewAll", sqlcon);
                   
            sqlda9.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda9.Fill(dtbl9);
           }
            catch (Exception err100)
            {
                DravitroMessage.Show(err100.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                
            }
            finally
            {
            sqlcon.Close();
            }
           return dtbl9;
         }

         /// <summary>
         /// Reads one entry by ReceivableId into a new info object. If no row comes back, the
         /// object is returned with its default values. If several rows come back, the loop
         /// overwrites every field each time and the last row wins.
         /// </summary>
         public IntrestReceivableInfo IntrestReceivableView(string receivableId)
         {
             
              IntrestReceivableInfo intrestreceivableinfo = new IntrestReceivableInfo();
              
              try
              {
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }

             SqlCommand sqlcmd = new SqlCommand("IntrestReceivableView",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
              
              SqlParameter param = new SqlParameter();             
              param = sqlcmd.Parameters.Add("@receivableId", SqlDbType.VarChar);
              param.Value = receivableId;

              SqlDataReader sdr = sqlcmd.ExecuteReader();
              while (sdr.Read())
              {
                  
                  // Columns are read by position 0 to 13, so the procedure's select list must keep
                  // exactly this order; moving a column shifts every later field.
                  intrestreceivableinfo.ReceivableId = sdr[0].ToString();
                  intrestreceivableinfo.VoucherNo = sdr[1].ToString();
                  intrestreceivableinfo.ReceivableNo = sdr[2].ToString();                  
                  // Dates and the flag round-trip through ToString and Parse in the current
                  // culture. A NULL date column becomes an empty string, and DateTime.Parse throws
                  // on it. The catch then reports this, and the object is returned with only the
                  // fields assigned before that column.
                  intrestreceivableinfo.Date = System.DateTime.Parse(sdr[3].ToString());                 
                  // A bit column becomes True or False as text, which bool.Parse accepts; a NULL
                  // would throw as described above.
                  intrestreceivableinfo.Optional = bool.Parse(sdr[4].ToString());                  
                  intrestreceivableinfo.LedgerId = sdr[5].ToString();
                  intrestreceivableinfo.PaidTo = sdr[6].ToString();
                  intrestreceivableinfo.Narration = sdr[7].ToString();
                  intrestreceivableinfo.BranchId = sdr[8].ToString();                  
                  intrestreceivableinfo.UserId = sdr[9].ToString();
                  intrestreceivableinfo.SuffixPrefixId = sdr[10].ToString();
                  // ExtraDate is read back here although neither the add nor the edit sends it.
                  intrestreceivableinfo.ExtraDate = System.DateTime.Parse(sdr[11].ToString());
                  intrestreceivableinfo.Extra1 = sdr[12].ToString();
                  intrestreceivableinfo.Extra2 = sdr[13].ToString();
              }
              
              // Skipped when a Parse throws; in that case closing the connection in finally also
              // closes this reader.
              sdr.Close();
              
              }
              catch (Exception err121)
              {
                  DravitroMessage.Show(err121.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                
              }
              finally
              {
                sqlcon.Close();
              }
              return intrestreceivableinfo;
             
         }
     /// <summary>
     /// Deletes one entry by ReceivableId with its own open and close.
     /// InterestReceivableDeleteDetails is a separate call, so running both does not make them one
     /// transaction: if the second fails, the first stays done.
     /// </summary>
     public void IntrestReceivableDelete(string ReceivableId)
     {
         
         try
         {
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
             
             SqlCommand sqlcmd = new SqlCommand("IntrestReceivableDelete",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
             SqlParameter param = new SqlParameter();
             param = sqlcmd.Parameters.Add("@receivableId", SqlDbType.VarChar);
             param.Value = ReceivableId;
             sqlcmd.ExecuteNonQuery();
             
         
         }
         catch (Exception err131)
         {
             DravitroMessage.Show(err131.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                
         }
         finally
         {
         sqlcon.Close();
         }
         
         }
     /// <summary>
     /// Returns the integer that the procedure yields as a scalar, or 0 on any failure, so a result
     /// of 0 cannot be told apart from an error.
     /// </summary>
     public int IntrestReceivableGetMax()
     {
         int id = 0;
         try
         {             

                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
              
             SqlCommand sqlcmd=new SqlCommand("IntrestReceivableMax",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
             // ExecuteScalar gives null when no row comes back, making ToString throw. It gives
             // DBNull for a NULL value, whose empty text fails int.Parse. Both cases end in the
             // catch with id still 0. Text such as 12 parses to 12, but 12.5 fails the same way.
             id = int.Parse(sqlcmd.ExecuteScalar().ToString());
             
         }
         catch (Exception err141)
         {
             DravitroMessage.Show(err141.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                
         }
         finally
         {
         sqlcon.Close();
         }
         return id;
     }

    
     /// <summary>
     /// Sends the same receivableId key as IntrestReceivableDelete, but to a different procedure
     /// and as a separate round trip.
     /// </summary>
     public void InterestReceivableDeleteDetails(string receivableId)
     {
         
         try
         {             

                  if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
              
             SqlCommand sqlcmd=new SqlCommand("InterestReceivableDeleteDetails",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
             SqlParameter param = new SqlParameter();
             param = sqlcmd.Parameters.Add("@receivableId", SqlDbType.VarChar);
             param.Value = receivableId;
             sqlcmd.ExecuteNonQuery();
             
         }
         catch (Exception err141)
         {
             DravitroMessage.Show(err141.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                
         }
         finally
         {
         sqlcon.Close();
         }
     }

     /// <summary>
     /// Lists entries between fromDate and toDate for the given optional flag and ledger. The
     /// branch is taken from PublicVariables._branchId, not chosen by the caller.
     /// </summary>
     public DataTable InterestReceivableRegisterFill(System.DateTime fromDate, System.DateTime toDate, bool optional, string strLedgerId )
     {
         DataTable dtbl1 = new DataTable();
         try
         {

             if (sqlcon.State == ConnectionState.Closed)
             {
                 sqlcon.Open();
             }
             SqlDataAdapter sqlda = new SqlDataAdapter("InterestReceivableRegisterFill", sqlcon);

             sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

             SqlParameter param = new SqlParameter();
             param = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
             param.Value = fromDate;

             param = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
             param.Value = toDate;

             param = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
             param.Value = optional;

             param = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
             param.Value = strLedgerId;

             param = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
             param.Value = PublicVariables._branchId;

             sqlda.Fill(dtbl1);

         }

         catch (Exception err10)
         {
             DravitroMessage.Show(err10.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

         }
         finally
         {
             sqlcon.Close();
         }
         return dtbl1;

     }

     public DataTable InterestReceibaleReportFill(System.DateTime fromDate, System.DateTime toDate, bool optional, string branchId, string status, string ledgerId, string currencyId, string ledgerBy)
     {
         DataTable dtbl1 = new DataTable();
         try
         {

             if (sqlcon.State == ConnectionState.Closed)
             {
                 sqlcon.Open();
             }
             SqlDataAdapter sqlda = new SqlDataAdapter("InterestReceibaleReportFill", sqlcon);

             sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

             SqlParameter param = new SqlParameter();
             param = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
             param.Value = fromDate;
             param = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
             param.Value = toDate;
             param = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
             param.Value = optional;
             param = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
             param.Value = branchId;
             param = sqlda.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
             param.Value = status;
             param = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
             param.Value = ledgerId;
             param = sqlda.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
             param.Value = currencyId;
             param = sqlda.SelectCommand.Parameters.Add("@ledgerBy", SqlDbType.VarChar);
             param.Value = ledgerBy;
             sqlda.Fill(dtbl1);

         }
         catch (Exception err10)
         {
             // Both report methods prefix the error text with MRSP1:, which the other methods here
             // do not.
             DravitroMessage.Show("MRSP1:" + err10.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

         }
         finally
         {
             sqlcon.Close();
         }
         return dtbl1;

     }

     public DataTable InterestReceivableReportFill(System.DateTime fromDate, System.DateTime toDate, bool optional, string branchId, string status, string ledgerId, string currencyId, string ledgerBy, System.DateTime currnetDate)
     {
         DataTable dtbl1 = new DataTable();
         try
         {

             if (sqlcon.State == ConnectionState.Closed)
             {
                 sqlcon.Open();
             }
             SqlDataAdapter sqlda = new SqlDataAdapter("InterestReceivableReportFill", sqlcon);

             sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

             SqlParameter param = new SqlParameter();
             param = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
             param.Value = fromDate;
             param = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
             param.Value = toDate;
             param = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
             param.Value = optional;
             param = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
             param.Value = branchId;
             param = sqlda.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
             param.Value = status;
             param = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
             param.Value = ledgerId;
             param = sqlda.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
             param.Value = currencyId;
             param = sqlda.SelectCommand.Parameters.Add("@ledgerBy", SqlDbType.VarChar);
             param.Value = ledgerBy;
             param = sqlda.SelectCommand.Parameters.Add("@currentDate", SqlDbType.DateTime);
             param.Value = currnetDate;
             // Columns and their order come from the procedure; an error leaves the table empty
             // with no columns.
             sqlda.Fill(dtbl1);

         }
         catch (Exception err10)
         {
             DravitroMessage.Show("MRSP1:" + err10.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

         }
         finally
         {
             sqlcon.Close();
         }
         return dtbl1;

     }
  }
}
