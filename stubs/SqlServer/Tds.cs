// Stand-in for SQL Server (the TDS endpoint handing the work to PostgreSQL):
// TDS packets, the tokens sent back and the value formats of parameters and rows.
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed record TdsMessage(byte Type, byte Status, byte[] Data);

/// <summary>Reads whole messages and writes responses cut into packets of the agreed size.</summary>
sealed class TdsStream
{
    readonly Stream _net;
    readonly MemoryStream _out = new();
    byte _packetId;
    public int PacketSize = 4096;

    public TdsStream(Stream net) { _net = net; }

    /// <summary>Whether the client has sent more (while a request runs, only an attention).</summary>
    public bool Pending => _net is System.Net.Sockets.NetworkStream n && n.DataAvailable;

    public TdsMessage Read()
    {
        var data = new MemoryStream();
        var header = new byte[8];
        do
        {
            if (!Fill(header)) return null;
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!Fill(body)) return null;
            data.Write(body);
        } while ((header[1] & 1) == 0);
        return new TdsMessage(header[0], header[1], data.ToArray());
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = _net.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    public void U8(int v) => _out.WriteByte((byte)v);
    public void U16(int v) => _out.Write(BitConverter.GetBytes((ushort)v));
    public void I32(long v) => _out.Write(BitConverter.GetBytes((int)v));
    public void I64(long v) => _out.Write(BitConverter.GetBytes(v));
    public void Bytes(ReadOnlySpan<byte> b) => _out.Write(b);
    public void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Sends full packets (type 4, tabular result); with end, the rest as the last one.</summary>
    public void Flush(bool end)
    {
        var buf = _out.GetBuffer();
        int len = (int)_out.Length, pos = 0, max = PacketSize - 8;
        while (len - pos > max || end)
        {
            int n = Math.Min(max, len - pos);
            bool last = end && pos + n == len;
            // The two SPID bytes of each packet header are always zero here, whereas SQL Server
            // puts the session's process ID there.
            _net.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, ++_packetId, 0 });
            _net.Write(buf, pos, n);
            pos += n;
            if (last) break;
        }
        var rest = buf[pos..len];
        _out.SetLength(0);
        _out.Write(rest);
    }

    public void Done(byte token, int status, int curCmd, long count)
    {
        U8(token); U16(status); U16(curCmd); I64(count);
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        U8(0xE3); U16(3 + 2 * (newValue.Length + oldValue.Length)); U8(type);
        BVarChar(newValue); BVarChar(oldValue);
    }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        U8(0xE3); U16(3 + newValue.Length + oldValue.Length); U8(type);
        U8(newValue.Length); Bytes(newValue); U8(oldValue.Length); Bytes(oldValue);
    }

    public void Error(int number, int cls, string message)
    {
        const string server = "SQLSTANDIN";
        // Every error here carries state 1, line number 1, no procedure name and a fixed server
        // name, while SQL Server reports the error's own state, its line within the batch and the
        // procedure it came from.
        U8(0xAA); U16(14 + 2 * message.Length + 2 * server.Length);
        I32(number); U8(1); U8(cls); U16(message.Length); Bytes(Encoding.Unicode.GetBytes(message));
        BVarChar(server); BVarChar(""); I32(1);
    }
}

/// <summary>A column sent back: 0x26 int, 0x68 bit, 0x6D float, 0xE7 nvarchar, 0x6F datetime,
/// 0x2A datetime2, 0x28 date, 0x29 time, 0x6C decimal or 0xA5 varbinary, with its length.</summary>
sealed record TdsColumn(string Name, int Type, int Size, int Scale)
{
    public bool Max => Size == 0xFFFF;
}

static class TdsValues
{
    /// <summary>
    /// Every nvarchar column is described with this one fixed collation, whereas SQL Server sends
    /// each column's own collation.
    /// </summary>
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public static readonly DateTime Base1900 = new(1900, 1, 1);

    /// <summary>The TDS column for a PostgreSQL result column, e.g. "character varying(30)", "numeric(18, 2)".</summary>
    public static TdsColumn ForPg(string name, string pgType)
    {
        var f = Regex.Match(pgType, @"\((\d+)(?:, *(\d+))?\)");
        int size = f.Success ? int.Parse(f.Groups[1].Value) : 0, scale = f.Groups[2].Success ? int.Parse(f.Groups[2].Value) : 10;
        var (type, len) = Regex.Replace(pgType, @"\(.*?\)", "") switch
        {
            "integer" => (0x26, 4),
            "bigint" => (0x26, 8),
            "smallint" => (0x26, 2),
            "boolean" => (0x68, 1),
            "double precision" => (0x6D, 8),
            "real" => (0x6D, 4),
            "numeric" => (0x6C, 17),
            "timestamp without time zone" or "timestamp with time zone" => size == 3 ? (0x6F, 8) : (0x2A, 8),
            "date" => (0x28, 3),
            "time without time zone" => (0x29, 5),
            "bytea" => (0xA5, 0xFFFF),
            _ => (0xE7, size is > 0 and <= 4000 ? size * 2 : 0xFFFF),
        };
        return new TdsColumn(name == "?column?" ? "" : name, type, len, Math.Min(scale, 38));
    }

