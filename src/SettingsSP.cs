/*
 * Stores, changes, reads and deletes per-branch configuration records by calling SQL Server stored
 * procedures through a connection inherited from DBConnection. Every method follows the same
 * pattern: open the shared connection if it is closed, build a stored-procedure command or
 * adapter, run it, and close the connection in a finally block. Write methods copy the properties
 * of a SettingsInfo into named parameters. Read methods map result columns by position back into a
 * SettingsInfo or SettingsInfo1. Exceptions never reach the caller; each one is shown in a
 * DravitroMessage box, and the method returns whatever default or partly filled value it holds at
 * that point.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Data-access class for settings rows; all its methods share the inherited sqlcon connection,
    /// so calls on one instance run one after another against the same connection object and each
    /// leaves it closed when it returns.
    /// </summary>
    class SettingsSP : DBConnection
    {
        //'========================================================================
        //'Method Name       : SettingsAdd()
        //'Purpose           : add new record in the Settings table
        //'Parameters        : settingsinfo 
        //'ReturnValues      : void  
        //'===========================================================================
        public void SettingsAdd(SettingsInfo settingsinfo)
        {
            // Sends every SettingsInfo property, including ExtraDate, as a typed parameter to the
            // SettingsAdd procedure. The settings id is supplied by the caller rather than
            // generated here; SettingsGetMax is the method that returns a number from the
            // SettingsMax procedure.
            try
            {
                // The connection is opened only when closed, because calling Open on an already
                // open SqlConnection throws InvalidOperationException.
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand cmd = new SqlCommand("SettingsAdd", sqlcon);
                // With CommandType.StoredProcedure the command text is treated as a procedure
                // name, and SqlClient passes the parameters by name, so each name below must match
                // a parameter declared by the procedure.
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmt = new SqlParameter();
                // Ids are passed as VarChar strings; with no size given, SqlClient sizes the
                // parameter from the length of the value.
                prmt = cmd.Parameters.Add("@settingsId", SqlDbType.VarChar);
                prmt.Value = settingsinfo.SettingsId;

                prmt = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmt.Value = settingsinfo.BranchId;

                prmt = cmd.Parameters.Add("@budget", SqlDbType.Bit);
                // Bit parameters carry the bool flags of SettingsInfo; SQL Server stores them as 0
                // or 1, and the read methods turn them back into bools.
                prmt.Value = settingsinfo.Budget;

                prmt = cmd.Parameters.Add("@payRoll", SqlDbType.Bit);
                prmt.Value = settingsinfo.PayRoll;

                prmt = cmd.Parameters.Add("@tax", SqlDbType.Bit);
                prmt.Value = settingsinfo.Tax;

                prmt = cmd.Parameters.Add("@multiCurrency", SqlDbType.Bit);
                prmt.Value = settingsinfo.MultiCurrency;

                prmt = cmd.Parameters.Add("@billByBill", SqlDbType.Bit);
                prmt.Value = settingsinfo.BillByBill;

                prmt = cmd.Parameters.Add("@interestCalculation", SqlDbType.Bit);
                prmt.Value = settingsinfo.InterestCalculation;

                prmt = cmd.Parameters.Add("@discount", SqlDbType.Bit);
                prmt.Value = settingsinfo.Discount;

                prmt = cmd.Parameters.Add("@freeQuantity", SqlDbType.Bit);
                prmt.Value = settingsinfo.FreeQuantity;

                prmt = cmd.Parameters.Add("@automaticProductCodeGeneration", SqlDbType.Bit);
                prmt.Value = settingsinfo.AutomaticProductCodeGeneration;

                prmt = cmd.Parameters.Add("@barcodeGeneration", SqlDbType.Bit);
                prmt.Value = settingsinfo.BarcodeGeneration;

                prmt = cmd.Parameters.Add("@maintainBatch", SqlDbType.Bit);
                prmt.Value = settingsinfo.MaintainBatch;

                // ExpiryReminder is sent as VarChar, not Bit, even though it sits among the flags;
                // the read methods copy column 13 back as a plain string to match.
                prmt = cmd.Parameters.Add("@expiryReminder", SqlDbType.VarChar);
                prmt.Value = settingsinfo.ExpiryReminder;

                prmt = cmd.Parameters.Add("@maintainGodown", SqlDbType.Bit);
                prmt.Value = settingsinfo.MaintainGodown;

                prmt = cmd.Parameters.Add("@suffixPrefix", SqlDbType.Bit);
                prmt.Value = settingsinfo.SuffixPrefix;

                prmt = cmd.Parameters.Add("@lowStockReminderPopUp", SqlDbType.Bit);
                prmt.Value = settingsinfo.LowStockReminderPopUp;

                prmt = cmd.Parameters.Add("@messageBox", SqlDbType.Bit);
                prmt.Value = settingsinfo.MessageBox;

                prmt = cmd.Parameters.Add("@printer", SqlDbType.VarChar);
                prmt.Value = settingsinfo.Printer;

                prmt = cmd.Parameters.Add("@stockCalculatingMethod", SqlDbType.VarChar);
                prmt.Value = settingsinfo.StockCalculatingMethod;

                prmt = cmd.Parameters.Add("@negativeStockStatus", SqlDbType.VarChar);
                prmt.Value = settingsinfo.NegativeStockStatus;

                // The two return limits are the only Int parameters; the read methods parse them
                // back with Int32.Parse from columns 21 and 22.
                prmt = cmd.Parameters.Add("@purchaseReturnLimit", SqlDbType.Int);
                prmt.Value = settingsinfo.PurchaseReturnLimit;

                prmt = cmd.Parameters.Add("@salesReturnLimit", SqlDbType.Int);
                prmt.Value = settingsinfo.SalesReturnLimit;

                // ExtraDate is sent only by this insert path; SettingsEdit passes no @extraDate
                // parameter.
                prmt = cmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                prmt.Value = settingsinfo.ExtraDate;

                prmt = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmt.Value = settingsinfo.Extra1;

                prmt = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmt.Value = settingsinfo.Extra2;

                // ExecuteNonQuery returns the number of affected rows, but that count is
                // discarded, so the caller cannot tell whether a row was actually inserted.
                cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                // Any failure, whether opening the connection, a parameter mismatch or a
                // constraint error, ends here. Only the message text is shown and nothing is
                // rethrown, so for this void method the caller continues as if the insert had
                // worked.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and on failure, so every call returns with the connection closed
                // and the next method call reopens it.
                sqlcon.Close();
            }
        }
        //'========================================================================
        //'Method Name       : SettingsEdit()
        //'Purpose           : Edit record in the Settings table
        //'Parameters        : settingsinfo 
        //'ReturnValues      : void  
        //'===========================================================================
        public void SettingsEdit(SettingsInfo settingsinfo)
        {
            // Updates a settings row through the SettingsEdit procedure with the same parameter
            // names and types as SettingsAdd, except that no @extraDate parameter is sent. The
            // procedure decides which row changes, presumably by @settingsId.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                // The procedure name is the command text; the parameter set differs from the add
                // path, so the two procedures must keep their own signatures.
                SqlCommand cmd = new SqlCommand("SettingsEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmt = new SqlParameter();
                prmt = cmd.Parameters.Add("@settingsId", SqlDbType.VarChar);
                prmt.Value = settingsinfo.SettingsId;

                prmt = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmt.Value = settingsinfo.BranchId;

                prmt = cmd.Parameters.Add("@budget", SqlDbType.Bit);
                prmt.Value = settingsinfo.Budget;

                prmt = cmd.Parameters.Add("@payRoll", SqlDbType.Bit);
                prmt.Value = settingsinfo.PayRoll;

                prmt = cmd.Parameters.Add("@tax", SqlDbType.Bit);
                prmt.Value = settingsinfo.Tax;

                prmt = cmd.Parameters.Add("@multiCurrency", SqlDbType.Bit);
                prmt.Value = settingsinfo.MultiCurrency;

                prmt = cmd.Parameters.Add("@billByBill", SqlDbType.Bit);
                prmt.Value = settingsinfo.BillByBill;

                prmt = cmd.Parameters.Add("@interestCalculation", SqlDbType.Bit);
                prmt.Value = settingsinfo.InterestCalculation;

                prmt = cmd.Parameters.Add("@discount", SqlDbType.Bit);
                prmt.Value = settingsinfo.Discount;

                prmt = cmd.Parameters.Add("@freeQuantity", SqlDbType.Bit);
                prmt.Value = settingsinfo.FreeQuantity;

                prmt = cmd.Parameters.Add("@automaticProductCodeGeneration", SqlDbType.Bit);
                prmt.Value = settingsinfo.AutomaticProductCodeGeneration;

                prmt = cmd.Parameters.Add("@barcodeGeneration", SqlDbType.Bit);
                prmt.Value = settingsinfo.BarcodeGeneration;

                prmt = cmd.Parameters.Add("@maintainBatch", SqlDbType.Bit);
                prmt.Value = settingsinfo.MaintainBatch;

                prmt = cmd.Parameters.Add("@expiryReminder", SqlDbType.VarChar);
                prmt.Value = settingsinfo.ExpiryReminder;

                prmt = cmd.Parameters.Add("@maintainGodown", SqlDbType.Bit);
                prmt.Value = settingsinfo.MaintainGodown;

                prmt = cmd.Parameters.Add("@suffixPrefix", SqlDbType.Bit);
                prmt.Value = settingsinfo.SuffixPrefix;

                prmt = cmd.Parameters.Add("@lowStockReminderPopUp", SqlDbType.Bit);
                prmt.Value = settingsinfo.LowStockReminderPopUp;

                prmt = cmd.Parameters.Add("@messageBox", SqlDbType.Bit);
                prmt.Value = settingsinfo.MessageBox;

                prmt = cmd.Parameters.Add("@printer", SqlDbType.VarChar);
                prmt.Value = settingsinfo.Printer;

                prmt = cmd.Parameters.Add("@stockCalculatingMethod", SqlDbType.VarChar);
                prmt.Value = settingsinfo.StockCalculatingMethod;

                prmt = cmd.Parameters.Add("@negativeStockStatus", SqlDbType.VarChar);
                prmt.Value = settingsinfo.NegativeStockStatus;

                prmt = cmd.Parameters.Add("@purchaseReturnLimit", SqlDbType.Int);
                prmt.Value = settingsinfo.PurchaseReturnLimit;

                prmt = cmd.Parameters.Add("@salesReturnLimit", SqlDbType.Int);
                prmt.Value = settingsinfo.SalesReturnLimit;

                // The extra fields follow the return limits directly here, with no date parameter
                // between them.
                prmt = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmt.Value = settingsinfo.Extra1;

                prmt = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmt.Value = settingsinfo.Extra2;

                // The affected-row count is ignored, so an edit whose id matches no row ends
                // silently, just like a successful one.
                cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                // Errors are only displayed; the caller receives no signal that the update failed.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        //'========================================================================
        //'Method Name       : SettingsViewAll()
        //'Purpose           : view all record from settings table
        //'Parameters        : void 
        //'ReturnValues      : dt  
        //'===========================================================================
        public DataTable SettingsViewAll()
        {
            // The table is created before the try block, so a failed query still returns a
            // non-null, empty DataTable rather than null.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                // The adapter wraps the procedure name in its SelectCommand; because the
                // connection is already open, Fill leaves it open and the finally block closes it.
                SqlDataAdapter da = new SqlDataAdapter("SettingsViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill builds the columns from the result set, so the column names and types come
                // entirely from the SettingsViewAll procedure.
                da.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // On error the table may be empty or partly filled, depending on where the exception
            // happened.
            return dt;
        }

        //'========================================================================
        //'Method Name       : SettingsCheckReference()
        //'Purpose           : Check reference values
        //'Parameters        : void 
        //'ReturnValues      : dt  
        //'===========================================================================
        public DataTable SettingsCheckReference()
        {
            // Runs the reference-check procedure for the current branch and returns its rows as a
            // DataTable. It takes no argument; the branch comes from shared state.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                // The procedure name is used exactly as it is written here and must match the name
                // defined in the database.
                SqlDataAdapter da = new SqlDataAdapter("SettinsCheckReference", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmt = new SqlParameter();
                prmt = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch id is read from the static PublicVariables._branchId, so it must be
                // set before this method is called; the result always reflects whichever branch is
                // current at that moment.
                prmt.Value = PublicVariables._branchId;

                da.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // An empty table is returned both when no rows match and when the query fails; the two
            // cases look the same to the caller.
            return dt;
        }

        //'========================================================================
        //'Method Name       : SettingsView()
        //'Purpose           : view specific record from settings table
        //'Parameters        : settingsId 
        //'ReturnValues      : settingsinfo  
        //'===========================================================================
        public SettingsInfo SettingsView(string settingsId)
        {
            // A fresh SettingsInfo is created first, so the caller always gets an object. If no
            // row matches, or an error occurs before the loop, its properties keep their default
            // values.
            SettingsInfo settingsinfo = new SettingsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand cmd = new SqlCommand("SettingsView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmt = new SqlParameter();
                prmt = cmd.Parameters.Add("@settingsId", SqlDbType.VarChar);
                prmt.Value = settingsId;

                // ExecuteReader streams the rows of the SettingsView procedure; the reader must be
                // closed before the connection is used for another command.
                SqlDataReader dr = cmd.ExecuteReader();
                // Each row overwrites every property. If the procedure returns two rows, the
                // second one wins; with zero rows, the loop body never runs.
                while (dr.Read())
                {
                    // Columns are read by ordinal, from 0 to 25, so the procedure must return them
                    // in exactly this order. Reordering or inserting a column shifts every later
                    // mapping, for example sending column 13's string into a Boolean.Parse.
                    settingsinfo.SettingsId = dr.GetValue(0).ToString();
                    settingsinfo.BranchId = dr.GetValue(1).ToString();
                    // A bit column comes back as a bool, whose ToString gives "True" or "False",
                    // and Boolean.Parse accepts that. A NULL comes back as DBNull, whose ToString
                    // is an empty string, so the parse throws FormatException; the catch then
                    // shows it and the method returns the properties filled so far.
                    settingsinfo.Budget = Boolean.Parse(dr.GetValue(2).ToString());
                    settingsinfo.PayRoll = Boolean.Parse(dr.GetValue(3).ToString());
                    settingsinfo.Tax = Boolean.Parse(dr.GetValue(4).ToString());
                    settingsinfo.MultiCurrency = Boolean.Parse(dr.GetValue(5).ToString());
                    settingsinfo.BillByBill = Boolean.Parse(dr.GetValue(6).ToString());
                    settingsinfo.InterestCalculation = Boolean.Parse(dr.GetValue(7).ToString());
                    settingsinfo.Discount = Boolean.Parse(dr.GetValue(8).ToString());
                    settingsinfo.FreeQuantity = Boolean.Parse(dr.GetValue(9).ToString());
                    settingsinfo.AutomaticProductCodeGeneration = Boolean.Parse(dr.GetValue(10).ToString());
                    settingsinfo.BarcodeGeneration = Boolean.Parse(dr.GetValue(11).ToString());
                    settingsinfo.MaintainBatch = Boolean.Parse(dr.GetValue(12).ToString());
                    settingsinfo.ExpiryReminder = dr.GetValue(13).ToString();
                    settingsinfo.MaintainGodown = Boolean.Parse(dr.GetValue(14).ToString());
                    settingsinfo.SuffixPrefix = Boolean.Parse(dr.GetValue(15).ToString());
                    settingsinfo.LowStockReminderPopUp = Boolean.Parse(dr.GetValue(16).ToString());
                    settingsinfo.MessageBox = Boolean.Parse(dr.GetValue(17).ToString());
                    settingsinfo.Printer = dr.GetValue(18).ToString();
                    settingsinfo.StockCalculatingMethod = dr.GetValue(19).ToString();
                    settingsinfo.NegativeStockStatus = dr.GetValue(20).ToString();
                    // The int comes back through its string form; for example, 30 becomes "30" and
                    // then 30. A NULL value gives an empty string, and Int32.Parse throws.
                    settingsinfo.PurchaseReturnLimit =Int32.Parse(dr.GetValue(21).ToString());
                    settingsinfo.SalesReturnLimit = Int32.Parse(dr.GetValue(22).ToString());
                    // The date is formatted and parsed again under the current culture, so the
                    // round trip keeps the value as long as the culture does not change between
                    // the two calls.
                    settingsinfo.ExtraDate = DateTime.Parse(dr.GetValue(23).ToString());
                    settingsinfo.Extra1 = dr.GetValue(24).ToString();
                    settingsinfo.Extra2 = dr.GetValue(25).ToString();

                }
                // The reader is closed only on the success path; if an exception leaves the loop
                // early, this line is skipped and only the connection close in finally runs.
                dr.Close();
            }
            catch (Exception e)
            { 
                // The message box is the only trace of a parse or query error; the caller still
                // receives the object.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // The returned object may hold values from a full row, from part of a row, or only
            // defaults.
            return settingsinfo;
        }


        //'========================================================================
        //'Method Name       : SettingsViewByBranchId1()
        //'Purpose           : view settings record of a branch from settings table
        //'Parameters        : BranchId 
        //'ReturnValues      : settingsinfo  
        //'===========================================================================
        public SettingsInfo SettingsViewByBranchId1(string BranchId)
        {
            // Uses the same 26-column mapping as SettingsView, but selects by branch id through
            // the SettingsViewByBranchId procedure and fills a SettingsInfo.
            SettingsInfo settingsinfo = new SettingsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                // This is the same procedure that SettingsViewByBranchId calls; the two methods
                // differ only in the type of object they fill.
                SqlCommand cmd = new SqlCommand("SettingsViewByBranchId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmt = new SqlParameter();
                prmt = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmt.Value = BranchId;

                SqlDataReader dr = cmd.ExecuteReader();
                // If a branch has more than one settings row, the last row read is the one
                // returned.
                while (dr.Read())
                {
                    settingsinfo.SettingsId = dr.GetValue(0).ToString();
                    settingsinfo.BranchId = dr.GetValue(1).ToString();
                    settingsinfo.Budget = Boolean.Parse(dr.GetValue(2).ToString());
                    settingsinfo.PayRoll = Boolean.Parse(dr.GetValue(3).ToString());
                    settingsinfo.Tax = Boolean.Parse(dr.GetValue(4).ToString());
                    settingsinfo.MultiCurrency = Boolean.Parse(dr.GetValue(5).ToString());
                    settingsinfo.BillByBill = Boolean.Parse(dr.GetValue(6).ToString());
                    settingsinfo.InterestCalculation = Boolean.Parse(dr.GetValue(7).ToString());
                    settingsinfo.Discount = Boolean.Parse(dr.GetValue(8).ToString());
                    settingsinfo.FreeQuantity = Boolean.Parse(dr.GetValue(9).ToString());
                    settingsinfo.AutomaticProductCodeGeneration = Boolean.Parse(dr.GetValue(10).ToString());
                    settingsinfo.BarcodeGeneration = Boolean.Parse(dr.GetValue(11).ToString());
                    settingsinfo.MaintainBatch = Boolean.Parse(dr.GetValue(12).ToString());
                    settingsinfo.ExpiryReminder = dr.GetValue(13).ToString();
                    settingsinfo.MaintainGodown = Boolean.Parse(dr.GetValue(14).ToString());
                    settingsinfo.SuffixPrefix = Boolean.Parse(dr.GetValue(15).ToString());
                    settingsinfo.LowStockReminderPopUp = Boolean.Parse(dr.GetValue(16).ToString());
                    settingsinfo.MessageBox = Boolean.Parse(dr.GetValue(17).ToString());
                    settingsinfo.Printer = dr.GetValue(18).ToString();
                    settingsinfo.StockCalculatingMethod = dr.GetValue(19).ToString();
                    settingsinfo.NegativeStockStatus = dr.GetValue(20).ToString();
                    settingsinfo.PurchaseReturnLimit = Int32.Parse(dr.GetValue(21).ToString());
                    settingsinfo.SalesReturnLimit = Int32.Parse(dr.GetValue(22).ToString());
                    settingsinfo.ExtraDate = DateTime.Parse(dr.GetValue(23).ToString());
                    settingsinfo.Extra1 = dr.GetValue(24).ToString();
                    settingsinfo.Extra2 = dr.GetValue(25).ToString();

                }
                dr.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return settingsinfo;
        }

        /// <summary>
        /// Loads a branch's settings into a SettingsInfo1 by running SettingsViewByBranchId with
        /// the same column ordinals as SettingsViewByBranchId1. SettingsInfo1 must therefore expose
        /// properties of the same names and compatible types.
        /// </summary>
        public SettingsInfo1 SettingsViewByBranchId(string BranchId)
        {
            // As in the other readers, the object exists before the query runs, so failures or a
            // missing branch return defaults rather than null.
            SettingsInfo1 settingsinfo = new SettingsInfo1();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand cmd = new SqlCommand("SettingsViewByBranchId", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmt = new SqlParameter();
                prmt = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmt.Value = BranchId;

                // Any change to the procedure's column order must be matched here and in the two
                // other reader methods, since all three hard-code the same ordinals.
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    settingsinfo.SettingsId = dr.GetValue(0).ToString();
                    settingsinfo.BranchId = dr.GetValue(1).ToString();
                    settingsinfo.Budget = Boolean.Parse(dr.GetValue(2).ToString());
                    settingsinfo.PayRoll = Boolean.Parse(dr.GetValue(3).ToString());
                    settingsinfo.Tax = Boolean.Parse(dr.GetValue(4).ToString());
                    settingsinfo.MultiCurrency = Boolean.Parse(dr.GetValue(5).ToString());
                    settingsinfo.BillByBill = Boolean.Parse(dr.GetValue(6).ToString());
                    settingsinfo.InterestCalculation = Boolean.Parse(dr.GetValue(7).ToString());
                    settingsinfo.Discount = Boolean.Parse(dr.GetValue(8).ToString());
                    settingsinfo.FreeQuantity = Boolean.Parse(dr.GetValue(9).ToString());
                    settingsinfo.AutomaticProductCodeGeneration = Boolean.Parse(dr.GetValue(10).ToString());
                    settingsinfo.BarcodeGeneration = Boolean.Parse(dr.GetValue(11).ToString());
                    settingsinfo.MaintainBatch = Boolean.Parse(dr.GetValue(12).ToString());
                    settingsinfo.ExpiryReminder = dr.GetValue(13).ToString();
                    settingsinfo.MaintainGodown = Boolean.Parse(dr.GetValue(14).ToString());
                    settingsinfo.SuffixPrefix = Boolean.Parse(dr.GetValue(15).ToString());
                    settingsinfo.LowStockReminderPopUp = Boolean.Parse(dr.GetValue(16).ToString());
                    settingsinfo.MessageBox = Boolean.Parse(dr.GetValue(17).ToString());
                    settingsinfo.Printer = dr.GetValue(18).ToString();
                    settingsinfo.StockCalculatingMethod = dr.GetValue(19).ToString();
                    settingsinfo.NegativeStockStatus = dr.GetValue(20).ToString();
                    settingsinfo.PurchaseReturnLimit = Int32.Parse(dr.GetValue(21).ToString());
                    settingsinfo.SalesReturnLimit = Int32.Parse(dr.GetValue(22).ToString());
                    settingsinfo.ExtraDate = DateTime.Parse(dr.GetValue(23).ToString());
                    settingsinfo.Extra1 = dr.GetValue(24).ToString();
                    settingsinfo.Extra2 = dr.GetValue(25).ToString();

                }
                dr.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return settingsinfo;
        }

        //'========================================================================
        //'Method Name       : SettingsDelete()
        //'Purpose           : delete specific record from Settings table
        //'Parameters        : SettingsId
        //'ReturnValues      : void  
        //'===========================================================================
        public void SettingsDelete(string SettingsId)
        {
            // Calls the SettingsDelete procedure with only the id; whether the row exists, or is
            // still referenced elsewhere, is left to the procedure.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand cmd = new SqlCommand("SettingsDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmt = new SqlParameter();
                prmt = cmd.Parameters.Add("@settingsId", SqlDbType.VarChar);
                prmt.Value = SettingsId;

                // The deleted-row count is not checked, so deleting an unknown id completes with
                // no error and no message.
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Database errors such as a foreign-key conflict appear only as a message box; the
                // caller is not told that the delete failed.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        //'========================================================================
        //'Method Name       : SettingsGetMax()
        //'Purpose           : get max of settingsinfo
        //'Parameters        : void 
        //'ReturnValues      : max  
        //'===========================================================================
        public int SettingsGetMax()
        {
            // max starts at 0, and that is the value returned whenever the query or the parse
            // fails.
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                    sqlcon.Open();

                SqlCommand cmd = new SqlCommand("SettingsMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                // ExecuteScalar returns the first column of the first row; for example, 7 becomes
                // "7" and then 7. No rows gives null, so ToString throws NullReferenceException,
                // while SQL NULL gives DBNull, whose empty string makes int.Parse throw. Both are
                // caught, and 0 is kept.
                max = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // A return value of 0 can mean either a real result of 0 or a failure that was already
            // shown to the user.
            return max;

        }
    }
}
