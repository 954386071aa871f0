// The T-SQL subset the stand-in reads: the statement shapes of Common.SqlServerHelper, DataProcess and
// SqlBulkCopy (see Engine.cs), parsed into the small syntax tree below.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServer
{
    /// <summary>A server error, sent to the client as an ERROR token (class 11 and up throws there).</summary>
    internal sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;

        public SqlError(int nNumber, byte nClass, string strMessage) : base(strMessage)
        {
            Number = nNumber;
            Class = nClass;
        }

        public static SqlError Syntax(string strNear)
        {
            return new SqlError(102, 15, "Incorrect syntax near '" + strNear + "'.");
        }
    }

    internal enum TokKind { Ident, Quoted, Str, Num, Var, Sym, End }

    internal sealed class Tok
    {
        public TokKind Kind;
        public string Text;
    }

    internal abstract class Expr { }
    internal sealed class Lit : Expr { public object Value; }
    internal sealed class ColRef : Expr { public string Qual; public string Name; }
    internal sealed class VarRef : Expr { public string Name; }
    internal sealed class Call : Expr { public string Name; public List<Expr> Args = new List<Expr>(); }
    internal sealed class Bin : Expr { public string Op; public Expr L; public Expr R; }
    internal sealed class NotExpr : Expr { public Expr E; }
    internal sealed class Star : Expr { public string Qual; }

    /// <summary>A table name of up to three parts (database, schema, name) with its alias.</summary>
    internal sealed class TableRef
    {
        public List<string> Parts = new List<string>();
        public string Alias;
        public Expr On;
        public string Name { get { return Parts[Parts.Count - 1]; } }
        public string Db { get { return Parts.Count >= 3 && Parts[Parts.Count - 3].Length > 0 ? Parts[Parts.Count - 3] : null; } }
        public string Schema { get { return Parts.Count >= 2 ? Parts[Parts.Count - 2] : string.Empty; } }
    }

    internal sealed class ColumnDef
    {
        public string Name;
        public SqlType Type;
        public bool Nullable = true;
        public Expr Default;
        public bool Key;
    }

    internal abstract class Stmt { }
    internal sealed class SelectStmt : Stmt
    {
        public int Top = -1;
        public List<Tuple<Expr, string>> Items = new List<Tuple<Expr, string>>();
        public List<TableRef> From = new List<TableRef>();
        public Expr Where;
        public List<Tuple<Expr, bool>> Order = new List<Tuple<Expr, bool>>();
    }
    internal sealed class IfExistsStmt : Stmt { public bool Not; public SelectStmt Query; public Stmt Then; }
    internal sealed class CreateTableStmt : Stmt { public TableRef Table; public List<ColumnDef> Cols = new List<ColumnDef>(); public List<string> Key = new List<string>(); }
    internal sealed class AlterAddStmt : Stmt { public TableRef Table; public ColumnDef Col; }
    internal sealed class DropTableStmt : Stmt { public TableRef Table; public bool IfExists; }
    internal sealed class TruncateStmt : Stmt { public TableRef Table; }
    internal sealed class TranStmt : Stmt { public bool Begin; }
    internal sealed class DeclareStmt : Stmt { public string Var; public SqlType Type; }
    internal sealed class SetVarStmt : Stmt { public string Var; public Expr Value; }
    internal sealed class SetOptionStmt : Stmt { public string Option; public bool On; }
    internal sealed class ExecStmt : Stmt { public TableRef Proc; public List<Tuple<string, Expr>> Args = new List<Tuple<string, Expr>>(); }
    internal sealed class InsertBulkStmt : Stmt { public TableRef Table; public List<string> Cols = new List<string>(); }
    internal sealed class MergeStmt : Stmt
    {
        public TableRef Target;
        public TableRef Source;
        public Expr On;
        public List<Tuple<ColRef, Expr>> Set;
        public List<string> InsertCols;
        public List<Expr> InsertValues;
    }

    internal sealed class SqlParser
    {
        // Words that end a clause, so a bare identifier after a table name is an alias only when it
        // is none of these.
        private static readonly HashSet<string> _reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "ORDER", "GROUP", "INNER", "JOIN", "LEFT", "ON", "AS", "SET", "EXEC", "EXECUTE",
            "IF", "DECLARE", "MERGE", "USING", "WHEN", "THEN", "CREATE", "DROP", "ALTER", "TRUNCATE", "BEGIN",
            "COMMIT", "INSERT", "UPDATE", "VALUES", "AND", "OR", "NOT",
        };

        private readonly List<Tok> _toks;
        private int _pos;

        private SqlParser(string strText)
        {
            _toks = Lex(strText);
        }

        public static List<Stmt> ParseBatch(string strText)
        {
            SqlParser p = new SqlParser(strText);
            List<Stmt> lst = new List<Stmt>();
            while (p.Peek.Kind != TokKind.End)
            {
                if (p.AcceptSym(";"))
                {
                    continue;
                }
                lst.Add(p.Statement());
            }
            return lst;
        }

        /// <summary>A multi-part name given as text (OBJECT_ID('t'), sp_tablecollations_100 N'.[t]').</summary>
        public static TableRef ParseName(string strText)
        {
            SqlParser p = new SqlParser(strText);
            TableRef t = p.MultiName();
            if (p.Peek.Kind != TokKind.End)
            {
                throw p.Syntax();
            }
            return t;
        }

        #region lexer
        private static List<Tok> Lex(string s)
        {
            List<Tok> lst = new List<Tok>();
            int i = 0;
            while (true)
            {
                while (i < s.Length && char.IsWhiteSpace(s[i]))
                {
                    i++;
                }
                if (i >= s.Length)
                {
                    break;
                }
                char c = s[i];
                char n = i + 1 < s.Length ? s[i + 1] : '\0';
                if (c == '-' && n == '-')
                {
                    while (i < s.Length && s[i] != '\n')
                    {
                        i++;
                    }
                    continue;
                }
                if (c == '/' && n == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? s.Length : e + 2;
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    i++;
                    lst.Add(new Tok { Kind = TokKind.Quoted, Text = ReadQuoted(s, ref i, close) });
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && n == '\''))
                {
                    // Both '...' and N'...' become the same Str token, so the Unicode prefix is
                    // lost. SQL Server types 'x' as varchar and N'x' as nvarchar.
                    i += c == '\'' ? 1 : 2;
                    lst.Add(new Tok { Kind = TokKind.Str, Text = ReadQuoted(s, ref i, '\'') });
                    continue;
                }
                int start = i;
                if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.'))
                    {
                        i++;
                    }
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
                    {
                        i++;
                        if (i < s.Length && (s[i] == '+' || s[i] == '-'))
                        {
                            i++;
                        }
                        while (i < s.Length && char.IsDigit(s[i]))
                        {
                            i++;
                        }
                    }
                    lst.Add(new Tok { Kind = TokKind.Num, Text = s.Substring(start, i - start) });
                    continue;
                }
                if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#' || s[i] == '@'))
                    {
                        i++;
                    }
                    lst.Add(new Tok { Kind = c == '@' ? TokKind.Var : TokKind.Ident, Text = s.Substring(start, i - start) });
                    continue;
                }
                string two = s.Substring(i, Math.Min(2, s.Length - i));
                if (two == "<>" || two == "!=" || two == "<=" || two == ">=")
                {
                    lst.Add(new Tok { Kind = TokKind.Sym, Text = two == "!=" ? "<>" : two });
                    i += 2;
                    continue;
                }
                lst.Add(new Tok { Kind = TokKind.Sym, Text = c.ToString() });
                i++;
            }
            lst.Add(new Tok { Kind = TokKind.End, Text = string.Empty });
            return lst;
        }

        private static string ReadQuoted(string s, ref int i, char close)
        {
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                if (i >= s.Length)
                {
                    throw new SqlError(105, 15, "Unclosed quotation mark after the character string '" + sb + "'.");
                }
                if (s[i] == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close)
                    {
                        sb.Append(close);
                        i += 2;
                        continue;
                    }
                    i++;
                    return sb.ToString();
                }
                sb.Append(s[i++]);
            }
        }
        #endregion

        #region helpers
        private Tok Peek { get { return _toks[_pos]; } }

        private Tok PeekAt(int n)
        {
            return _toks[Math.Min(_pos + n, _toks.Count - 1)];
        }

        private SqlError Syntax()
        {
            return Peek.Kind == TokKind.End
                ? new SqlError(102, 15, "Incorrect syntax near the end of the batch.")
                : SqlError.Syntax(Peek.Text);
        }

        private bool IsKw(string strKw, int nAhead = 0)
        {
            Tok t = PeekAt(nAhead);
            return t.Kind == TokKind.Ident && string.Equals(t.Text, strKw, StringComparison.OrdinalIgnoreCase);
        }

        private bool AcceptKw(string strKw)
        {
            if (!IsKw(strKw))
            {
                return false;
            }
            _pos++;
            return true;
        }

        private void ExpectKw(string strKw)
        {
            if (!AcceptKw(strKw))
            {
                throw Syntax();
            }
        }

        private bool IsSym(string strSym, int nAhead = 0)
        {
            Tok t = PeekAt(nAhead);
            return t.Kind == TokKind.Sym && t.Text == strSym;
        }

        private bool AcceptSym(string strSym)
        {
            if (!IsSym(strSym))
            {
                return false;
            }
            _pos++;
            return true;
        }

        private void ExpectSym(string strSym)
        {
            if (!AcceptSym(strSym))
            {
                throw Syntax();
            }
        }

        private string Name()
        {
            if (Peek.Kind != TokKind.Ident && Peek.Kind != TokKind.Quoted)
            {
                throw Syntax();
            }
            return _toks[_pos++].Text;
        }

        private int Number()
        {
            int n;
            if (Peek.Kind != TokKind.Num || !int.TryParse(Peek.Text, NumberStyles.None, CultureInfo.InvariantCulture, out n))
            {
                throw Syntax();
            }
            _pos++;
            return n;
        }

        /// <summary>Up to three dot-separated parts, any but the last may be empty ("db..t").</summary>
        private TableRef MultiName()
        {
            TableRef t = new TableRef();
            while (true)
            {
                t.Parts.Add(Peek.Kind == TokKind.Ident || Peek.Kind == TokKind.Quoted ? Name() : string.Empty);
                if (!AcceptSym("."))
                {
                    break;
                }
            }
            if (t.Parts[t.Parts.Count - 1].Length == 0 || t.Parts.Count > 4)
            {
                throw Syntax();
            }
            return t;
        }

        private TableRef TableWithAlias()
        {
            TableRef t = MultiName();
            if (AcceptKw("AS"))
            {
                t.Alias = Name();
            }
            else if (Peek.Kind == TokKind.Quoted || (Peek.Kind == TokKind.Ident && !_reserved.Contains(Peek.Text)))
            {
                t.Alias = Name();
            }
            return t;
        }

        private SqlType TypeSpec()
        {
            string strName = Name();
            List<int> lstArgs = new List<int>();
            if (AcceptSym("("))
            {
                if (AcceptKw("MAX"))
                {
                    lstArgs.Add(-1);
                }
                else
                {
                    lstArgs.Add(Number());
                    if (AcceptSym(","))
                    {
                        lstArgs.Add(Number());
                    }
                }
                ExpectSym(")");
            }
            return SqlType.Parse(strName, lstArgs);
        }
        #endregion

        #region statements
        private Stmt Statement()
        {
            if (IsKw("SELECT"))
            {
                return Select();
            }
            if (AcceptKw("IF"))
            {
                // Only IF [NOT] EXISTS (SELECT ...) followed by one statement is read. No other
                // condition, no ELSE and no BEGIN...END block can be used, though SQL Server
                // accepts all of them.
                IfExistsStmt st = new IfExistsStmt { Not = AcceptKw("NOT") };
                ExpectKw("EXISTS");
                ExpectSym("(");
                st.Query = Select();
                ExpectSym(")");
                st.Then = Statement();
                return st;
            }
            if (AcceptKw("CREATE"))
            {
                ExpectKw("TABLE");
                return CreateTable();
            }
            if (AcceptKw("ALTER"))
            {
                ExpectKw("TABLE");
                AlterAddStmt st = new AlterAddStmt { Table = MultiName() };
                ExpectKw("ADD");
                st.Col = ColumnDefinition();
                return st;
            }
            if (AcceptKw("DROP"))
            {
                ExpectKw("TABLE");
                DropTableStmt st = new DropTableStmt();
                if (IsKw("IF") && IsKw("EXISTS", 1))
                {
                    _pos += 2;
                    st.IfExists = true;
                }
                st.Table = MultiName();
                return st;
            }
            if (AcceptKw("TRUNCATE"))
            {
                ExpectKw("TABLE");
                return new TruncateStmt { Table = MultiName() };
            }
            if (AcceptKw("BEGIN"))
            {
                // BEGIN must be followed by TRAN or TRANSACTION, so a BEGIN...END block is a
                // syntax error in this stub. ROLLBACK is not read at all, unlike in SQL Server.
                if (!AcceptKw("TRAN"))
                {
                    ExpectKw("TRANSACTION");
                }
                return new TranStmt { Begin = true };
            }
            if (AcceptKw("COMMIT"))
            {
                if (!AcceptKw("TRAN"))
                {
                    AcceptKw("TRANSACTION");
                }
                return new TranStmt { Begin = false };
            }
            if (AcceptKw("DECLARE"))
            {
                if (Peek.Kind != TokKind.Var)
                {
                    throw Syntax();
                }
                string strVar = _toks[_pos++].Text;
                // Only one variable and its type are read. SQL Server also accepts a
                // comma-separated list and an initial value (DECLARE @n int = 1); here these fail
                // at the "," or "=" when it is parsed as the start of the next statement.
                AcceptKw("AS");
                return new DeclareStmt { Var = strVar, Type = TypeSpec() };
            }
            if (AcceptKw("SET"))
            {
                if (Peek.Kind == TokKind.Var)
                {
                    string strVar = _toks[_pos++].Text;
                    ExpectSym("=");
                    return new SetVarStmt { Var = strVar, Value = Expression() };
                }
                // One option name, then ON or OFF. SQL Server also takes a comma-separated list
                // (SET ANSI_NULLS, QUOTED_IDENTIFIER ON) and options that carry values, and
                // neither form is read here.
                string strOption = Name();
                if (AcceptKw("ON"))
                {
                    return new SetOptionStmt { Option = strOption, On = true };
                }
                ExpectKw("OFF");
                return new SetOptionStmt { Option = strOption, On = false };
            }
            if (AcceptKw("EXEC") || AcceptKw("EXECUTE"))
            {
                ExecStmt st = new ExecStmt { Proc = MultiName() };
                if (Peek.Kind != TokKind.End && !IsSym(";"))
                {
                    do
                    {
                        string strName = null;
                        // Arguments are parsed as full expressions, and OUTPUT is not read. SQL
                        // Server allows only constants, variables and DEFAULT as EXEC arguments,
                        // and it marks output parameters with OUTPUT.
                        if (Peek.Kind == TokKind.Var && IsSym("=", 1))
                        {
                            strName = _toks[_pos].Text;
                            _pos += 2;
                        }
                        st.Args.Add(Tuple.Create(strName, Expression()));
                    }
                    while (AcceptSym(","));
                }
                return st;
            }
            if (AcceptKw("INSERT"))
            {
                // INSERT is read only as INSERT BULK, the form SqlBulkCopy sends. INSERT ...
                // VALUES and INSERT ... SELECT are syntax errors in this stub.
                ExpectKw("BULK");
                InsertBulkStmt st = new InsertBulkStmt { Table = MultiName() };
                ExpectSym("(");
                do
                {
                    st.Cols.Add(Name());
                    TypeSpec();
                    if (AcceptKw("COLLATE"))
                    {
                        Name();
                    }
                }
                while (AcceptSym(","));
                ExpectSym(")");
                if (AcceptKw("WITH"))
                {
                    // Bulk options (TABLOCK, CHECK_CONSTRAINTS, ...) change nothing here.
                    ExpectSym("(");
                    while (!AcceptSym(")"))
                    {
                        if (Peek.Kind == TokKind.End)
                        {
                            throw Syntax();
                        }
                        _pos++;
                    }
                }
                return st;
            }
            if (AcceptKw("MERGE"))
            {
                return Merge();
            }
            throw Syntax();
        }

        private SelectStmt Select()
        {
            ExpectKw("SELECT");
            SelectStmt st = new SelectStmt();
            if (AcceptKw("TOP"))
            {
                bool bParen = AcceptSym("(");
                // TOP takes only an unsigned integer literal, with or without parentheses. SQL
                // Server also takes a variable or an expression in parentheses, plus PERCENT and
                // WITH TIES.
                st.Top = Number();
                if (bParen)
                {
                    ExpectSym(")");
                }
            }
            do
            {
                Expr e;
                if (AcceptSym("*"))
                {
                    e = new Star();
                }
                else if ((Peek.Kind == TokKind.Ident || Peek.Kind == TokKind.Quoted) && IsSym(".", 1) && IsSym("*", 2))
                {
                    e = new Star { Qual = Name() };
                    _pos += 2;
                }
                else
                {
                    e = Expression();
                }
                string strAlias = null;
                if (AcceptKw("AS"))
                {
                    strAlias = Peek.Kind == TokKind.Str ? _toks[_pos++].Text : Name();
                }
                else if (!(e is Star) && (Peek.Kind == TokKind.Quoted || (Peek.Kind == TokKind.Ident && !_reserved.Contains(Peek.Text))))
                {
                    strAlias = Name();
                }
                st.Items.Add(Tuple.Create(e, strAlias));
            }
            while (AcceptSym(","));
            if (AcceptKw("FROM"))
            {
                st.From.Add(TableWithAlias());
                while (true)
                {
                    // After the first table, only INNER JOIN and plain JOIN are read. LEFT and
                    // other outer joins, comma-separated tables, GROUP BY and HAVING end the
                    // SELECT early. They then fail as the start of another statement, though SQL
                    // Server accepts them.
                    if (AcceptKw("INNER"))
                    {
                        ExpectKw("JOIN");
                    }
                    else if (!AcceptKw("JOIN"))
                    {
                        break;
                    }
                    TableRef t = TableWithAlias();
                    ExpectKw("ON");
                    t.On = Expression();
                    st.From.Add(t);
                }
            }
            if (AcceptKw("WHERE"))
            {
                st.Where = Expression();
            }
            if (AcceptKw("ORDER"))
            {
                ExpectKw("BY");
                do
                {
                    Expr e = Expression();
                    bool bDesc = AcceptKw("DESC");
                    if (!bDesc)
                    {
                        AcceptKw("ASC");
                    }
                    st.Order.Add(Tuple.Create(e, bDesc));
                }
                while (AcceptSym(","));
            }
            return st;
        }

        private Stmt CreateTable()
        {
            CreateTableStmt st = new CreateTableStmt { Table = MultiName() };
            ExpectSym("(");
            do
            {
                if (IsSym(")"))
                {
                    break;
                }
                if (AcceptKw("CONSTRAINT"))
                {
                    Name();
                }
                if (AcceptKw("PRIMARY"))
                {
                    ExpectKw("KEY");
                    if (!AcceptKw("CLUSTERED"))
                    {
                        AcceptKw("NONCLUSTERED");
                    }
                    ExpectSym("(");
                    do
                    {
                        st.Key.Add(Name());
                        if (!AcceptKw("ASC"))
                        {
                            AcceptKw("DESC");
                        }
                    }
                    while (AcceptSym(","));
                    ExpectSym(")");
                }
                else
                {
                    st.Cols.Add(ColumnDefinition());
                }
            }
            while (AcceptSym(","));
            ExpectSym(")");
            return st;
        }

        private ColumnDef ColumnDefinition()
        {
            ColumnDef c = new ColumnDef { Name = Name(), Type = TypeSpec() };
            // Only NULL, NOT NULL, DEFAULT and PRIMARY KEY may follow a column's type. IDENTITY,
            // COLLATE, UNIQUE or an inline CONSTRAINT name stop this loop, and the caller then
            // fails at the expected "," or ")". SQL Server accepts all of these.
            while (true)
            {
                if (AcceptKw("NULL"))
                {
                    c.Nullable = true;
                }
                else if (IsKw("NOT") && IsKw("NULL", 1))
                {
                    _pos += 2;
                    c.Nullable = false;
                }
                else if (AcceptKw("DEFAULT"))
                {
                    c.Default = Primary();
                }
                else if (AcceptKw("PRIMARY"))
                {
                    ExpectKw("KEY");
                    c.Key = true;
                }
                else
                {
                    return c;
                }
            }
        }

        private Stmt Merge()
        {
            MergeStmt st = new MergeStmt();
            AcceptKw("INTO");
            st.Target = TableWithAlias();
            ExpectKw("USING");
            st.Source = TableWithAlias();
            ExpectKw("ON");
            st.On = Expression();
            // Each WHEN kind is kept once, so a repeated clause replaces the earlier one. There
            // are no AND conditions, no DELETE and no NOT MATCHED BY SOURCE, and USING takes only
            // a table name. SQL Server allows all of these and derived tables as the source.
            while (AcceptKw("WHEN"))
            {
                if (AcceptKw("NOT"))
                {
                    ExpectKw("MATCHED");
                    if (AcceptKw("BY"))
                    {
                        ExpectKw("TARGET");
                    }
                    ExpectKw("THEN");
                    ExpectKw("INSERT");
                    st.InsertCols = new List<string>();
                    ExpectSym("(");
                    do
                    {
                        st.InsertCols.Add(Name());
                    }
                    while (AcceptSym(","));
                    ExpectSym(")");
                    ExpectKw("VALUES");
                    st.InsertValues = new List<Expr>();
                    ExpectSym("(");
                    do
                    {
                        st.InsertValues.Add(Expression());
                    }
                    while (AcceptSym(","));
                    ExpectSym(")");
                }
                else
                {
                    ExpectKw("MATCHED");
                    ExpectKw("THEN");
                    ExpectKw("UPDATE");
                    ExpectKw("SET");
                    st.Set = new List<Tuple<ColRef, Expr>>();
                    do
                    {
                        TableRef t = MultiName();
                        ColRef target = new ColRef { Name = t.Name, Qual = t.Parts.Count > 1 ? t.Parts[t.Parts.Count - 2] : null };
                        ExpectSym("=");
                        st.Set.Add(Tuple.Create(target, Expression()));
                    }
                    while (AcceptSym(","));
                }
            }
            if ((st.Set == null && st.InsertCols == null) || (st.InsertCols != null && st.InsertCols.Count != st.InsertValues.Count))
            {
                throw Syntax();
            }
            if (!IsSym(";"))
            {
                throw new SqlError(10713, 15, "A MERGE statement must be terminated by a semi-colon (;).");
            }
            return st;
        }
        #endregion

        #region expressions
        private Expr Expression()
        {
            Expr e = AndExpr();
            while (AcceptKw("OR"))
            {
                e = new Bin { Op = "OR", L = e, R = AndExpr() };
            }
            return e;
        }

        private Expr AndExpr()
        {
            Expr e = NotExpression();
            while (AcceptKw("AND"))
            {
                e = new Bin { Op = "AND", L = e, R = NotExpression() };
            }
            return e;
        }

        private Expr NotExpression()
        {
            if (AcceptKw("NOT"))
            {
                return new NotExpr { E = NotExpression() };
            }
            Expr e = Additive();
            // Comparisons are the only predicates, and they do not chain. IS NULL, IN, LIKE and
            // BETWEEN are not read here, though SQL Server has them.
            if (Peek.Kind == TokKind.Sym && (Peek.Text == "=" || Peek.Text == "<>" || Peek.Text == "<" || Peek.Text == ">" || Peek.Text == "<=" || Peek.Text == ">="))
            {
                string strOp = _toks[_pos++].Text;
                e = new Bin { Op = strOp, L = e, R = Additive() };
            }
            return e;
        }

        private Expr Additive()
        {
            Expr e = Multiplicative();
            while (IsSym("+") || IsSym("-"))
            {
                string strOp = _toks[_pos++].Text;
                e = new Bin { Op = strOp, L = e, R = Multiplicative() };
            }
            return e;
        }

        private Expr Multiplicative()
        {
            Expr e = Primary();
            // The "%" modulo operator is not read here. SQL Server has it at the same level as *
            // and /.
            while (IsSym("*") || IsSym("/"))
            {
                string strOp = _toks[_pos++].Text;
                e = new Bin { Op = strOp, L = e, R = Primary() };
            }
            return e;
        }

        private Expr Primary()
        {
            Tok t = Peek;
            switch (t.Kind)
            {
                case TokKind.Num:
                    _pos++;
                    return new Lit { Value = ParseNumber(t.Text) };
                case TokKind.Str:
                    _pos++;
                    return new Lit { Value = t.Text };
                case TokKind.Var:
                    _pos++;
                    return new VarRef { Name = t.Text };
                case TokKind.Sym:
                    if (AcceptSym("("))
                    {
                        Expr e = Expression();
                        ExpectSym(")");
                        return e;
                    }
                    if (AcceptSym("-"))
                    {
                        return new Bin { Op = "-", L = new Lit { Value = 0 }, R = Primary() };
                    }
                    throw Syntax();
                case TokKind.Ident:
                    if (AcceptKw("NULL"))
                    {
                        return new Lit { Value = null };
                    }
                    // Any name followed by "(" becomes a Call whose arguments are comma-separated
                    // expressions. As a result, COUNT(*) fails at the "*" and CAST(x AS int) fails
                    // at AS, unlike in SQL Server.
                    if (IsSym("(", 1))
                    {
                        Call c = new Call { Name = Name() };
                        ExpectSym("(");
                        if (!AcceptSym(")"))
                        {
                            do
                            {
                                c.Args.Add(Expression());
                            }
                            while (AcceptSym(","));
                            ExpectSym(")");
                        }
                        return c;
                    }
                    goto case TokKind.Quoted;
                case TokKind.Quoted:
                    {
                        TableRef n = MultiName();
                        return new ColRef { Name = n.Name, Qual = n.Parts.Count > 1 ? n.Parts[n.Parts.Count - 2] : null };
                    }
                default:
                    throw Syntax();
            }
        }

        /// <summary>
        /// An integer literal too large for int becomes a long here, while SQL Server types it as
        /// decimal (numeric), not bigint. For example, 2147483648 gives a long in this stub.
        /// </summary>
        private static object ParseNumber(string s)
        {
            int n;
            long l;
            decimal d;
            if (int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out n))
            {
                return n;
            }
            if (long.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out l))
            {
                return l;
            }
            if (s.IndexOfAny(new[] { 'e', 'E' }) < 0 && decimal.TryParse(s, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
