// Stand-in for SQL Server for this project (ValtaTra): a small TDS server that answers what Mono's
// System.Data.SqlClient sends (PRELOGIN, LOGIN7, RPC calls of stored procedures, SQL batches) and hands
// the work to MariaDB through MySqlConnector. It is not SQL Server and answers nothing by itself.
//
// Settings come from SqlServer.conf beside the program (key=value lines), then from the command line
// (--key value): port, listen, dbhost, dbport, dbuser, dbpassword, dbdir (the project's db/ folder, for new
// company databases), verbose.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

sealed class Settings
{
    public string Listen = "127.0.0.1";
    public int Port = 1433;
    public string DbHost = "127.0.0.1";
    public int DbPort = 3306;
    public string DbUser = "root";
    public string DbPassword = "";
    public string DbDir = "";
    public bool Verbose;

    public static Settings Load(string[] args)
    {
        var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        string file = Path.Combine(AppContext.BaseDirectory, "SqlServer.conf");
        if (File.Exists(file))
            foreach (var line in File.ReadAllLines(file))
            {
                var l = line.Trim();
                int eq = l.IndexOf('=');
                if (l.Length == 0 || l.StartsWith('#') || eq < 0) continue;
                values[l[..eq].Trim()] = l[(eq + 1)..].Trim();
            }
        for (int i = 0; i < args.Length; i++)
            if (args[i].StartsWith("--"))
                values[args[i][2..]] = i + 1 < args.Length && !args[i + 1].StartsWith("--") ? args[++i] : "true";
        var s = new Settings();
        foreach (var (k, v) in values)
            switch (k.ToLowerInvariant())
            {
                case "port": s.Port = int.Parse(v); break;
                case "listen": s.Listen = v; break;
                case "dbhost": s.DbHost = v; break;
                case "dbport": s.DbPort = int.Parse(v); break;
                case "dbuser": s.DbUser = v; break;
                case "dbpassword": s.DbPassword = v; break;
                case "dbdir": s.DbDir = v; break;
                case "verbose": s.Verbose = v == "true" || v == "1"; break;
                default: throw new ArgumentException("unknown setting " + k);
            }
        return s;
    }
}

static class Program
{
    static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var settings = Settings.Load(args);
        var listener = new TcpListener(IPAddress.Parse(settings.Listen), settings.Port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in on {settings.Listen}:{settings.Port}, MariaDB {settings.DbHost}:{settings.DbPort}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var thread = new Thread(() => new TdsSession(client, settings).Run()) { IsBackground = true };
            thread.Start();
        }
    }
}
