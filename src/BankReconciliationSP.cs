/*
 * Wraps the bank reconciliation stored procedures on the SQL Server connection sqlcon inherited
 * from DBConnection: add, edit and delete a record, list all records, load one record, read a
 * maximum value, fill a ledger's rows for a date, and look up a ledger posting id. Every method
 * follows the same sequence: open sqlcon if it is closed, build a StoredProcedure command or
 * adapter with typed parameters, run it, then close sqlcon in finally. Exceptions never reach the
 * caller; their message is shown through DravitroMessage and the method returns its default (a new
 * table, a new info object, 0 or an empty string).
 */
namespace ValtaTra
{
    class BankReconciliationSP : DBConnection
    {
        /// <summary>
        /// Inserts one reconciliation row; ReconcilId and ExtraDate are not sent, only the posting
        /// id, statement date, branch and the two extra fields.
        /// </summary>
        public void BankReconciliationAdd(BankReconciliationInfo bankreconciliationinfo)
        {

            try
            {
            // Opening only when the state is Closed lets a connection that is already open be
            // reused, but the finally block closes it in every case, so a caller that opened
            // sqlcon itself finds it closed after this call.
            if(sqlcon.State==System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BankReconciliationAdd",sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            // The SqlParameter created here is replaced at once by the object Parameters.Add
            // returns; prmparam only holds the most recently added parameter so its Value can be
            // set.
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
				prmparam = cmd.Parameters.Add("@ledgerPostingId",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.LedgerPostingId ;
					prmparam = cmd.Parameters.Add("@statementDate",System.Data.SqlDbType.DateTime );
					prmparam.Value = bankreconciliationinfo.StatementDate ;
					prmparam = cmd.Parameters.Add("@branchId",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.BranchId ;
					prmparam = cmd.Parameters.Add("@extra1",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.Extra1 ;
					prmparam = cmd.Parameters.Add("@extra2",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.Extra2 ;
					// The affected-row count is discarded, so an insert that changes nothing looks
					// the same to the caller as one that succeeds.
					cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                // The error is shown and swallowed; the method returns normally, so callers cannot
                // tell a failed save from a successful one.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        public void BankReconciliationEdit(BankReconciliationInfo bankreconciliationinfo)
        {

            try
            {
        
            if(sqlcon.State==System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BankReconciliationEdit",sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
				prmparam = cmd.Parameters.Add("@reconcilId",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.ReconcilId ;
					prmparam = cmd.Parameters.Add("@ledgerPostingId",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.LedgerPostingId ;
					prmparam = cmd.Parameters.Add("@statementDate",System.Data.SqlDbType.DateTime );
					prmparam.Value = bankreconciliationinfo.StatementDate ;
					prmparam = cmd.Parameters.Add("@branchId",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.BranchId ;
					prmparam = cmd.Parameters.Add("@extra1",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.Extra1 ;
					prmparam = cmd.Parameters.Add("@extra2",System.Data.SqlDbType.VarChar );
					prmparam.Value = bankreconciliationinfo.Extra2 ;
					cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Returns every row the BankReconciliationViewAll procedure produces; the table is created
        /// before the try, so a failure still returns a DataTable object rather than null.
        /// </summary>
        public System.Data.DataTable BankReconciliationViewAll()
        {
            System.Data.DataTable BankReconciliationTable =new System.Data.DataTable();
            try
            {
        
                if(sqlcon.State==System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                
                System.Data.SqlClient.SqlDataAdapter BankReconciliationViewAllDataAdapter=
                    new System.Data.SqlClient.SqlDataAdapter("BankReconciliationViewAll" ,sqlcon);
                BankReconciliationViewAllDataAdapter.SelectCommand.CommandType =System.Data.CommandType.StoredProcedure ;
                BankReconciliationViewAllDataAdapter.Fill(BankReconciliationTable);

            }
            catch(System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return BankReconciliationTable;
        }

        /// <summary>
        /// Loads one record by id, reading the reader's columns by position 0 to 6, so the
        /// procedure's column order must match the assignments below.
        /// </summary>
        public BankReconciliationInfo  BankReconciliationView      (string reconcilId)
        {
            BankReconciliationInfo objbankreconciliationinfo = new BankReconciliationInfo();

            try
            {
        
                if(sqlcon.State==System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BankReconciliationView",sqlcon);
                cmd.CommandType =System.Data.CommandType.StoredProcedure ;
                
                System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
				prmparam = cmd.Parameters.Add("@reconcilId",System.Data.SqlDbType.VarChar );
					prmparam.Value =reconcilId;
					
                System.Data.SqlClient.SqlDataReader drBankReconciliation = cmd.ExecuteReader();
                    // Each row read overwrites the same object, so if several rows come back the
                    // last one wins; if none come back, the object keeps the values its
                    // constructor gave it.
                    while (drBankReconciliation.Read())
                    {
                        objbankreconciliationinfo.ReconcilId = drBankReconciliation[0].ToString();
						objbankreconciliationinfo.LedgerPostingId = drBankReconciliation[1].ToString();
						// Dates are rebuilt by converting the column to text and parsing it; a
						// NULL column becomes an empty string, Parse throws, the catch shows the
						// message, and fields assigned after this point stay unset.
						objbankreconciliationinfo.StatementDate = System.DateTime.Parse(drBankReconciliation[2].ToString());
						objbankreconciliationinfo.BranchId = drBankReconciliation[3].ToString();
						objbankreconciliationinfo.ExtraDate = System.DateTime.Parse(drBankReconciliation[4].ToString());
						objbankreconciliationinfo.Extra1 = drBankReconciliation[5].ToString();
						objbankreconciliationinfo.Extra2 = drBankReconciliation[6].ToString();
					}
					drBankReconciliation.Close();
                }
            catch(System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return objbankreconciliationinfo;
        }

        /// <summary>
        /// Removes the record whose id is passed; nothing reports whether a row was actually
        /// deleted.
        /// </summary>
        public void BankReconciliationDelete(string ReconcilId)
        {

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }   

            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BankReconciliationDelete",sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
			 prmparam = cmd.Parameters.Add("@reconcilId",System.Data.SqlDbType.VarChar );
			 prmparam.Value =ReconcilId;
            cmd.ExecuteNonQuery();

            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Calls the BankReconciliationMax procedure (the name differs from the method's) and
        /// returns its single value as an int.
        /// </summary>
        public int BankReconciliationGetMax()
        {
            
            int slMax;

            try
            {
                
            
            if (sqlcon.State == System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }   

            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BankReconciliationMax",sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            
            // The scalar goes through text before int.Parse: a value of 42 becomes "42" and then
            // 42; a null scalar fails on ToString and a database NULL yields "" that int.Parse
            // rejects, and both end in the catch.
            slMax =int.Parse(cmd.ExecuteScalar().ToString());

            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Failure returns 0, which a caller cannot distinguish from a real result of 0.
                slMax = 0;
            }
            finally
            {
                sqlcon.Close();
            }
            return slMax;

        }


        /// <summary>
        /// Returns the reconciliation rows for one ledger and date; the branch is not an argument
        /// but is read from PublicVariables._branchId, so the result depends on that shared value
        /// being set beforehand.
        /// </summary>
        public System.Data.DataTable BankReconciliationFill(string strLedgerId, System.DateTime dtDate)
        {
            System.Data.DataTable BankReconciliationFillTable =new System.Data.DataTable();

            try
            {
            if(sqlcon.State==System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            System.Data.SqlClient.SqlDataAdapter dacBankReconciliationFill  = new System.Data.SqlClient.SqlDataAdapter ("BankReconciliationFill" ,sqlcon);
                dacBankReconciliationFill .SelectCommand.CommandType =System.Data.CommandType.StoredProcedure ;
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
				prmparam = dacBankReconciliationFill.SelectCommand.Parameters.Add("@ledgerId",System.Data.SqlDbType.VarChar );
				prmparam.Value =strLedgerId;
                prmparam = dacBankReconciliationFill.SelectCommand.Parameters.Add("@date",System.Data.SqlDbType.DateTime);
                prmparam.Value = dtDate;
				prmparam = dacBankReconciliationFill.SelectCommand.Parameters.Add("@branchId",System.Data.SqlDbType.VarChar );
			    prmparam.Value =  PublicVariables._branchId; 

			dacBankReconciliationFill .Fill(BankReconciliationFillTable);

                }
            catch (System.Exception ex)
                {
                // This message is prefixed with "POMSP1:", unlike the other methods in the class,
                // so the text alone shows which method raised it.
                DravitroMessage.Show("POMSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            finally
                {
                sqlcon.Close();
                }
            return BankReconciliationFillTable ;
            
        }

        /// <summary>
        /// Returns the procedure's single value as text for the caller to interpret, or an empty
        /// string when the call fails.
        /// </summary>
        public string PostingIdExistanceInBankReconciliation(string LedgerPostingId)
        {
            string exist;
            try
            {
        
                if(sqlcon.State==System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                
                System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("PostingIdExistanceInBankReconciliation" ,sqlcon);
                cmd.CommandType =System.Data.CommandType.StoredProcedure ;
                System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter();
				prmparam = cmd.Parameters.Add("@ledgerPostingId",System.Data.SqlDbType.VarChar );
				prmparam.Value =LedgerPostingId; 
				
                // A null scalar (no rows) makes ToString throw, which lands in the catch and
                // yields "".
                exist= cmd.ExecuteScalar().ToString();

            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                exist = "";
            }
            finally
            {
                sqlcon.Close();
            }
            return exist;
        }
    }
}
