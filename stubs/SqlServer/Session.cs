// Stand-in for SQL Server (the TDS endpoint handing the work to PostgreSQL):
// one client connection: login, requests, transactions, and the T-SQL statements it runs.
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class SqlError : Exception
{
    public readonly int Number, Class;
    public SqlError(int number, string message, int cls = 16) : base(message) { Number = number; Class = cls; }
}

sealed class Cancelled : Exception { }

/// <summary>A variable or parameter; without a type, Npgsql takes it from the value.</summary>
sealed record Var(object Value, NpgsqlDbType? Type = null);

sealed class Session
{
    const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    // PRELOGIN answer: VERSION 11.0.2100, ENCRYPTION 2 (not supported), INSTOPT 0, MARS 0.
    static readonly byte[] PreLogin = { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 11, 0, 8, 0x34, 0, 0, 2, 0, 0 };
    static int _lastId;
    readonly int _id = Interlocked.Increment(ref _lastId);
    readonly TdsStream _tds;
    readonly Settings _cfg;
    NpgsqlConnection _pg;
    bool _inTran;
    long _tranId, _rowCount;
    byte _done; // DONE for statements of a batch, DONEINPROC inside sp_executesql

    public Session(Stream net, Settings cfg) { _tds = new TdsStream(net); _cfg = cfg; }

    void Log(string what, string text)
    {
        if (_cfg.Debug) Console.WriteLine($"[{_id}] {what}: {text}");
    }

    static Dictionary<string, Var> Vars() => new(StringComparer.OrdinalIgnoreCase);

    public void Run()
    {
        try
        {
            if (_tds.Read()?.Type != 18) return;
            _tds.Bytes(PreLogin);
            _tds.Flush(true);
            var m = _tds.Read();
            if (m?.Type != 16 || !Login(m)) return;
            while ((m = _tds.Read()) != null)
            {
                // RESETCONNECTION (0x08) of a pooled connection ends what the last user left open.
                if ((m.Status & 0x08) != 0 && _inTran) { _inTran = false; Raw("ROLLBACK"); }
                // A reset here only zeroes the row count, and a 0x08 reset also rolls back an open
                // transaction. SQL Server resets the whole session, but temporary tables and other
                // state on the PostgreSQL connection stay.
                if ((m.Status & 0x18) != 0) _rowCount = 0;
                var r = new TdsReader(m.Data);
                if (m.Type != 6) r.SkipAllHeaders();
                switch (m.Type)
                {
                    case 1:
                        _done = Done;
                        bool ok = RunBatch(Encoding.Unicode.GetString(m.Data, r.Pos, m.Data.Length - r.Pos), Vars());
                        _tds.Done(Done, ok ? 0 : 2, 0, 0);
                        break;
                    case 3: Rpc(r); break;
                    case 14: Transaction(r); break;
                    case 6: _tds.Done(Done, 0x20, 0, 0); break; // attention acknowledged
                    default: Fail(new SqlError(102, $"Unsupported TDS message type {m.Type}.")); _tds.Done(Done, 2, 0, 0); break;
                }
                _tds.Flush(true);
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.WriteLine($"[{_id}] connection ended: {e}"); }
        finally { _pg?.Dispose(); }
    }

    bool Login(TdsMessage m)
    {
        var r = new TdsReader(m.Data);
        string user = r.LoginField(40), password = r.LoginField(44, true), db = r.LoginField(68);
        if (db == "") db = "master";
        try
        {
            // Every login is checked against the one configured user name and password, not
            // against a table of logins as SQL Server does. A mismatch still gives error 18456 at
            // class 14.
            if (user != _cfg.User || password != _cfg.Password) throw new SqlError(18456, $"Login failed for user '{user}'.", 14);
            try { _pg = Databases.Open(_cfg, db); }
            catch (Exception e) when (e is not SqlError)
            {
                Console.WriteLine($"[{_id}] cannot open database {db}: {e.Message}");
                throw new SqlError(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11);
            }
        }
        catch (SqlError e)
        {
            Fail(e);
            _tds.Done(Done, 2, 0, 0);
            _tds.Flush(true);
            return false;
        }
        int size = BitConverter.ToInt32(m.Data, 8);
        size = size < 512 || size > 32767 ? 4096 : size;
        _tds.EnvChange(1, db, "master");
        _tds.EnvChange(7, TdsValues.Collation, Array.Empty<byte>());
        _tds.EnvChange(2, "us_english", "");
        _tds.EnvChange(4, size.ToString(), "4096");
        // LOGINACK: TDS 7.4, "Microsoft SQL Server" 11.0.2100, so EF picks manifest token 2012.
        const string name = "Microsoft SQL Server";
        _tds.U8(0xAD); _tds.U16(10 + 2 * name.Length); _tds.U8(1);
        _tds.Bytes(new byte[] { 0x74, 0, 0, 4 });
        _tds.BVarChar(name);
        _tds.Bytes(new byte[] { 11, 0, 8, 0x34 });
        _tds.Done(Done, 0, 0, 0);
        _tds.Flush(true);
        _tds.PacketSize = size;
        Log("login", db);
        return true;
    }

    void Fail(SqlError e)
    {
        Console.WriteLine($"[{_id}] error {e.Number}: {e.Message}");
        _tds.Error(e.Number, e.Class, e.Message);
    }

    /// <summary>RPC requests: sp_executesql (id 10 or by name) with the statement, its declarations and values.</summary>
    void Rpc(TdsReader r)
    {
        while (r.More)
        {
            int n = r.U16();
            // A procedure sent by id is recognised only for id 10. Any other id, such as those SQL
            // Server uses for sp_prepare or sp_execute, becomes '?' and fails with 2812, while SQL
            // Server runs them.
            string proc = n == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Unicode(n);
            r.U16();
            var ps = new List<(string Name, object Value, NpgsqlDbType Type)>();
            while (r.More && r.U8() is not (0x80 or 0xFF or 0xFE)) { r.Pos--; ps.Add(r.Param()); }
            _done = DoneInProc;
            bool ok = false;
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && ps.Count > 0 && ps[0].Value is string sql)
            {
                var vars = Vars();
                foreach (var p in ps.Skip(2)) vars[p.Name] = new Var(p.Value, p.Type);
                ok = RunBatch(sql, vars);
            }
            else Fail(new SqlError(2812, $"Could not find stored procedure '{proc}'."));
            _tds.U8(0x79); _tds.I32(ok ? 0 : -6); // RETURNSTATUS
            _tds.Done(DoneProc, ok ? 0 : 2, 0xE0, 0);
        }
    }