    public static void ColMetadata(TdsStream w, IList<TdsColumn> cols)
    {
        w.U8(0x81); w.U16(cols.Count);
        foreach (var c in cols)
        {
            // Every column gets the nullable flag whatever its definition, while SQL Server sets
            // these flags per column, identity and updatability included.
            w.I32(0); w.U16(1); w.U8(c.Type); // user type, flags (nullable), type
            switch (c.Type)
            {
                case 0xE7: w.U16(c.Size); w.Bytes(Collation); break;
                case 0xA5: w.U16(c.Size); break;
                case 0x28: break;
                // Time and datetime2 columns always declare scale 7 here, while SQL Server
                // declares each column's own fractional-seconds scale.
                case 0x29 or 0x2A: w.U8(7); break;
                // Decimal columns always declare precision 38 and a 17-byte value length, whereas
                // SQL Server sends the column's own precision and the length that matches it.
                case 0x6C: w.U8(17); w.U8(38); w.U8(c.Scale); break;
                default: w.U8(c.Size); break;
            }
            w.BVarChar(c.Name);
        }
    }

    public static void Value(TdsStream w, TdsColumn c, object v)
    {
        if (v is DBNull || v == null)
        {
            if (c.Max) w.I64(-1);
            else if (c.Type is 0xE7 or 0xA5) w.U16(0xFFFF);
            else w.U8(0);
            return;
        }
        if (c.Type is 0xE7 or 0xA5)
        {
            var b = v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v));
            if (!c.Max) { w.U16(b.Length); w.Bytes(b); return; }
            w.I64(b.Length); // PLP: total length, one chunk, terminator
            if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
            w.I32(0);
            return;
        }
        w.U8(c.Size);
        switch (c.Type)
        {
            case 0x26: w.Bytes(BitConverter.GetBytes(Convert.ToInt64(v)).AsSpan(0, c.Size)); break;
            case 0x68: w.U8((bool)v ? 1 : 0); break;
            case 0x6D: w.Bytes(c.Size == 8 ? BitConverter.GetBytes(Convert.ToDouble(v)) : BitConverter.GetBytes(Convert.ToSingle(v))); break;
            case 0x6F: // days since 1900 and 1/300 seconds
                var d = (DateTime)v;
                long ticks = (d.TimeOfDay.Ticks * 3 + 50_000) / 100_000;
                int days = (d.Date - Base1900).Days;
                if (ticks >= 25_920_000) { ticks = 0; days++; }
                w.I32(days); w.I32(ticks);
                break;
            case 0x2A: Time(w, ((DateTime)v).TimeOfDay.Ticks); Days(w, (DateTime)v); break;
            case 0x28: Days(w, v is DateOnly o ? o.ToDateTime(TimeOnly.MinValue) : (DateTime)v); break;
            case 0x29: Time(w, v switch { TimeSpan t => t.Ticks, TimeOnly t => t.Ticks, _ => ((DateTime)v).TimeOfDay.Ticks }); break;
            case 0x6C:
                var big = new BigInteger(Math.Round((decimal)v * Pow10(c.Scale)));
                w.U8(big.Sign < 0 ? 0 : 1);
                var mag = new byte[16];
                BigInteger.Abs(big).TryWriteBytes(mag, out _, isUnsigned: true);
                w.Bytes(mag);
                break;
        }
    }

    static void Time(TdsStream w, long ticks) => w.Bytes(BitConverter.GetBytes(ticks).AsSpan(0, 5));
    static void Days(TdsStream w, DateTime d) => w.Bytes(BitConverter.GetBytes((int)(d.Ticks / TimeSpan.TicksPerDay)).AsSpan(0, 3));

    public static decimal Pow10(int n) { decimal p = 1; while (n-- > 0) p *= 10; return p; }
}

/// <summary>Reads the parts of client messages: LOGIN7 fields, ALL_HEADERS, RPC parameters.</summary>
sealed class TdsReader
{
    readonly byte[] _b;
    public int Pos;

    public TdsReader(byte[] b) { _b = b; }

    public bool More => Pos < _b.Length;
    public byte U8() => _b[Pos++];
    public int U16() { Pos += 2; return BitConverter.ToUInt16(_b, Pos - 2); }
    public int I32() { Pos += 4; return BitConverter.ToInt32(_b, Pos - 4); }
    public byte[] Take(int n) { Pos += n; return _b[(Pos - n)..Pos]; }
    public string Unicode(int chars) => Encoding.Unicode.GetString(Take(chars * 2));
    public string BVarChar() => Unicode(U8());

