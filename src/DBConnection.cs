using System;
using System.Data.SqlClient;
using System.Data ;
using System.Windows.Forms ;

/// <summary>
/// This class is the base class for all data accessing classes.
/// This class defines the database connection.
/// </summary>
/// 

namespace ValtaTra
{
   /// <summary>
   /// Base for the data classes. Each instance holds its own connection to the current company's
   /// database file.
   /// </summary>
   public class DBConnection
   {
       protected SqlConnection sqlcon = new SqlConnection();
       public DBConnection()
       {
           if (sqlcon.State == ConnectionState.Open)
               sqlcon.Close();
           


           // Without a company id, no connection string is set and every Open fails.
           if (PublicVariables._companyId != null)
           {
               
               // For company id 7 this gives StartupPath\Data\7\DBValtaTra.mdf; the connection string
               // (App.config, ConnectionString) carries it to the SQL Server stand-in.
               String strConnection = Application.StartupPath + @"\Data\" + PublicVariables._companyId + @"\DBValtaTra.mdf;";
               sqlcon = new SqlConnection(string.Format(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"], strConnection));

             
           }          

           

          
       }

         
    }
}