    /// <summary>Transaction manager requests: begin (5), commit (7), rollback (8).</summary>
    void Transaction(TdsReader r)
    {
        int type = r.U16();
        try
        {
            if (type == 5) Begin(r.U8());
            else if (type is 7 or 8) End(type == 7);
            else throw new SqlError(102, $"Unsupported transaction manager request {type}.");
            _tds.Done(Done, 0, 0, 0);
        }
        catch (SqlError e)
        {
            Fail(e);
            _tds.Done(Done, 2, 0, 0);
        }
    }

    void Begin(int isolation)
    {
        if (_inTran) throw new SqlError(3902, "A transaction is already open on this connection.");
        // Read uncommitted (1) and "no change" (0) both begin READ COMMITTED, so dirty reads never
        // happen here. Snapshot (5) becomes REPEATABLE READ, which PostgreSQL runs as snapshot
        // isolation.
        Raw("BEGIN ISOLATION LEVEL " + (isolation switch { 3 or 5 => "REPEATABLE READ", 4 => "SERIALIZABLE", _ => "READ COMMITTED" }));
        _inTran = true;
        _tds.EnvChange(8, BitConverter.GetBytes(++_tranId), Array.Empty<byte>());
    }

    void End(bool commit)
    {
        if (!_inTran) throw new SqlError(commit ? 3902 : 3903, "The transaction request has no corresponding BEGIN TRANSACTION.");
        _inTran = false;
        Raw(commit ? "COMMIT" : "ROLLBACK");
        _tds.EnvChange((byte)(commit ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(_tranId));
    }

    void Raw(string sql)
    {
        if (!sql.Contains("standin_stmt")) Log("pg", sql);
        using var cmd = new NpgsqlCommand(sql, _pg);
        cmd.ExecuteNonQuery();
    }

    /// <summary>Runs a batch; an error ends it and is sent as the ERROR token.</summary>
    bool RunBatch(string sql, Dictionary<string, Var> vars)
    {
        Log("T-SQL", sql);
        try
        {
            foreach (var s in Tsql.Split(Tsql.Tokenize(sql))) Exec(s, vars);
            return true;
        }
        catch (Cancelled)
        {
            return true; // the attention that follows is answered by DONE with the attention bit
        }
        catch (Exception e) when (e is not IOException)
        {
            Fail(e as SqlError ?? (e is PostgresException p ? Map(p) : new SqlError(50000, e.Message)));
            return false;
        }
    }

    /// <summary>One statement: the few T-SQL forms run here, everything else is translated and run.</summary>
    void Exec(List<Tok> s, Dictionary<string, Var> vars)
    {
        var w1 = s.Count > 1 ? s[1] : null;
        switch (s[0].Up)
        {
            case "DECLARE": // DECLARE @a type [= value], ...
                foreach (var (a, b) in Tsql.Args(s, Tsql.Match(s), 1, s.Count))
                {
                    int eq = s.FindIndex(a, b - a, k => k.IsOp("="));
                    vars[s[a].Text] = eq > 0 ? Eval(s.GetRange(eq + 1, b - eq - 1), vars) : new Var(DBNull.Value);
                }
                return;
            // Unlike SQL Server, USE switches no database, PRINT sends no message and SET changes
            // no option here; the statement is dropped.
            case "SET" or "PRINT" or "USE":
                return; // session options and messages: nothing the callers read back
            case "IF": // IF cond stmt [ELSE stmt]
                int c = Tsql.CondEnd(s, 0), e = Tsql.End(s, c);
                var cond = Tsql.Tokenize("CASE WHEN");
                cond.AddRange(s.GetRange(1, c - 1));
                cond.AddRange(Tsql.Tokenize("THEN 1 ELSE 0 END"));
                if (Convert.ToInt32(Eval(cond, vars).Value) == 1) Exec(s.GetRange(c, e - c), vars);
                else if (e < s.Count && s[e].Is("ELSE")) Exec(s.GetRange(e + 1, s.Count - e - 1), vars);
                return;
            case "EXEC" or "EXECUTE":
                Execute(s, vars);
                return;
            case "CREATE" when w1.Is("DATABASE"):
                if (!Databases.Create(_cfg, s[2].Text)) throw new SqlError(1801, $"Database '{s[2].Text}' already exists.");
                _tds.Done(_done, 1, 0, 0);
                return;
            case "ALTER" when w1.Is("DATABASE"): // options such as read_committed_snapshot
                return;
            case "SELECT" when w1?.Kind == K.Var && s.Count > 2 && s[2].IsOp("="):
                SelectInto(s, vars);
                return;
        }
        Query(s, vars);
    }

    /// <summary>EXECUTE (string expression) or EXECUTE sp_executesql N'...': a batch of its own.</summary>
    void Execute(List<Tok> s, Dictionary<string, Var> vars)
    {
        var m = Tsql.Match(s);
        // For EXECUTE sp_executesql only the first argument, the statement text, is read. The
        // parameter declarations and values SQL Server would bind are ignored, and the text runs
        // with no variables, so any parameter it uses fails with 137.
        int end = s[1].IsOp("(") ? m[1]
            : s[1].Text.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) ? Tsql.Args(s, m, 2, s.Count)[0].Item2
            : throw new SqlError(2812, $"Could not find stored procedure '{s[1].Text}'.");
        var sql = Eval(s.GetRange(2, end - 2), vars).Value as string;
        Log("T-SQL", sql);
        foreach (var st in Tsql.Split(Tsql.Tokenize(sql ?? ""))) Exec(st, Vars());
    }

