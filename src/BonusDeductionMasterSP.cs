/*
 * Wraps the bonus/deduction master stored procedures on the inherited connection sqlcon: add
 * (returning the new id), edit, delete, list, load one record, read a maximum, count masters in a
 * month, fill a report, and list master ids for a month. Each method opens sqlcon only if it is
 * closed, runs one StoredProcedure command or data adapter with typed parameters, and closes
 * sqlcon in finally, so calls leave the connection closed. Errors are caught and shown through
 * DravitroMessage rather than thrown, and the method then returns a default: an empty string, 0, a
 * new table or a new info object. Three methods read the branch from PublicVariables._branchId;
 * the report method takes it as an argument.
 */
namespace ValtaTra
{
    class BonusDeductionMasterSP : DBConnection 
    {
        /// <summary>
        /// Inserts a master record and returns the id the procedure sends back as its first column
        /// of the first row.
        /// </summary>
        public string BonusDeductionMasterAdd(BonusDeductionMasterInfo bonusdeductionmasterinfo)
        {

            // Starting as "" means any failure before the scalar is read returns an empty string,
            // which callers can test for instead of an id.
            string strBonusDeductionMasterId = "";

            try
            {

            
            if(sqlcon.State==System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BonusDeductionMasterAdd",sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
				prmparam = cmd.Parameters.Add("@date",System.Data.SqlDbType.DateTime );
					prmparam.Value = bonusdeductionmasterinfo.Date;
					// Month is sent as a full DateTime, not as a month number; whatever day and
					// time the caller's value carries reaches the procedure unchanged.
					prmparam = cmd.Parameters.Add("@month",System.Data.SqlDbType.DateTime );
					prmparam.Value = bonusdeductionmasterinfo.Month;
					prmparam = cmd.Parameters.Add("@narration",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.Narration;
					prmparam = cmd.Parameters.Add("@branchId",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.BranchId;
					prmparam = cmd.Parameters.Add("@extra1",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.Extra1;
					prmparam = cmd.Parameters.Add("@extra2",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.Extra2;

                    // A null scalar makes ToString throw; the catch then leaves the initial "" in
                    // place.
                    strBonusDeductionMasterId = cmd.ExecuteScalar().ToString();             
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strBonusDeductionMasterId;
            
        }

        public void BonusDeductionMasterEdit(BonusDeductionMasterInfo bonusdeductionmasterinfo)
        {

            try
            {
                
        
            if(sqlcon.State==System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BonusDeductionMasterEdit",sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
				prmparam = cmd.Parameters.Add("@bonusDeductionMasterId",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.BonusDeductionMasterId;
					prmparam = cmd.Parameters.Add("@date",System.Data.SqlDbType.DateTime );
					prmparam.Value = bonusdeductionmasterinfo.Date;
					prmparam = cmd.Parameters.Add("@month",System.Data.SqlDbType.DateTime );
					prmparam.Value = bonusdeductionmasterinfo.Month;
					prmparam = cmd.Parameters.Add("@narration",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.Narration;
					prmparam = cmd.Parameters.Add("@branchId",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.BranchId;
					prmparam = cmd.Parameters.Add("@extra1",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.Extra1;
					prmparam = cmd.Parameters.Add("@extra2",System.Data.SqlDbType.VarChar );
					prmparam.Value = bonusdeductionmasterinfo.Extra2;
					// The row count is ignored, so editing an id that does not exist completes
					// silently.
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
        /// Returns every master row; the table is created before the try, so callers always get a
        /// DataTable, even after an error.
        /// </summary>
        public System.Data.DataTable BonusDeductionMasterViewAll()
        {
            System.Data.DataTable BonusDeductionMasterTable =new System.Data.DataTable();
            try
            {
        
                if(sqlcon.State==System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                
                System.Data.SqlClient.SqlDataAdapter BonusDeductionMasterViewAllDataAdapter=
                    new System.Data.SqlClient.SqlDataAdapter("BonusDeductionMasterViewAll" ,sqlcon);
                BonusDeductionMasterViewAllDataAdapter.SelectCommand.CommandType =System.Data.CommandType.StoredProcedure ;
                BonusDeductionMasterViewAllDataAdapter.Fill(BonusDeductionMasterTable);

            }
            catch(System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return BonusDeductionMasterTable;
        }

        /// <summary>
        /// Loads one master by id, mapping reader columns by position 0 to 7, so the procedure's
        /// column order must match these assignments.
        /// </summary>
        public BonusDeductionMasterInfo  BonusDeductionMasterView      (string bonusDeductionMasterId)
        {
            BonusDeductionMasterInfo objbonusdeductionmasterinfo = new BonusDeductionMasterInfo();

            try
            {
        
                if(sqlcon.State==System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BonusDeductionMasterView",sqlcon);
                cmd.CommandType =System.Data.CommandType.StoredProcedure ;
                
                System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
				prmparam = cmd.Parameters.Add("@bonusDeductionMasterId",System.Data.SqlDbType.VarChar );
					prmparam.Value =bonusDeductionMasterId;
					
                System.Data.SqlClient.SqlDataReader drBonusDeductionMaster = cmd.ExecuteReader();
                    // Each row overwrites the same object; with several rows the last wins, and
                    // with none the object keeps its constructor defaults.
                    while (drBonusDeductionMaster.Read())
                    {
                        objbonusdeductionmasterinfo.BonusDeductionMasterId = drBonusDeductionMaster[0].ToString();
						// Date, Month and ExtraDate are parsed from text; a NULL column gives an
						// empty string, Parse throws, and the fields assigned after it stay unset
						// while the partly filled object is still returned.
						objbonusdeductionmasterinfo.Date = System.DateTime.Parse(drBonusDeductionMaster[1].ToString());
						objbonusdeductionmasterinfo.Month = System.DateTime.Parse(drBonusDeductionMaster[2].ToString());
						objbonusdeductionmasterinfo.Narration = drBonusDeductionMaster[3].ToString();
						objbonusdeductionmasterinfo.BranchId = drBonusDeductionMaster[4].ToString();
						objbonusdeductionmasterinfo.ExtraDate = System.DateTime.Parse(drBonusDeductionMaster[5].ToString());
						objbonusdeductionmasterinfo.Extra1 = drBonusDeductionMaster[6].ToString();
						objbonusdeductionmasterinfo.Extra2 = drBonusDeductionMaster[7].ToString();
					}
					drBonusDeductionMaster.Close();
                }
            catch(System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return objbonusdeductionmasterinfo;
        }

        /// <summary>
        /// Deletes the master with the given id; whether a row existed is not reported.
        /// </summary>
        public void BonusDeductionMasterDelete(string BonusDeductionMasterId)
        {

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }   

            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BonusDeductionMasterDelete",sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
			 prmparam = cmd.Parameters.Add("@bonusDeductionMasterId",System.Data.SqlDbType.VarChar );
			 prmparam.Value =BonusDeductionMasterId;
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
        /// Calls the BonusDeductionMasterMax procedure and returns its scalar as an int, or 0 on
        /// any error.
        /// </summary>
        public int BonusDeductionMasterGetMax()
        {
            
            int slMax;

            try
            {
                
            
            if (sqlcon.State == System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }   

            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BonusDeductionMasterMax",sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            
            // The scalar is turned into text and parsed: 17 becomes "17" and then 17; a null or
            // NULL result makes the conversion or the parse throw and ends in the catch.
            slMax =int.Parse(cmd.ExecuteScalar().ToString());

            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                slMax = 0;
            }
            finally
            {
                sqlcon.Close();
            }
            return slMax;

        }

       
        /// <summary>
        /// Counts masters for the given month in the branch held in PublicVariables._branchId, so
        /// the same month can give different counts in different branches.
        /// </summary>
        public int BonusDeductionMasterCountOfMonth(System.DateTime dtMonth)
        {

            int intBonusDeductionMasterCount;

            try
            {
                
            if (sqlcon.State == System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }   

            System.Data.SqlClient.SqlCommand cmd =new System.Data.SqlClient.SqlCommand ("BonusDeductionMasterCountOfMonth" ,sqlcon);
            cmd.CommandType =System.Data.CommandType.StoredProcedure ;
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
			 prmparam = cmd.Parameters.Add("@month",System.Data.SqlDbType.DateTime );
                prmparam.Value =dtMonth ;
             prmparam = cmd.Parameters.Add("@branchId",System.Data.SqlDbType.VarChar );
            prmparam.Value = PublicVariables._branchId;

            // For a scalar of 3 the text "3" parses to 3; a non-integer result throws and the
            // catch returns 0.
            intBonusDeductionMasterCount = int.Parse(cmd.ExecuteScalar().ToString());
               
                


                }
            catch (System.Exception ex)
                {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                // 0 doubles as the failure value, so callers cannot distinguish "no masters this
                // month" from an error.
                intBonusDeductionMasterCount = 0;

                }
            finally
                {
                sqlcon.Close();
                }
                return intBonusDeductionMasterCount;
            
        }

        /// <summary>
        /// Fills report rows for a date range and month; unlike the other methods, the branch is
        /// passed in by the caller rather than read from PublicVariables.
        /// </summary>
        public System.Data.DataTable BonusDeductionReportFill(System.DateTime fromDate, System.DateTime toDate, System.DateTime month,
            string strMasterId, string strCurrencyId, string strBranchId, bool isBonus)
        {
        System.Data.DataTable BonusDeductionReportTable =new System.Data.DataTable();
            try
            {
        
            if(sqlcon.State==System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            System.Data.SqlClient.SqlDataAdapter dacBonusDeductionReportFill = new System.Data.SqlClient.SqlDataAdapter("BonusDeductionReportFill",sqlcon);
                dacBonusDeductionReportFill.SelectCommand.CommandType =System.Data.CommandType.StoredProcedure ;
                System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
                // Parameters are added in a different order from the method's signature; SqlClient
                // binds stored-procedure parameters by name, so only the names must match the
                // procedure.
                prmparam = dacBonusDeductionReportFill.SelectCommand.Parameters.Add("@fromDate", System.Data.SqlDbType.DateTime);
                    prmparam.Value = fromDate;                
                prmparam = dacBonusDeductionReportFill.SelectCommand.Parameters.Add("@toDate", System.Data.SqlDbType.DateTime);
                    prmparam.Value = toDate;
                prmparam = dacBonusDeductionReportFill.SelectCommand.Parameters.Add("@month", System.Data.SqlDbType.DateTime);
                    prmparam.Value = month;
                
                
                // isBonus is sent as a bit: true becomes 1 and false becomes 0.
                prmparam = dacBonusDeductionReportFill.SelectCommand.Parameters.Add("@bonus", System.Data.SqlDbType.Bit);
                    prmparam.Value = isBonus;
                // strMasterId is bound to @employeeId, so the value the caller passes as the
                // master id reaches the procedure under that name.
                prmparam = dacBonusDeductionReportFill.SelectCommand.Parameters.Add("@employeeId", System.Data.SqlDbType.VarChar);
                    prmparam.Value = strMasterId;
                prmparam = dacBonusDeductionReportFill.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                    prmparam.Value = strBranchId;
                prmparam = dacBonusDeductionReportFill.SelectCommand.Parameters.Add("@currencyId", System.Data.SqlDbType.VarChar);
                    prmparam.Value = strCurrencyId;

                dacBonusDeductionReportFill .Fill(BonusDeductionReportTable);

                }
            catch (System.Exception ex)
                {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            finally
                {
                sqlcon.Close();
                }
            return BonusDeductionReportTable;
            
        }


        /// <summary>
        /// Returns a table of master ids for the given month, limited to the branch in
        /// PublicVariables._branchId; on error the empty table created here is returned.
        /// </summary>
        public System.Data.DataTable BonusDeductionMasterIdGetByMonth(System.DateTime month)
        {
            System.Data.DataTable BonusDeductionMasterIdTable =new System.Data.DataTable();
            try
            {
        
            if(sqlcon.State==System.Data.ConnectionState.Closed)
            {
                sqlcon.Open();
            }
            System.Data.SqlClient.SqlDataAdapter dacBonusDeductionMasterIdGetByMonth = new System.Data.SqlClient.SqlDataAdapter("BonusDeductionMasterIdGetByMonth" ,sqlcon);
            dacBonusDeductionMasterIdGetByMonth .SelectCommand.CommandType =System.Data.CommandType.StoredProcedure ;
            System.Data.SqlClient.SqlParameter prmparam = new System.Data.SqlClient.SqlParameter ();
            prmparam = dacBonusDeductionMasterIdGetByMonth.SelectCommand.Parameters.Add("@month", System.Data.SqlDbType.DateTime);
            prmparam.Value = month;
			prmparam = dacBonusDeductionMasterIdGetByMonth.SelectCommand.Parameters.Add("@branchId",System.Data.SqlDbType.VarChar );
			prmparam.Value =  PublicVariables._branchId; 

			dacBonusDeductionMasterIdGetByMonth .Fill(BonusDeductionMasterIdTable);

                }
            catch (System.Exception ex)
                {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            finally
                {
                sqlcon.Close();
                }
            return BonusDeductionMasterIdTable;
            
       }
  }
}
