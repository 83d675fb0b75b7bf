// Stand-in for SQL Server for this project: the TDS pieces (packets, the tokens the stand-in sends,
// and the RPC parameter values it reads). Numbers follow the MS-TDS protocol, TDS 7.x.
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Builds one response message: tokens and row values, little-endian.</summary>
sealed class TdsWriter
{
    readonly MemoryStream ms = new MemoryStream();
    // Latin1_General_CI_AS: LCID 0x0409 (code page 1252), ignore case, kana, width; sort id 0.
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x00 };
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

    public byte[] ToArray() => ms.ToArray();
    public void Byte(int b) => ms.WriteByte((byte)b);
    public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); ms.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); ms.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); ms.Write(b); }
    public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Writes a token whose body starts with a 2-byte length.</summary>
    public void Token(int token, Action<TdsWriter> body)
    {
        var inner = new TdsWriter();
        body(inner);
        var b = inner.ToArray();
        Byte(token); U16(b.Length); Bytes(b);
    }

    public void EnvChange(int type, string newValue, string oldValue) =>
        Token(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

    /// <summary>RETURNSTATUS 0, as a procedure that ended normally.</summary>
    public void ReturnStatus() { Byte(0x79); I32(0); }

    public void Done(int token, int status, int curCmd, long count) { Byte(token); U16(status); U16(curCmd); I64(count); }

    public void Error(int number, string message, string proc)
    {
        // Messages longer than 4000 characters are cut to 4000. The state (1), class (16), line
        // number (1) and server name ("SqlServerStandIn") are fixed here, whereas SQL Server
        // reports each error's own values.
        if (message.Length > 4000) message = message[..4000];
        Token(0xAA, w =>
        {
            w.I32(number); w.Byte(1); w.Byte(16);
            w.UsVarChar(message); w.BVarChar("SqlServerStandIn"); w.BVarChar(proc ?? ""); w.I32(1);
        });
    }

    // ---- result sets ----
    public enum Kind { Int, BigInt, Bit, Decimal, Float, DateTime, String, Binary }
    public sealed record Column(string Name, Kind Kind, byte Precision, byte Scale);

    public void ColMetadata(IReadOnlyList<Column> cols)
    {
        Byte(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            // Every column is declared nullable, whatever the source column allows.
            I32(0); U16(0x0001); // user type, flags: nullable
            switch (c.Kind)
            {
                case Kind.Int: Byte(0x26); Byte(4); break;
                case Kind.BigInt: Byte(0x26); Byte(8); break;
                case Kind.Bit: Byte(0x68); Byte(1); break;
                case Kind.Decimal: Byte(0x6A); Byte(17); Byte(c.Precision); Byte(c.Scale); break;
                case Kind.Float: Byte(0x6D); Byte(8); break;
                case Kind.DateTime: Byte(0x6F); Byte(8); break;
                // All text is sent as nvarchar(max) with one fixed collation, and all binary as
                // varbinary(max). The client therefore receives PLP values, not the declared types
                // and sizes that SQL Server would send.
                case Kind.String: Byte(0xE7); U16(0xFFFF); Bytes(Collation); break; // nvarchar(max)
                case Kind.Binary: Byte(0xA5); U16(0xFFFF); break;                   // varbinary(max)
            }
            BVarChar(c.Name.Length > 128 ? c.Name[..128] : c.Name);
        }
    }

    public void Row(IReadOnlyList<Column> cols, object[] values)
    {
        Byte(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            object v = values[i];
            bool isNull = v == null || v is DBNull;
            switch (cols[i].Kind)
            {
                case Kind.Int: if (isNull) Byte(0); else { Byte(4); I32(Convert.ToInt32(v)); } break;
                case Kind.BigInt: if (isNull) Byte(0); else { Byte(8); I64(v is ulong u ? (long)u : Convert.ToInt64(v)); } break;
                case Kind.Bit: if (isNull) Byte(0); else { Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); } break;
                case Kind.Float: if (isNull) Byte(0); else { Byte(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); } break;
                case Kind.Decimal: if (isNull) Byte(0); else DecimalValue(Convert.ToDecimal(v), cols[i].Scale); break;
                case Kind.DateTime:
                    // A date before 1753, or a value that is not a DateTime, goes out as NULL here
                    // and raises no error.
                    if (isNull || v is not DateTime d || d < new DateTime(1753, 1, 1)) Byte(0);
                    else { Byte(8); DateTimeValue(d); }
                    break;
                case Kind.Binary: Plp(isNull ? null : (byte[])v); break;
                default: Plp(isNull ? null : Encoding.Unicode.GetBytes(Text(v))); break;
            }
        }
    }

    static string Text(object v) => v switch
    {
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss"),
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };

    void Plp(byte[] data)
    {
        if (data == null) { I64(-1); return; }
        I64(data.Length);
        if (data.Length > 0) { I32(data.Length); Bytes(data); }
        I32(0);
    }

    void DecimalValue(decimal d, int scale)
    {
        int[] bits = decimal.GetBits(d);
        int e = (bits[3] >> 16) & 0xFF;
        var m = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
        if (scale >= e) m *= BigInteger.Pow(10, scale - e);
        else m = BigInteger.Divide(m + BigInteger.Pow(10, e - scale) / 2, BigInteger.Pow(10, e - scale));
        Byte(17); Byte(d < 0 ? 0 : 1);
        var mag = new byte[16];
        m.TryWriteBytes(mag, out _, isUnsigned: true, isBigEndian: false);
        Bytes(mag);
    }

    void DateTimeValue(DateTime d)
    {
        int days = (d.Date - new DateTime(1900, 1, 1)).Days;
        long t = (long)Math.Round((d - d.Date).Ticks * 300.0 / TimeSpan.TicksPerSecond);
        if (t >= 300L * 86400) { days++; t = 0; }
        I32(days); I32((int)t);
    }
}