    /// <summary>SELECT @a = x, @b = y [FROM ...]: every row assigns, so the last row stays.</summary>
    void SelectInto(List<Tok> s, Dictionary<string, Var> vars)
    {
        var m = Tsql.Match(s);
        int end = 1;
        while (end < s.Count && !(s[end].Is("FROM") || s[end].Is("WHERE"))) end = s[end].IsOp("(") ? m[end] + 1 : end + 1;
        var names = new List<string>();
        var q = new List<Tok> { s[0] };
        foreach (var (a, b) in Tsql.Args(s, m, 1, end))
        {
            if (q.Count > 1) q.Add(new(K.Op, ","));
            names.Add(s[a].Text);
            q.AddRange(s.GetRange(a + 2, b - a - 2));
        }
        q.AddRange(s.GetRange(end, s.Count - end));
        _rowCount = 0;
        Pg(q, vars, rd =>
        {
            for (; rd.Read(); _rowCount++)
                for (int i = 0; i < names.Count; i++) vars[names[i]] = new Var(rd.GetValue(i));
        });
    }

    Var Eval(List<Tok> expr, Dictionary<string, Var> vars)
    {
        var v = new Var(DBNull.Value);
        Pg(Tsql.Tokenize("SELECT").Concat(expr).ToList(), vars, rd =>
        {
            if (rd.Read()) v = new Var(rd.GetValue(0));
        });
        return v;
    }

    void Query(List<Tok> s, Dictionary<string, Var> vars)
    {
        var kind = s[0].Up;
        Pg(s, vars, rd =>
        {
            if (rd.FieldCount > 0)
            {
                _rowCount = Rows(rd);
                _tds.Done(_done, 0x11, 0xC1, _rowCount);
                return;
            }
            _rowCount = Math.Max(0, rd.RecordsAffected);
            int cmd = kind switch { "INSERT" => 0xC3, "UPDATE" => 0xC5, "DELETE" => 0xC4, _ => 0 };
            _tds.Done(_done, cmd > 0 ? 0x11 : 0x01, cmd, cmd > 0 ? _rowCount : 0);
        });
    }

