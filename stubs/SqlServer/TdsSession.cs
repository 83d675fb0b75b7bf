// Stand-in for SQL Server for this project: one client connection. It reads TDS requests and answers
// them from MariaDB: a stored procedure call becomes CALL name(...) with the arguments matched by name
// (@branchId -> p_branchId), a SQL batch is passed on as it is, and each result set, row count and
// error goes back in the form SQL Server would send it.
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn;

sealed class TdsSession
{
    readonly TcpClient client;
    readonly Settings settings;
    NetworkStream stream;
    MySqlConnection db;
    volatile MySqlCommand current; // the command running now, for ATTENTION
    string database;
    int packetSize = 4096;
    byte packetId;

    sealed record ProcParam(string Name, string DataType, string Mode);
    static readonly ConcurrentDictionary<string, (DateTime At, List<ProcParam> Params)> procCache = new();

    public TdsSession(TcpClient client, Settings settings) { this.client = client; this.settings = settings; }

    public void Run()
    {
        // A reader thread takes requests off the socket, so that an ATTENTION (cancel) that arrives while a
        // procedure runs can stop it at once; the requests themselves are answered in order on this thread.
        var requests = new BlockingCollection<(int Type, byte[] Msg, bool Reset)>();
        try
        {
            stream = client.GetStream();
            new Thread(() =>
            {
                try
                {
                    while (ReadMessage(out int type, out byte[] msg, out bool reset))
                    {
                        if (type == 0x06) try { current?.Cancel(); } catch { }
                        requests.Add((type, msg, reset));
                    }
                }
                catch (Exception) { }
                requests.CompleteAdding();
            }) { IsBackground = true }.Start();
            foreach (var (type, msg, reset) in requests.GetConsumingEnumerable())
            {
                // A pooled connection taken again: the MariaDB session forgets its variables and temporary tables.
                if (reset && db != null)
                    try { db.ResetConnectionAsync().GetAwaiter().GetResult(); } catch { db.Dispose(); db = null; }
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(msg)) return; break;
                    case 0x03: Rpc(msg); break;
                    case 0x01: Batch(msg); break;
                    case 0x06: var w = new TdsWriter(); w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); Send(w); break;
                    default:
                        var e = new TdsWriter(); e.Error(40000, $"Request type {type} is not supported by the SQL Server stand-in.", "");
                        e.Done(0xFD, TdsWriter.DoneError, 0, 0); Send(e); break;
                }
            }
        }
        catch (Exception ex) when (ex is IOException || ex is SocketException) { }
        catch (Exception ex) { Console.Error.WriteLine("session: " + ex); }
        finally { db?.Dispose(); client.Dispose(); }
    }

    // ---- packets ----
    bool ReadMessage(out int type, out byte[] msg, out bool reset)
    {
        type = 0; msg = null; reset = false;
        var body = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header)) return false;
            type = header[0];
            reset |= (header[1] & 0x18) != 0; // RESETCONNECTION / RESETCONNECTIONSKIPTRAN
            int length = (header[2] << 8) | header[3];
            var data = new byte[length - 8];
            if (!ReadExactly(data)) return false;
            body.Write(data);
            if ((header[1] & 0x01) != 0) break; // end of message
        }
        msg = body.ToArray();
        return true;
    }

    bool ReadExactly(byte[] buffer)
    {
        int got = 0;
        while (got < buffer.Length)
        {
            int n = stream.Read(buffer, got, buffer.Length - got);
            if (n == 0) return false;
            got += n;
        }
        return true;
    }

    void Send(TdsWriter w, int type = 0x04)
    {
        var data = w.ToArray();
        int max = packetSize - 8, pos = 0;
        do
        {
            int n = Math.Min(max, data.Length - pos);
            var packet = new byte[n + 8];
            packet[0] = (byte)type;
            packet[1] = (byte)(pos + n >= data.Length ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8);
            packet[4] = 0; packet[5] = 0x33;
            packet[6] = ++packetId; packet[7] = 0;
            Array.Copy(data, pos, packet, 8, n);
            stream.Write(packet);
            pos += n;
        } while (pos < data.Length);
        stream.Flush();
    }

    // ---- PRELOGIN and LOGIN7 ----
    void PreLogin()
    {
        // Options: VERSION (6 bytes), ENCRYPTION = NOT_SUP, INSTOPT = 0, THREADID (4), MARS = off.
        var w = new TdsWriter();
        int offset = 5 * 5 + 1;
        (int token, byte[] data)[] options =
        {
            (0x00, new byte[] { 16, 0, 0x03, 0xE8, 0, 0 }),
            (0x01, new byte[] { 0x02 }),
            (0x02, new byte[] { 0x00 }),
            (0x03, new byte[] { 0, 0, 0, 0 }),
            (0x04, new byte[] { 0x00 }),
        };
        foreach (var (token, data) in options)
        {
            w.Byte(token); w.Byte(offset >> 8); w.Byte(offset); w.Byte(data.Length >> 8); w.Byte(data.Length);
            offset += data.Length;
        }
        w.Byte(0xFF);
        foreach (var (_, data) in options) w.Bytes(data);
        Send(w);
    }

    bool Login(byte[] msg)
    {
        var r = new TdsReader(msg, 4);
        uint tdsVersion = (uint)r.I32();
        int requestedPacket = r.I32();
        string Field(int at)
        {
            var f = new TdsReader(msg, at);
            int off = f.U16(), len = f.U16();
            return new TdsReader(msg, off).Unicode(len);
        }
        string dbName = Field(68), attach = Field(82);
        database = DatabaseFor(attach, dbName);
        if (requestedPacket >= 512 && requestedPacket <= 32767) packetSize = requestedPacket;

        var w = new TdsWriter();
        try
        {
            OpenDatabase();
        }
        catch (Exception ex)
        {
            w.Error(4060, $"Cannot open database \"{database}\" requested by the login. The login failed. ({ex.Message})", "");
            w.Done(0xFD, TdsWriter.DoneError, 0, 0);
            Send(w);
            return false;
        }
        w.EnvChange(1, database, "master");
        w.Token(0xE3, t => { t.Byte(7); t.Byte(5); t.Bytes(TdsWriter.Collation); t.Byte(0); });
        w.EnvChange(2, "us_english", "");
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Token(0xAD, t =>
        {
            t.Byte(1);
            t.Byte((int)(tdsVersion >> 24)); t.Byte((int)(tdsVersion >> 16)); t.Byte((int)(tdsVersion >> 8)); t.Byte((int)tdsVersion);
            t.BVarChar("Microsoft SQL Server"); t.Byte(16); t.Byte(0); t.Byte(0x03); t.Byte(0xE8);
        });
        w.Done(0xFD, 0, 0, 0);
        Send(w);
        if (settings.Verbose) Console.WriteLine($"login: database {database}");
        return true;
    }

    /// <summary>...\Data\&lt;companyId&gt;\DBValtaTra.mdf (in AttachDbFilename or Database) gives valtatra_&lt;companyId&gt;.</summary>
    static string DatabaseFor(string attach, string dbName)
    {
        foreach (var s in new[] { attach, dbName })
        {
            var m = Regex.Match(s ?? "", @"[\\/]Data[\\/]([^\\/]+)[\\/][^\\/]*$", RegexOptions.IgnoreCase);
            if (m.Success) return "valtatra_" + m.Groups[1].Value;
        }
        return string.IsNullOrEmpty(dbName) ? "valtatra_1" : dbName;
    }

    void OpenDatabase()
    {
        if (db != null && db.State == System.Data.ConnectionState.Open) return;
        db?.Dispose();
        var csb = new MySqlConnectionStringBuilder
        {
            Server = settings.DbHost, Port = (uint)settings.DbPort, UserID = settings.DbUser, Password = settings.DbPassword,
            Database = database, AllowUserVariables = true, ConvertZeroDateTime = true, GuidFormat = MySqlGuidFormat.None,
            CharacterSet = "utf8mb4", DefaultCommandTimeout = 600, AllowPublicKeyRetrieval = true,
        };
        db = new MySqlConnection(csb.ConnectionString);
        db.Open();
    }

    // ---- requests ----
    void Batch(byte[] msg)
    {
        var r = new TdsReader(msg);
        r.SkipAllHeaders();
        string sql = r.Unicode((msg.Length - r.Pos) / 2);
        if (settings.Verbose) Console.WriteLine("batch: " + sql);
        var w = new TdsWriter();
        try
        {
            OpenDatabase();
            using var cmd = new MySqlCommand(sql, db);
            long affected = RunCommand(cmd, w, 0xFD);
            w.Done(0xFD, affected >= 0 ? TdsWriter.DoneCount : 0, 0xC5, Math.Max(affected, 0));
        }
        catch (Exception ex)
        {
            w.Error(ex is MySqlException me ? me.Number : 50000, ex.Message, "");
            w.Done(0xFD, TdsWriter.DoneError, 0, 0);
        }
        Send(w);
    }

    void Rpc(byte[] msg)
    {
        var r = new TdsReader(msg);
        r.SkipAllHeaders();
        var w = new TdsWriter();
        while (!r.AtEnd)
        {
            string proc = "";
            try
            {
                int nameLen = r.U16();
                proc = nameLen == 0xFFFF ? "procid " + r.U16() : r.Unicode(nameLen);
                r.U16(); // option flags
                var args = new List<(string Name, object Value)>();
                while (!r.AtEnd && r.Peek != 0x80 && r.Peek != 0xFF && r.Peek != 0xFE)
                {
                    string name = r.Unicode(r.U8());
                    byte status = r.U8();
                    object value = r.Value();
                    if ((status & 0x02) != 0) value = DBNull.Value; // "default": not given
                    args.Add((name, value));
                }
                if (!r.AtEnd) r.U8(); // batch separator
                if (settings.Verbose) Console.WriteLine($"rpc: {proc}({string.Join(", ", args.Select(a => a.Name + "=" + a.Value))})");
                CallProcedure(proc, args, w);
            }
            catch (Exception ex)
            {
                if (settings.Verbose) Console.WriteLine($"rpc error: {ex.Message}");
                w.Error(ex is MySqlException me ? me.Number : 50000, ex.Message, proc);
                w.Done(0xFE, TdsWriter.DoneError, 0, 0);
                break;
            }
        }
        Send(w);
    }

    void CallProcedure(string proc, List<(string Name, object Value)> args, TdsWriter w)
    {
        string name = proc.Contains('.') ? proc[(proc.LastIndexOf('.') + 1)..] : proc;
        name = name.Trim('[', ']');
        // MariaDB names are at most 64 characters; a longer procedure name is created under its first 64.
        if (name.Length > 64) name = name[..64];
        if (name.Equals("sp_reset_connection", StringComparison.OrdinalIgnoreCase)) { w.Done(0xFE, 0, 0, 0); return; }
        OpenDatabase();
        var declared = Parameters(name);
        var values = new object[declared.Count];
        for (int i = 0; i < values.Length; i++) values[i] = DBNull.Value;
        foreach (var (argName, value) in args)
        {
            string key = argName.TrimStart('@');
            int at = declared.FindIndex(p => p.Name.Equals("p_" + key, StringComparison.OrdinalIgnoreCase)
                                          || p.Name.Equals(key, StringComparison.OrdinalIgnoreCase));
            if (at < 0) throw new InvalidOperationException($"{argName} is not a parameter for procedure {name}.");
            values[at] = AsSqlServerWould(value, declared[at].DataType);
        }
        using var cmd = new MySqlCommand { Connection = db };
        var list = new List<string>();
        for (int i = 0; i < declared.Count; i++)
        {
            if (declared[i].Mode == "IN") { list.Add("@a" + i); cmd.Parameters.AddWithValue("@a" + i, values[i]); }
            else list.Add("@__out" + i); // OUT/INOUT: a session variable (no caller reads it back)
        }
        cmd.CommandText = $"CALL `{name}`({string.Join(", ", list)})";
        long affected = RunCommand(cmd, w, 0xFF);
        if (affected >= 0) w.Done(0xFF, TdsWriter.DoneMore | TdsWriter.DoneCount, 0xC5, affected);
        w.ReturnStatus();
        w.Done(0xFE, 0, 0xE0, 0);
    }

    /// <summary>Sends every result set of the command (COLMETADATA, ROWs, DONE) and gives its rows affected.</summary>
    long RunCommand(MySqlCommand cmd, TdsWriter w, int doneToken)
    {
        current = cmd;
        try { return Results(cmd, w, doneToken); }
        finally { current = null; }
    }

    static long Results(MySqlCommand cmd, TdsWriter w, int doneToken)
    {
        using var reader = cmd.ExecuteReader();
        do
        {
            if (reader.FieldCount == 0) continue;
            var cols = reader.GetColumnSchema().Select(c => new TdsWriter.Column(c.ColumnName, KindOf(c),
                (byte)Math.Clamp(c.NumericPrecision ?? 18, 1, 38), (byte)Math.Clamp(c.NumericScale ?? 0, 0, 38))).ToList();
            for (int i = 0; i < cols.Count; i++)
                if (cols[i].Scale > cols[i].Precision) cols[i] = cols[i] with { Precision = 38 };
            w.ColMetadata(cols);
            long rows = 0;
            var values = new object[cols.Count];
            while (reader.Read())
            {
                reader.GetValues(values);
                w.Row(cols, values);
                rows++;
            }
            w.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, 0xC1, rows);
        } while (reader.NextResult());
        reader.Close();
        return reader.RecordsAffected;
    }

    static TdsWriter.Kind KindOf(System.Data.Common.DbColumn c)
    {
        var t = c.DataType;
        if (t == typeof(bool) || (c is MySqlDbColumn m && m.ProviderType == MySqlDbType.Bit && c.ColumnSize == 1)) return TdsWriter.Kind.Bit;
        if (t == typeof(int) || t == typeof(short) || t == typeof(ushort) || t == typeof(sbyte) || t == typeof(byte)) return TdsWriter.Kind.Int;
        if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) return TdsWriter.Kind.BigInt;
        if (t == typeof(decimal)) return TdsWriter.Kind.Decimal;
        if (t == typeof(double) || t == typeof(float)) return TdsWriter.Kind.Float;
        if (t == typeof(DateTime)) return TdsWriter.Kind.DateTime;
        if (t == typeof(byte[])) return TdsWriter.Kind.Binary;
        return TdsWriter.Kind.String;
    }

    /// <summary>The conversions SQL Server makes from a text argument to a numeric, bit or date parameter.</summary>
    static object AsSqlServerWould(object value, string dataType)
    {
        if (value is not string s) return value;
        switch (dataType)
        {
            case "int": case "bigint": case "smallint": case "tinyint": case "mediumint": case "bit":
                s = s.Trim();
                if (s.Length == 0) return 0;
                if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
                if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
                return s;
            case "decimal": case "double": case "float":
                return s.Trim();
            case "date": case "datetime": case "timestamp":
                if (s.Trim().Length == 0) return new DateTime(1900, 1, 1);
                return DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out var d) ? d : s;
            default: return s;
        }
    }

    List<ProcParam> Parameters(string name)
    {
        string key = database + "." + name.ToLowerInvariant();
        if (procCache.TryGetValue(key, out var hit) && DateTime.UtcNow - hit.At < TimeSpan.FromSeconds(5)) return hit.Params;
        using var cmd = new MySqlCommand(@"SELECT r.ROUTINE_NAME, p.PARAMETER_NAME, p.DATA_TYPE, p.PARAMETER_MODE
            FROM information_schema.ROUTINES r LEFT JOIN information_schema.PARAMETERS p
              ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA AND p.SPECIFIC_NAME = r.ROUTINE_NAME AND p.ORDINAL_POSITION > 0
            WHERE r.ROUTINE_SCHEMA = @db AND r.ROUTINE_NAME = @name AND r.ROUTINE_TYPE = 'PROCEDURE'
            ORDER BY p.ORDINAL_POSITION", db);
        cmd.Parameters.AddWithValue("@db", database);
        cmd.Parameters.AddWithValue("@name", name);
        var list = new List<ProcParam>();
        bool found = false;
        using (var r = cmd.ExecuteReader())
            while (r.Read())
            {
                found = true;
                if (!r.IsDBNull(1)) list.Add(new ProcParam(r.GetString(1), r.GetString(2).ToLowerInvariant(), r.GetString(3)));
            }
        if (!found) throw new InvalidOperationException($"Could not find stored procedure '{name}'.");
        procCache[key] = (DateTime.UtcNow, list);
        return list;
    }
}