    public void SkipAllHeaders()
    {
        if (_b.Length >= 4 && BitConverter.ToInt32(_b) is var n && n >= 4 && n <= _b.Length) Pos = n;
    }

    /// <summary>A LOGIN7 string by the offset and length at the given place; a password is unscrambled.</summary>
    public string LoginField(int at, bool password = false)
    {
        int off = BitConverter.ToUInt16(_b, at), len = BitConverter.ToUInt16(_b, at + 2);
        var raw = _b[off..(off + 2 * len)];
        if (password)
            for (int i = 0; i < raw.Length; i++)
            {
                int x = raw[i] ^ 0xA5;
                raw[i] = (byte)(x << 4 | x >> 4);
            }
        return Encoding.Unicode.GetString(raw);
    }

    /// <summary>One RPC parameter (SqlClient sends the nullable forms): name, value, PostgreSQL type.</summary>
    public (string Name, object Value, NpgsqlDbType Type) Param()
    {
        var name = BVarChar();
        U8(); // status flags: output parameters are not used by the callers
        byte type = U8();
        if (type is 0xE7 or 0xA7 or 0xEF or 0xAF or 0xA5 or 0xAD or 0x63 or 0x23 or 0x22)
        {
            // ntext, text and image (long statements come as ntext) have 4-byte lengths; max is PLP.
            bool bin = type is 0xA5 or 0xAD or 0x22, lng = type is 0x63 or 0x23 or 0x22;
            int max = lng ? I32() : U16();
            if (!bin) Pos += 5; // collation
            byte[] raw = lng ? (I32() is var l && l >= 0 ? Take(l) : null)
                : max == 0xFFFF ? Plp() : U16() is var n && n != 0xFFFF ? Take(n) : null;
            // Non-Unicode text parameters are always decoded as Latin-1 here, and the collation
            // skipped just before is ignored, while SQL Server decodes them with that collation's
            // code page.
            object v = raw == null ? DBNull.Value
                : bin ? raw : type is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
            return (name, v, bin ? NpgsqlDbType.Bytea : NpgsqlDbType.Text);
        }
        int size = type is 0x28 or 0x29 or 0x2A ? 0 : U8(), scale = 0;
        if (type is 0x6C or 0x6A) { U8(); scale = U8(); }
        else if (type is 0x29 or 0x2A) scale = U8();
        // Parameter types outside this list, such as uniqueidentifier, money or datetimeoffset,
        // throw here, while SQL Server accepts them.
        var t = type switch
        {
            0x26 => size switch { 8 => NpgsqlDbType.Bigint, 4 => NpgsqlDbType.Integer, _ => NpgsqlDbType.Smallint },
            0x68 => NpgsqlDbType.Boolean,
            0x6D => size == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double,
            0x6C or 0x6A => NpgsqlDbType.Numeric,
            0x28 => NpgsqlDbType.Date,
            0x29 => NpgsqlDbType.Time,
            0x2A or 0x6F => NpgsqlDbType.Timestamp,
            _ => throw new NotSupportedException($"parameter type 0x{type:X2}"),
        };
        int len = U8();
        if (len == 0) return (name, DBNull.Value, t);
        var b = Take(len);
        object value = type switch
        {
            0x68 => b[0] != 0,
            0x26 => len switch { 1 => (short)b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
            0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
            0x6C or 0x6A => (b[0] == 0 ? -1 : 1) * (decimal)new BigInteger(b.AsSpan(1), isUnsigned: true) / TdsValues.Pow10(scale),
            0x28 => DateOnly.FromDayNumber((int)Days(b, 0)),
            0x29 => new TimeOnly(Units(b, len, scale)),
            0x2A => new DateTime(Days(b, len - 3) * TimeSpan.TicksPerDay + Units(b, len - 3, scale)),
            _ => TdsValues.Base1900.AddDays(BitConverter.ToInt32(b)).AddTicks((BitConverter.ToUInt32(b, 4) * 100_000L + 1) / 3),
        };
        return (name, value, t);
    }

    static long Days(byte[] b, int at) => b[at] | b[at + 1] << 8 | b[at + 2] << 16;

    /// <summary>A time of day in units of 10^-scale seconds, as 100 ns ticks.</summary>
    static long Units(byte[] b, int len, int scale)
    {
        long v = 0;
        for (int i = len - 1; i >= 0; i--) v = v << 8 | b[i];
        for (int s = scale; s < 7; s++) v *= 10;
        return v;
    }

    byte[] Plp()
    {
        Pos += 8; // total length, or -1 for NULL
        if (BitConverter.ToInt64(_b, Pos - 8) == -1) return null;
        var m = new MemoryStream();
        for (int n; (n = I32()) != 0;) m.Write(Take(n));
        return m.ToArray();
    }
}
