// Stand-in for SQL Server (the TDS endpoint handing the work to PostgreSQL):
// T-SQL tokens, statement boundaries and the translation of one statement to PostgreSQL.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

enum K { Word, Ident, Str, Num, Hex, Var, Op }

sealed record Tok(K Kind, string Text)
{
    public string Up => Text.ToUpperInvariant();
    public bool Is(string word) => Kind == K.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string op) => Kind == K.Op && Text == op;
}

static class Tsql
{
    static readonly Regex Lexer = new(
        @"\s+|--[^\n]*|/\*.*?\*/|\[(?:[^\]]|\]\])*\]|""(?:[^""]|"""")*""|N?'(?:[^']|'')*'|0x[0-9a-f]*"
        + @"|(?:\d+\.?\d*|\.\d+)(?:e[+-]?\d+)?|[@#\w][@#$\w]*|<>|[<>!]=|.",
        RegexOptions.Singleline | RegexOptions.IgnoreCase);

    public static List<Tok> Tokenize(string s)
    {
        var r = new List<Tok>();
        foreach (Match m in Lexer.Matches(s))
        {
            var v = m.Value;
            char c = v[0];
            if (char.IsWhiteSpace(c) || v.StartsWith("--") || v.StartsWith("/*")) continue;
            r.Add(c switch
            {
                '[' => new(K.Ident, v[1..^1].Replace("]]", "]")),
                '"' => new(K.Ident, v[1..^1].Replace("\"\"", "\"")),
                '\'' => new(K.Str, v[1..^1].Replace("''", "'")),
                'N' or 'n' when v.Length > 1 && v[1] == '\'' => new(K.Str, v[2..^1].Replace("''", "'")),
                '@' => new(K.Var, v),
                '0' when v.Length > 1 && (v[1] | 0x20) == 'x' => new(K.Hex, v[2..]),
                _ when char.IsDigit(c) || (c == '.' && v.Length > 1) => new(K.Num, v),
                _ when char.IsLetter(c) || c is '_' or '#' => new(K.Word, v),
                _ => new(K.Op, v),
            });
        }
        return r;
    }

    /// <summary>
    /// Only these keywords start a new statement when no semicolon separates two statements; SQL
    /// Server also starts statements with others, such as WITH, BEGIN, WHILE, RETURN or GRANT.
    /// </summary>
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "DECLARE", "IF", "EXEC", "EXECUTE",
        "SET", "PRINT", "USE", "TRUNCATE", "MERGE",
    };

    public static List<List<Tok>> Split(List<Tok> t)
    {
        var r = new List<List<Tok>>();
        for (int i = 0, e; i < t.Count; i = e)
        {
            if (t[i].IsOp(";")) { e = i + 1; continue; }
            e = End(t, i);
            r.Add(t.GetRange(i, e - i));
        }
        return r;
    }

    /// <summary>Where the statement starting at i ends: at ";" or at the keyword of the next one
    /// (statements need no separator in T-SQL); an IF includes its statement and ELSE.</summary>
    public static int End(List<Tok> t, int i)
    {
        if (t[i].Is("IF"))
        {
            int e = CondEnd(t, i);
            e = e < t.Count ? End(t, e) : e;
            return e < t.Count && t[e].Is("ELSE") ? End(t, e + 1) : e;
        }
        int depth = 0, cases = 0;
        bool values = false;
        for (int j = i + 1; j < t.Count; j++)
        {
            var k = t[j];
            if (k.IsOp("(")) depth++;
            else if (k.IsOp(")")) depth--;
            else if (depth > 0) continue;
            else if (k.IsOp(";") || (k.Is("ELSE") && cases == 0)) return j;
            else if (k.Is("CASE")) cases++;
            else if (k.Is("END")) cases--;
            else if (k.Is("VALUES")) values = true;
            else if (Starts(t, i, j, values)) return j;
        }
        return t.Count;
    }

    /// <summary>Where the condition of the IF at i ends and its statement begins.</summary>
    public static int CondEnd(List<Tok> t, int i)
    {
        int depth = 0, j = i + 1;
        for (; j < t.Count; j++)
        {
            if (t[j].IsOp("(")) depth++;
            else if (t[j].IsOp(")")) depth--;
            else if (depth == 0 && j > i + 1 && Starts(t, i, j, true)) break;
        }
        return j;
    }

    static bool Starts(List<Tok> t, int s, int j, bool values)
    {
        var k = t[j];
        if (k.Kind != K.Word || !Starters.Contains(k.Text)) return false;
        var prev = t[j - 1];
        return k.Up switch
        {
            "SELECT" => !(prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))
                && !(t[s].Is("INSERT") && !values), // INSERT ... SELECT
            "SET" => !t[s].Is("UPDATE"),
            "DELETE" or "UPDATE" => !prev.Is("ON"), // ON DELETE CASCADE
            "ALTER" => !(j + 1 < t.Count && t[j + 1].Is("COLUMN")),
            "DROP" => !t[s].Is("ALTER"),
            _ => true,
        };
    }

    /// <summary>For each parenthesis the index of its partner.</summary>
    public static int[] Match(List<Tok> t)
    {
        var m = new int[t.Count];
        var open = new Stack<int>();
        for (int i = 0; i < t.Count; i++)
        {
            // A ")" with no open partner is skipped here, while SQL Server rejects it as a syntax
            // error.
            if (t[i].IsOp("(")) open.Push(i);
            else if (t[i].IsOp(")") && open.Count > 0) { int o = open.Pop(); m[o] = i; m[i] = o; }
        }
        // SQL Server's error 102 names the token near which the syntax is wrong; here the message
        // is always the same.
        if (open.Count > 0) throw new SqlError(102, "Incorrect syntax: a parenthesis is not closed.");
        return m;
    }

    /// <summary>The top-level comma separated parts of t[a..b).</summary>
    public static List<(int, int)> Args(List<Tok> t, int[] m, int a, int b)
    {
        var r = new List<(int, int)>();
        int st = a;
        for (int i = a; i < b; i++)
        {
            if (t[i].IsOp("(")) i = m[i];
            else if (t[i].IsOp(",")) { r.Add((st, i)); st = i + 1; }
        }
        r.Add((st, b));
        return r;
    }

    /// <summary>The PostgreSQL type for a SQL Server type name and its arguments, or null.</summary>
    public static string PgType(string name, List<string> args)
    {
        string a0 = args.FirstOrDefault()?.ToUpperInvariant();
        // Fractional-second precision is capped at 6 here, and a missing precision also gives 6,
        // while SQL Server allows up to 7 for datetime2 and time and takes 7 when none is given.
        int p = Math.Min(6, int.TryParse(a0, out var x) ? x : 7);
        // NVARCHAR or VARCHAR without a length becomes unbounded text here, whereas SQL Server
        // gives it length 1 in a declaration and 30 in CAST or CONVERT; TINYINT becomes smallint,
        // which accepts negatives and values above 255 that SQL Server rejects; unlisted types
        // such as money or datetimeoffset give null.
        return name.ToUpperInvariant() switch
        {
            "NVARCHAR" or "VARCHAR" => a0 is null or "MAX" ? "text" : $"varchar({a0})",
            "NCHAR" or "CHAR" => $"char({a0 ?? "1"})",
            "NTEXT" or "TEXT" or "XML" => "text",
            "VARBINARY" or "BINARY" or "IMAGE" => "bytea",
            "INT" => "integer",
            "BIGINT" => "bigint",
            "SMALLINT" or "TINYINT" => "smallint",
            "BIT" => "boolean",
            "FLOAT" => "double precision",
            "REAL" => "real",
            "DECIMAL" or "NUMERIC" => $"numeric({(args.Count > 0 ? string.Join(",", args) : "18,0")})",
            "DATETIME" or "SMALLDATETIME" => "sys.datetime",
            "DATETIME2" => $"timestamp({p})",
            "DATE" => "date",
            "TIME" => $"time({p})",
            "UNIQUEIDENTIFIER" => "uuid",
            _ => null,
        };
    }
}

/// <summary>Translates one T-SQL statement; @variables become the text the binder gives back.</summary>
sealed class Translator
{
    readonly List<Tok> _t;
    readonly int[] _m;
    readonly Func<string, string> _bind;
    readonly bool _ddl;
    bool _quoteNums;

    Translator(List<Tok> t, Func<string, string> bind)
    {
        _t = t;
        _m = Tsql.Match(t);
        _bind = bind;
        _ddl = t.Count > 1 && (t[0].Is("CREATE") || t[0].Is("ALTER")) && t[1].Is("TABLE");
    }

    public static string Run(List<Tok> t, Func<string, string> bind)
    {
        t = new List<Tok>(t);
        if (t.Count > 1 && (t[0].Is("INSERT") && !t[1].Is("INTO") || t[0].Is("DELETE") && !t[1].Is("FROM")))
            t.Insert(1, new(K.Word, t[0].Is("INSERT") ? "INTO" : "FROM"));
        var x = new Translator(t, bind);
        if (t.Count > 3 && t[0].Is("ALTER") && t[1].Is("TABLE")) return x.AlterTable();
        return x.Emit(0, t.Count);
    }

    string AlterTable()
    {
        int e = 3;
        while (e + 1 < _t.Count && _t[e].IsOp(".")) e += 2;
        string table = "ALTER TABLE " + Emit(2, e);
        var a = _t[e];
        if (a.Is("ALTER") && _t[e + 1].Is("COLUMN"))
        {
            // ALTER COLUMN c type [NOT] NULL: type and nullability are separate actions here.
            string col = Emit(e + 2, e + 3);
            var (type, end) = Type(e + 3);
            string sql = $"{table} ALTER COLUMN {col} TYPE {type} USING {col}::{type}";
            bool notNull = end + 1 < _t.Count && _t[end].Is("NOT");
            if (notNull || (end < _t.Count && _t[end].Is("NULL")))
                sql += $", ALTER COLUMN {col} {(notNull ? "SET" : "DROP")} NOT NULL";
            return sql;
        }
        if (a.Is("ADD") && _t[e + 1].Is("CONSTRAINT") && e + 3 < _t.Count && _t[e + 3].Is("DEFAULT"))
        {
            int f = _t.FindIndex(e + 4, k => k.Is("FOR"));
            return $"{table} ALTER COLUMN {Emit(f + 1, f + 2)} SET DEFAULT {Emit(e + 4, f)}";
        }
        if (a.Is("DROP") && _t[e + 1].Is("CONSTRAINT"))
        {
            // A column default or a real constraint: the compatibility procedure tells them apart.
            var name = string.Concat(_t.Skip(2).Take(e - 2).Select(k => k.Kind == K.Ident ? $"[{k.Text.Replace("]", "]]")}]" : k.Text));
            return $"CALL sys.drop_constraint({Lit(name)}, {Lit(_t[e + 2].Text)})";
        }
        return Emit(0, _t.Count);
    }

    static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

    static void Add(StringBuilder sb, string s)
    {
        if (sb.Length > 0 && sb[^1] != '.' && s is not ("." or ",")) sb.Append(' ');
        sb.Append(s);
    }

    Tok At(int i) => i >= 0 && i < _t.Count ? _t[i] : null;

    /// <summary>The type at i (a name and optional arguments): its PostgreSQL form and where it ends.</summary>
    (string, int) Type(int i)
    {
        int end = At(i + 1)?.IsOp("(") == true ? _m[i + 1] + 1 : i + 1;
        var args = _t.Skip(i + 2).Take(end - i - 3).Where(k => !k.IsOp(",")).Select(k => k.Text).ToList();
        return (Tsql.PgType(_t[i].Text, args) ?? throw new SqlError(2715, $"Cannot find data type {_t[i].Text}."), end);
    }

    /// <summary>A type right after a column name in CREATE TABLE / ALTER TABLE.</summary>
    bool IsType(int i) => _ddl && i >= 2 && _t[i].Kind is K.Word or K.Ident && _t[i - 1].Kind is K.Word or K.Ident
        && (_t[i - 2].IsOp("(") || _t[i - 2].IsOp(",") || _t[i - 2].Is("ADD") || _t[i - 2].Is("COLUMN"))
        && Tsql.PgType(_t[i].Text, new()) != null;

    /// <summary>A number that alone is a value to store (VALUES item, SET c = n, DEFAULT n) is quoted,
    /// so PostgreSQL takes it as any column type: 0 and 1 for bit (boolean) columns too.</summary>
    bool Stored(int i, int end)
    {
        var p = At(i - 1);
        var n = At(end);
        return p != null && (p.Is("DEFAULT") || _quoteNums && (p.IsOp("(") || p.IsOp(",") || p.IsOp("="))
            && (n == null || n.IsOp(",") || n.IsOp(")") || n.Kind == K.Word));
    }

    string Emit(int a, int b)
    {
        var sb = new StringBuilder();
        string limit = null;
        for (int i = a; i < b; i++)
        {
            var k = _t[i];
            if (IsType(i))
            {
                var (type, end) = Type(i);
                Add(sb, type);
                i = end - 1;
                continue;
            }
            switch (k.Kind)
            {
                case K.Ident: Add(sb, "\"" + k.Text.Replace("\"", "\"\"") + "\""); break;
                case K.Str: Add(sb, Lit(k.Text)); break;
                case K.Hex: Add(sb, $"'\\x{k.Text}'::bytea"); break;
                case K.Var: Add(sb, _bind(k.Text)); break;
                case K.Num: Add(sb, Stored(i, i + 1) ? Lit(k.Text) : k.Text); break;
                case K.Op when k.Text == "(":
                    Add(sb, "(" + Emit(i + 1, _m[i]) + ")");
                    i = _m[i];
                    break;
                case K.Op when k.Text == "-" && At(i + 1)?.Kind == K.Num && Stored(i, i + 2):
                    Add(sb, Lit("-" + _t[++i].Text));
                    break;
                case K.Op: Add(sb, k.Text); break;
                default: i = Word(sb, i, ref limit); break;
            }
        }
        if (limit != null) Add(sb, "LIMIT " + limit);
        return sb.ToString();
    }

    int Word(StringBuilder sb, int i, ref string limit)
    {
        var k = _t[i];
        int close = At(i + 1)?.IsOp("(") == true ? _m[i + 1] : -1;
        switch (k.Up)
        {
            case "SELECT":
                _quoteNums = false;
                Add(sb, k.Text);
                int j = i + 1;
                if (At(j)?.Is("DISTINCT") == true) Add(sb, _t[j++].Text);
                if (At(j)?.Is("TOP") != true) return j - 1;
                // TOP (n) becomes LIMIT n at the end of this SELECT's scope.
                int after = At(j + 1).IsOp("(") ? _m[j + 1] + 1 : j + 2;
                limit = Emit(j + 1, after);
                return after - 1;
            case "COUNT" when close > 0: // SQL Server's COUNT is int; EF reads it so
                Add(sb, $"CAST(count({Emit(i + 2, close)}) AS int)");
                return close;
            case "COUNT_BIG" when close > 0: Add(sb, "count"); return i;
            case "ISNULL" when close > 0: Add(sb, "coalesce"); return i;
            case "CAST" when close > 0:
                int @as = _t.FindLastIndex(close - 1, close - i - 2, t => t.Is("AS"));
                Add(sb, $"CAST({Emit(i + 2, @as)} AS {Type(@as + 1).Item1})");
                return close;
            case "CONVERT" when close > 0: // CONVERT(type, value[, style])
                // The optional style argument is ignored here, while SQL Server uses it to choose
                // the format of dates and numbers in the conversion.
                var args = Tsql.Args(_t, _m, i + 2, close);
                Add(sb, $"CAST({Emit(args[1].Item1, args[1].Item2)} AS {Type(args[0].Item1).Item1})");
                return close;
            case "IDENTITY":
                Add(sb, "GENERATED BY DEFAULT AS IDENTITY");
                return close > 0 ? close : i;
            case "CLUSTERED" or "NONCLUSTERED":
                return i;
            case "VALUES" when _t[0].Is("INSERT"):
            case "SET" when _t[0].Is("UPDATE"):
                _quoteNums = true;
                break;
            case "WHERE" or "FROM":
                _quoteNums = false;
                break;
        }
        Add(sb, k.Text);
        return i;
    }
}
