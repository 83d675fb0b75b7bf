/*
 * Wraps the manufacturing journal detail stored procedures in methods that add, edit, list, read,
 * delete and take the max of detail rows, and list them by master id. Every method follows one
 * pattern: it opens the inherited sqlcon connection if it is closed, builds a stored-procedure
 * command or adapter, runs it, and closes the connection in finally. No error reaches the caller.
 * Each catch shows the message in a DravitroMessage box, and the method then returns the default
 * it started with. Data moves in and out through ManufacturingJournalDetailsInfo objects or
 * DataTables. The master-id listing also reads the shared PublicVariables._branchId.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace ValtaTra
{
    /// <summary>
    /// Takes sqlcon from DBConnection. Every method closes it in finally, so a caller that opened
    /// the connection before a call finds it closed afterwards.
    /// </summary>
    class ManufacturingJournalDetailsSP : DBConnection 
    {
        #region Methods
        /// <summary>
        /// Inserts one detail row and returns, as a string, the first column of the first row the
        /// procedure selects. Eight values are sent; JournalDetailsId and ExtraDate are not, so any
        /// id or date is left to the procedure. If the call fails, or the procedure returns no row
        /// so ExecuteScalar yields null and ToString throws, the message is shown and the empty
        /// initial value is returned.
        /// </summary>
        public string ManufacturingJournalDetailsAdd(ManufacturingJournalDetailsInfo manufacturingjournaldetailsinfo)
        {
            string strManufacturingJournalDetailsId = "";
            try
            {


                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcom = new SqlCommand("ManufacturingJournalDetailsAdd", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcom.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.JournalMasterId;

                sqlpara = sqlcom.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.ProductCode;

                sqlpara = sqlcom.Parameters.Add("@quantity", SqlDbType.Decimal);
                sqlpara.Value = manufacturingjournaldetailsinfo.Quantity;

                sqlpara = sqlcom.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.UnitId;

                sqlpara = sqlcom.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlpara.Value = manufacturingjournaldetailsinfo.Rate;

                sqlpara = sqlcom.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlpara.Value = manufacturingjournaldetailsinfo.Amount;

                sqlpara = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.Extra1;

                sqlpara = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.Extra2;

                strManufacturingJournalDetailsId = sqlcom.ExecuteScalar().ToString();


            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strManufacturingJournalDetailsId;
        }

        /// <summary>
        /// Updates the row named by JournalDetailsId, sending that id plus the same eight values as
        /// the add. Nothing is returned and a failure only produces the message box, so the caller
        /// carries on either way.
        /// </summary>
        public void ManufacturingJournalDetailsEdit(ManufacturingJournalDetailsInfo manufacturingjournaldetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("ManufacturingJournalDetailsEdit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();

                sqlpara = sqlcom.Parameters.Add("@JournalDetailsId", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.JournalDetailsId;

                sqlpara = sqlcom.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.JournalMasterId;

                sqlpara = sqlcom.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.ProductCode;

                sqlpara = sqlcom.Parameters.Add("@quantity", SqlDbType.Decimal);
                sqlpara.Value = manufacturingjournaldetailsinfo.Quantity;

                sqlpara = sqlcom.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.UnitId;

                sqlpara = sqlcom.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlpara.Value = manufacturingjournaldetailsinfo.Rate;

                sqlpara = sqlcom.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlpara.Value = manufacturingjournaldetailsinfo.Amount;

                sqlpara = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.Extra1;

                sqlpara = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlpara.Value = manufacturingjournaldetailsinfo.Extra2;


                sqlcom.ExecuteNonQuery();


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
        /// Fills a new DataTable with every row the procedure returns; the columns are whatever its
        /// result set holds. On failure the table created at the start is returned, so an empty
        /// table can mean either no rows or a shown error.
        /// </summary>
        public DataTable ManufacturingJournalDetailsViewAll()
        {
            DataTable dtTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("ManufacturingJournalDetailsViewAll", sqlcon);

                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill only opens and closes a connection it found closed; here sqlcon is already
                // open, so Fill leaves it open and the finally block closes it.
                sqladap.Fill(dtTable);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return dtTable;

        }

        /// <summary>
        /// Reads one detail by id into a new info object by column position, so the procedure must
        /// return columns in exactly the order indexed 0 to 9 below. If several rows come back,
        /// each pass overwrites the fields and the last row wins; if none come back, the object
        /// keeps its default values.
        /// </summary>
        public ManufacturingJournalDetailsInfo ManufacturingJournalDetailsView(string JournalDetailsId)
        {
            ManufacturingJournalDetailsInfo varManufacturingJournalDetailsInfo = new ManufacturingJournalDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("ManufacturingJournalDetailsView", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcom.Parameters.Add("@JournalDetailsId", SqlDbType.VarChar);
                sqlpara.Value = JournalDetailsId;


                SqlDataReader dr = sqlcom.ExecuteReader();
                while (dr.Read())
                {
                    varManufacturingJournalDetailsInfo.JournalDetailsId = dr[0].ToString();
                    varManufacturingJournalDetailsInfo.JournalMasterId = dr[1].ToString();
                    varManufacturingJournalDetailsInfo.ProductCode = dr[2].ToString();
                    // Each value goes through ToString and then Decimal.Parse. A NULL column
                    // becomes an empty string that fails to parse, and the catch then returns the
                    // object with only the fields set before that column. Example: a quantity of
                    // 12.5 becomes "12.5" and then 12.5m, since both steps use the current
                    // culture.
                    varManufacturingJournalDetailsInfo.Quantity = Decimal.Parse(dr[3].ToString());
                    varManufacturingJournalDetailsInfo.UnitId = dr[4].ToString();
                    varManufacturingJournalDetailsInfo.Rate = Decimal.Parse(dr[5].ToString());
                    varManufacturingJournalDetailsInfo.Amount = Decimal.Parse(dr[6].ToString());
                    // ExtraDate is read back here, but add and edit never send it, so its value
                    // comes from the database side. DateTime.Parse fails on a NULL just as the
                    // decimals do.
                    varManufacturingJournalDetailsInfo.ExtraDate = DateTime.Parse(dr[7].ToString());
                    varManufacturingJournalDetailsInfo.Extra1 = dr[8].ToString();
                    varManufacturingJournalDetailsInfo.Extra2 = dr[9].ToString();

                }

                dr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return varManufacturingJournalDetailsInfo;
        }

        /// <summary>
        /// Deletes the row with this id. Like edit, it returns nothing, and a failure ends with
        /// only the message box.
        /// </summary>
        public void ManufacturingJournalDetailsDelete(string JournalDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("ManufacturingJournalDetailsDelete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqlcom.Parameters.Add("@JournalDetailsId", SqlDbType.VarChar);
                sqlpara.Value = JournalDetailsId;
                sqlcom.ExecuteNonQuery();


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
        /// Returns the integer the max procedure selects. Example: a scalar of 57 becomes "57" and
        /// then 57. A NULL or non-numeric result makes ToString or Int32.Parse throw, which is
        /// caught. The caller then gets 0 after the message, so 0 is also the failure value.
        /// </summary>
        public Int32 ManufacturingJournalDetailsGetMax()
        {
            Int32 ManufacturingJournalDetailsGetMax = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("ManufacturingJournalDetailsMax", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;

                ManufacturingJournalDetailsGetMax = Int32.Parse(sqlcom.ExecuteScalar().ToString());


            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return ManufacturingJournalDetailsGetMax;
        }

        /// <summary>
        /// Lists the detail rows of one journal master for the branch held in
        /// PublicVariables._branchId at call time. The same master id can therefore give different
        /// rows after the current branch changes.
        /// </summary>
        public DataTable ManufacturingJournalDetails1ViewallbyMasterId(string strMasterId)
        {
            DataTable dtTable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("ManufacturingJournalDetails1ViewallbyMasterId", sqlcon);

                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlpara = new SqlParameter();
                sqlpara = sqladap.SelectCommand.Parameters.Add("@journalMasterId", SqlDbType.VarChar);
                sqlpara.Value = strMasterId;


                sqlpara = sqladap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlpara.Value = PublicVariables._branchId;

                sqladap.Fill(dtTable);


            }
            catch (Exception ex)
            {
                // The error text is prefixed with the literal "MRD2SP1:", which
                // MaterialReceiptDetails2ViewByReceiptMasterId also uses for its own failures.
                DravitroMessage.Show("MRD2SP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            finally
            {
                sqlcon.Close();
            }
            return dtTable;
        }
        #endregion

    }
}
