// Runs the statements on the Store. The statement shapes it knows are those that are sent to it:
//   Common.SqlServerHelper: select * From master.dbo.sysdatabases where name=@name;
//     select * from sys.tables where name=@name and type='u' (both through sp_executesql)
//   DataProcess: if not exists (select * from sysobjects where id = object_id('t') and
//     OBJECTPROPERTY(ID, 'IsUserTable')=1) CREATE TABLE [t] (... PRIMARY KEY ([a],[b]));
//     EXEC sp_addextendedproperty @name=..., @level1name='t', @level2name='c';
//     select * from syscolumns where id=OBJECT_ID('t'); the primary-key query over sysobjects,
//     sysindexes and sysindexkeys (DECLARE/SET @objectid, col_name); ALTER TABLE [t] ADD [c] type
//     DEFAULT NULL; DROP TABLE IF EXISTS [t]; truncate TABLE [t]; BEGIN TRANSACTION; MERGE [t] AS T
//     USING [tmp] AS S ON (...) WHEN MATCHED THEN UPDATE SET ... WHEN NOT MATCHED THEN INSERT ...;
//     COMMIT; select top 1 [c] from [t] where ... order by [c]+0 desc
//   SqlBulkCopy: select @@trancount; SET FMTONLY ON select * from t SET FMTONLY OFF
//     exec ..sp_tablecollations_100 N'.[t]'; insert bulk t ([c] type, ...), then the rows.
// Changes apply at once and a failing statement changes nothing; BEGIN/COMMIT only count (@@trancount).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServer
{
    internal sealed class ResultSet
    {
        public List<string> Names = new List<string>();
        public List<SqlType> Types = new List<SqlType>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>One statement's answer: a result set, a row count (Count >= 0), or an error.</summary>
    internal sealed class Output
    {
        public ResultSet Result;
        public long Count = -1;
        public SqlError Error;
    }

    /// <summary>A connection's state on the server.</summary>
    internal sealed class Session
    {
        public string LoginDatabase = "master";
        public string Database = "master";
        public bool FmtOnly;
        public int TranCount;
        public Dictionary<string, Tuple<SqlType, object>> Vars = new Dictionary<string, Tuple<SqlType, object>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The table and columns of the INSERT BULK whose rows come next.</summary>
        public Tuple<string, string, List<string>> PendingBulk;

        /// <summary>sp_reset_connection, which SqlClient asks for when it takes a pooled connection.</summary>
        public void Reset()
        {
            Database = LoginDatabase;
            FmtOnly = false;
            TranCount = 0;
            PendingBulk = null;
        }
    }

    internal sealed class Engine
    {
        /// <summary>The server collation: SQL_Latin1_General_CP1_CI_AS (code page 1252).</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public const string CollationName = "SQL_Latin1_General_CP1_CI_AS";

        private readonly Store _store;

        public Engine(Store store)
        {
            _store = store;
        }

        public bool DatabaseExists(string strName)
        {
            lock (_store.Gate)
            {
                return _store.Databases.ContainsKey(strName);
            }
        }

        /// <summary>Runs a batch (or sp_executesql's statement with its parameters); an error ends it.</summary>
        public List<Output> Execute(Session s, string strText, Dictionary<string, Tuple<SqlType, object>> parameters)
        {
            List<Output> outs = new List<Output>();
            lock (_store.Gate)
            {
                s.Vars = parameters ?? new Dictionary<string, Tuple<SqlType, object>>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    foreach (Stmt st in SqlParser.ParseBatch(strText))
                    {
                        Run(s, st, outs);
                    }
                }
                catch (SqlError e)
                {
                    // Any error stops the rest of the batch here, while SQL Server goes on with
                    // the next statement after many statement-level errors, such as a failed DROP
                    // TABLE.
                    outs.Add(new Output { Error = e });
                }
            }
            return outs;
        }

        /// <summary>The rows of a bulk load, into the table and columns of the INSERT BULK before it.</summary>
        public long BulkInsert(Session s, List<string> lstNames, List<object[]> lstRows)
        {
            lock (_store.Gate)
            {
                Tuple<string, string, List<string>> pending = s.PendingBulk;
                s.PendingBulk = null;
                if (pending == null)
                {
                    throw new SqlError(4804, 16, "Bulk load data arrived without an INSERT BULK statement.");
                }
                Database db;
                Table t;
                if (!_store.Databases.TryGetValue(pending.Item1, out db) || !db.Tables.TryGetValue(pending.Item2, out t))
                {
                    throw new SqlError(208, 16, "Invalid object name '" + pending.Item2 + "'.");
                }
                int[] cols = lstNames.Select(n => ColumnOf(t, n)).ToArray();
                List<object[]> rows = new List<object[]>(t.Rows);
                foreach (object[] r in lstRows)
                {
                    object[] row = DefaultRow(t);
                    for (int i = 0; i < cols.Length; i++)
                    {
                        // Without KeepNulls, SqlBulkCopy's NULL takes the column default.
                        if (r[i] != null || t.Columns[cols[i]].Default == null)
                        {
                            row[cols[i]] = Values.Coerce(r[i], t.Columns[cols[i]].Type);
                        }
                    }
                    rows.Add(row);
                }
                t.Replace(rows);
                return lstRows.Count;
            }
        }

        #region statements
        private void Run(Session s, Stmt st, List<Output> outs)
        {
            if (st is SelectStmt)
            {
                ResultSet rs = Select(s, (SelectStmt)st, !s.FmtOnly);
                outs.Add(new Output { Result = rs, Count = rs.Rows.Count });
            }
            else if (st is IfExistsStmt)
            {
                IfExistsStmt ie = (IfExistsStmt)st;
                if ((Select(s, ie.Query, true).Rows.Count > 0) != ie.Not)
                {
                    Run(s, ie.Then, outs);
                }
            }
            else if (st is CreateTableStmt)
            {
                CreateTable(s, (CreateTableStmt)st);
                outs.Add(new Output());
            }
            else if (st is AlterAddStmt)
            {
                AlterAdd(s, (AlterAddStmt)st);
                outs.Add(new Output());
            }
            else if (st is DropTableStmt)
            {
                DropTableStmt dt = (DropTableStmt)st;
                Database db = DatabaseOf(s, dt.Table);
                if (!db.Tables.Remove(dt.Table.Name) && !dt.IfExists)
                {
                    throw new SqlError(3701, 11, "Cannot drop the table '" + dt.Table.Name + "', because it does not exist or you do not have permission.");
                }
                outs.Add(new Output());
            }
            else if (st is TruncateStmt)
            {
                TruncateStmt tt = (TruncateStmt)st;
                Table t;
                if (!DatabaseOf(s, tt.Table).Tables.TryGetValue(tt.Table.Name, out t))
                {
                    throw new SqlError(4701, 16, "Cannot find the object \"" + tt.Table.Name + "\" because it does not exist or you do not have permissions.");
                }
                t.Rows = new List<object[]>();
                outs.Add(new Output());
            }
            else if (st is TranStmt)
            {
                if (((TranStmt)st).Begin)
                {
                    s.TranCount++;
                }
                else if (s.TranCount == 0)
                {
                    throw new SqlError(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                }
                else
                {
                    s.TranCount--;
                }
                outs.Add(new Output());
            }
            else if (st is DeclareStmt)
            {
                DeclareStmt d = (DeclareStmt)st;
                if (s.Vars.ContainsKey(d.Var))
                {
                    throw new SqlError(134, 15, "The variable name '" + d.Var + "' has already been declared. Variable names must be unique within a query batch or stored procedure.");
                }
                s.Vars[d.Var] = Tuple.Create(d.Type, (object)null);
            }
            else if (st is SetVarStmt)
            {
                SetVarStmt sv = (SetVarStmt)st;
                Tuple<SqlType, object> v = Variable(s, sv.Var);
                s.Vars[sv.Var] = Tuple.Create(v.Item1, Values.Coerce(Eval(sv.Value, new Scope(s)), v.Item1));
            }
            else if (st is SetOptionStmt)
            {
                SetOptionStmt so = (SetOptionStmt)st;
                // FMTONLY is the only option known. Any other SET option, such as NOCOUNT, which
                // SQL Server accepts, fails here as a syntax error.
                if (!string.Equals(so.Option, "FMTONLY", StringComparison.OrdinalIgnoreCase))
                {
                    throw SqlError.Syntax(so.Option);
                }
                // Only SELECT reads this flag. CREATE, MERGE, TRUNCATE and the rest still run and
                // change the Store while it is on, whereas SQL Server under FMTONLY ON only
                // returns metadata and processes no rows.
                s.FmtOnly = so.On;
            }
            else if (st is ExecStmt)
            {
                Exec(s, (ExecStmt)st, outs);
            }
            else if (st is InsertBulkStmt)
            {
                InsertBulkStmt ib = (InsertBulkStmt)st;
                Table t = UserTable(s, ib.Table);
                foreach (string c in ib.Cols)
                {
                    ColumnOf(t, c);
                }
                s.PendingBulk = Tuple.Create(DatabaseOf(s, ib.Table).Name, t.Name, ib.Cols);
                outs.Add(new Output());
            }
            else if (st is MergeStmt)
            {
                outs.Add(new Output { Count = Merge(s, (MergeStmt)st) });
            }
        }

        private void CreateTable(Session s, CreateTableStmt ct)
        {
            Database db = DatabaseOf(s, ct.Table);
            string strName = ct.Table.Name;
            if (db.Tables.ContainsKey(strName))
            {
                throw new SqlError(2714, 16, "There is already an object named '" + strName + "' in the database.");
            }
            Table t = new Table { Name = strName, Id = _store.NewObjectId() };
            foreach (ColumnDef cd in ct.Cols)
            {
                AddColumn(t, cd);
            }
            List<string> lstKey = ct.Cols.Where(c => c.Key).Select(c => c.Name).ToList();
            if (lstKey.Count > 0 && ct.Key.Count > 0 || lstKey.Count > 1)
            {
                throw new SqlError(8110, 16, "Cannot add multiple PRIMARY KEY constraints to table '" + strName + "'.");
            }
            lstKey.AddRange(ct.Key);
            foreach (string k in lstKey)
            {
                int i = t.ColumnIndex(k);
                if (i < 0)
                {
                    throw new SqlError(1911, 16, "Column name '" + k + "' does not exist in the target table or view.");
                }
                if (t.Key.Contains(i))
                {
                    throw new SqlError(1919, 16, "Column '" + k + "' is listed twice in the primary key of table '" + strName + "'.");
                }
                t.Key.Add(i);
                t.Columns[i].Nullable = false;
            }
            if (t.Key.Count > 0)
            {
                t.KeyId = _store.NewObjectId();
                t.KeyName = string.Format("PK__{0}__{1:X8}", strName.Length > 8 ? strName.Substring(0, 8) : strName, t.KeyId);
            }
            db.Tables[strName] = t;
        }

        private void AddColumn(Table t, ColumnDef cd)
        {
            if (t.ColumnIndex(cd.Name) >= 0)
            {
                throw new SqlError(2705, 16, "Column names in each table must be unique. Column name '" + cd.Name + "' in table '" + t.Name + "' is specified more than once.");
            }
            object def = cd.Default == null ? null : Values.Coerce(Eval(cd.Default, new Scope(null)), cd.Type);
            t.Columns.Add(new Column { Name = cd.Name, Type = cd.Type, Nullable = cd.Nullable, Default = def });
        }

        private void AlterAdd(Session s, AlterAddStmt aa)
        {
            Table t = UserTable(s, aa.Table);
            if (aa.Col.Key)
            {
                throw new SqlError(8110, 16, "Cannot add multiple PRIMARY KEY constraints to table '" + t.Name + "'.");
            }
            if (!aa.Col.Nullable && aa.Col.Default == null && t.Rows.Count > 0)
            {
                throw new SqlError(4901, 16, "ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified.");
            }
            AddColumn(t, aa.Col);
            Column c = t.Columns[t.Columns.Count - 1];
            object fill = c.Nullable ? null : c.Default;
            t.Rows = t.Rows.Select(r =>
            {
                object[] n = new object[r.Length + 1];
                Array.Copy(r, n, r.Length);
                n[r.Length] = fill;
                return n;
            }).ToList();
        }

        private long Merge(Session s, MergeStmt m)
        {
            Table target = UserTable(s, m.Target);
            Rel trel = Rel.Of(target);
            Rel srel = Resolve(s, m.Source);
            Scope sc = new Scope(s);
            sc.Add(m.Target.Alias ?? m.Target.Name, trel);
            sc.Add(m.Source.Alias ?? m.Source.Name, srel);

            List<Tuple<int, Expr>> lstSet = m.Set == null ? null : m.Set.Select(a =>
            {
                if (a.Item1.Qual != null && !string.Equals(a.Item1.Qual, sc.Aliases[0], StringComparison.OrdinalIgnoreCase))
                {
                    throw new SqlError(4104, 16, "The multi-part identifier \"" + a.Item1.Qual + "." + a.Item1.Name + "\" could not be bound.");
                }
                return Tuple.Create(ColumnOf(target, a.Item1.Name), a.Item2);
            }).ToList();
            List<int> lstInsert = m.InsertCols == null ? null : m.InsertCols.Select(c => ColumnOf(target, c)).ToList();

            // ON of column equalities (the merge's keys): the target rows are looked up by key.
            List<Tuple<int, int>> pairs = new List<Tuple<int, int>>();
            Dictionary<string, List<int>> index = null;
            if (EquiPairs(m.On, sc, pairs))
            {
                List<int> tcols = pairs.Select(p => p.Item1).ToList();
                index = new Dictionary<string, List<int>>();
                for (int i = 0; i < target.Rows.Count; i++)
                {
                    if (tcols.Any(c => target.Rows[i][c] == null))
                    {
                        continue;
                    }
                    string k = Values.KeyOf(target.Rows[i], tcols);
                    List<int> l;
                    if (!index.TryGetValue(k, out l))
                    {
                        index[k] = l = new List<int>();
                    }
                    l.Add(i);
                }
            }

            List<object[]> rows = new List<object[]>(target.Rows);
            List<object[]> inserts = new List<object[]>();
            HashSet<int> updated = new HashSet<int>();
            object[] nullTarget = new object[target.Columns.Count];
            long nCount = 0;
            foreach (object[] srow in srel.Rows)
            {
                List<int> matches = new List<int>();
                if (index != null)
                {
                    List<int> l;
                    List<int> scols = pairs.Select(p => p.Item2).ToList();
                    if (!scols.Any(c => srow[c] == null) && index.TryGetValue(Values.KeyOf(srow, scols), out l))
                    {
                        matches = l;
                    }
                }
                else
                {
                    for (int i = 0; i < target.Rows.Count; i++)
                    {
                        sc.Rows = new[] { target.Rows[i], srow };
                        if (Eval(m.On, sc) as bool? == true)
                        {
                            matches.Add(i);
                        }
                    }
                }
                if (matches.Count > 0)
                {
                    if (lstSet == null)
                    {
                        continue;
                    }
                    foreach (int i in matches)
                    {
                        if (!updated.Add(i))
                        {
                            throw new SqlError(8672, 16, "The MERGE statement attempted to UPDATE or DELETE the same row more than once. This happens when a target row matches more than one source row.");
                        }
                        sc.Rows = new[] { target.Rows[i], srow };
                        object[] row = (object[])target.Rows[i].Clone();
                        foreach (Tuple<int, Expr> a in lstSet)
                        {
                            row[a.Item1] = Values.Coerce(Eval(a.Item2, sc), target.Columns[a.Item1].Type);
                        }
                        rows[i] = row;
                        nCount++;
                    }
                }
                else if (lstInsert != null)
                {
                    sc.Rows = new[] { nullTarget, srow };
                    object[] row = DefaultRow(target);
                    for (int i = 0; i < lstInsert.Count; i++)
                    {
                        row[lstInsert[i]] = Values.Coerce(Eval(m.InsertValues[i], sc), target.Columns[lstInsert[i]].Type);
                    }
                    inserts.Add(row);
                    nCount++;
                }
            }
            rows.AddRange(inserts);
            target.Replace(rows);
            return nCount;
        }

        /// <summary>True when the condition is an AND of target.column = source.column of like types.</summary>
        private bool EquiPairs(Expr e, Scope sc, List<Tuple<int, int>> pairs)
        {
            Bin b = e as Bin;
            if (b == null)
            {
                return false;
            }
            if (b.Op == "AND")
            {
                return EquiPairs(b.L, sc, pairs) && EquiPairs(b.R, sc, pairs);
            }
            if (b.Op != "=" || !(b.L is ColRef) || !(b.R is ColRef))
            {
                return false;
            }
            int[] l = sc.Bind((ColRef)b.L), r = sc.Bind((ColRef)b.R);
            if (l[0] == r[0])
            {
                return false;
            }
            if (l[0] == 1)
            {
                int[] x = l;
                l = r;
                r = x;
            }
            SqlType lt = sc.Rels[0].Types[l[1]], rt = sc.Rels[1].Types[r[1]];
            if (lt.IsString != rt.IsString || lt.IsNumeric != rt.IsNumeric || (lt.Name == "float") != (rt.Name == "float"))
            {
                return false;
            }
            pairs.Add(Tuple.Create(l[1], r[1]));
            return true;
        }

        private void Exec(Session s, ExecStmt ex, List<Output> outs)
        {
            string strProc = ex.Proc.Name.ToLowerInvariant();
            Dictionary<string, object> args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            string[] names = strProc == "sp_addextendedproperty"
                ? new[] { "@name", "@value", "@level0type", "@level0name", "@level1type", "@level1name", "@level2type", "@level2name" }
                : new[] { "@object" };
            for (int i = 0; i < ex.Args.Count; i++)
            {
                string strName = ex.Args[i].Item1 ?? (i < names.Length ? names[i] : "@" + i);
                args[strName] = Eval(ex.Args[i].Item2, new Scope(s));
            }
            Func<string, string> arg = n =>
            {
                object v;
                return args.TryGetValue(n, out v) && v != null ? Values.ToText(v) : null;
            };
            if (strProc == "sp_addextendedproperty")
            {
                string strTable = arg("@level1name"), strColumn = arg("@level2name");
                string strWhere = "dbo." + strTable + (strColumn != null ? "." + strColumn : string.Empty);
                Table t;
                // Only a column of a table in the session's current database is accepted, and
                // @level0type and @level0name are never read. A property on a table itself, with
                // no level-2 column, is allowed by SQL Server but fails here with 15135.
                if (!string.Equals(arg("@level1type"), "TABLE", StringComparison.OrdinalIgnoreCase) || strTable == null
                    || !string.Equals(arg("@level2type"), "COLUMN", StringComparison.OrdinalIgnoreCase) || strColumn == null
                    || !Db(s, null).Tables.TryGetValue(strTable, out t) || t.ColumnIndex(strColumn) < 0)
                {
                    throw new SqlError(15135, 16, "Object is invalid. Extended properties are not permitted on '" + strWhere + "', or the object does not exist.");
                }
                Column c = t.Columns[t.ColumnIndex(strColumn)];
                string strProp = arg("@name");
                if (strProp == null || c.Properties.ContainsKey(strProp))
                {
                    throw new SqlError(15233, 16, "Property cannot be added. Property '" + strProp + "' already exists for '" + strWhere + "'.");
                }
                c.Properties[strProp] = args.ContainsKey("@value") ? args["@value"] : null;
                outs.Add(new Output());
            }
            else if (strProc == "sp_tablecollations_100" || strProc == "sp_tablecollations_90")
            {
                // SqlBulkCopy reads the collation name (the fourth column) of each column, in column order.
                string strObject = arg("@object") ?? string.Empty;
                TableRef tr;
                try
                {
                    tr = SqlParser.ParseName(strObject);
                }
                catch (SqlError)
                {
                    tr = null;
                }
                Table t = null;
                if (tr != null)
                {
                    Db(s, tr.Db ?? ex.Proc.Db).Tables.TryGetValue(tr.Name, out t);
                }
                string strSuffix = strProc.Substring("sp_tablecollations".Length);
                ResultSet rs = new ResultSet();
                rs.Names.AddRange(new[] { "colid", "name", "tds_collation" + strSuffix, "collation" + strSuffix });
                rs.Types.AddRange(new[] { SqlType.Int, SqlType.SysName, new SqlType { Name = "varbinary", Length = 5 }, SqlType.SysName });
                if (t != null)
                {
                    for (int i = 0; i < t.Columns.Count; i++)
                    {
                        bool bChar = t.Columns[i].Type.IsString;
                        rs.Rows.Add(new object[] { i + 1, t.Columns[i].Name, bChar ? Collation : null, bChar ? CollationName : null });
                    }
                }
                outs.Add(new Output { Result = rs, Count = rs.Rows.Count });
            }
            else
            {
                // Every other procedure name fails here with error 2812, including system
                // procedures that SQL Server has.
                throw new SqlError(2812, 16, "Could not find stored procedure '" + ex.Proc.Name + "'.");
            }
        }
        #endregion

        #region select
        private ResultSet Select(Session s, SelectStmt q, bool bRows)
        {
            Scope sc = new Scope(s);
            foreach (TableRef f in q.From)
            {
                sc.Add(f.Alias ?? f.Name, Resolve(s, f));
            }
            List<object[][]> rows = new List<object[][]> { new object[q.From.Count][] };
            for (int i = 0; i < q.From.Count; i++)
            {
                List<object[][]> next = new List<object[][]>();
                foreach (object[][] partial in rows)
                {
                    foreach (object[] r in sc.Rels[i].Rows)
                    {
                        object[][] c = (object[][])partial.Clone();
                        c[i] = r;
                        sc.Rows = c;
                        if (q.From[i].On == null || Eval(q.From[i].On, sc) as bool? == true)
                        {
                            next.Add(c);
                        }
                    }
                }
                rows = next;
            }
            if (q.Where != null)
            {
                rows = rows.Where(c =>
                {
                    sc.Rows = c;
                    return Eval(q.Where, sc) as bool? == true;
                }).ToList();
            }
            if (q.Order.Count > 0)
            {
                List<Tuple<object[][], object[]>> keyed = rows.Select(c =>
                {
                    sc.Rows = c;
                    return Tuple.Create(c, q.Order.Select(o => Eval(o.Item1, sc)).ToArray());
                }).ToList();
                keyed = keyed.OrderBy(k => k.Item2, Comparer<object[]>.Create((a, b) =>
                {
                    for (int i = 0; i < a.Length; i++)
                    {
                        int n = a[i] == null ? (b[i] == null ? 0 : -1) : b[i] == null ? 1 : Values.Compare(a[i], b[i]).Value;
                        if (n != 0)
                        {
                            return q.Order[i].Item2 ? -n : n;
                        }
                    }
                    return 0;
                })).ToList();
                rows = keyed.Select(k => k.Item1).ToList();
            }
            if (q.Top >= 0 && rows.Count > q.Top)
            {
                rows = rows.GetRange(0, q.Top);
            }

            ResultSet rs = new ResultSet();
            List<Func<object[][], IEnumerable<object>>> lstValues = new List<Func<object[][], IEnumerable<object>>>();
            foreach (Tuple<Expr, string> item in q.Items)
            {
                Star star = item.Item1 as Star;
                if (star != null)
                {
                    bool bAny = false;
                    for (int i = 0; i < sc.Rels.Count; i++)
                    {
                        if (star.Qual != null && !string.Equals(star.Qual, sc.Aliases[i], StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        bAny = true;
                        rs.Names.AddRange(sc.Rels[i].Names);
                        rs.Types.AddRange(sc.Rels[i].Types);
                        int n = i;
                        lstValues.Add(c => c[n]);
                    }
                    if (!bAny)
                    {
                        throw new SqlError(263, 16, "Must specify table to select from.");
                    }
                    continue;
                }
                ColRef cr = item.Item1 as ColRef;
                int[] bound = cr != null ? sc.Bind(cr) : null;
                rs.Names.Add(item.Item2 ?? (bound != null ? sc.Rels[bound[0]].Names[bound[1]] : string.Empty));
                rs.Types.Add(TypeOf(item.Item1, sc));
                Expr e = item.Item1;
                lstValues.Add(c =>
                {
                    sc.Rows = c;
                    return new[] { Eval(e, sc) };
                });
            }
            if (bRows)
            {
                foreach (object[][] c in rows)
                {
                    rs.Rows.Add(lstValues.SelectMany(f => f(c)).ToArray());
                }
            }
            return rs;
        }

        private SqlType TypeOf(Expr e, Scope sc)
        {
            if (e is ColRef)
            {
                int[] b = sc.Bind((ColRef)e);
                return sc.Rels[b[0]].Types[b[1]];
            }
            if (e is VarRef)
            {
                return ((VarRef)e).Name.StartsWith("@@") ? SqlType.Int : Variable(sc.Session, ((VarRef)e).Name).Item1;
            }
            if (e is Call)
            {
                return string.Equals(((Call)e).Name, "col_name", StringComparison.OrdinalIgnoreCase) ? SqlType.SysName : SqlType.Int;
            }
            if (e is Bin && ((Bin)e).Op.Length == 1)
            {
                SqlType l = TypeOf(((Bin)e).L, sc), r = TypeOf(((Bin)e).R, sc);
                // Decimal results are always typed with precision 38 and the larger scale,
                // whatever the operator, whereas SQL Server derives precision and scale from both
                // operands; for *, for example, its scale is s1 + s2. Concatenated strings are
                // always nvarchar(4000) here, not the summed length.
                return l.Name == "float" || r.Name == "float" ? SqlType.Float
                    : l.Name == "decimal" || r.Name == "decimal" ? new SqlType { Name = "decimal", Precision = 38, Scale = Math.Max(l.Scale, r.Scale) }
                    : l.IsString && r.IsString ? new SqlType { Name = "nvarchar", Length = 4000 }
                    : l.Name == "bigint" || r.Name == "bigint" ? SqlType.BigInt : SqlType.Int;
            }
            Lit lit = e as Lit;
            if (lit != null && lit.Value != null)
            {
                if (lit.Value is string)
                {
                    // Every string literal is typed nvarchar here, while SQL Server types a
                    // literal without the N prefix as varchar.
                    return new SqlType { Name = "nvarchar", Length = Math.Max(1, ((string)lit.Value).Length) };
                }
                if (lit.Value is long)
                {
                    return SqlType.BigInt;
                }
                if (lit.Value is decimal)
                {
                    // Precision is fixed at 38 here, while SQL Server gives a literal only as many
                    // digits as it has: 1.5 is decimal(2,1).
                    return new SqlType { Name = "decimal", Precision = 38, Scale = (byte)((decimal.GetBits((decimal)lit.Value)[3] >> 16) & 0xFF) };
                }
                if (lit.Value is double)
                {
                    return SqlType.Float;
                }
            }
            return SqlType.Int;
        }
        #endregion

        #region names, views and expressions
        private Database Db(Session s, string strName)
        {
            Database db;
            if (!_store.Databases.TryGetValue(string.IsNullOrEmpty(strName) ? s.Database : strName, out db))
            {
                throw new SqlError(911, 16, "Database '" + strName + "' does not exist. Make sure that the name is entered correctly.");
            }
            return db;
        }

        private Database DatabaseOf(Session s, TableRef t)
        {
            return Db(s, t.Db);
        }

        private Table UserTable(Session s, TableRef tr)
        {
            Table t;
            if (!DatabaseOf(s, tr).Tables.TryGetValue(tr.Name, out t))
            {
                throw new SqlError(208, 16, "Invalid object name '" + tr.Name + "'.");
            }
            return t;
        }

        private static int ColumnOf(Table t, string strName)
        {
            int i = t.ColumnIndex(strName);
            if (i < 0)
            {
                throw new SqlError(207, 16, "Invalid column name '" + strName + "'.");
            }
            return i;
        }

        private static object[] DefaultRow(Table t)
        {
            return t.Columns.Select(c => c.Default).ToArray();
        }

        private static Tuple<SqlType, object> Variable(Session s, string strName)
        {
            Tuple<SqlType, object> v;
            if (!s.Vars.TryGetValue(strName, out v))
            {
                throw new SqlError(137, 15, "Must declare the scalar variable \"" + strName + "\".");
            }
            return v;
        }

        /// <summary>A user table, or one of the catalog views the statements read, built from the Store.</summary>
        private Rel Resolve(Session s, TableRef tr)
        {
            Database db = DatabaseOf(s, tr);
            string strName = tr.Name.ToLowerInvariant();
            bool bSys = string.Equals(tr.Schema, "sys", StringComparison.OrdinalIgnoreCase);
            bool bCompat = tr.Schema.Length == 0 || string.Equals(tr.Schema, "dbo", StringComparison.OrdinalIgnoreCase);
            SqlType tChar = new SqlType { Name = "nvarchar", Length = 60 };
            if ((bSys && strName == "databases") || (bCompat && strName == "sysdatabases"))
            {
                // sysdatabases and sys.databases give the same two columns here, whereas SQL
                // Server's two views differ and hold many more columns; sys.databases, for
                // instance, names the id database_id, not dbid.
                return new Rel(new[] { "name", "dbid" }, new[] { SqlType.SysName, SqlType.Int },
                    _store.Databases.Values.OrderBy(d => d.Id).Select(d => new object[] { d.Name, d.Id }));
            }
            if (bSys && strName == "tables")
            {
                // Only five columns are given, and type is declared nvarchar(60), whereas SQL
                // Server's sys.tables declares type as char(2) and has many more columns.
                return new Rel(new[] { "name", "object_id", "schema_id", "type", "type_desc" }, new[] { SqlType.SysName, SqlType.Int, SqlType.Int, tChar, tChar },
                    db.Tables.Values.Select(t => new object[] { t.Name, t.Id, 1, "U ", "USER_TABLE" }));
            }
            if (bCompat && strName == "syscolumns")
            {
                // Every numeric column is int here, whereas in SQL Server's syscolumns xtype is
                // tinyint and length, colid and prec are smallint.
                return new Rel(new[] { "name", "id", "xtype", "length", "colid", "isnullable", "prec", "scale" },
                    new[] { SqlType.SysName, SqlType.Int, SqlType.Int, SqlType.Int, SqlType.Int, SqlType.Int, SqlType.Int, SqlType.Int },
                    db.Tables.Values.SelectMany(t => t.Columns.Select((c, i) => new object[]
                    {
                        c.Name, t.Id, c.Type.XType, c.Type.ByteLength, i + 1, c.Nullable ? 1 : 0,
                        c.Type.Name == "decimal" ? c.Type.Precision : c.Type.IsString ? c.Type.Length : c.Type.ByteLength,
                        c.Type.Name == "decimal" ? (object)(int)c.Type.Scale : null,
                    })));
            }
            if (bCompat && strName == "sysobjects")
            {
                // Only user tables and their primary keys are listed, whereas SQL Server's
                // sysobjects also holds system tables, views, procedures and every other object in
                // the database.
                return new Rel(new[] { "name", "id", "xtype", "type", "parent_obj" }, new[] { SqlType.SysName, SqlType.Int, tChar, tChar, SqlType.Int },
                    db.Tables.Values.SelectMany(t => new[] { new object[] { t.Name, t.Id, "U ", "U ", 0 } }
                        .Concat(t.Key.Count == 0 ? new object[0][] : new[] { new object[] { t.KeyName, t.KeyId, "PK", "K ", t.Id } })));
            }
            if (bCompat && strName == "sysindexes")
            {
                return new Rel(new[] { "id", "indid", "name" }, new[] { SqlType.Int, SqlType.Int, SqlType.SysName },
                    db.Tables.Values.Select(t => t.Key.Count == 0 ? new object[] { t.Id, 0, null } : new object[] { t.Id, 1, t.KeyName }));
            }
            if (bCompat && strName == "sysindexkeys")
            {
                return new Rel(new[] { "id", "indid", "colid", "keyno" }, new[] { SqlType.Int, SqlType.Int, SqlType.Int, SqlType.Int },
                    db.Tables.Values.SelectMany(t => t.Key.Select((c, i) => new object[] { t.Id, 1, c + 1, i + 1 })));
            }
            return Rel.Of(UserTable(s, tr));
        }

        private Table TableById(Session s, object id)
        {
            if (id == null)
            {
                return null;
            }
            long n = Convert.ToInt64(id);
            return Db(s, null).Tables.Values.FirstOrDefault(t => t.Id == n);
        }

        private object Eval(Expr e, Scope sc)
        {
            if (e is Lit)
            {
                return ((Lit)e).Value;
            }
            if (e is ColRef)
            {
                int[] b = sc.Bind((ColRef)e);
                return sc.Rows[b[0]][b[1]];
            }
            if (e is VarRef)
            {
                string strName = ((VarRef)e).Name;
                // @@trancount is the only global that can be read. Any other @@ name, such as
                // @@VERSION, reaches Variable and fails with error 137 here.
                if (string.Equals(strName, "@@trancount", StringComparison.OrdinalIgnoreCase))
                {
                    return sc.Session.TranCount;
                }
                return Variable(sc.Session, strName).Item2;
            }
            if (e is NotExpr)
            {
                bool? v = (bool?)Eval(((NotExpr)e).E, sc);
                return v.HasValue ? (object)!v.Value : null;
            }
            if (e is Call)
            {
                return Function((Call)e, sc);
            }
            Bin bin = (Bin)e;
            if (bin.Op == "AND" || bin.Op == "OR")
            {
                bool? l = (bool?)Eval(bin.L, sc), r = (bool?)Eval(bin.R, sc);
                if (bin.Op == "AND")
                {
                    return l == false || r == false ? false : l == true && r == true ? (object)true : null;
                }
                return l == true || r == true ? true : l == false && r == false ? (object)false : null;
            }
            object a = Eval(bin.L, sc), c = Eval(bin.R, sc);
            switch (bin.Op)
            {
                case "+":
                case "-":
                case "*":
                case "/":
                    return Values.Arith(bin.Op, a, c);
            }
            int? n = Values.Compare(a, c);
            if (n == null)
            {
                return null;
            }
            switch (bin.Op)
            {
                case "=": return n == 0;
                case "<>": return n != 0;
                case "<": return n < 0;
                case ">": return n > 0;
                case "<=": return n <= 0;
                default: return n >= 0;
            }
        }

        private object Function(Call c, Scope sc)
        {
            List<object> args = c.Args.Select(a => Eval(a, sc)).ToList();
            Session s = sc.Session;
            switch (c.Name.ToLowerInvariant())
            {
                case "object_id":
                    {
                        // A second argument, SQL Server's object-type filter, is ignored, and the
                        // schema part of the name is not checked. Only user tables are found: a
                        // constraint name, such as a primary key's, gives null here, while SQL
                        // Server returns its id.
                        if (args.Count < 1 || args[0] == null)
                        {
                            return null;
                        }
                        TableRef tr;
                        try
                        {
                            tr = SqlParser.ParseName(Values.ToText(args[0]));
                        }
                        catch (SqlError)
                        {
                            return null;
                        }
                        Database db;
                        Table t;
                        if (!_store.Databases.TryGetValue(tr.Db ?? s.Database, out db) || !db.Tables.TryGetValue(tr.Name, out t))
                        {
                            return null;
                        }
                        return t.Id;
                    }
                case "objectproperty":
                    {
                        // IsUserTable is the only property answered; every other property gives
                        // null, although SQL Server supports many.
                        if (args.Count != 2 || args[0] == null || !string.Equals(Values.ToText(args[1]), "IsUserTable", StringComparison.OrdinalIgnoreCase))
                        {
                            return null;
                        }
                        if (TableById(s, args[0]) != null)
                        {
                            return 1;
                        }
                        long n = Convert.ToInt64(args[0]);
                        return Db(s, null).Tables.Values.Any(t => t.KeyId == n && t.Key.Count > 0) ? (object)0 : null;
                    }
                case "col_name":
                    {
                        Table t = args.Count == 2 ? TableById(s, args[0]) : null;
                        if (t == null || args[1] == null)
                        {
                            return null;
                        }
                        long i = Convert.ToInt64(args[1]);
                        return i >= 1 && i <= t.Columns.Count ? t.Columns[(int)i - 1].Name : null;
                    }
                default:
                    // Only object_id, objectproperty and col_name exist here. Any other built-in,
                    // such as GETDATE or ISNULL, fails with error 195.
                    throw new SqlError(195, 15, "'" + c.Name + "' is not a recognized built-in function name.");
            }
        }
        #endregion
    }

    /// <summary>Rows with named, typed columns: a user table or a catalog view.</summary>
    internal sealed class Rel
    {
        public List<string> Names;
        public List<SqlType> Types;
        public List<object[]> Rows;

        public Rel(IEnumerable<string> names, IEnumerable<SqlType> types, IEnumerable<object[]> rows)
        {
            Names = names.ToList();
            Types = types.ToList();
            Rows = rows.ToList();
        }

        public static Rel Of(Table t)
        {
            return new Rel(t.Columns.Select(c => c.Name), t.Columns.Select(c => c.Type), t.Rows);
        }
    }

    /// <summary>The tables of a statement under their aliases, and the current row of each.</summary>
    internal sealed class Scope
    {
        public readonly Session Session;
        public readonly List<string> Aliases = new List<string>();
        public readonly List<Rel> Rels = new List<Rel>();
        public object[][] Rows;
        private readonly Dictionary<ColRef, int[]> _bound = new Dictionary<ColRef, int[]>();

        public Scope(Session s)
        {
            Session = s;
        }

        public void Add(string strAlias, Rel rel)
        {
            Aliases.Add(strAlias);
            Rels.Add(rel);
        }

        /// <summary>The table and column a column name stands for.</summary>
        public int[] Bind(ColRef c)
        {
            int[] b;
            if (_bound.TryGetValue(c, out b))
            {
                return b;
            }
            for (int i = 0; i < Rels.Count; i++)
            {
                if (c.Qual != null && !string.Equals(c.Qual, Aliases[i], StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                int n = Rels[i].Names.FindIndex(x => string.Equals(x, c.Name, StringComparison.OrdinalIgnoreCase));
                if (n < 0)
                {
                    continue;
                }
                if (b != null)
                {
                    throw new SqlError(209, 16, "Ambiguous column name '" + c.Name + "'.");
                }
                b = new[] { i, n };
            }
            if (b == null)
            {
                if (c.Qual != null && !Aliases.Any(a => string.Equals(a, c.Qual, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new SqlError(4104, 16, "The multi-part identifier \"" + c.Qual + "." + c.Name + "\" could not be bound.");
                }
                throw new SqlError(207, 16, "Invalid column name '" + c.Name + "'.");
            }
            _bound[c] = b;
            return b;
        }
    }
}
