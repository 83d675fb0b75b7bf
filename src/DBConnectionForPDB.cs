using System.Data.SqlClient;
using System.Windows.Forms;
namespace ValtaTra
{
    /// <summary>
    /// This class is used for connect datatbase with stored procedures
    /// </summary>
    class DBConnectionForPDB
    {
        // Instance variable
        protected static SqlConnection sqlcon = new SqlConnection();
        public DBConnectionForPDB()
        {
            // sqlcon is static and shared by every instance, so the open one is closed before a
            // new object replaces it.
            if (sqlcon.State == System.Data.ConnectionState.Open)
            {
                sqlcon.Close();
            }
            // With no company set, the previous connection object is kept.
            if (PublicVariables._companyId != null)
            {
                string strDataPath = Application.StartupPath + @"\Data\" + PublicVariables._companyId + @"\DBValtaTra.mdf;";
                // Create a new instance for SqlConnection
               sqlcon = new SqlConnection(string.Format(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"], strDataPath)); 
            }
        }
    }
}
