/*
 * Keeps databases, super tables and their sub tables in memory and runs a small subset of TDengine
 * SQL against them, under one lock, returning an anonymous object shaped like a REST answer with
 * code, column_meta, data and rows, or code and desc on a SqlException. Unlike TDengine, nothing
 * is written to disk, so all data is lost when the process ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TDengine
{
    internal class Column
    {
        public string Name;
        public string Type;     // TIMESTAMP, INT, INT UNSIGNED, BIGINT, FLOAT, DOUBLE, BOOL, VARCHAR, NCHAR...
        public int Length;
        public bool IsTag;
    }

    internal class STable
    {
        public string Name;
        public List<Column> Columns = new List<Column>();   // the first is the TIMESTAMP key
        public List<Column> Tags = new List<Column>();
    }

    internal class SubTable
    {
        public string Name;
        public STable Super;
        public object[] TagValues;
        // Rows by their timestamp; a row written again with the same timestamp replaces the old one.
        public SortedDictionary<long, object[]> Rows = new SortedDictionary<long, object[]>();
    }

    internal class Database
    {
        public string Name;
        public string Precision;
        public Dictionary<string, STable> STables = new Dictionary<string, STable>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, SubTable> Tables = new Dictionary<string, SubTable>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The server's state and the statements it understands. Names are matched without regard to case.
    /// </summary>
    internal class Engine
    {
        private const int ErrNoDb = 0x0388, ErrDbExists = 0x0396, ErrTableExists = 0x2602, ErrNoTable = 0x2603, ErrColumn = 0x2604, ErrValue = 0x2605;
        private static readonly DateTime _epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// All data lives only in these dictionaries; TDengine keeps databases on disk across
        /// restarts.
        /// </summary>
        private readonly Dictionary<string, Database> _dbs = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
        private readonly object _lock = new object();

        /// <summary>
        /// Runs one statement with strDefaultDb (from the URL, may be null) for unqualified names; the
        /// REST answer object.
        /// </summary>
        public object Run(string strDefaultDb, string strSql)
        {
            try
            {
                lock (_lock)
                {
                    Tokens t = new Tokens(strSql);
                    List<Column> meta;
                    List<object[]> rows;
                    string strPrecision = "ms";
                    if (t.Take("SELECT"))
                    {
                        rows = Select(t, strDefaultDb, out meta, ref strPrecision);
                    }
                    else if (t.Take("DESCRIBE") || t.Take("DESC"))
                    {
                        rows = Describe(t, strDefaultDb, out meta);
                    }
                    else
                    {
                        int nAffected;
                        if (t.Take("CREATE"))
                        {
                            // Only CREATE DATABASE and CREATE STABLE are accepted here, because
                            // CreateSTable requires the STABLE keyword. TDengine also has CREATE
                            // TABLE for normal tables and for sub tables, which this stub rejects
                            // as a syntax error; sub tables can only come into being through
                            // INSERT ... USING.
                            nAffected = t.Take("DATABASE") ? CreateDatabase(t) : CreateSTable(t, strDefaultDb);
                        }
                        else if (t.Take("ALTER"))
                        {
                            nAffected = AlterSTable(t, strDefaultDb);
                        }
                        else if (t.Take("INSERT"))
                        {
                            nAffected = Insert(t, strDefaultDb);
                        }
                        else
                        {
                            // Statements such as DROP, USE, SHOW and DELETE, which TDengine
                            // supports, end up here as an error.
                            throw t.Unexpected("CREATE, ALTER, INSERT, SELECT or DESCRIBE");
                        }
                        meta = new List<Column> { new Column { Name = "affected_rows", Type = "INT", Length = 4 } };
                        rows = new List<object[]> { new object[] { nAffected } };
                    }
                    return new
                    {
                        code = 0,
                        column_meta = meta.Select(c => new object[] { c.Name, c.Type, c.Length }),
                        data = rows.Select(r => r.Select((v, i) => meta[i].Type == "TIMESTAMP" && v is long l ? FormatTime(l, strPrecision) : v)),
                        rows = rows.Count,
                    };
                }
            }
            catch (SqlException ex)
            {
                return new { code = ex.Code, desc = ex.Message };
            }
        }

        // CREATE DATABASE [IF NOT EXISTS] db [PRECISION 'ms'|'us'|'ns']
        private int CreateDatabase(Tokens t)
        {
            bool bIfNotExists = IfNotExists(t);
            string strName = t.Name();
            string strPrecision = "ms";
            if (t.Take("PRECISION"))
            {
                strPrecision = t.Next().Text.ToLowerInvariant();
                if (strPrecision != "ms" && strPrecision != "us" && strPrecision != "ns")
                {
                    throw new SqlException(ErrValue, "Invalid precision: " + strPrecision);
                }
            }
            t.End();
            if (_dbs.ContainsKey(strName))
            {
                if (bIfNotExists)
                {
                    return 0;
                }
                throw new SqlException(ErrDbExists, "Database already exists: " + strName);
            }
            _dbs[strName] = new Database { Name = strName, Precision = strPrecision };
            return 0;
        }

        // CREATE STABLE [IF NOT EXISTS] st (ts TIMESTAMP, col type, ...) TAGS (tag type, ...)
        private int CreateSTable(Tokens t, string strDefaultDb)
        {
            t.Expect("STABLE");
            bool bIfNotExists = IfNotExists(t);
            Database db = Db(t, strDefaultDb, out string strName);
            STable st = new STable { Name = strName };
            t.ExpectPunct("(");
            do
            {
                st.Columns.Add(ColumnDef(t, false));
            }
            while (t.TakePunct(","));
            t.ExpectPunct(")");
            t.Expect("TAGS");
            t.ExpectPunct("(");
            do
            {
                st.Tags.Add(ColumnDef(t, true));
            }
            while (t.TakePunct(","));
            t.ExpectPunct(")");
            t.End();
            if (st.Columns[0].Type != "TIMESTAMP")
            {
                throw new SqlException(ErrColumn, "The first column must be a TIMESTAMP");
            }
            List<string> listNames = st.Columns.Concat(st.Tags).Select(c => c.Name.ToLowerInvariant()).ToList();
            if (listNames.Distinct().Count() != listNames.Count)
            {
                throw new SqlException(ErrColumn, "Duplicated column names");
            }
            if (db.STables.ContainsKey(strName) || db.Tables.ContainsKey(strName))
            {
                if (bIfNotExists)
                {
                    return 0;
                }
                throw new SqlException(ErrTableExists, "Table already exists: " + strName);
            }
            db.STables[strName] = st;
            return 0;
        }

        // ALTER STABLE st ADD COLUMN|TAG name type
        private int AlterSTable(Tokens t, string strDefaultDb)
        {
            // Only ADD COLUMN and ADD TAG are handled, whereas TDengine's ALTER STABLE can also
            // drop or modify columns and tags.
            t.Expect("STABLE");
            Database db = Db(t, strDefaultDb, out string strName);
            STable st = STableOf(db, strName);
            t.Expect("ADD");
            bool bTag = t.Take("TAG");
            if (!bTag)
            {
                t.Expect("COLUMN");
            }
            Column col = ColumnDef(t, bTag);
            t.End();
            if (st.Columns.Concat(st.Tags).Any(c => string.Equals(c.Name, col.Name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new SqlException(ErrColumn, "Duplicated column names: " + col.Name);
            }
            (bTag ? st.Tags : st.Columns).Add(col);
            if (bTag)
            {
                foreach (SubTable sub in db.Tables.Values.Where(s => s.Super == st))
                {
                    sub.TagValues = sub.TagValues.Concat(new object[] { null }).ToArray();
                }
            }
            return 0;
        }

        // DESCRIBE t: field, type, length, note ("TAG" for the tags).
        private List<object[]> Describe(Tokens t, string strDefaultDb, out List<Column> meta)
        {
            Database db = Db(t, strDefaultDb, out string strName);
            t.End();
            STable st = db.STables.TryGetValue(strName, out STable s) ? s : db.Tables.TryGetValue(strName, out SubTable sub) ? sub.Super : null;
            if (st == null)
            {
                throw new SqlException(ErrNoTable, "Table does not exist: " + strName);
            }
            meta = new List<Column>
            {
                new Column { Name = "field", Type = "VARCHAR", Length = 64 },
                new Column { Name = "type", Type = "VARCHAR", Length = 32 },
                new Column { Name = "length", Type = "INT", Length = 4 },
                new Column { Name = "note", Type = "VARCHAR", Length = 8 },
            };
            return st.Columns.Concat(st.Tags).Select(c => new object[] { c.Name, c.Type, c.Length, c.IsTag ? "TAG" : "" }).ToList();
        }

        // INSERT INTO t [(cols)] [USING st [(tags)] TAGS (values)] [(cols)] VALUES (values) [(values)...] [t2 ...]
        private int Insert(Tokens t, string strDefaultDb)
        {
            t.Expect("INTO");
            int nAffected = 0;
            do
            {
                Database db = Db(t, strDefaultDb, out string strName);
                List<string> listCols = t.TakePunct("(") ? t.NameList() : null;
                SubTable sub;
                if (t.Take("USING"))
                {
                    STable st = STableOf(Db(t, db.Name, out string strSTable), strSTable);
                    List<string> listTags = t.TakePunct("(") ? t.NameList() : st.Tags.Select(c => c.Name).ToList();
                    t.Expect("TAGS");
                    object[] tagValues = Tuple(t, db, Lookup(st.Tags, listTags));
                    if (!db.Tables.TryGetValue(strName, out sub))
                    {
                        if (db.STables.ContainsKey(strName))
                        {
                            throw new SqlException(ErrTableExists, "Table already exists as a super table: " + strName);
                        }
                        sub = new SubTable { Name = strName, Super = st, TagValues = new object[st.Tags.Count] };
                        List<Column> tags = Lookup(st.Tags, listTags);
                        for (int i = 0; i < tags.Count; i++)
                        {
                            sub.TagValues[st.Tags.IndexOf(tags[i])] = tagValues[i];
                        }
                        db.Tables[strName] = sub;
                    }
                    else if (sub.Super != st)
                    {
                        throw new SqlException(ErrTableExists, "Table " + strName + " belongs to another super table");
                    }
                }
                else if (!db.Tables.TryGetValue(strName, out sub))
                {
                    throw new SqlException(ErrNoTable, "Table does not exist: " + strName);
                }
                if (listCols == null && t.TakePunct("("))
                {
                    listCols = t.NameList();
                }
                List<Column> cols = listCols == null ? sub.Super.Columns : Lookup(sub.Super.Columns, listCols);
                if (!cols.Contains(sub.Super.Columns[0]))
                {
                    throw new SqlException(ErrColumn, "The timestamp column must be given");
                }
                t.Expect("VALUES");
                do
                {
                    object[] values = Tuple(t, db, cols);
                    object[] row = new object[sub.Super.Columns.Count];
                    for (int i = 0; i < cols.Count; i++)
                    {
                        row[sub.Super.Columns.IndexOf(cols[i])] = values[i];
                    }
                    if (!(row[0] is long lTs))
                    {
                        throw new SqlException(ErrValue, "The timestamp must not be NULL");
                    }
                    sub.Rows[lTs] = row;
                    nAffected++;
                }
                while (t.Peek() != null && t.Peek().Kind == TokenKind.Punct && t.Peek().Text == "(");
            }
            while (t.Peek() != null && t.Peek().Text != ";");
            t.End();
            return nAffected;
        }

        // SELECT *|col, ... FROM t [WHERE col op value [AND ...]] [ORDER BY col [ASC|DESC]] [LIMIT n [OFFSET m]]
        private List<object[]> Select(Tokens t, string strDefaultDb, out List<Column> meta, ref string strPrecision)
        {
            // The select list takes only "*" or plain column names. TDengine also allows functions
            // such as COUNT or AVG, expressions, aliases and clauses such as INTERVAL or GROUP BY,
            // none of which parse here.
            List<string> listCols = null;
            if (!t.TakePunct("*"))
            {
                listCols = new List<string>();
                do
                {
                    listCols.Add(t.Name());
                }
                while (t.TakePunct(","));
            }
            t.Expect("FROM");
            Database db = null;
            List<Column> source;
            IEnumerable<object[]> rows = Source(t, strDefaultDb, ref db, out source);
            strPrecision = db?.Precision ?? strPrecision;
            if (t.Take("WHERE"))
            {
                // Conditions here are only "column operator literal" joined by AND. TDengine's
                // WHERE also takes OR, parentheses, LIKE, IN, BETWEEN and IS NULL.
                do
                {
                    Column col = Lookup(source, new List<string> { t.Name() })[0];
                    string strOp = t.Next().Text;
                    object value = Value(t, db, col);
                    int nIndex = source.IndexOf(col);
                    Func<int, bool> test;
                    switch (strOp)
                    {
                        case "=": test = n => n == 0; break;
                        case "<>": case "!=": test = n => n != 0; break;
                        case "<": test = n => n < 0; break;
                        case "<=": test = n => n <= 0; break;
                        case ">": test = n => n > 0; break;
                        case ">=": test = n => n >= 0; break;
                        default: throw new SqlException(0x2600, "Syntax error: unknown operator " + strOp);
                    }
                    // A row whose value is NULL, or a NULL literal, never matches any operator,
                    // not even "=".
                    rows = rows.Where(r => r[nIndex] != null && value != null && test(Compare(r[nIndex], value))).ToList();
                }
                while (t.Take("AND"));
            }
            if (t.Take("ORDER"))
            {
                t.Expect("BY");
                int nIndex = source.IndexOf(Lookup(source, new List<string> { t.Name() })[0]);
                bool bDesc = t.Take("DESC");
                if (!bDesc)
                {
                    t.Take("ASC");
                }
                Comparer<object> comparer = Comparer<object>.Create(Compare);
                rows = bDesc ? rows.OrderByDescending(r => r[nIndex], comparer).ToList() : rows.OrderBy(r => r[nIndex], comparer).ToList();
            }
            if (t.Take("LIMIT"))
            {
                int nLimit = int.Parse(t.Next().Text, CultureInfo.InvariantCulture);
                int nOffset = t.Take("OFFSET") ? int.Parse(t.Next().Text, CultureInfo.InvariantCulture) : 0;
                rows = rows.Skip(nOffset).Take(nLimit);
            }
            t.End();
            // "*" gives the columns and tags, not the table name.
            meta = listCols == null ? source.Where(c => c.Name != "tbname").ToList() : Lookup(source, listCols);
            List<int> listIndex = meta.Select(c => source.IndexOf(c)).ToList();
            return rows.Select(r => listIndex.Select(i => r[i]).ToArray()).ToList();
        }

        /// <summary>
        /// The columns and rows a SELECT reads: a sub table or super table (columns, then tags, then
        /// tbname), or information_schema.ins_databases / ins_stables.
        /// </summary>
        private IEnumerable<object[]> Source(Tokens t, string strDefaultDb, ref Database db, out List<Column> source)
        {
            string strName = t.QualifiedName(out string strDb);
            // Only ins_databases and ins_stables are known. Here they have two columns each, while
            // TDengine's information_schema holds many more tables and columns.
            if (string.Equals(strDb, "information_schema", StringComparison.OrdinalIgnoreCase))
            {
                if (string.Equals(strName, "ins_databases", StringComparison.OrdinalIgnoreCase))
                {
                    source = new List<Column> { Text("name", 64), Text("precision", 2) };
                    return _dbs.Values.Select(d => new object[] { d.Name, d.Precision }).ToList();
                }
                if (string.Equals(strName, "ins_stables", StringComparison.OrdinalIgnoreCase))
                {
                    source = new List<Column> { Text("stable_name", 192), Text("db_name", 64) };
                    return _dbs.Values.SelectMany(d => d.STables.Values.Select(s => new object[] { s.Name, d.Name })).ToList();
                }
                throw new SqlException(ErrNoTable, "Table does not exist: " + strName);
            }
            db = DbNamed(strDb ?? strDefaultDb);
            List<SubTable> listSub;
            if (db.STables.TryGetValue(strName, out STable st))
            {
                listSub = db.Tables.Values.Where(s => s.Super == st).OrderBy(s => s.Name, StringComparer.Ordinal).ToList();
            }
            else if (db.Tables.TryGetValue(strName, out SubTable sub))
            {
                st = sub.Super;
                listSub = new List<SubTable> { sub };
            }
            else
            {
                throw new SqlException(ErrNoTable, "Table does not exist: " + strName);
            }
            source = st.Columns.Concat(st.Tags).Concat(new[] { Text("tbname", 192) }).ToList();
            int nColumns = st.Columns.Count;
            return listSub.SelectMany(s => s.Rows.Values.Select(r =>
                Enumerable.Range(0, nColumns).Select(i => i < r.Length ? r[i] : null).Concat(s.TagValues).Concat(new object[] { s.Name }).ToArray())).ToList();
        }

        private static Column Text(string strName, int nLength)
        {
            return new Column { Name = strName, Type = "VARCHAR", Length = nLength };
        }

        private static bool IfNotExists(Tokens t)
        {
            if (t.Take("IF"))
            {
                t.Expect("NOT");
                t.Expect("EXISTS");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a [db.]name and gives its database (the default one when it has no qualifier).
        /// </summary>
        private Database Db(Tokens t, string strDefaultDb, out string strName)
        {
            strName = t.QualifiedName(out string strDb);
            return DbNamed(strDb ?? strDefaultDb);
        }

        private Database DbNamed(string strDb)
        {
            if (string.IsNullOrEmpty(strDb))
            {
                throw new SqlException(ErrNoDb, "Database not specified");
            }
            if (!_dbs.TryGetValue(strDb, out Database db))
            {
                throw new SqlException(ErrNoDb, "Database not exist: " + strDb);
            }
            return db;
        }

        private static STable STableOf(Database db, string strName)
        {
            if (!db.STables.TryGetValue(strName, out STable st))
            {
                throw new SqlException(ErrNoTable, "Super table does not exist: " + strName);
            }
            return st;
        }

        private static List<Column> Lookup(List<Column> cols, List<string> listNames)
        {
            return listNames.Select(n => cols.FirstOrDefault(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase))
                ?? throw new SqlException(ErrColumn, "Invalid column name: " + n)).ToList();
        }

        // name type [(length)] [UNSIGNED]
        private static Column ColumnDef(Tokens t, bool bTag)
        {
            Column col = new Column { Name = t.Name(), Type = t.Name().ToUpperInvariant(), IsTag = bTag };
            switch (col.Type)
            {
                case "TIMESTAMP": case "BIGINT": case "DOUBLE": col.Length = 8; break;
                case "INT": case "FLOAT": col.Length = 4; break;
                case "SMALLINT": col.Length = 2; break;
                case "TINYINT": case "BOOL": col.Length = 1; break;
                case "VARCHAR": case "BINARY": case "NCHAR":
                    t.ExpectPunct("(");
                    col.Length = int.Parse(t.Next().Text, CultureInfo.InvariantCulture);
                    t.ExpectPunct(")");
                    col.Type = col.Type == "BINARY" ? "VARCHAR" : col.Type;
                    break;
                default: throw new SqlException(0x2600, "Invalid data type: " + col.Type);
            }
            if (col.Type.EndsWith("INT") && t.Take("UNSIGNED"))
            {
                col.Type += " UNSIGNED";
            }
            return col;
        }

        /// <summary>
        /// "(v, v, ...)" with one value per column of cols.
        /// </summary>
        private static object[] Tuple(Tokens t, Database db, List<Column> cols)
        {
            t.ExpectPunct("(");
            List<object> list = new List<object>();
            do
            {
                if (list.Count >= cols.Count)
                {
                    throw new SqlException(ErrValue, "Too many values: " + cols.Count + " columns");
                }
                list.Add(Value(t, db, cols[list.Count]));
            }
            while (t.TakePunct(","));
            t.ExpectPunct(")");
            if (list.Count != cols.Count)
            {
                throw new SqlException(ErrValue, string.Format("{0} values for {1} columns", list.Count, cols.Count));
            }
            return list.ToArray();
        }

        /// <summary>
        /// A literal read as a value of column col: long (integers, timestamps in the database's
        /// precision), double, bool, string or null.
        /// </summary>
        private static object Value(Tokens t, Database db, Column col)
        {
            bool bNegative = t.TakePunct("-");
            Token tok = t.Next();
            if (tok.Kind == TokenKind.Word && string.Equals(tok.Text, "NULL", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            if (tok.Kind != TokenKind.Number && tok.Kind != TokenKind.Text && tok.Kind != TokenKind.Word)
            {
                throw new SqlException(ErrValue, "Invalid value \"" + tok.Text + "\" for " + col.Name);
            }
            string strText = (bNegative ? "-" : "") + tok.Text;
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (col.Type)
            {
                case "VARCHAR": case "NCHAR":
                    if (strText.Length > col.Length)
                    {
                        throw new SqlException(ErrValue, "Value too long for " + col.Name);
                    }
                    return strText;
                case "BOOL":
                    if (bool.TryParse(strText, out bool b))
                    {
                        return b;
                    }
                    if (double.TryParse(strText, NumberStyles.Float, inv, out double dBool))
                    {
                        return dBool != 0;
                    }
                    break;
                case "FLOAT": case "DOUBLE":
                    if (double.TryParse(strText, NumberStyles.Float, inv, out double d))
                    {
                        return d;
                    }
                    break;
                case "TIMESTAMP":
                    if (long.TryParse(strText, NumberStyles.Integer, inv, out long lTime))
                    {
                        return lTime;
                    }
                    long lPerSecond = db.Precision == "ns" ? 1000000000L : db.Precision == "us" ? 1000000L : 1000L;
                    // Only a bare NOW is accepted. TDengine also allows time arithmetic such as
                    // NOW - 1h, which fails here as an invalid value.
                    if (string.Equals(strText, "NOW", StringComparison.OrdinalIgnoreCase))
                    {
                        return (DateTime.UtcNow - _epoch).Ticks * 100 / (1000000000L / lPerSecond);
                    }
                    if (tok.Kind == TokenKind.Text && DateTime.TryParse(strText, inv, DateTimeStyles.AssumeLocal | DateTimeStyles.AdjustToUniversal, out DateTime dt))
                    {
                        return (dt - _epoch).Ticks * 100 / (1000000000L / lPerSecond);
                    }
                    break;
                default:
                    if (tok.Kind == TokenKind.Text && strText.Length == 0)
                    {
                        return null;
                    }
                    if (long.TryParse(strText, NumberStyles.Integer, inv, out long l) && (l >= 0 || !col.Type.EndsWith("UNSIGNED")))
                    {
                        return l;
                    }
                    if (double.TryParse(strText, NumberStyles.Float, inv, out double dInt) && (dInt >= 0 || !col.Type.EndsWith("UNSIGNED")))
                    {
                        return (long)dInt;
                    }
                    break;
            }
            throw new SqlException(ErrValue, "Invalid value \"" + strText + "\" for " + col.Name + " " + col.Type);
        }

        /// <summary>
        /// Numbers by value, others as text; NULL before everything.
        /// </summary>
        private static int Compare(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            if (a is long la && b is long lb)
            {
                return la.CompareTo(lb);
            }
            if ((a is long || a is double) && (b is long || b is double))
            {
                return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            }
            return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A timestamp as the REST interface gives it: UTC, with the database's precision.
        /// </summary>
        private static string FormatTime(long lTime, string strPrecision)
        {
            int nDigits = strPrecision == "ns" ? 9 : strPrecision == "us" ? 6 : 3;
            long lPerSecond = (long)Math.Pow(10, nDigits);
            long lSeconds = lTime / lPerSecond - (lTime % lPerSecond < 0 ? 1 : 0);
            long lFraction = lTime - lSeconds * lPerSecond;
            return _epoch.AddSeconds(lSeconds).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "." + lFraction.ToString("D" + nDigits, CultureInfo.InvariantCulture) + "Z";
        }
    }
}
