/*
 * Wraps the stored procedures for detail rows of a physical stock entry, each row tying a
 * PhysicalStockDetails1Id to a batch, godown, unit, quantity, rate and amount. Every method opens
 * the inherited sqlcon only when it is Closed, runs one procedure and closes the connection in
 * finally. The add, edit, single-row view and delete report an error and then rethrow it. The
 * list, maximum-id and by-master queries report the error and return an empty table or 0. The
 * branch sent by the add, edit and by-master query is read from PublicVariables._branchId, so it
 * must be set before these run.
 */
namespace ValtaTra
{
  /// <summary>
  /// Keeps no state of its own. Any connection a caller opened on sqlcon is closed by the time a
  /// method here returns, on success or after an error.
  /// </summary>
  internal class PhysicalStockDetails2SP: DBConnection
  {
    //Funcion to add the data to table

    public void PhysicalStockDetails2Add(PhysicalStockDetails2Info physicalstockdetails2info)
    {
      // Any failure is shown in a message box and then passed on to the caller, so a failed save
      // is not taken for a successful one.
      try
      {

        if (sqlcon.State == System.Data.ConnectionState.Closed)
        {
          sqlcon.Open();
        }

        // CommandType must be StoredProcedure so that the parameters below bind to the procedure's
        // own named parameters.
        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("PhysicalStockDetails2Add", sqlcon);
        sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;

        System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
        // The add sends no PhysicalStockDetails2Id, only the parent PhysicalStockDetails1Id; the
        // edit below sends both.
        param = sqlcmd.Parameters.Add("@physicalStockDetails1Id", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.PhysicalStockDetails1Id;

        param = sqlcmd.Parameters.Add("@batchId", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.BatchId;

        param = sqlcmd.Parameters.Add("@godownId", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.GodownId;

        // Decimal parameters are set without Precision or Scale, so SqlClient derives them from
        // each value sent.
        param = sqlcmd.Parameters.Add("@qty", System.Data.SqlDbType.Decimal);
        param.Value = physicalstockdetails2info.Qty;

        param = sqlcmd.Parameters.Add("@rate", System.Data.SqlDbType.Decimal);
        param.Value = physicalstockdetails2info.Rate;

        param = sqlcmd.Parameters.Add("@unitId", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.UnitId;

        // Amount is sent as given and is not checked against Qty times Rate here. For example, a
        // row with Qty 4 and Rate 2.50 is stored with whatever Amount holds, not necessarily
        // 10.00.
        param = sqlcmd.Parameters.Add("@amount", System.Data.SqlDbType.Decimal);
        param.Value = physicalstockdetails2info.Amount;

        param = sqlcmd.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.Extra1;

        param = sqlcmd.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.Extra2;

        param = sqlcmd.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
        // The branch comes from shared static state rather than from the info object, although the
        // info object supplies every other value.
        param.Value = PublicVariables._branchId;

        sqlcmd.ExecuteNonQuery();

      }
      catch (System.Exception err)
      {
        DravitroMessage.Show(err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        throw;

      }
      finally
      {
        sqlcon.Close();
      }
    }


    //Function For Update table

    public void PhysicalStockDetails2Edit(PhysicalStockDetails2Info physicalstockdetails2info)
    {

      try
      {
        if (sqlcon.State == System.Data.ConnectionState.Closed)
        {
          sqlcon.Open();
        }

        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("PhysicalStockDetails2Edit", sqlcon);
        sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
        System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();

        // The edit identifies the row by PhysicalStockDetails2Id and overwrites every other
        // column, the parent id included. The info object must therefore carry all current values,
        // not only the changed ones.
        param = sqlcmd.Parameters.Add("@physicalStockDetails2Id", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.PhysicalStockDetails2Id;

        param = sqlcmd.Parameters.Add("@physicalStockDetails1Id", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.PhysicalStockDetails1Id;

        param = sqlcmd.Parameters.Add("@batchId", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.BatchId;

        param = sqlcmd.Parameters.Add("@godownId", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.GodownId;

        param = sqlcmd.Parameters.Add("@qty", System.Data.SqlDbType.Decimal);
        param.Value = physicalstockdetails2info.Qty;

        param = sqlcmd.Parameters.Add("@rate", System.Data.SqlDbType.Decimal);
        param.Value = physicalstockdetails2info.Rate;

        param = sqlcmd.Parameters.Add("@unitId", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.UnitId;

        param = sqlcmd.Parameters.Add("@amount", System.Data.SqlDbType.Decimal);
        param.Value = physicalstockdetails2info.Amount;

        param = sqlcmd.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.Extra1;

        param = sqlcmd.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
        param.Value = physicalstockdetails2info.Extra2;

        param = sqlcmd.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
        param.Value = PublicVariables._branchId;

        // The rows-affected count is not checked, so an id that matches nothing passes without
        // error unless the procedure raises one.
        sqlcmd.ExecuteNonQuery();

      }
      catch (System.Exception err)
      {
        DravitroMessage.Show(err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        // The bare throw keeps the original stack trace; finally still closes the connection
        // before the exception reaches the caller.
        throw;

      }
      finally
      {
        sqlcon.Close();
      }
    }


    //Function to retrieve all data

    public System.Data.DataTable PhysicalStockDetails2ViewAll()
    {
      // Unlike the row-level methods, the list query swallows its error and returns an empty table
      // with no columns.
      System.Data.DataTable dtbl = new System.Data.DataTable();
      try
      {
        if (sqlcon.State == System.Data.ConnectionState.Closed)
        {
          sqlcon.Open();
        }

        System.Data.SqlClient.SqlDataAdapter sqlda = new System.Data.SqlClient.SqlDataAdapter("PhysicalStockDetails2ViewAll", sqlcon);
        sqlda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
        sqlda.Fill(dtbl);

      }
      catch (System.Exception err)
      {
        DravitroMessage.Show(err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

      }
      finally
      {
        sqlcon.Close();
      }



      return dtbl;
    }

    //Function to retrieve data based on the primary key

    public PhysicalStockDetails2Info PhysicalStockDetails2View(string physicalStockDetails2Id)
    {
      // Starts from a fresh info object. With no matching row it is returned with default values;
      // with several rows, the last one read wins.
      PhysicalStockDetails2Info physicalstockdetails2info = new PhysicalStockDetails2Info();
      try
      {
        if (sqlcon.State == System.Data.ConnectionState.Closed)
        {
          sqlcon.Open();
        }

        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("PhysicalStockDetails2View", sqlcon);
        sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;

        System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
        param = sqlcmd.Parameters.Add("@physicalStockDetails2Id", System.Data.SqlDbType.VarChar);
        param.Value = physicalStockDetails2Id;
        System.Data.SqlClient.SqlDataReader sdr = sqlcmd.ExecuteReader();
        while (sdr.Read())
        {

          // Columns are read by position 0 to 10, so the procedure's select order must match these
          // assignments.
          physicalstockdetails2info.PhysicalStockDetails2Id = sdr[0].ToString();
          physicalstockdetails2info.PhysicalStockDetails1Id = sdr[1].ToString();
          physicalstockdetails2info.BatchId = sdr[2].ToString();
          physicalstockdetails2info.GodownId = sdr[3].ToString();
          // A NULL column turns into an empty string and Parse throws. The error is passed on to
          // the caller after the message. Parse uses the current
          // culture, the same as ToString.
          physicalstockdetails2info.Qty = decimal.Parse(sdr[4].ToString());
          physicalstockdetails2info.Rate = decimal.Parse(sdr[5].ToString());
          physicalstockdetails2info.UnitId = sdr[6].ToString();
          physicalstockdetails2info.Amount = decimal.Parse(sdr[7].ToString());
          // ExtraDate is filled from the result although the add and edit send no ExtraDate.
          physicalstockdetails2info.ExtraDate = System.DateTime.Parse(sdr[8].ToString());
          physicalstockdetails2info.Extra1 = sdr[9].ToString();
          physicalstockdetails2info.Extra2 = sdr[10].ToString();


        }
        // Not reached when a Parse throws; the open reader is then closed along with sqlcon in
        // finally.
        sdr.Close();
      }

      catch (System.Exception err)
      {
        DravitroMessage.Show(err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        throw;

      }
      finally
      {
        sqlcon.Close();
      }
      return physicalstockdetails2info;

    }

    //Function to delete the PhysicalStockDetails2 table

    public void PhysicalStockDetails2Delete(string PhysicalStockDetails2Id)
    {
      try
      {
        if (sqlcon.State == System.Data.ConnectionState.Closed)
        {
          sqlcon.Open();
        }

        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("PhysicalStockDetails2Delete", sqlcon);
        sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
        System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
        param = sqlcmd.Parameters.Add("@physicalStockDetails2Id", System.Data.SqlDbType.VarChar);
        param.Value = PhysicalStockDetails2Id;
        // Removes one row by id. Because the error path rethrows, a caller that loops over several
        // rows stops at the first failure.
        sqlcmd.ExecuteNonQuery();
      }
      catch (System.Exception err)
      {
        DravitroMessage.Show(err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        throw;

      }
      finally
      {
        sqlcon.Close();
      }
    }


    //Function to retrieve the maximum id in PhysicalStockDetails2 Table 

    public int PhysicalStockDetails2GetMax()
    {
      int id = 0;
      try
      {
        if (sqlcon.State == System.Data.ConnectionState.Closed)
        {
          sqlcon.Open();
        }

        System.Data.SqlClient.SqlCommand sqlcmd = new System.Data.SqlClient.SqlCommand("PhysicalStockDetails2Max", sqlcon);
        sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
        // A missing row gives null, and a NULL value gives empty text; both make this line throw.
        // Because this method does not rethrow, 0 is then returned.
        id = int.Parse(sqlcmd.ExecuteScalar().ToString());
      }

      catch (System.Exception err)
      {
        DravitroMessage.Show(err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

      }
      finally
      {
        sqlcon.Close();
      }
      return id;
    }


    public System.Data.DataTable PhysicalStockDetails2ViewByMasterId(string strReceiptMasterId)
    {
      System.Data.DataTable dtbl = new System.Data.DataTable();
      try
      {
        if (sqlcon.State == System.Data.ConnectionState.Closed)
        {
          sqlcon.Open();
        }

        System.Data.SqlClient.SqlDataAdapter sqlda = new System.Data.SqlClient.SqlDataAdapter("PhysicalStockDetails2ViewByMasterId", sqlcon);
        sqlda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;

        System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter();
        param = sqlda.SelectCommand.Parameters.Add("@physicalStockMasterId", System.Data.SqlDbType.VarChar);
        param.Value = strReceiptMasterId;

        param = sqlda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
        param.Value = PublicVariables._branchId;

        sqlda.Fill(dtbl);

      }
      catch (System.Exception err)
      {
        // Prefixed with MRD2SP1: and not rethrown, so on failure the caller gets an empty table
        // with no columns.
        DravitroMessage.Show("MRD2SP1:"+err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

      }
      finally
      {
        sqlcon.Close();
      }

      return dtbl;
    }
  }
}
