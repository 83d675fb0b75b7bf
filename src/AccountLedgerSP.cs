/*
 * Wraps the account-ledger stored procedures behind methods that the rest of the program calls
 * with plain values or an AccountLedgerInfo. Every data method follows the same path. It opens the
 * shared connection sqlcon if it is closed, then builds a stored-procedure command or data adapter
 * and binds named parameters. It then executes, shows any exception's message in a DravitroMessage
 * box instead of rethrowing, and closes sqlcon in a finally block. Because errors are swallowed, a
 * failed call returns its starting value: an empty string, false, zero, an empty table or set, or
 * a fresh AccountLedgerInfo. Some methods take the branch id as an argument, while others read the
 * static PublicVariables._branchId at call time.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace ValtaTra
{
    /// <summary>
    /// sqlcon is not declared here, so it comes from DBConnection. All methods of one instance
    /// share that connection, and each method leaves it closed when it returns. The empty
    /// constructor leaves all setup to the base class.
    /// </summary>
    class AccountLedgerSP:DBConnection
    {
        //-------------------------------------CONSTRUCTOR-------------------------
        public AccountLedgerSP()
        { 
        }
        // -------------------------------------------------------
        //AccountLedger ADD
        public string AccountLedgerAdd(AccountLedgerInfo accountledgerinfo)
        {
            // Stays empty if anything in the try block throws, so an empty string is how a failed
            // insert shows up in the return value.
            string AccountLedgerId  = "";
            try
            {
                // Open is called only when the state is Closed, because calling Open on a
                // connection that is already open raises InvalidOperationException.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Create a command
                SqlCommand cmdAccountLedgerAdd = new SqlCommand("AccountLedgerAdd", sqlcon);
                // With CommandType.StoredProcedure the command text is taken as the procedure
                // name. SqlClient binds procedure parameters by name, so the order of the Add
                // calls below does not have to follow the procedure's declaration order.
                cmdAccountLedgerAdd.CommandType = CommandType.StoredProcedure;

                // AccountLedgerAdd parameters sp

                SqlParameter paramAccountLedgerAdd = new SqlParameter();

                // Parameters.Add returns the parameter it creates. Reassigning it to the same
                // local lets one variable set each Value in turn, and each Add still puts a
                // separate parameter on the command.
                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@ledgerName", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.LedgerName;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@groupId", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.GroupId;

                // The procedure's @affectInventory parameter receives BillByBill.
                // AccountLedgerView and AccountLedgerViewByName read column 3 back into
                // BillByBill, so this name pairing must be kept if either side changes.
                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@affectInventory", SqlDbType.Bit);
                paramAccountLedgerAdd.Value            = accountledgerinfo.BillByBill;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@openingBalance", SqlDbType.Decimal);
                paramAccountLedgerAdd.Value            = accountledgerinfo.OpeningBalance;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@crOrDr", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.CrOrDr;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@narration", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.Narration;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@name", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.Name;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@accountNo", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.AccountNo;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@address", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.Address;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@phoneNo", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.PhoneNo;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@faxNo", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.FaxNo;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@email", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.Email;

                // CreditPeriod is bound as Int, while the amounts around it are bound as Decimal.
                // The read methods parse these fields back with int.Parse and decimal.Parse.
                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@creditPeriod", SqlDbType.Int);
                paramAccountLedgerAdd.Value            = accountledgerinfo.CreditPeriod;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@creditLimit", SqlDbType.Decimal);
                paramAccountLedgerAdd.Value            = accountledgerinfo.CreditLimit;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.PricingLevelId;
                
                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@currencyId", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.CurrencyId;

                // Bit parameters take the bool values directly, so true is sent as 1 and false as
                // 0.
                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@interestOrNot", SqlDbType.Bit);
                paramAccountLedgerAdd.Value            = accountledgerinfo.InterestOrNot;
                
                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@branchId", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.BranchId;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.Extra1;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.Extra2;

                // The procedure's parameter name is spelled @defaultt with a double t, and it must
                // match that spelling exactly. It carries the Default property. AccountLedgerEdit
                // binds no @defaultt parameter.
                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@defaultt", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value            = accountledgerinfo.Default;

                paramAccountLedgerAdd = cmdAccountLedgerAdd.Parameters.Add("@marketId", SqlDbType.VarChar);
                paramAccountLedgerAdd.Value = accountledgerinfo.MarketId;

            
                // ExecuteScalar returns the first column of the first row, and ToString turns it
                // into the id string whatever its SQL type. If the procedure returns no row,
                // ExecuteScalar gives null and ToString throws a NullReferenceException, which is
                // caught, so "" is returned after a message. A NULL value gives DBNull, whose
                // ToString is "", so the result is also empty but no message appears.
                AccountLedgerId = cmdAccountLedgerAdd.ExecuteScalar().ToString();

            }

            catch (Exception ex)
            {
                // The exception is shown and then swallowed, so the method still reaches its
                // return statement. The caller cannot tell a failure apart from an empty result
                // except by the value returned.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // The finally block runs on success and on failure. This leaves sqlcon closed, so
                // the next method's Closed check reopens it.
                sqlcon.Close();
            }

            return AccountLedgerId;
        }

        // Edit accountledger
        public void AccountLedgerEdit(AccountLedgerInfo accountledgerinfo)
        {
            // Returns nothing, so the message box is the only sign that an update failed.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Create a Command
                SqlCommand cmdAccountLedgerEdit = new SqlCommand("AccountLedgerEdit", sqlcon);
                cmdAccountLedgerEdit.CommandType = CommandType.StoredProcedure;

                //AccountLedgerEdit parameters sp
                SqlParameter paramAccountLedgerEdit = new SqlParameter();

                // @ledgerId picks the row to update. The remaining parameters mirror
                // AccountLedgerAdd, except that no @defaultt is sent.
                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.LedgerId;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@ledgerName", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.LedgerName;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@groupId", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.GroupId;

                // As in AccountLedgerAdd, @affectInventory is filled from BillByBill.
                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@affectInventory", SqlDbType.Bit);
                paramAccountLedgerEdit.Value = accountledgerinfo.BillByBill;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@openingBalance", SqlDbType.Decimal);
                paramAccountLedgerEdit.Value = accountledgerinfo.OpeningBalance;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@crOrDr", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.CrOrDr;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@narration", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.Narration;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@name", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.Name;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@accountNo", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.AccountNo;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@address", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.Address;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@phoneNo", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.PhoneNo;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@faxNo", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.FaxNo;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@email", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.Email;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@creditPeriod", SqlDbType.Int);
                paramAccountLedgerEdit.Value = accountledgerinfo.CreditPeriod;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@creditLimit", SqlDbType.Decimal);
                paramAccountLedgerEdit.Value = accountledgerinfo.CreditLimit;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@pricingLevelId", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.PricingLevelId;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@currencyId", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.CurrencyId;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@interestOrNot", SqlDbType.Bit);
                paramAccountLedgerEdit.Value = accountledgerinfo.InterestOrNot;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.BranchId;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.Extra1;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.Extra2;

                paramAccountLedgerEdit = cmdAccountLedgerEdit.Parameters.Add("@marketId", SqlDbType.VarChar);
                paramAccountLedgerEdit.Value = accountledgerinfo.MarketId;

                // The rows-affected count is discarded. A ledger id that matches no row completes
                // silently, with no message and no return value.
                cmdAccountLedgerEdit.ExecuteNonQuery();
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

        //Method to view all the accountledgers
        public DataTable AccountLedgerViewAll()
        {
            // Created before the try block, so the caller always gets a DataTable. If the
            // procedure fails, that table has no rows and no columns.
            DataTable dtblAccountLedger = new DataTable();

            try
            {
                // SqlDataAdapter.Fill opens and closes a closed connection on its own. Because the
                // connection is opened here first, Fill leaves it open, and the finally block
                // closes it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedger = new SqlDataAdapter("AccountLedgerViewAll", sqlcon);
                // The adapter's SelectCommand carries the procedure name. Setting its CommandType
                // makes Fill call the procedure rather than run the name as SQL text.
                dapAccountLedger.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = dapAccountLedger.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the static PublicVariables._branchId, not from a
                // parameter. The rows returned therefore depend on whatever that field holds when
                // the call is made.
                param.Value = PublicVariables._branchId;

                //Fill DataTable using sp
                dapAccountLedger.Fill(dtblAccountLedger);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedger;
        }
        // to view all expense ledgers with balance 
        public DataTable AccountLedgerGetUnderExpenseWithBalance(string branchId)
        {
            // Unlike AccountLedgerViewAll, this method takes the branch from its argument, so a
            // caller can query a branch other than the one held in PublicVariables.
            DataTable dtblAccountLedgerUnderExpense = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedgerExpense = new SqlDataAdapter("AccountLedgerGetUnderExpenseWithBalance", sqlcon);
                dapAccountLedgerExpense.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = dapAccountLedgerExpense.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch id is passed through unchanged. Any filtering or balance calculation
                // is done inside AccountLedgerGetUnderExpenseWithBalance.
                param.Value = branchId;

                //Fill DataTable using sp
                dapAccountLedgerExpense.Fill(dtblAccountLedgerUnderExpense);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedgerUnderExpense;
        }

        // To View All ledgers in accountledger
        public DataTable AccountLedgerGetAllWithBalance()
        {
            // Builds the table from AccountLedgerGetAllWithBalance for the branch in
            // PublicVariables._branchId. On failure it returns an empty table.
            DataTable dtblAccountLedgerViewAll = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedgerViewAll = new SqlDataAdapter("AccountLedgerGetAllWithBalance", sqlcon);
                dapAccountLedgerViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = dapAccountLedgerViewAll.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Uses the static branch id, the same source used by AccountLedgerViewAll and
                // AccountLedgerGetParty.
                param.Value = PublicVariables._branchId;

                //Fill DataTable using sp
                dapAccountLedgerViewAll.Fill(dtblAccountLedgerViewAll);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedgerViewAll;
        }
        //To View All the groups in accountledger
        public DataTable AccountGroupGetAllWithBalance()
        {
            // This method calls AccountGroupGetAllWithBalance, so the table it fills comes from
            // the group procedure, even though the method sits in the ledger class.
            DataTable dtblGroupViewAll = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapGroupViewAll = new SqlDataAdapter("AccountGroupGetAllWithBalance", sqlcon);
                dapGroupViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = dapGroupViewAll.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The only parameter is the branch, read from PublicVariables._branchId.
                param.Value = PublicVariables._branchId;

                //Fill DataTable using sp
                dapGroupViewAll.Fill(dtblGroupViewAll);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblGroupViewAll;
        }

        //Method to check reference to the group
        public bool AccountLEdgerCheckReference(string groupId)
        {
            // Stays false if the call fails. The scalar is read with bool.Parse, which accepts
            // only the text True or False, in any letter case. A bit column's ToString gives that
            // text. A numeric 1 or 0, no row at all (null) or a NULL value would throw instead,
            // and the method would return false after showing the message.
            bool isExist = false;

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create Command
                SqlCommand cmdAccountLEdgerCheckReference = new SqlCommand("AccountLEdgerCheckReference", sqlcon);
                cmdAccountLEdgerCheckReference.CommandType = CommandType.StoredProcedure;

                //***************Parameters*****************

                SqlParameter paramLedgerName = new SqlParameter();
                // The local is named paramLedgerName, but it carries the @groupId value that the
                // reference check is keyed on.
                paramLedgerName = cmdAccountLEdgerCheckReference.Parameters.Add("@groupId", SqlDbType.VarChar);
                paramLedgerName.Value = groupId;

                //Execute the query
                
                isExist = bool.Parse(cmdAccountLEdgerCheckReference.ExecuteScalar().ToString());
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isExist;
        }

        //Method to View all the accountledgers by condition
        public DataTable AccountLedgerViewAllByCondition(string strGroupId, string strstartText, string strBranchId)
        {
            // Three caller-supplied filters are passed to AccountLedgerViewAllByCondition. This
            // method never reads the static branch id.
            DataTable dtblAccountLedger = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedger = new SqlDataAdapter("AccountLedgerViewAllByCondition", sqlcon);
                dapAccountLedger.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                // The parameters are added by name, so the order branch, group, start text does
                // not need to match the procedure's signature.
                param = dapAccountLedger.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;

                param = dapAccountLedger.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = strGroupId;

                param = dapAccountLedger.SelectCommand.Parameters.Add("@startText", SqlDbType.VarChar);
                // strstartText is passed through unchanged, including an empty string or null. How
                // it narrows the result is decided inside the procedure.
                param.Value = strstartText;

                //Fill DataTable using sp
                dapAccountLedger.Fill(dtblAccountLedger);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedger;
        }

        //Get the  ledgers with balance of type Debtors/Creditors
        public DataTable AccountLedgerGetParty()
        {
            // Fills a table from AccountLedgerGetParty for the branch in
            // PublicVariables._branchId. On failure it returns an empty table.
            DataTable dtblLedgerWithBalance = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create the data adapter for the stored procedure
                SqlDataAdapter dapLedgerWithBalance = new SqlDataAdapter("AccountLedgerGetParty", sqlcon);
                dapLedgerWithBalance.SelectCommand.CommandType = CommandType.StoredProcedure;


                //***********Parameters***********
                SqlParameter param = new SqlParameter();
                param = dapLedgerWithBalance.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                // Fill is called while the connection is already open, so Fill leaves it open and
                // the finally block closes it.
                dapLedgerWithBalance.Fill(dtblLedgerWithBalance);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }

            return dtblLedgerWithBalance;
        }

        //Method to view an account ledger based on Id
        public AccountLedgerInfo AccountLedgerView(string ledgerId)
        {
            // A new, unfilled AccountLedgerInfo is returned when no row matches or when the call
            // fails, so callers get an object rather than null in every case.
            AccountLedgerInfo accountledgerinfo = new AccountLedgerInfo();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a Command
                SqlCommand cmdAccountLedgerView = new SqlCommand("AccountLedgerView", sqlcon);
                cmdAccountLedgerView.CommandType = CommandType.StoredProcedure;

                //AccountLedgerView parameters sp
                SqlParameter paramAccountLedgerView = new SqlParameter();

                // The lookup is keyed on both the ledger id and the static branch id, so the same
                // id under a different branch in PublicVariables returns nothing.
                paramAccountLedgerView = cmdAccountLedgerView.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                paramAccountLedgerView.Value = ledgerId;

                paramAccountLedgerView = cmdAccountLedgerView.Parameters.Add("@branchId", SqlDbType.VarChar);
                paramAccountLedgerView.Value = PublicVariables._branchId;

                // The reader holds the connection busy until it is closed, which is why it is
                // closed before the finally block closes sqlcon.
                SqlDataReader dreAccountLedgerView = cmdAccountLedgerView.ExecuteReader();

                // Each row read overwrites every field, so if the procedure returns several rows,
                // the last row wins. With zero rows the loop body never runs and the defaults
                // remain.
                while (dreAccountLedgerView.Read())
                {
                    // Fields are read by ordinal position 0 to 23. The procedure's SELECT must
                    // keep exactly this column order, or values will land in the wrong properties
                    // or fail to parse.
                    accountledgerinfo.LedgerId         = dreAccountLedgerView[0].ToString();
                    accountledgerinfo.LedgerName       = dreAccountLedgerView[1].ToString();
                    accountledgerinfo.GroupId          = dreAccountLedgerView[2].ToString();
                    // bool.Parse works on a bit column's text True or False. A NULL column gives
                    // the empty string, which makes bool.Parse throw a FormatException.
                    accountledgerinfo.BillByBill       = bool.Parse(dreAccountLedgerView[3].ToString());
                    // decimal.Parse and the preceding ToString both use the current culture, so
                    // the decimal separator round-trips. For example, 1500.50 becomes "1500.50" or
                    // "1500,50" and parses back to the same value. A NULL column gives "" and
                    // throws.
                    accountledgerinfo.OpeningBalance   = decimal.Parse(dreAccountLedgerView[4].ToString());
                    accountledgerinfo.CrOrDr           = dreAccountLedgerView[5].ToString();
                    accountledgerinfo.Narration        = dreAccountLedgerView[6].ToString();
                    accountledgerinfo.Name             = dreAccountLedgerView[7].ToString();
                    accountledgerinfo.AccountNo        = dreAccountLedgerView[8].ToString();
                    accountledgerinfo.Address          = dreAccountLedgerView[9].ToString();
                    accountledgerinfo.PhoneNo          = dreAccountLedgerView[10].ToString();
                    accountledgerinfo.FaxNo            = dreAccountLedgerView[11].ToString();
                    accountledgerinfo.Email            = dreAccountLedgerView[12].ToString();
                    // int.Parse accepts only whole-number text. For example, a credit period of 30
                    // becomes "30" and then 30, while a NULL column throws a FormatException.
                    accountledgerinfo.CreditPeriod     = int.Parse(dreAccountLedgerView[13].ToString());
                    accountledgerinfo.CreditLimit      = decimal.Parse(dreAccountLedgerView[14].ToString());
                    accountledgerinfo.PricingLevelId   = dreAccountLedgerView[15].ToString();
                    accountledgerinfo.CurrencyId       = dreAccountLedgerView[16].ToString();
                    accountledgerinfo.InterestOrNot    = bool.Parse(dreAccountLedgerView[17].ToString());
                    accountledgerinfo.BranchId         = dreAccountLedgerView[18].ToString();
                    // ExtraDate is filled only here. No write method in this class binds it as a
                    // parameter.
                    accountledgerinfo.ExtraDate        = DateTime.Parse(dreAccountLedgerView[19].ToString());
                    accountledgerinfo.Extra1           = dreAccountLedgerView[20].ToString();
                    accountledgerinfo.Extra2           = dreAccountLedgerView[21].ToString();
                    // Column 22 is the value that AccountLedgerAdd sends as @defaultt. It is read
                    // back with bool.Parse.
                    accountledgerinfo.Default          = bool.Parse(dreAccountLedgerView[22].ToString());
                    accountledgerinfo.MarketId = dreAccountLedgerView[23].ToString();
                 
                }

                // This line is skipped if any parse above throws. In that case the object returned
                // keeps every field assigned before the failing column, plus defaults for the
                // rest.
                dreAccountLedgerView.Close();//Close dreAccountLedgerView;
            }
            catch (Exception ex)
            {
                // After the message, the method still returns accountledgerinfo, which may be
                // partly filled.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

         return accountledgerinfo;
        }

        //Method to view an account ledger based on Name
        public AccountLedgerInfo AccountLedgerViewByName(string ledgerName)
        {
            // Works like AccountLedgerView but looks up the row by ledger name plus the static
            // branch id. It uses the same 24-column layout and the same fallback to an unfilled
            // object.
            AccountLedgerInfo accountledgerinfo = new AccountLedgerInfo();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a Command
                SqlCommand cmdAccountLedgerView = new SqlCommand("AccountLedgerViewByName", sqlcon);
                cmdAccountLedgerView.CommandType = CommandType.StoredProcedure;

                //AccountLedgerViewByName parameters sp
                SqlParameter paramAccountLedgerView = new SqlParameter();

                // The name is sent as given. Whether the match ignores letter case or spaces is
                // decided by the procedure and the database collation.
                paramAccountLedgerView = cmdAccountLedgerView.Parameters.Add("@ledgerName", SqlDbType.VarChar);
                paramAccountLedgerView.Value = ledgerName;

                paramAccountLedgerView = cmdAccountLedgerView.Parameters.Add("@branchId", SqlDbType.VarChar);
                paramAccountLedgerView.Value =PublicVariables._branchId;

                SqlDataReader dreAccountLedgerView = cmdAccountLedgerView.ExecuteReader();

                // If several ledgers share the name, each row overwrites the previous one and only
                // the last row returned is kept.
                while (dreAccountLedgerView.Read())
                {
                    // The ordinal mapping is identical to AccountLedgerView, so a change to one
                    // procedure's column list must be reflected in both readers.
                    accountledgerinfo.LedgerId         = dreAccountLedgerView[0].ToString();
                    accountledgerinfo.LedgerName       = dreAccountLedgerView[1].ToString();
                    accountledgerinfo.GroupId          = dreAccountLedgerView[2].ToString();
                    accountledgerinfo.BillByBill       = bool.Parse(dreAccountLedgerView[3].ToString());
                    accountledgerinfo.OpeningBalance   = decimal.Parse(dreAccountLedgerView[4].ToString());
                    accountledgerinfo.CrOrDr           = dreAccountLedgerView[5].ToString();
                    accountledgerinfo.Narration        = dreAccountLedgerView[6].ToString();
                    accountledgerinfo.Name             = dreAccountLedgerView[7].ToString();
                    accountledgerinfo.AccountNo        = dreAccountLedgerView[8].ToString();
                    accountledgerinfo.Address          = dreAccountLedgerView[9].ToString();
                    accountledgerinfo.PhoneNo          = dreAccountLedgerView[10].ToString();
                    accountledgerinfo.FaxNo            = dreAccountLedgerView[11].ToString();
                    accountledgerinfo.Email            = dreAccountLedgerView[12].ToString();
                    accountledgerinfo.CreditPeriod     = int.Parse(dreAccountLedgerView[13].ToString());
                    accountledgerinfo.CreditLimit      = decimal.Parse(dreAccountLedgerView[14].ToString());
                    accountledgerinfo.PricingLevelId   = dreAccountLedgerView[15].ToString();
                    accountledgerinfo.CurrencyId       = dreAccountLedgerView[16].ToString();
                    accountledgerinfo.InterestOrNot    = bool.Parse(dreAccountLedgerView[17].ToString());
                    accountledgerinfo.BranchId         = dreAccountLedgerView[18].ToString();
                    accountledgerinfo.ExtraDate        = DateTime.Parse(dreAccountLedgerView[19].ToString());
                    accountledgerinfo.Extra1           = dreAccountLedgerView[20].ToString();
                    accountledgerinfo.Extra2           = dreAccountLedgerView[21].ToString();

                    accountledgerinfo.Default = bool.Parse(dreAccountLedgerView[22].ToString());
                    accountledgerinfo.MarketId = dreAccountLedgerView[23].ToString();

                   

                }

                // As in AccountLedgerView, a parse failure skips this line and leaves the object
                // partly filled.
                dreAccountLedgerView.Close();//Close dreAccountLedgerView;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

         return accountledgerinfo;
        }

        // Delete account ledger
        public void AccountLedgerDelete(string LedgerId)
        {
            // Returns nothing, so the message box is the only indication that a delete was refused
            // or failed.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a Command 
                SqlCommand cmdAccountLedgerDelete = new SqlCommand("AccountLedgerDelete", sqlcon);
                cmdAccountLedgerDelete.CommandType = CommandType.StoredProcedure;

                //AccountLedgerDelete parameters sp
                SqlParameter paramAccountLedgerDelete = new SqlParameter();

                // Only the ledger id is sent. Unlike most lookups here, no branch id goes with it.
                paramAccountLedgerDelete = cmdAccountLedgerDelete.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                paramAccountLedgerDelete.Value           = LedgerId;

                // The affected-row count is ignored, so deleting an id that does not exist
                // completes with no message.
                cmdAccountLedgerDelete.ExecuteNonQuery();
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
        //----------------- Get the Maximum number of Account Ledger-----------------
        public int AccountLedgerGetMax()
        {
            // Stays 0 when the call fails, so a 0 result cannot be told apart from a real count of
            // zero.
            int maxAccountLedger = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a Command 
                SqlCommand cmdAccountLedgerMax = new SqlCommand("AccountLedgerMax", sqlcon);
                // This is the only method here whose procedure takes no parameters. Note that it
                // calls AccountLedgerMax, not a procedure named after the method.
                cmdAccountLedgerMax.CommandType = CommandType.StoredProcedure;

               // For example, a scalar of 42 becomes "42" and then 42. No row gives null, which
               // throws a NullReferenceException. A NULL value gives "", which throws a
               // FormatException. Either way the result is 0 after a message.
               maxAccountLedger = int.Parse(cmdAccountLedgerMax.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally { sqlcon.Close(); }

            return maxAccountLedger;
        }

        //Get the Ledger and its balance which is under Indirect Expense Or Indirect Income
        public DataTable AccountLedgerGetInterestPaidToOrReceivedTo(bool isPayable)
        {
            // Calls AccountLedgerGetInterestPaidToOrReceivedTo with the static branch and a single
            // bool flag. The same method therefore serves both sides of the choice that the flag
            // selects.
            DataTable dtblLedgerWithBalance = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create the data adapter for the stored procedure
                SqlDataAdapter dapLedgerWithBalance = new SqlDataAdapter("AccountLedgerGetInterestPaidToOrReceivedTo", sqlcon);
                dapLedgerWithBalance.SelectCommand.CommandType = CommandType.StoredProcedure;

                //***********Parameters***********
                SqlParameter param = new SqlParameter();

                param = dapLedgerWithBalance.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                param = dapLedgerWithBalance.SelectCommand.Parameters.Add("@payable", SqlDbType.Bit);
                // isPayable is sent as a bit, so true becomes 1 and false becomes 0. The procedure
                // decides which ledgers each value returns.
                param.Value = isPayable;

                dapLedgerWithBalance.Fill(dtblLedgerWithBalance);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }

            return dtblLedgerWithBalance;
        }

        //Method to view all the banks with balance
        public DataTable AccountLedgerGetBankWithBalance(string branchId)
        {
            // The branch comes from the argument, as with the other *WithBalance methods that take
            // a branchId parameter.
            DataTable dtblAccountLedger = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedger = new SqlDataAdapter("AccountLedgerGetBankWithBalance", sqlcon);
                dapAccountLedger.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = dapAccountLedger.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch id is passed unchanged. A null string is sent as a null-valued
                // parameter, and its effect depends on the procedure.
                param.Value = branchId;

                //Fill DataTable using sp
                dapAccountLedger.Fill(dtblAccountLedger);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedger;
        }

        //Method to view all the interest enabled ledgers with balance
        public DataTable AccountLedgerGetInterestEnabledWithBalance(string branchId)
        {
            // Same pattern as AccountLedgerGetBankWithBalance, but it calls
            // AccountLedgerGetInterestEnabledWithBalance.
            DataTable dtblAccountLedger = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedger = new SqlDataAdapter("AccountLedgerGetInterestEnabledWithBalance", sqlcon);
                dapAccountLedger.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = dapAccountLedger.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The only filter sent is the branch. Any test for which ledgers are
                // interest-enabled is done inside the procedure.
                param.Value = branchId;

                //Fill DataTable using sp
                dapAccountLedger.Fill(dtblAccountLedger);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedger;
        }

        //Method to view all the bank and cash ledgers with balance (Cashbankwithbalance)
        public DataTable AccountLedgerGetCashBankWithBalance(string branchId)
        {
            // Fills a table from AccountLedgerGetCashBankWithBalance for the branch given as the
            // argument. On failure it returns an empty table.
            DataTable dtblCashBankWithBalance = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapCashBankWithBalance = new SqlDataAdapter("AccountLedgerGetCashBankWithBalance", sqlcon);
                dapCashBankWithBalance.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = dapCashBankWithBalance.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Like the other branch-argument methods, this one ignores
                // PublicVariables._branchId.
                param.Value = branchId;

                //Fill DataTable using sp
                dapCashBankWithBalance.Fill(dtblCashBankWithBalance);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblCashBankWithBalance;
        }

        //To get all ladgers with balance based on groupid
        public DataTable AccountLedgerGetWithBalanceByGroupId(string groupId)
        {
            // Combines the static branch id with a caller-given group id to fill the result from
            // AccountLedgerGetWithBalanceByGroupId.
            DataTable dtblLedgerWithBalance = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create the data adapter for the stored procedure
                SqlDataAdapter dapLedgerWithBalance = new SqlDataAdapter("AccountLedgerGetWithBalanceByGroupId", sqlcon);
                dapLedgerWithBalance.SelectCommand.CommandType = CommandType.StoredProcedure;

                //***********Parameters***********
                SqlParameter param = new SqlParameter();
                param = dapLedgerWithBalance.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                // Because both parameters are bound by name, adding @groupId after @branchId does
                // not depend on the procedure's parameter order.
                param = dapLedgerWithBalance.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = groupId;

                dapLedgerWithBalance.Fill(dtblLedgerWithBalance);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }

            return dtblLedgerWithBalance;
        }

        //Method to get all the bank, cash and party ledgers with balance
        public DataTable AccountLedgerGetWithBalance()
        {
            // This method and AccountLedgerGetWithBalanceForRpt call the same procedure,
            // AccountLedgerGetBankCashPartyWithBalance. They differ only in where the branch id
            // comes from.
            DataTable dtblAccountLedger = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedger = new SqlDataAdapter("AccountLedgerGetBankCashPartyWithBalance", sqlcon);
                dapAccountLedger.SelectCommand.CommandType = CommandType.StoredProcedure;


                SqlParameter param = new SqlParameter();
                param = dapAccountLedger.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Here the branch is the static PublicVariables._branchId, so the result follows
                // that field's value at call time.
                param.Value = PublicVariables._branchId;

                //Fill DataTable using sp
                dapAccountLedger.Fill(dtblAccountLedger);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedger;
        }
        // for Report Module new 
        public DataTable AccountLedgerGetWithBalanceForRpt(string strBranchId)
        {
            // This is the argument-driven twin of AccountLedgerGetWithBalance, which lets a caller
            // pass any branch explicitly instead of relying on the static field.
            DataTable dtblAccountLedger = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedger = new SqlDataAdapter("AccountLedgerGetBankCashPartyWithBalance", sqlcon);
                dapAccountLedger.SelectCommand.CommandType = CommandType.StoredProcedure;


                SqlParameter param = new SqlParameter();
                param = dapAccountLedger.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The caller's strBranchId replaces the static branch id. This is the only
                // difference from AccountLedgerGetWithBalance.
                param.Value = strBranchId;

                //Fill DataTable using sp
                dapAccountLedger.Fill(dtblAccountLedger);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedger;
        }
       
        //Method to check existance of Name in the table
        public bool AccountLedgerCheckExistanceOfName(string strAccountLedgerName)
        {

            // The answer depends only on whether the procedure returns a row. The value in that
            // row is never inspected.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Create a Command
                SqlCommand cmdAccountLedgerCheckExistanceOfName = new SqlCommand("AccountLedgerCheckExistanceOfName", sqlcon);
                cmdAccountLedgerCheckExistanceOfName.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();

                param                = cmdAccountLedgerCheckExistanceOfName.Parameters.Add("@ledgerName", SqlDbType.VarChar);
                param.Value          = strAccountLedgerName;

                param                = cmdAccountLedgerCheckExistanceOfName.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The name is checked within the static branch id, so the same name under another
                // branch is not reported as existing.
                param.Value          = PublicVariables._branchId;

                // ExecuteScalar gives null only when the result has no rows. A row whose first
                // column is NULL gives DBNull.Value instead, which is not null.
                object scalarvalue   = cmdAccountLedgerCheckExistanceOfName.ExecuteScalar();

                // So no row means false. Any row, even one holding a NULL first column, means
                // true.
                if (scalarvalue == null)
                { return false; }
                else
                {
                    // Returning from inside the try block still runs the finally block, so the
                    // connection is closed on this path too.
                    return true;
                }

                
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            // This line is reached only when an exception was caught, so a failed check reports
            // that the name does not exist.
            return false;
        }

        //Method to check reference to the ledger
        public bool LedgerReferenceCheck(string strLedgerId)
        {
            // Stays false on failure. As in AccountLEdgerCheckReference, the scalar must be the
            // text True or False for bool.Parse to succeed, and anything else returns false after
            // a message.
            bool isExist = false;

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create Command
                SqlCommand cmdLedgerReferenceCheck = new SqlCommand("LedgerReferenceCheck", sqlcon);
                cmdLedgerReferenceCheck.CommandType = CommandType.StoredProcedure;

                //***************Parameters*****************

                SqlParameter paramLedgerName = new SqlParameter();
                // The local is named paramLedgerName, but it carries the @ledgerId value. Only the
                // id is sent, with no branch.
                paramLedgerName = cmdLedgerReferenceCheck.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                paramLedgerName.Value = strLedgerId;

                //Execute the query
                isExist = bool.Parse(cmdLedgerReferenceCheck.ExecuteScalar().ToString());
            }

            catch (Exception ex)
            {
                 DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isExist;
        }

        //To get parties based on credit limit
        public DataTable PartyOnCreditLimit()
        {
            // Calls the procedure PartyOnCreditLimit with the static branch id. Which parties are
            // selected and what balance test is used are decided inside the procedure.
            DataTable dtblLedgerWithBalance = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create the data adapter for the stored procedure
                SqlDataAdapter dapLedgerWithBalance = new SqlDataAdapter("PartyOnCreditLimit", sqlcon);
                dapLedgerWithBalance.SelectCommand.CommandType = CommandType.StoredProcedure;


                SqlParameter param = new SqlParameter();
                param = dapLedgerWithBalance.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The static branch id is the only parameter.
                param.Value = PublicVariables._branchId;

                dapLedgerWithBalance.Fill(dtblLedgerWithBalance);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }

            return dtblLedgerWithBalance;
        }

        //Method to select ledgers by group
        public DataTable AccountLedgerGetByGroupWithBalance(string strGroupId)
        {
            // Returns the ledgers of one group from AccountLedgerGetByGroupWithBalance, scoped to
            // the static branch id.
            DataTable dtblLedgerViewAll = new DataTable();


            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapLedgerViewAll = new SqlDataAdapter("AccountLedgerGetByGroupWithBalance", sqlcon);
                dapLedgerViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                //Parameters

                SqlParameter param = new SqlParameter();
                param = dapLedgerViewAll.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                // The group id is sent unchanged, including an empty string or null. The procedure
                // decides how such a value is treated.
                param.Value = strGroupId;

                param = dapLedgerViewAll.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;

                //Fill DataTable using sp
                dapLedgerViewAll.Fill(dtblLedgerViewAll);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
                
            }
            return dtblLedgerViewAll;
        }
        //Method to select ledgers by group
        public DataTable AccountLedgerGetByGroup(string strGroupId, string strBranchId)
        {
            // Calls AccountLedgerGetByGroup, a different procedure from the *WithBalance variant.
            // Both the group and the branch come from the caller.
            DataTable dtblLedgerViewAll = new DataTable();


            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapLedgerViewAll = new SqlDataAdapter("AccountLedgerGetByGroup", sqlcon);
                dapLedgerViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                //Parameters

                SqlParameter param = new SqlParameter();
                param = dapLedgerViewAll.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = strGroupId;

                param = dapLedgerViewAll.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The caller's strBranchId is used here, not PublicVariables._branchId.
                param.Value = strBranchId;

                //Fill DataTable using sp
                dapLedgerViewAll.Fill(dtblLedgerViewAll);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();

            }
            return dtblLedgerViewAll;
        }
        //Method to get debtors and creditors with balance
        public DataTable AccountLedgerGetByDebtorAndCreditorWithBalance(string strBranchId)
        {
            // Fills a table from AccountLedgerGetByDebtorAndCreditorWithBalance for the branch
            // passed in. On failure it returns an empty table.
            DataTable dtblAccountLedger = new DataTable();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create a DataAdapter
                SqlDataAdapter dapAccountLedger = new SqlDataAdapter("AccountLedgerGetByDebtorAndCreditorWithBalance", sqlcon);
                dapAccountLedger.SelectCommand.CommandType = CommandType.StoredProcedure;


                SqlParameter param = new SqlParameter();
                param = dapAccountLedger.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The only parameter is the caller's branch id.
                param.Value = strBranchId;

                //Fill DataTable using sp
                dapAccountLedger.Fill(dtblAccountLedger);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAccountLedger;
        }

        //Method to Check Party And Interest
        public bool PartyandInterestCheck(string strAccountLedgerId)
        {
            // Stays false on failure. The scalar from PartyandInterestCheck is parsed with
            // bool.Parse, so it must be the text True or False. A missing row, a NULL or a number
            // makes the method return false after a message.
            bool isinterest = false;

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create Command
                SqlCommand cmdPartychkInterest = new SqlCommand("PartyandInterestCheck", sqlcon);
                cmdPartychkInterest.CommandType = CommandType.StoredProcedure;
                //create parameters
                SqlParameter paramPartyChkInterest = new SqlParameter();
                // The check is keyed on the ledger id plus the static branch id.
                paramPartyChkInterest = cmdPartychkInterest.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                paramPartyChkInterest.Value = strAccountLedgerId;

                paramPartyChkInterest = cmdPartychkInterest.Parameters.Add("@branchId", SqlDbType.VarChar);
                paramPartyChkInterest.Value = PublicVariables._branchId;


                //Execute the query

                isinterest = bool.Parse(cmdPartychkInterest.ExecuteScalar().ToString());
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isinterest;
        }
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so that every result set the procedure
        /// produces comes back together.
        /// </summary>
        public DataSet AddressBookFill(string strType, string strBranchId)
        {
            // Created before the try block, so the caller always receives a DataSet. It has no
            // tables when the call fails.
            DataSet dstAcLedger = new DataSet();

            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create the data adapter
                SqlDataAdapter dapAcLedger = new SqlDataAdapter("AddressBookFill", sqlcon);
                dapAcLedger.SelectCommand.CommandType = CommandType.StoredProcedure;

                 SqlParameter param = new SqlParameter();
                param = dapAcLedger.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;

                  param = dapAcLedger.SelectCommand.Parameters.Add("@type", SqlDbType.VarChar);
                // strType is passed through as text. What each value selects is defined inside
                // AddressBookFill.
                param.Value = strType;


                // Filling a DataSet adds one DataTable per result set, named Table, Table1 and so
                // on in the order the procedure returns them.
                dapAcLedger.Fill(dstAcLedger);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {

                sqlcon.Close();
            }

            return dstAcLedger;
        }
        /// <summary>
        /// Both the date range and the group, currency and branch filters come from the caller.
        /// Nothing is read from PublicVariables.
        /// </summary>
        public DataTable OutStandingReportFill(DateTime dtFromDate, DateTime dtToDate, string strGroupId, string strCurrencyId,string strBranchId)
        {
              DataTable dtblAcLedger = new DataTable();
            try
            {
                
                // Unlike the other adapter methods, this one builds a standalone SqlCommand first
                // and then hands it to the adapter.
                SqlCommand cmbAccount;
              
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Create Command
                cmbAccount = new SqlCommand("OutStandingReportFill", sqlcon);
                cmbAccount.CommandType = CommandType.StoredProcedure;

                SqlParameter param;

                  param                = cmbAccount.Parameters.Add("@groupId", SqlDbType.VarChar);
                param.Value = strGroupId;

                  // The dates are bound as DateTime, so any time-of-day part on dtFromDate or
                  // dtToDate reaches the procedure unchanged.
                  param                = cmbAccount.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = dtFromDate;

                 param               = cmbAccount.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = dtToDate;

                param             = cmbAccount.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;

                // Five parameters are bound by name, so their order here does not need to match
                // the procedure signature.
                param = cmbAccount.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                //Object of DataAdapter
                
                SqlDataAdapter dapAccount = new SqlDataAdapter(cmbAccount);
                // The adapter uses cmbAccount as its SelectCommand, together with its parameters.
                // Because the connection is already open, Fill leaves it open until the finally
                // block closes it.
                dapAccount.Fill(dtblAcLedger);
               
            }

            catch (Exception ex)
            {
                // As elsewhere, the message is shown and an empty table is returned in place of
                // the report data.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblAcLedger;
        }
       

    }
}
