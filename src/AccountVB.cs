/*
 * Stores designation records in SQL Server through stored procedures, and defines a plain value
 * holder for price list rows. Each DesignationSP method opens the sqlcon connection from
 * DBConnection if it is closed, builds a command or data adapter for one named procedure, binds
 * its parameters, runs it, and closes the connection in a finally block. Because every method
 * closes that shared connection when it ends, one call must finish before the next starts on the
 * same instance. Errors are never thrown to the caller: the message is shown in a DravitroMessage
 * box and the method returns its starting value. Branch filtering comes from the caller's
 * argument, the info object, or PublicVariables._branchId, depending on the method.
 */
namespace ValtaTra
{
    
    /// <summary>
    /// Every public method here follows the same open, bind, execute, show-on-error, close pattern,
    /// so a caller cannot tell a failure from an empty result except by the message box the user
    /// saw.
    /// </summary>
    class DesignationSP:DBConnection
    {
        /// <summary>
        /// Sends seven fields to DesignationAdd and returns the first column of the first result
        /// row as text. DesignationId and ExtraDate are not sent. If the procedure returns no row,
        /// ExecuteScalar gives null, ToString throws, the catch shows the message, and the empty
        /// string is returned.
        /// </summary>
        public string DesignationAdd(DesignationInfo designationinfo)
        {
            string id = "";
            try
            {
            
                        
                // The connection is opened only when its state is Closed; any other state is used
                // as it is. The finally block still closes it in every case.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("DesignationAdd", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                // This first SqlParameter is discarded: each Parameters.Add call creates and
                // attaches a new parameter and returns it, and param is reused only to set that
                // parameter's Value.
                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param = sqlcmd.Parameters.Add("@designationName", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.DesignationName;
                param = sqlcmd.Parameters.Add("@leaveDays", System.Data.SqlDbType.Int);
                param.Value = designationinfo.LeaveDays;
                param = sqlcmd.Parameters.Add("@advancePercentage", System.Data.SqlDbType.Decimal);
                param.Value = designationinfo.AdvancePercentage;
                param = sqlcmd.Parameters.Add("@narration", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.Narration;
                param = sqlcmd.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.BranchId;
                param = sqlcmd.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.Extra1;
                param = sqlcmd.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.Extra2;
                // A scalar such as 12 becomes the string "12"; the text is returned exactly as the
                // database formats it.
                id = sqlcmd.ExecuteScalar().ToString();
    
            }
            catch (System.Exception ex)
            {
                // The exception is swallowed after the message is shown, so id keeps its
                // empty-string start value.
                DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                // Runs on both success and failure, so the connection never stays open after this
                // method, even if it was already open when the method began.
                sqlcon.Close();
            }

            return id;
        }
        
        /// <summary>
        /// Binds the same fields as DesignationAdd plus DesignationId. ExecuteNonQuery's
        /// affected-row count is ignored, so an id that matches no row ends silently with nothing
        /// changed.
        /// </summary>
        public void DesignationEdit(DesignationInfo designationinfo)
        {
            try
            {
                
                        
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("DesignationEdit", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param = sqlcmd.Parameters.Add("@designationId", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.DesignationId;
                param = sqlcmd.Parameters.Add("@designationName", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.DesignationName;
                param = sqlcmd.Parameters.Add("@leaveDays", System.Data.SqlDbType.Int);
                param.Value = designationinfo.LeaveDays;
                param = sqlcmd.Parameters.Add("@advancePercentage", System.Data.SqlDbType.Decimal);
                param.Value = designationinfo.AdvancePercentage;
                param = sqlcmd.Parameters.Add("@narration", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.Narration;
                param = sqlcmd.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.BranchId;
                param = sqlcmd.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.Extra1;
                param = sqlcmd.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
                param.Value = designationinfo.Extra2;
                sqlcmd.ExecuteNonQuery();
    
            }
            catch (System.Exception ex)
            {
               DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                sqlcon.Close();
            }
        }
        
        /// <summary>
        /// Fills a fresh DesignationInfo from the columns of the result by position, 0 to 8. If no
        /// row comes back, the object keeps its defaults. If several rows come back, each
        /// overwrites the previous one and the last row wins.
        /// </summary>
        public DesignationInfo DesignationView(string designationId)
        {
        
            DesignationInfo designationinfo = new DesignationInfo();


            try
            {
                
                        
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("DesignationView", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param = sqlcmd.Parameters.Add("@designationId", System.Data.SqlDbType.VarChar);
                param.Value = designationId;
                System.Data.SqlClient.SqlDataReader reader;
                reader = sqlcmd.ExecuteReader();
                // Fields are assigned one by one. If a later parse throws, the fields already set
                // stay filled and the half-filled object is still returned after the message box.
                while (reader.Read())
                {
                    designationinfo.DesignationId = reader[0].ToString();
                    designationinfo.DesignationName = reader[1].ToString();
                    // A database NULL reads as DBNull, whose ToString is "", so int.Parse throws
                    // FormatException and the load stops at this field.
                    designationinfo.LeaveDays = int.Parse(reader[2].ToString());
                    // The decimal is turned into text and parsed back, both under the current
                    // culture, so a value such as 12.50 returns as 12.50.
                    designationinfo.AdvancePercentage = decimal.Parse(reader[3].ToString());
                    designationinfo.Narration = reader[4].ToString();
                    designationinfo.BranchId = reader[5].ToString();
                    // Column 6 goes through DateTime.Parse. A NULL here throws the same way, which
                    // leaves Extra1 and Extra2 unset.
                    designationinfo.ExtraDate = System.DateTime.Parse(reader[6].ToString());
                    designationinfo.Extra1 = reader[7].ToString();
                    designationinfo.Extra2 = reader[8].ToString();
                }
                // The reader is closed before the finally block closes the connection.
                reader.Close();
    
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                sqlcon.Close();
            }
        
            return designationinfo;
        }
        
        /// <summary>
        /// Runs DesignationDelete for the given id. The affected-row count is ignored and no
        /// reference check is made here, so a caller that needs to block deleting a designation in
        /// use calls DesignationCheckReference first.
        /// </summary>
        public void DesignationDelete(string DesignationId)
        {
            try
            {
                
                        
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("DesignationDelete", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param = sqlcmd.Parameters.Add("@designationId", System.Data.SqlDbType.VarChar);
                param.Value = DesignationId;
                sqlcmd.ExecuteNonQuery();
    
            }
            catch (System.Exception ex)
            {
               DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                sqlcon.Close();
            }
        }
        
        /// <summary>
        /// Reads the scalar from DesignationMax as text and parses it. For example, a result of 7
        /// becomes "7" and then 7. A null or non-integer result throws, is caught, and returns 0.
        /// </summary>
        public int DesignationGetMax()
        {
            int Mxid = 0;
            try
            {
                
                        
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("DesignationMax", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                Mxid = int.Parse(sqlcmd.ExecuteScalar().ToString());
    
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                sqlcon.Close();
            }
            return Mxid;
        }

        /// <summary>
        /// The scalar is turned into text and passed to bool.Parse, which accepts only "True" or
        /// "False" in any letter case. A bit column gives a bool, whose text is "True" or "False".
        /// An integer 1 would give "1", which bool.Parse rejects, so the method reports false after
        /// the message box.
        /// </summary>
        public bool DesignationCheckReference(string id)
        {
            bool isReferred = false;
            try
            {
                
                        
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("DesignationCheckReference", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param = sqlcmd.Parameters.Add("@designationId", System.Data.SqlDbType.VarChar);
                param.Value = id;
                // isReferred stays false on any error, so a failure here reads the same as "not
                // referred".
                isReferred = bool.Parse(sqlcmd.ExecuteScalar().ToString());
    
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                sqlcon.Close();
            }
            return isReferred;
        }
        
        /// <summary>
        /// Reports whether DesignationCheckExistanceOfName returns any row for this name in the
        /// branch held in PublicVariables._branchId, not in a branch passed by the caller.
        /// </summary>
        public bool DesignationCheckExistanceOfName(string strname)
        {
            try
            {
                
                        
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("DesignationCheckExistanceOfName", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param = sqlcmd.Parameters.Add("@designationName", System.Data.SqlDbType.VarChar);
                param.Value = strname;
                param = sqlcmd.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                // ExecuteScalar gives null only when there is no row. A row whose first column is
                // NULL gives DBNull.Value, which is not null, so that still counts as the name
                // existing.
                object result = sqlcmd.ExecuteScalar();
                // Returning from inside try still runs the finally block, so the connection is
                // closed on this path too.
                if (result == null)
                	return false;
                else
                	return true;
    
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after an exception, so a database error makes the name look free.
            return false; 
        }

        /// <summary>
        /// Fills a table from DesignationViewAllByCondition using the search text and the global
        /// branch id. Fill leaves an already-open connection open, so the finally block is what
        /// closes it.
        /// </summary>
        public System.Data.DataTable DesignationViewAllByCondition(string strStartTExt)
        {
            // Created before the try, so callers always get a non-null table, which is empty when
            // the call fails.
            System.Data.DataTable dtbl = new System.Data.DataTable();
            try
            {
                
                        
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlDataAdapter sqlcmd = new System.Data.SqlClient.SqlDataAdapter("DesignationViewAllByCondition", sqlcon);
                sqlcmd.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param = sqlcmd.SelectCommand.Parameters.Add("@startText", System.Data.SqlDbType.VarChar);
                param.Value = strStartTExt;
                param = sqlcmd.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                // The table's columns come from whatever the procedure returns; no schema is set
                // here.
                sqlcmd.Fill(dtbl);
    
            }
            catch (System.Exception ex)
            {
               DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        
        /// <summary>
        /// Same as DesignationViewAllByCondition but with no text filter. The branch comes from the
        /// caller's argument rather than from PublicVariables._branchId.
        /// </summary>
        public System.Data.DataTable DesignationViewAll(string strBranchId)
        {
            System.Data.DataTable dtbl = new System.Data.DataTable();
            try
            {
                
                        
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlDataAdapter sqlcmd = new System.Data.SqlClient.SqlDataAdapter("DesignationViewAll", sqlcon);
                sqlcmd.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
                param = sqlcmd.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                param.Value = strBranchId;
                sqlcmd.Fill(dtbl);
    
            }
            catch (System.Exception ex)
            {
               DravitroMessage.Show (ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information );
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
        
    }
    
    /// <summary>
    /// A property bag for one price list entry with no validation or logic. Unset strings are null,
    /// unset dates are DateTime.MinValue, and unset decimals are 0.
    /// </summary>
    class PriceListInfo
    {
        private string _priceListId;
        /// <summary>
        /// A value type, so it can never be null; "not set" can only be seen as DateTime.MinValue.
        /// </summary>
        private System.DateTime _applicableFrom;
        private string _productCode;
        private string _pricingLevelId;
        /// <summary>
        /// Quantity and Rate are stored independently; nothing here ties one to the other or checks
        /// their ranges.
        /// </summary>
        private decimal _quantity;
        private decimal _rate;
        private string _unitId;
        private string _branchId;
        /// <summary>
        /// ExtraDate, Extra1 and Extra2 have the same names as the DesignationInfo fields that the
        /// stored procedures above fill.
        /// </summary>
        private System.DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        
        public string PriceListId
        {
            get
            {
                return _priceListId;
            }
            set
            {
                _priceListId = value;
            }
        }
        public System.DateTime ApplicableFrom
        {
            get
            {
                return _applicableFrom;
            }
            set
            {
                _applicableFrom = value;
            }
        }
        public string ProductCode
        {
            get
            {
                return _productCode;
            }
            set
            {
                _productCode = value;
            }
        }
        public string PricingLevelId
        {
            get
            {
                return _pricingLevelId;
            }
            set
            {
                _pricingLevelId = value;
            }
        }
        public decimal Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }
        public decimal Rate
        {
            get
            {
                return _rate;
            }
            set
            {
                _rate = value;
            }
        }
        public string UnitId
        {
            get
            {
                return _unitId;
            }
            set
            {
                _unitId = value;
            }
        }
        public string BranchId
        {
            get
            {
                return _branchId;
            }
            set
            {
                _branchId = value;
            }
        }
        public System.DateTime ExtraDate
        {
            get
            {
                return _extraDate;
            }
            set
            {
                _extraDate = value;
            }
        }
        public string Extra1
        {
            get
            {
                return _extra1;
            }
            set
            {
                _extra1 = value;
            }
        }
        /// <summary>
        /// Like every property in this class, the setter stores the value as given, with no
        /// trimming or null check.
        /// </summary>
        public string Extra2
        {
            get
            {
                return _extra2;
            }
            set
            {
                _extra2 = value;
            }
        }
    }
    
    
}