/// <summary>Reads a request message (LOGIN7, RPC, SQL batch) from its bytes.</summary>
sealed class TdsReader
{
    readonly byte[] b;
    public int Pos;
    public static Encoding Ansi => Encoding.GetEncoding(1252);
    public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
    public bool AtEnd => Pos >= b.Length;
    public byte Peek => b[Pos];
    public byte U8() => b[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Take(int n) { var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Unicode(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }

    /// <summary>Skips ALL_HEADERS (TDS 7.2 and later) at the start of an RPC or batch.</summary>
    public void SkipAllHeaders()
    {
        int total = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos));
        if (total >= 4 && total <= b.Length - Pos) Pos += total;
    }

    /// <summary>Reads one parameter's TYPE_INFO and value and gives the .NET value (DBNull for NULL).</summary>
    public object Value()
    {
        byte type = U8();
        switch (type)
        {
            case 0x1F: return DBNull.Value;
            case 0x30: return (int)U8();
            case 0x32: return U8() != 0;
            case 0x34: return (int)(short)U16();
            case 0x38: return I32();
            case 0x7F: return I64();
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(I32());
            case 0x3E: return BitConverter.Int64BitsToDouble(I64());
            case 0x3D: return DateTimeOf(8);
            case 0x3A: return DateTimeOf(4);
            case 0x3C: return Money(8);
            case 0x7A: return Money(4);
            case 0x26: // INTN
                { U8(); int n = U8(); return n switch { 0 => DBNull.Value, 1 => (object)(int)U8(), 2 => (int)(short)U16(), 4 => I32(), _ => I64() }; }
            case 0x68: { U8(); int n = U8(); return n == 0 ? DBNull.Value : U8() != 0; }
            case 0x6D:
                { U8(); int n = U8(); return n == 0 ? DBNull.Value : n == 4 ? (double)BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64()); }
            case 0x6E: { U8(); int n = U8(); return n == 0 ? DBNull.Value : Money(n); }
            case 0x6F: { U8(); int n = U8(); return n == 0 ? DBNull.Value : DateTimeOf(n); }
            case 0x6A: case 0x6C: case 0x37: case 0x3F: // DECIMALN, NUMERICN (and the old fixed forms)
                {
                    U8(); U8(); int scale = U8(); int n = U8();
                    if (n == 0) return DBNull.Value;
                    bool positive = U8() == 1;
                    var m = new BigInteger(Take(n - 1), isUnsigned: true, isBigEndian: false);
                    decimal d;
                    if (m < BigInteger.Pow(2, 96) && scale <= 28)
                    {
                        var mag = new byte[16]; m.TryWriteBytes(mag, out _, true, false);
                        d = new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), false, (byte)scale);
                    }
                    else d = (decimal)((double)m / Math.Pow(10, scale));
                    return positive ? d : -d;
                }
            case 0x28: { int n = U8(); return n == 0 ? DBNull.Value : Date3(); }
            case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
                {
                    int scale = U8(); int n = U8();
                    if (n == 0) return DBNull.Value;
                    int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    var tb = new byte[8]; Array.Copy(Take(timeLen), tb, timeLen);
                    long ticks = BitConverter.ToInt64(tb, 0) * (long)Math.Pow(10, 7 - scale);
                    if (type == 0x29) return new TimeSpan(ticks);
                    var date = Date3().AddTicks(ticks);
                    // A DATETIMEOFFSET comes back as a DateTime with the offset minutes added, so
                    // the offset itself is not kept.
                    if (type == 0x2B) { short offset = (short)U16(); return date.AddMinutes(offset); }
                    return date;
                }
            case 0x24: { U8(); int n = U8(); return n == 0 ? DBNull.Value : new Guid(Take(16)); }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = U16();
                    bool text = type != 0xA5 && type != 0xAD, unicode = type == 0xE7 || type == 0xEF;
                    if (text) Take(5); // collation
                    byte[] data;
                    if (max == 0xFFFF) data = Plp();
                    else { int n = U16(); data = n == 0xFFFF ? null : Take(n); }
                    if (data == null) return DBNull.Value;
                    return !text ? data : unicode ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                }
            case 0x23: case 0x63: case 0x22: // TEXT, NTEXT, IMAGE
                {
                    I32(); if (type != 0x22) Take(5);
                    int n = I32();
                    if (n == -1) return DBNull.Value;
                    var data = Take(n);
                    return type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                }
            // Any parameter type not listed above ends the request with this exception, including
            // types such as xml or sql_variant that SQL Server accepts.
            default: throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    byte[] Plp()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n = I32(); n != 0; n = I32()) ms.Write(Take(n));
        return ms.ToArray();
    }

    decimal Money(int n) => n == 4 ? I32() / 10000m : (((long)I32() << 32) | (uint)I32()) / 10000m;

    DateTime DateTimeOf(int n)
    {
        if (n == 4) { int days = U16(); int minutes = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(minutes); }
        int d = I32(); uint t = (uint)I32();
        return new DateTime(1900, 1, 1).AddDays(d).AddTicks((long)Math.Round(t * (double)TimeSpan.TicksPerSecond / 300));
    }

    DateTime Date3() { int days = b[Pos] | (b[Pos + 1] << 8) | (b[Pos + 2] << 16); Pos += 3; return DateTime.MinValue.AddDays(days); }
}
