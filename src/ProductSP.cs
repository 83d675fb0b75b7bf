/*
 * Reads and writes products, stock figures and prices by calling named stored procedures on the
 * inherited connection sqlcon. Each public method opens sqlcon if its state is Closed, builds a
 * SqlCommand or SqlDataAdapter for one procedure, binds typed parameters, executes it and closes
 * sqlcon in finally. Several parameters come from the shared PublicVariables (_branchId,
 * _fromDate, _toDate) rather than from arguments, so results depend on that session state at call
 * time. Except in ProductGetMax, any exception is caught and its message shown in a dialog. The
 * method then returns what it had built so far: an empty or partly filled table, a blank
 * ProductInfo, 0 or false. A caller that had sqlcon open finds it closed after any call.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Inherits sqlcon from DBConnection and keeps no fields of its own, so every call relies on
    /// that connection and on PublicVariables for branch and period values.
    /// </summary>
    class ProductSP : DBConnection
    {
        /// <summary>
        /// Inserts one product through the ProductAdd procedure. It takes its fields from
        /// productinfo, except the branch, which comes from PublicVariables._branchId, so
        /// productinfo.BranchId and ExtraDate are not sent. The method returns nothing, and a
        /// failure only shows a dialog, so the caller cannot tell it from success.
        /// </summary>
        public void ProductAdd(ProductInfo productinfo)
        {
            try
            {
                // Open is called only when the state is Closed; a connection in any other state is
                // used as it is, and finally closes it either way.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure name is the command text with CommandType.StoredProcedure, so each
                // value travels as a typed parameter and not as part of the command text.
                SqlCommand cmdStatus = new SqlCommand("ProductAdd", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                // This new SqlParameter is replaced by the first Parameters.Add result; oParam is
                // then only a handle for setting the Value of each parameter just added.
                SqlParameter oParam = new SqlParameter();

                // Stored procedure parameters bind by name, so the order of the Add calls does not
                // have to follow the procedure's declared order.
                oParam = cmdStatus.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.ProductCode;

                oParam = cmdStatus.Parameters.Add("@productName", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.ProductName;

                // @groupId, @brandId and @unitId go as VarChar, so these ids are text on this side
                // whatever type the procedure declares.
                oParam = cmdStatus.Parameters.Add("@groupId", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.GroupId;

                oParam = cmdStatus.Parameters.Add("@brandId", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.BrandId;

                oParam = cmdStatus.Parameters.Add("@unitId", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.UnitId;

                // The two flags go as Bit, so a bool is sent as 1 or 0 rather than as the text
                // True or False.
                oParam = cmdStatus.Parameters.Add("@allowBatch", System.Data.SqlDbType.Bit);
                oParam.Value = productinfo.AllowBatch;

                oParam = cmdStatus.Parameters.Add("@multipleUnit", System.Data.SqlDbType.Bit);
                oParam.Value = productinfo.MultipleUnit;

                oParam = cmdStatus.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                // The branch is the session value, not productinfo.BranchId, so a product added
                // here is stored with the current branch whatever the object holds.
                oParam.Value = PublicVariables._branchId;

                oParam = cmdStatus.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.Extra1;

                oParam = cmdStatus.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.Extra2;

                // The affected-row count from ExecuteNonQuery is discarded; the only failure
                // signal is an exception, and the catch below absorbs it.
                cmdStatus.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception ends here: ProductAdd returns normally after the dialog closes, so
                // code after the call runs as if the insert succeeded.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Closing in finally runs on success and failure alike, so the next call always
                // finds sqlcon Closed and reopens it.
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Updates a product through ProductEdit, sending the same parameter names and types as
        /// ProductAdd, with the branch again taken from PublicVariables._branchId. Which row
        /// changes is decided by the procedure from the values sent.
        /// </summary>
        public void ProductEdit(ProductInfo productinfo)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductEdit", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = cmdStatus.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.ProductCode;

                oParam = cmdStatus.Parameters.Add("@productName", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.ProductName;

                oParam = cmdStatus.Parameters.Add("@groupId", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.GroupId;

                oParam = cmdStatus.Parameters.Add("@brandId", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.BrandId;

                oParam = cmdStatus.Parameters.Add("@unitId", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.UnitId;

                oParam = cmdStatus.Parameters.Add("@allowBatch", System.Data.SqlDbType.Bit);
                oParam.Value = productinfo.AllowBatch;

                // @branchId is added before @multipleUnit here, the reverse of ProductAdd; because
                // binding is by name, both orders reach the same procedure parameters.
                oParam = cmdStatus.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = cmdStatus.Parameters.Add("@multipleUnit", System.Data.SqlDbType.Bit);
                oParam.Value = productinfo.MultipleUnit;

                oParam = cmdStatus.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.Extra1;

                oParam = cmdStatus.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
                oParam.Value = productinfo.Extra2;

                // As in ProductAdd, the row count is ignored, so a call that changes no row looks
                // the same to the caller as one that does.
                cmdStatus.ExecuteNonQuery();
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
        /// <summary>
        /// Returns every row ProductViewAll yields. No parameter is sent, so the session branch
        /// does not narrow this list; ProductViewAllByBranch is the branch-scoped form.
        /// </summary>
        public System.Data.DataTable ProductViewAll()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // SqlDataAdapter.Fill opens and closes a closed connection by itself, but it
                // leaves an already open one open. Because sqlcon was opened above, the finally
                // block is what closes it.
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewAll",
                    sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // dt is created before the try, so the caller never gets null; after an error it is
            // empty or holds only the rows read before the failure.
            return dt;
        }
        public System.Data.DataTable ProductViewAllByBranch()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewAllByBranch", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter oParam = new SqlParameter();
                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Loads one product by code through a data reader, mapping result columns by position 0 to
        /// 10 into a new ProductInfo. The procedure's column order must match these indexes;
        /// renaming a column is harmless, but reordering one puts values in the wrong fields or
        /// breaks the parses.
        /// </summary>
        public ProductInfo ProductView(string productCode)
        {
            ProductInfo productinfo = new ProductInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductView", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();
                oParam = cmdStatus.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                // A C# null here is sent as an unsupplied parameter, not as SQL NULL, so the
                // procedure's default applies or the call fails into the dialog; DBNull.Value is
                // what sends NULL.
                oParam.Value = productCode;
                // The reader keeps the connection busy until it is closed. If a parse in the loop
                // throws, rdr.Close is skipped, and closing sqlcon in finally releases the
                // connection instead.
                SqlDataReader rdr = cmdStatus.ExecuteReader();
                // Every row overwrites the same object, so with two matching rows the second one's
                // values are returned. With no row, the defaults of new ProductInfo come back, and
                // a missing code looks like an empty product.
                while (rdr.Read())
                {
                    productinfo.ProductCode = rdr[0].ToString();
                    productinfo.ProductName = rdr[1].ToString();
                    productinfo.GroupId = rdr[2].ToString();
                    productinfo.BrandId = rdr[3].ToString();
                    productinfo.UnitId = rdr[4].ToString();
                    // bool.Parse accepts the True or False text that a bit value gives through
                    // ToString. A NULL here makes the parse throw, leaving the fields set before
                    // it filled and the later ones at their defaults.
                    productinfo.AllowBatch = bool.Parse(rdr[5].ToString());
                    productinfo.MultipleUnit = bool.Parse(rdr[6].ToString());
                    productinfo.BranchId = rdr[7].ToString();
                    // DateTime.Parse reads text that ToString produced in the same current
                    // culture, so the round trip holds. A NULL date throws in the same way and
                    // leaves Extra1 and Extra2 unset.
                    productinfo.ExtraDate = DateTime.Parse(rdr[8].ToString());
                    productinfo.Extra1 = rdr[9].ToString();
                    productinfo.Extra2 = rdr[10].ToString();
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                // After the dialog, the partly filled productinfo is still returned, so callers
                // cannot tell a failed read from a complete one.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return productinfo;
        }
        public bool ProductDelete(string ProductCode, bool isDelete)
        {
            bool isProduct = false;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductDelete", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = cmdStatus.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = ProductCode;

                oParam = cmdStatus.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = cmdStatus.Parameters.Add("@isDo", System.Data.SqlDbType.VarChar);
                oParam.Value = isDelete;

                // ExecuteScalar returns the first column of the first row, and its text must be
                // True or False. With no row it returns null, ToString throws, the dialog shows
                // and false is returned, the same as a real false result.
                isProduct = bool.Parse(cmdStatus.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isProduct;
        }
        /// <summary>
        /// Asks ProductReferenceInAllBranchCheck about one code, sending the session branch. The
        /// scalar is parsed as in ProductDelete, so a missing row or an unparsable value also ends
        /// as false after the dialog.
        /// </summary>
        public bool ProductReferenceInAllBranchCheck(string ProductCode)
        {
            bool isProduct = false;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductReferenceInAllBranchCheck", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = cmdStatus.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = ProductCode;

                oParam = cmdStatus.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                isProduct = bool.Parse(cmdStatus.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isProduct;
        }
        /// <summary>
        /// Runs ProductMax and returns true only when that throws, including when there is no row,
        /// because ExecuteScalar then gives null and ToString fails. A call that completes returns
        /// false. The catch shows no dialog, so this method is silent either way.
        /// </summary>
        public bool ProductGetMax()
        {
            bool isProductMax = false;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductMax", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                // Calling ToString on the result turns a null result into an exception, which the
                // catch maps to true; the string itself is not kept.
                cmdStatus.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                isProductMax = true;
            }
            finally
            {
                sqlcon.Close();
            }
            return isProductMax;
        }
        /// <summary>
        /// Fills a table from ShortExpiryProductGet using start text, a date and a branchId
        /// argument. Unlike most methods here, the branch comes from the caller, so a branch other
        /// than the session one can be queried.
        /// </summary>
        public System.Data.DataTable ShortExpiryProductGet(string strStartText, DateTime date, string branchId)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ShortExpiryProductGet", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter oParam = new SqlParameter();
                oParam = sda.SelectCommand.Parameters.Add("@startText", System.Data.SqlDbType.VarChar);
                oParam.Value = strStartText;

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = branchId;

                // The DateTime goes as a date value, so the client culture does not change it.
                oParam = sda.SelectCommand.Parameters.Add("@date", System.Data.SqlDbType.DateTime);
                oParam.Value = date;
                // Fill appends to dt, and dt is new on every call, so rows from an earlier call
                // never carry over.
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        public System.Data.DataTable ShortExpiryProductGetByGodown(string strStartText, DateTime date, string godownId, string bracnhId)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ShortExpiryProductGetByGodown", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter oParam = new SqlParameter();
                oParam = sda.SelectCommand.Parameters.Add("@startText", System.Data.SqlDbType.VarChar);
                oParam.Value = strStartText;

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = bracnhId;

                // The DateTime goes as a date value, as in ShortExpiryProductGet.
                oParam = sda.SelectCommand.Parameters.Add("@date", System.Data.SqlDbType.DateTime);
                oParam.Value = date;

                oParam = sda.SelectCommand.Parameters.Add("@godownId", System.Data.SqlDbType.VarChar);
                oParam.Value = godownId;

                // @godownId is added after @date, but named binding makes the position irrelevant
                // to the procedure.
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Searches through ProductSearch with a criteria string, start text, the branchId argument
        /// and two Bit flags. How the criteria text picks what is searched is decided by the
        /// procedure, so callers must pass values it recognises.
        /// </summary>
        public System.Data.DataTable ProductSearch(string strCriteria, string strStartText, bool isFromreminder, string branchId, bool isActive)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductSearch", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = sda.SelectCommand.Parameters.Add("@criteria", System.Data.SqlDbType.VarChar);
                oParam.Value = strCriteria;

                oParam = sda.SelectCommand.Parameters.Add("@startText", System.Data.SqlDbType.VarChar);
                oParam.Value = strStartText;

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = branchId;

                oParam = sda.SelectCommand.Parameters.Add("@isFromReminder", System.Data.SqlDbType.Bit);
                oParam.Value = isFromreminder;

                oParam = sda.SelectCommand.Parameters.Add("@isActive", System.Data.SqlDbType.Bit);
                oParam.Value = isActive;


                // An empty result and a failed search look alike to the caller: both give a table
                // with no rows, the latter after the dialog.
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        public System.Data.DataTable ProductSearchByGodown(string strCriteria, string strStartText, string strgodownId, bool isFromReminder, string branchId, bool isActive)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductSearchByGodown", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = sda.SelectCommand.Parameters.Add("@criteria", System.Data.SqlDbType.VarChar);
                oParam.Value = strCriteria;

                oParam = sda.SelectCommand.Parameters.Add("@startText", System.Data.SqlDbType.VarChar);
                oParam.Value = strStartText;

                oParam = sda.SelectCommand.Parameters.Add("@godownId", System.Data.SqlDbType.VarChar);
                oParam.Value = strgodownId;

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = branchId;

                oParam = sda.SelectCommand.Parameters.Add("@isFromReminder", System.Data.SqlDbType.Bit);
                oParam.Value = isFromReminder;

                oParam = sda.SelectCommand.Parameters.Add("@isActive", System.Data.SqlDbType.Bit);
                oParam.Value = isActive;

                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Returns ProductViewWithAllDetails rows for one code. The branch is not an argument, so
        /// the result follows whatever PublicVariables._branchId holds when the call is made.
        /// </summary>
        public System.Data.DataTable ProductViewWithAllDetails(string strProductCode)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewWithAllDetails", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = sda.SelectCommand.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = strProductCode;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Binds the same two parameters as ProductViewWithAllDetails, the session branch and then
        /// the code, but against ProductViewWithAllGodownBatchs.
        /// </summary>
        public System.Data.DataTable ProductViewWithAllGodownBatchs(string strProductCode)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewWithAllGodownBatchs", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = sda.SelectCommand.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = strProductCode;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Lists one product's rows from ProductGetAllTransaction for the session branch over the
        /// period held in PublicVariables._fromDate and _toDate. Changing those shared values
        /// changes the result even when the argument stays the same.
        /// </summary>
        public System.Data.DataTable ProductGetAllTransaction(string strProductCode)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductGetAllTransaction", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = sda.SelectCommand.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = strProductCode;

                // The period bounds go as DateTime parameters, so no culture-dependent text
                // conversion is involved.
                oParam = sda.SelectCommand.Parameters.Add("@fromDate", System.Data.SqlDbType.DateTime);
                oParam.Value = PublicVariables._fromDate;

                oParam = sda.SelectCommand.Parameters.Add("@toDate", System.Data.SqlDbType.DateTime);
                oParam.Value = PublicVariables._toDate;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Same as ProductViewAll but against ProductViewAllActive. No parameter is sent, so
        /// neither branch nor group narrows the list.
        /// </summary>
        public System.Data.DataTable ProductViewAllActive()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewAllActive",
                    sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                // The dialog text starts with a fixed prefix before the exception message; the
                // caption and buttons are the same as in the other methods.
                DravitroMessage.Show("PSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Active products of one group in one branch. Both values come from arguments, so the
        /// session branch plays no part here.
        /// </summary>
        public System.Data.DataTable ProductViewAllActiveByGroupId(string strGroupId, string strBranchId)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewAllActiveByGroupId", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter oParam = new SqlParameter();
                oParam = sda.SelectCommand.Parameters.Add("@groupId", System.Data.SqlDbType.VarChar);
                oParam.Value = strGroupId;

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = strBranchId;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;

        }
        /// <summary>
        /// Active products with stock for a branch and godown, filtered by start text. isBOM and
        /// isPackage go as Bit flags, and their effect on the rows is decided by the procedure.
        /// </summary>
        public System.Data.DataTable ProductViewAllActiveWithStock(string branchId, string godownId, bool isBOM, bool isPackage, string starttext)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewAllActiveWithStock", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = branchId;

                oParam = sda.SelectCommand.Parameters.Add("@godownId", System.Data.SqlDbType.VarChar);
                oParam.Value = godownId;

                oParam = sda.SelectCommand.Parameters.Add("@isBOM", System.Data.SqlDbType.Bit);
                oParam.Value = isBOM;

                oParam = sda.SelectCommand.Parameters.Add("@isPackage", System.Data.SqlDbType.Bit);
                oParam.Value = isPackage;

                oParam = sda.SelectCommand.Parameters.Add("@startText", System.Data.SqlDbType.VarChar);
                oParam.Value = starttext;

                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PSP2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;

        }
        /// <summary>
        /// Returns the purchase rate of one product in the session branch, parsed from the scalar's
        /// text. No row, a NULL, or text decimal.Parse cannot read all end in the dialog and a
        /// return of 0, which looks the same as a real zero rate.
        /// </summary>
        public decimal ProductRateForPurchase(string strProductCode)
        {
            decimal value = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdStatus = new SqlCommand("ProductRateForPurchase", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = cmdStatus.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = strProductCode;

                oParam = cmdStatus.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;


                // When the scalar is a decimal, its ToString and decimal.Parse both use the
                // current culture, so a value such as 12.50 comes back unchanged whatever decimal
                // separator is set.
                value = decimal.Parse(cmdStatus.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return value;
        }
        /// <summary>
        /// Sale rate for one product, pricing level and date in the session branch. The parse rules
        /// match ProductRateForPurchase, so 0 also stands for any failure.
        /// </summary>
        public decimal ProductRateForSale(string strProductCode, string strPricingLevelId, DateTime date)
        {
            decimal value = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductRateForSale", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = cmdStatus.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar);
                oParam.Value = strProductCode;

                oParam = cmdStatus.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = cmdStatus.Parameters.Add("@pricingLevelId", System.Data.SqlDbType.VarChar);
                oParam.Value = strPricingLevelId;

                oParam = cmdStatus.Parameters.Add("@date", System.Data.SqlDbType.DateTime);
                oParam.Value = date;

                // A result that decimal.Parse rejects, or no row at all, leaves value at its
                // initial 0 because the assignment never happens.
                value = decimal.Parse(cmdStatus.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return value;
        }
        /// <summary>
        /// Asks CheckBatchForProduct about one receipt detail id and parses the scalar as a bool.
        /// No row or a NULL makes ToString or the parse throw, so the caller gets false after the
        /// dialog.
        /// </summary>
        public bool CheckBatchForProduct(string strReceiptDetails1Id)
        {
            bool isBatch = false;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("CheckBatchForProduct", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter oParam = new SqlParameter();
                oParam = cmdStatus.Parameters.Add("@receiptDetails1Id", System.Data.SqlDbType.VarChar);
                oParam.Value = strReceiptDetails1Id;

                isBatch = bool.Parse(cmdStatus.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isBatch;
        }
        /// <summary>
        /// Session-branch product list from ProductViewAllWithOutBOM. ProductViewAllWithOutPackage
        /// binds the same single parameter to a different procedure.
        /// </summary>
        public System.Data.DataTable ProductViewAllWithOutBOM()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewAllWithOutBOM", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter oParam = new SqlParameter();
                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        public System.Data.DataTable ProductViewAllWithOutPackage()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewAllWithOutPackage", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter oParam = new SqlParameter();
                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Session-branch products filtered by group and start text. Both strings are sent as
        /// given, so whether an empty group means every group is decided by the procedure.
        /// </summary>
        public System.Data.DataTable ProductViewAllByCondition(string strGroupId, string strstartText)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("ProductViewAllByCondition", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

                SqlParameter oParam = new SqlParameter();

                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = sda.SelectCommand.Parameters.Add("@groupId", System.Data.SqlDbType.VarChar);
                oParam.Value = strGroupId;

                oParam = sda.SelectCommand.Parameters.Add("@startText", System.Data.SqlDbType.VarChar);
                oParam.Value = strstartText;
                sda.Fill(dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Looks a product up by name instead of code, with the same column positions and outcomes
        /// as ProductView. Several matching names leave the last row's values, and no match leaves
        /// a blank ProductInfo.
        /// </summary>
        public ProductInfo ProductViewByName(string productName)
        {
            ProductInfo productinfo = new ProductInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductViewByName", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();
                oParam = cmdStatus.Parameters.Add("@productName", System.Data.SqlDbType.VarChar);
                oParam.Value = productName;
                // The reader is closed before finally closes sqlcon; if a parse throws first,
                // closing the connection releases the reader as well.
                SqlDataReader rdr = cmdStatus.ExecuteReader();
                while (rdr.Read())
                {
                    productinfo.ProductCode = rdr[0].ToString();
                    productinfo.ProductName = rdr[1].ToString();
                    productinfo.GroupId = rdr[2].ToString();
                    productinfo.BrandId = rdr[3].ToString();
                    productinfo.UnitId = rdr[4].ToString();
                    productinfo.AllowBatch = bool.Parse(rdr[5].ToString());
                    productinfo.MultipleUnit = bool.Parse(rdr[6].ToString());
                    productinfo.BranchId = rdr[7].ToString();
                    productinfo.ExtraDate = DateTime.Parse(rdr[8].ToString());
                    productinfo.Extra1 = rdr[9].ToString();
                    productinfo.Extra2 = rdr[10].ToString();
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return productinfo;
        }
        public decimal ProductViewActiveWithStock(string strFrom, string strMasterId, string strPrdCode)
        {
            decimal value = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductViewActiveWithStock", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = cmdStatus.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = cmdStatus.Parameters.Add("@fromCall", System.Data.SqlDbType.VarChar);
                oParam.Value = strFrom;

                oParam = cmdStatus.Parameters.Add("@masterId", System.Data.SqlDbType.VarChar);
                oParam.Value = strMasterId;

                oParam = cmdStatus.Parameters.Add("@prdCode", System.Data.SqlDbType.VarChar);
                oParam.Value = strPrdCode;

                // The scalar's text goes through decimal.Parse, so a NULL stock value throws
                // instead of reading as 0, and the catch then returns the initial 0 anyway.
                value = decimal.Parse(cmdStatus.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return value;
        }
        public decimal ProductStockGetCorrespondingtoBatchAndGodown(string strFrom, string strMasterId, string strPrdCode, string strBatchId, string strGodownId)
        {
            decimal value = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdStatus = new SqlCommand("ProductStockGetCorrespondingtoBatchAndGodown", sqlcon);
                cmdStatus.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();

                oParam = cmdStatus.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = PublicVariables._branchId;

                oParam = cmdStatus.Parameters.Add("@fromCall", System.Data.SqlDbType.VarChar);
                oParam.Value = strFrom;

                oParam = cmdStatus.Parameters.Add("@masterId", System.Data.SqlDbType.VarChar);
                oParam.Value = strMasterId;

                oParam = cmdStatus.Parameters.Add("@prdCode", System.Data.SqlDbType.VarChar);
                oParam.Value = strPrdCode;

                oParam = cmdStatus.Parameters.Add("@batchId", System.Data.SqlDbType.VarChar);
                oParam.Value = strBatchId;

                oParam = cmdStatus.Parameters.Add("@godownId", System.Data.SqlDbType.VarChar);
                oParam.Value = strGodownId;

                // As with the other scalar reads, 0 is returned both for a real zero stock and for
                // any failure, so callers cannot tell the two apart from the value alone.
                value = decimal.Parse(cmdStatus.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return value;
        }

        /// <summary>
        /// Stock report of one mode (the Stock Reports menu item's text: Negative Stock, Minimum Level, Maximum Level, Reorder Level, Damaged, Unused, Fast Moving, Slow Moving) for a branch; the period counts for the modes that look at movements.
        /// </summary>
        public System.Data.DataTable StockReportFill(string strReportType, DateTime fromDate, DateTime toDate, string strBranchId)
        {
            // dtbl is created before the try, so the report grid always receives a table, even
            // after a failure.
            System.Data.DataTable dtbl = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("StockReportFill", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();
                // The mode text is passed unchanged, so it has to match the spelling the procedure
                // checks, including case if the database collation is case sensitive.
                oParam = sda.SelectCommand.Parameters.Add("@reportType", System.Data.SqlDbType.VarChar);
                oParam.Value = strReportType;
                // Both dates are sent for every mode, even ones that ignore the period. A DateTime
                // below the SQL datetime range, such as default(DateTime), makes Fill throw, so
                // the caller gets the dialog and an empty table.
                oParam = sda.SelectCommand.Parameters.Add("@fromDate", System.Data.SqlDbType.DateTime);
                oParam.Value = fromDate;
                oParam = sda.SelectCommand.Parameters.Add("@toDate", System.Data.SqlDbType.DateTime);
                oParam.Value = toDate;
                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                // The branch comes from the argument, not from PublicVariables._branchId, so a
                // report can cover a branch other than the session one.
                oParam.Value = strBranchId;
                sda.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // The caller gets a table after success or failure, never null; an empty table after
            // an error looks the same as a report with no rows.
            return dtbl;
        }
    }
}
