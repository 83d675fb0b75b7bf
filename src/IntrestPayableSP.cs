/*
 * Reads and writes interest payable vouchers and their details through stored procedures on the
 * inherited sqlcon. Each method opens sqlcon when it is closed, runs one procedure, passes any
 * exception's message to DravitroMessage.Show and closes sqlcon in finally. A failure therefore
 * ends in a message and an empty or default result rather than passing the exception on. Values
 * come from an IntrestPayableInfo passed in, from plain arguments or from PublicVariables, read at
 * the moment of the call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Interest payable vouchers. Each method runs one stored procedure and shows any error.
    /// </summary>
    class IntrestPayableSP : DBConnection
    {
        /// <summary>
        /// Runs IntrestPayableViewAll with no parameters, so no branch, year or date from
        /// PublicVariables narrows the rows here.
        /// </summary>
        public DataTable IntrestPayableViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("IntrestPayableViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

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
        /// Runs the insert through an adapter's SelectCommand, so any rows the procedure selects
        /// come back in dtbl1; after a failure it returns the empty table created before the try.
        /// </summary>
        public DataTable IntrestPayableAdd(IntrestPayableInfo intrestpayableinfo)
        {
              
             DataTable dtbl1 = new DataTable();            
            try
            {              
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
              SqlDataAdapter sqlda = new SqlDataAdapter("IntrestPayableAdd", sqlcon);
              
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            
            SqlParameter param = new SqlParameter();
            // PayableNo is sent here but not by IntrestPayableEdit, which sends PayableId instead,
            // so an edit through this class cannot change the number.
            param = sqlda.SelectCommand.Parameters.Add("@payableNo", SqlDbType.VarChar);
            param.Value = intrestpayableinfo.PayableNo;
                      
            param = sqlda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
            param.Value = intrestpayableinfo.Date;
            
            // A bool sent as SqlDbType.Bit goes to the server as 1 for true and 0 for false.
            param = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
            param.Value = intrestpayableinfo.Optional;
            
            param = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
            param.Value = intrestpayableinfo.LedgerId;

            // A SqlParameter whose Value is a null reference is not sent at all, so a null PaidTo
            // leaves the call relying on a default for @paidTo in the procedure.
            param = sqlda.SelectCommand.Parameters.Add("@paidTo", SqlDbType.VarChar);
            param.Value = intrestpayableinfo.PaidTo;

            param = sqlda.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
            param.Value = intrestpayableinfo.Narration;
            
            // Unlike HolidayAdd, the branch comes from the info object, so the caller must set
            // BranchId; only @yearId below is taken from PublicVariables.
            param = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
            param.Value = intrestpayableinfo.BranchId;
            
            param = sqlda.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
            param.Value = intrestpayableinfo.UserId;
            
            param = sqlda.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
            param.Value = intrestpayableinfo.Extra1;
            
            param = sqlda.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
            param.Value = intrestpayableinfo.Extra2;

            param = sqlda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
            param.Value = PublicVariables._yearId;

            // sqlcon is already open, so Fill leaves it open after running; the finally block
            // closes it.
            sqlda.Fill(dtbl1);
               
            }
            catch (Exception err)
            {
                DravitroMessage.Show(err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                
            }
            finally
            {
            sqlcon.Close();
            }
            return dtbl1;
         }
         public void IntrestPayableEdit(IntrestPayableInfo intrestpayableinfo)
         {
             
           
             try
             {
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }

             SqlCommand sqlcmd = new SqlCommand("IntrestPayableEdit",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
              SqlParameter param = new SqlParameter();
              
              param = sqlcmd.Parameters.Add("@payableId", SqlDbType.VarChar);
              param.Value = intrestpayableinfo.PayableId;
              
              param = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
              param.Value = intrestpayableinfo.Date;

              param = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
              param.Value = intrestpayableinfo.Optional;

              param = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
              param.Value = intrestpayableinfo.LedgerId;

              param = sqlcmd.Parameters.Add("@paidTo", SqlDbType.VarChar);
              param.Value = intrestpayableinfo.PaidTo;

              param = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
              param.Value = intrestpayableinfo.Narration;

              param = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
              param.Value = intrestpayableinfo.BranchId;
              
              param = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
              param.Value = intrestpayableinfo.UserId;

              param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
              param.Value = intrestpayableinfo.Extra1;
              
              param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
              param.Value = intrestpayableinfo.Extra2;
              // The row count from ExecuteNonQuery is discarded, so an edit that matches no row
              // looks the same to the caller as one that succeeded.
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
         /// Reads columns by position, not by name, so the procedure's column order must match the
         /// indexes below. When no row comes back every property keeps its default, and when
         /// several come back the last one wins.
         /// </summary>
         public IntrestPayableInfo IntrestPayableView(string payableId)
         {
             
              IntrestPayableInfo intrestpayableinfo = new IntrestPayableInfo();
              
              try
              {
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }

             SqlCommand sqlcmd = new SqlCommand("IntrestPayableView",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
              
              SqlParameter param = new SqlParameter();             
              param = sqlcmd.Parameters.Add("@payableId", SqlDbType.VarChar);
              param.Value = payableId;

              SqlDataReader sdr = sqlcmd.ExecuteReader();
              while (sdr.Read())
              {
                  
                  intrestpayableinfo.PayableId = sdr[0].ToString();
                  intrestpayableinfo.VoucherNo = sdr[1].ToString();
                  intrestpayableinfo.PayableNo = sdr[2].ToString();                  
                  // The date makes a round trip through a string and is parsed back with
                  // DateTime.Parse under the same culture. A NULL column gives an empty string,
                  // which DateTime.Parse rejects, so the catch runs and the properties set before
                  // it keep their values.
                  intrestpayableinfo.Date = System.DateTime.Parse(sdr[3].ToString());                 
                  // A bit column's ToString gives "True" or "False", which bool.Parse reads back;
                  // for example 1 in the database becomes "True" and then true.
                  intrestpayableinfo.Optional = bool.Parse(sdr[4].ToString());                  
                  intrestpayableinfo.LedgerId = sdr[5].ToString();
                  intrestpayableinfo.PaidTo = sdr[6].ToString();
                  intrestpayableinfo.Narration = sdr[7].ToString();
                  intrestpayableinfo.BranchId = sdr[8].ToString();                  
                  intrestpayableinfo.UserId = sdr[9].ToString();
                  // VoucherNo and SuffixPrefixId are filled here, though neither IntrestPayableAdd
                  // nor IntrestPayableEdit sends them.
                  intrestpayableinfo.SuffixPrefixId = sdr[10].ToString();
                  intrestpayableinfo.ExtraDate = System.DateTime.Parse(sdr[11].ToString());
                  intrestpayableinfo.Extra1 = sdr[12].ToString();
                  intrestpayableinfo.Extra2 = sdr[13].ToString();
              }
              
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
              return intrestpayableinfo;
             
         }
     public void IntrestPayableDelete(string PayableId)
     {
         
         try
         {
                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
             
             SqlCommand sqlcmd = new SqlCommand("IntrestPayableDelete",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
             SqlParameter param = new SqlParameter();
             param = sqlcmd.Parameters.Add("@payableId", SqlDbType.VarChar);
             param.Value = PayableId;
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
     /// Returns the procedure's single scalar as an int, or 0 when anything fails, with a message
     /// shown for that failure.
     /// </summary>
     public int IntrestPayableGetMax()
     {
         int id = 0;
         try
         {             

                if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
              
             SqlCommand sqlcmd=new SqlCommand("IntrestPayableMax",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
             // For example, a scalar of 17 gives "17" and then 17. A NULL result gives an empty
             // string, which int.Parse rejects, and no row at all gives null, whose ToString
             // throws; both cases land in the catch and leave id at 0.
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
     /// Runs on its own open and close with no transaction shared with IntrestPayableDelete, so
     /// each call commits alone. If one fails, the other's change stays.
     /// </summary>
     public void InterestPayableDeleteDetails(string payableId)
     {
         
         try
         {             

                  if(sqlcon.State==ConnectionState.Closed)
                {
                sqlcon.Open();
                }
              
             SqlCommand sqlcmd=new SqlCommand("InterestPayableDeleteDetails",sqlcon);
             sqlcmd.CommandType = CommandType.StoredProcedure;
             SqlParameter param = new SqlParameter();
             param = sqlcmd.Parameters.Add("@payableId", SqlDbType.VarChar);
             param.Value = payableId;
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
     /// Sends the caller's date range, optional flag and ledger id together with the current
     /// branch, and returns the rows the procedure selects, or the empty table after a failure.
     /// </summary>
     public DataTable InterestPayableRegisterFill(System.DateTime fromDate, System.DateTime toDate, bool optional, string strLedgerId )
     {
         DataTable dtbl1 = new DataTable();
         try
         {

             if (sqlcon.State == ConnectionState.Closed)
             {
                 sqlcon.Open();
             }
             SqlDataAdapter sqlda = new SqlDataAdapter("InterestPayableRegisterFill", sqlcon);

             sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

             SqlParameter param = new SqlParameter();
             param = sqlda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
             param.Value = fromDate;

             param = sqlda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
             param.Value = toDate;

             param = sqlda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
             param.Value = optional;

             param = sqlda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
             // A null strLedgerId leaves @ledgerId unsent rather than sent as SQL NULL; to send
             // NULL, the Value has to be DBNull.Value.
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
    }
}
