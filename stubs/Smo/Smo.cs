// Stand-in for SQL Server Management Objects (SMO), for ValtaTra's backup (MDIValtaTra.TakeBackup).
// The real SMO (NuGet Microsoft.SqlServer.SqlManagementObjects) drives a real SQL Server: Backup.SqlBackup
// sends BACKUP DATABASE to the server, which writes the .bak itself, after reading the server's catalog.
// This machine has no SQL Server: the company's data lives in MariaDB (database valtatra_<companyId>)
// behind the SQL Server stand-in, which runs stored procedures only. So this library keeps the members the
// program calls, with the same names, and makes the backup by running mariadb-dump into the chosen file.
//
// The company comes from the database named in Backup.Database (or the connection's AttachDbFilename):
// the .mdf sits in ...\Data\<companyId>\DBValtaTra.mdf. MariaDB's host, port, user and password come from
// the environment (VALTATRA_DBHOST, VALTATRA_DBPORT, VALTATRA_DBUSER, VALTATRA_DBPASSWORD), by default
// 127.0.0.1, 3306, root and no password, as for the SQL Server stand-in.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public ServerConnection()
        {
            ConnectionString = "";
        }

        public string ConnectionString { get; set; }
    }
}

namespace Microsoft.SqlServer.Management.Smo
{
    public enum BackupActionType { Database = 0, Files = 1, Log = 2 }

    public enum DeviceType { LogicalDevice = 0, Tape = 1, File = 2, Pipe = 3, VirtualDevice = 4, Url = 5 }

    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public ServerConnection ConnectionContext { get; private set; }
    }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; set; }
        public DeviceType DeviceType { get; set; }
    }

    public class BackupDeviceList : List<BackupDeviceItem>
    {
    }

    public class Backup
    {
        public Backup()
        {
            Devices = new BackupDeviceList();
            Database = "";
        }

        public BackupActionType Action { get; set; }
        public string Database { get; set; }
        public BackupDeviceList Devices { get; private set; }

        /// <summary>
        /// Writes a full dump of the company's MariaDB database (tables, rows and procedures) to each
        /// file device. Throws when the company cannot be told or mariadb-dump fails; a failed dump
        /// leaves no file.
        /// </summary>
        public void SqlBackup(Server srv)
        {
            string companyId = CompanyId(Database);
            if (companyId == null && srv != null && srv.ConnectionContext != null)
            {
                Match m = Regex.Match(srv.ConnectionContext.ConnectionString, @"AttachDbFilename=([^;]*)", RegexOptions.IgnoreCase);
                companyId = m.Success ? CompanyId(m.Groups[1].Value) : null;
            }
            if (companyId == null)
            {
                throw new InvalidOperationException("Backup failed: no company database in '" + Database + "'.");
            }
            if (Devices.Count == 0)
            {
                throw new InvalidOperationException("Backup failed: no backup device.");
            }
            foreach (BackupDeviceItem device in Devices)
            {
                if (device.DeviceType != DeviceType.File)
                {
                    throw new NotSupportedException("Backup failed: only file devices are supported.");
                }
                Dump("valtatra_" + companyId, device.Name);
            }
        }

        static string CompanyId(string path)
        {
            Match m = Regex.Match(path ?? "", @"[\\/]Data[\\/]([^\\/]+)[\\/][^\\/]*\.mdf\s*$", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        static string Setting(string name, string byDefault)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? byDefault : value;
        }

        static void Dump(string database, string fileName)
        {
            string temp = fileName + ".part";
            ProcessStartInfo psi = new ProcessStartInfo("mariadb-dump");
            psi.Arguments = "--host=" + Setting("VALTATRA_DBHOST", "127.0.0.1") + " --port=" + Setting("VALTATRA_DBPORT", "3306")
                + " --user=" + Setting("VALTATRA_DBUSER", "root") + " --routines --single-transaction"
                + " --result-file=\"" + temp + "\" " + database;
            string password = Setting("VALTATRA_DBPASSWORD", "");
            if (password != "")
            {
                psi.EnvironmentVariables["MYSQL_PWD"] = password;
            }
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            using (Process p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    if (File.Exists(temp))
                    {
                        File.Delete(temp);
                    }
                    throw new InvalidOperationException("Backup failed: " + error.Trim());
                }
            }
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            File.Move(temp, fileName);
        }
    }
}