    /// <summary>A @variable (or @@ROWCOUNT) becomes a PostgreSQL parameter $n.</summary>
    string Bind(string name, Dictionary<string, Var> vars, List<NpgsqlParameter> ps)
    {
        // Only @@ROWCOUNT is answered here. Any other name must be a declared variable, so another
        // @@ name given to Bind fails with 137 where SQL Server would return its value.
        var v = name.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase) ? new Var((int)_rowCount)
            : vars.TryGetValue(name, out var x) ? x : throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
        var p = new NpgsqlParameter { Value = v.Value };
        if ((v.Type ?? (v.Value is DBNull ? NpgsqlDbType.Text : (NpgsqlDbType?)null)) is { } t) p.NpgsqlDbType = t;
        ps.Add(p);
        return "$" + ps.Count;
    }

    /// <summary>Translates and runs one statement; inside a transaction a failed one is undone alone.</summary>
    void Pg(List<Tok> stmt, Dictionary<string, Var> vars, Action<NpgsqlDataReader> read)
    {
        var ps = new List<NpgsqlParameter>();
        var sql = Translator.Run(stmt, n => Bind(n, vars, ps));
        if (_inTran) Raw("SAVEPOINT standin_stmt");
        Log("pg", sql);
        try
        {
            using (var cmd = new NpgsqlCommand(sql, _pg) { CommandTimeout = 0 })
            {
                cmd.Parameters.AddRange(ps.ToArray());
                // Anything the client sends meanwhile is an attention: it cancels the statement.
                using var watch = new Timer(_ => { if (_tds.Pending) cmd.Cancel(); }, null, 100, 100);
                using var rd = cmd.ExecuteReader();
                read(rd);
            }
            if (_inTran) Raw("RELEASE SAVEPOINT standin_stmt");
        }
        catch (Exception e) when (e is NpgsqlException or OperationCanceledException)
        {
            if (_inTran) Raw("ROLLBACK TO SAVEPOINT standin_stmt");
            if (e is OperationCanceledException || (e as PostgresException)?.SqlState == "57014") throw new Cancelled();
            throw e is PostgresException p ? Map(p) : new SqlError(50000, e.Message);
        }
    }

    long Rows(NpgsqlDataReader rd)
    {
        var cols = Enumerable.Range(0, rd.FieldCount).Select(i => TdsValues.ForPg(rd.GetName(i), rd.GetDataTypeName(i))).ToList();
        TdsValues.ColMetadata(_tds, cols);
        long n = 0;
        var row = new object[cols.Count];
        for (; rd.Read(); n++)
        {
            rd.GetValues(row); // all first: a value that fails to read must not leave half a row sent
            _tds.U8(0xD1);
            for (int i = 0; i < cols.Count; i++) TdsValues.Value(_tds, cols[i], row[i]);
            _tds.Flush(false);
        }
        return n;
    }

    /// <summary>A PostgreSQL error as the SQL Server error that callers test for.</summary>
    static SqlError Map(PostgresException e)
    {
        var m = Regex.Match(e.MessageText, "\"([^\"]*)\"|column (\\S+)");
        var name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
        // A SQLSTATE not listed comes out as error 50000 with the PostgreSQL text and state, not
        // the number SQL Server would raise.
        return e.SqlState switch
        {
            "42P01" => new SqlError(208, $"Invalid object name '{name}'."),
            "42703" => new SqlError(207, $"Invalid column name '{name}'."),
            "23505" => new SqlError(2627, $"Violation of PRIMARY KEY or UNIQUE constraint '{e.ConstraintName}'. {e.Detail}", 14),
            "23503" => new SqlError(547, $"The statement conflicted with the FOREIGN KEY constraint \"{e.ConstraintName}\". {e.Detail}"),
            "23502" => new SqlError(515, $"Cannot insert the value NULL into column '{e.ColumnName}', table '{e.SchemaName}.{e.TableName}'."),
            "23514" when e.ConstraintName == "datetime_range" =>
                new SqlError(242, "The conversion of a datetime2 data type to a datetime data type resulted in an out-of-range value."),
            "23514" => new SqlError(547, $"The statement conflicted with the CHECK constraint \"{e.ConstraintName}\"."),
            "22001" => new SqlError(8152, "String or binary data would be truncated."),
            "42601" => new SqlError(102, $"Incorrect syntax: {e.MessageText}", 15),
            _ => new SqlError(50000, $"{e.MessageText} (PostgreSQL {e.SqlState})"),
        };
    }
}
