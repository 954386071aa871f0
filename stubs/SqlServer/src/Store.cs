// What the stand-in keeps: databases, their tables (columns, primary key, column descriptions) and rows,
// in memory; and the value rules (types, conversions, comparisons) that statements apply to them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SqlServer
{
    /// <summary>
    /// A column type: varchar(n), nvarchar(n), int, bigint, float, decimal(p,s), datetime; varbinary(n)
    /// only in the stand-in's own answers.
    /// </summary>
    internal sealed class SqlType
    {
        public string Name;
        public int Length;
        public byte Precision;
        public byte Scale;

        public static readonly SqlType Int = new SqlType { Name = "int" };
        public static readonly SqlType BigInt = new SqlType { Name = "bigint" };
        public static readonly SqlType Float = new SqlType { Name = "float" };
        public static readonly SqlType DateTime = new SqlType { Name = "datetime" };
        public static readonly SqlType SysName = new SqlType { Name = "nvarchar", Length = 128 };

        public bool IsString { get { return Name == "varchar" || Name == "nvarchar"; } }
        public bool IsNumeric { get { return Name == "int" || Name == "bigint" || Name == "float" || Name == "decimal"; } }

        public static SqlType Parse(string strName, List<int> lstArgs)
        {
            string strLower = strName.ToLowerInvariant();
            switch (strLower)
            {
                case "varchar":
                case "nvarchar":
                case "varbinary":
                    {
                        int nLen = lstArgs.Count > 0 ? lstArgs[0] : 1;
                        int nMax = strLower == "nvarchar" ? 4000 : 8000;
                        if (nLen == -1)
                        {
                            throw new SqlError(2716, 16, "The stand-in does not keep " + strLower + "(max) columns.");
                        }
                        if (nLen < 1 || nLen > nMax || lstArgs.Count > 1)
                        {
                            throw new SqlError(131, 15, "The size (" + nLen + ") given to the type '" + strLower + "' exceeds the maximum allowed for any data type (" + nMax + ").");
                        }
                        return new SqlType { Name = strLower, Length = nLen };
                    }
                case "int":
                case "bigint":
                case "float":
                case "datetime":
                    return new SqlType { Name = strLower };
                case "decimal":
                case "numeric":
                    {
                        int nPrec = lstArgs.Count > 0 ? lstArgs[0] : 18;
                        int nScale = lstArgs.Count > 1 ? lstArgs[1] : 0;
                        if (nPrec < 1 || nPrec > 38 || nScale < 0 || nScale > nPrec)
                        {
                            throw new SqlError(2750, 16, "Column or parameter has specified an invalid precision or scale.");
                        }
                        return new SqlType { Name = "decimal", Precision = (byte)nPrec, Scale = (byte)nScale };
                    }
                // Types that SQL Server has but this list lacks, such as char, bit, smallint,
                // money, date or datetime2, end here with error 2715 in this stub.
                default:
                    throw new SqlError(2715, 16, "Column, parameter, or variable: Cannot find data type " + strName + ".");
            }
        }

        /// <summary>The syscolumns xtype code.</summary>
        public int XType
        {
            get
            {
                switch (Name)
                {
                    case "varchar": return 167;
                    case "nvarchar": return 231;
                    case "int": return 56;
                    case "bigint": return 127;
                    case "float": return 62;
                    case "decimal": return 106;
                    case "datetime": return 61;
                    default: return 165;
                }
            }
        }

        /// <summary>The storage length in bytes, as syscolumns shows it.</summary>
        public int ByteLength
        {
            get
            {
                switch (Name)
                {
                    case "nvarchar": return Length * 2;
                    case "varchar":
                    case "varbinary": return Length;
                    case "int": return 4;
                    case "decimal": return Precision <= 9 ? 5 : Precision <= 19 ? 9 : Precision <= 28 ? 13 : 17;
                    default: return 8;
                }
            }
        }
    }

    internal sealed class Column
    {
        public string Name;
        public SqlType Type;
        public bool Nullable;
        public object Default;
        /// <summary>Extended properties (sp_addextendedproperty), MS_Description for one.</summary>
        public Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    }

    internal sealed class Table
    {
        public string Name;
        public int Id;
        public int KeyId;
        public string KeyName;
        public List<Column> Columns = new List<Column>();
        public List<int> Key = new List<int>();
        public List<object[]> Rows = new List<object[]>();

        public int ColumnIndex(string strName)
        {
            return Columns.FindIndex(c => string.Equals(c.Name, strName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Sets the rows after checking NOT NULL columns and the primary key over all of them, so a
        /// statement that fails leaves the table as it was.
        /// </summary>
        public void Replace(List<object[]> lstRows)
        {
            for (int c = 0; c < Columns.Count; c++)
            {
                if (Columns[c].Nullable)
                {
                    continue;
                }
                foreach (object[] row in lstRows)
                {
                    if (row[c] == null)
                    {
                        throw new SqlError(515, 16, string.Format("Cannot insert the value NULL into column '{0}', table 'dbo.{1}'; column does not allow nulls. INSERT fails.", Columns[c].Name, Name));
                    }
                }
            }
            if (Key.Count > 0)
            {
                HashSet<string> keys = new HashSet<string>();
                foreach (object[] row in lstRows)
                {
                    if (!keys.Add(Values.KeyOf(row, Key)))
                    {
                        throw new SqlError(2627, 14, string.Format("Violation of PRIMARY KEY constraint '{0}'. Cannot insert duplicate key in object 'dbo.{1}'. The duplicate key value is ({2}).",
                            KeyName, Name, string.Join(", ", Key.Select(k => Values.ToText(row[k])))));
                    }
                }
            }
            Rows = lstRows;
        }
    }

    internal sealed class Database
    {
        public string Name;
        public int Id;
        public Dictionary<string, Table> Tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
    }

    internal sealed class Store
    {
        public readonly object Gate = new object();
        public readonly Dictionary<string, Database> Databases = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
        private int _nNextId = 1013578649;

        public Store()
        {
            AddDatabase("master");
        }

        public void AddDatabase(string strName)
        {
            if (!Databases.ContainsKey(strName))
            {
                // Databases added here get ids 2, 3 and so on in the order they are added, whereas
                // SQL Server keeps ids 2 to 4 for tempdb, model and msdb and numbers user
                // databases from 5.
                Databases[strName] = new Database { Name = strName, Id = Databases.Count + 1 };
            }
        }

        public int NewObjectId()
        {
            return _nNextId += 16;
        }
    }

    /// <summary>Conversions and comparisons of stored values (string, int, long, double, decimal, DateTime, byte[]).</summary>
    internal static class Values
    {
        public static bool IsNumber(object v)
        {
            return v is int || v is long || v is double || v is decimal || v is short || v is byte || v is float;
        }

        public static string ToText(object v)
        {
            if (v == null)
            {
                return "NULL";
            }
            if (v is DateTime)
            {
                return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static SqlError ConversionFailed(object v, string strType)
        {
            return new SqlError(245, 16, "Conversion failed when converting the " + (v is string ? "varchar" : "") + " value '" + ToText(v) + "' to data type " + strType + ".");
        }

        private static SqlError Overflow(string strType)
        {
            return new SqlError(8115, 16, "Arithmetic overflow error converting expression to data type " + strType + ".");
        }

        public static decimal ToDecimal(object v, string strType = "numeric")
        {
            try
            {
                if (v is string)
                {
                    decimal d;
                    if (!decimal.TryParse(((string)v).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    {
                        throw ConversionFailed(v, strType);
                    }
                    return d;
                }
                if (v is DateTime || v is byte[])
                {
                    throw ConversionFailed(v, strType);
                }
                return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
                throw Overflow(strType);
            }
        }

        public static double ToDouble(object v)
        {
            if (v is string)
            {
                double d;
                if (!double.TryParse(((string)v).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    throw ConversionFailed(v, "float");
                }
                return d;
            }
            if (v is DateTime || v is byte[])
            {
                throw ConversionFailed(v, "float");
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        private static long ToInteger(object v, string strType)
        {
            if (v is string)
            {
                long l;
                if (!long.TryParse(((string)v).Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
                {
                    throw ConversionFailed(v, strType);
                }
                return l;
            }
            if (v is double || v is float)
            {
                double d = Math.Truncate(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                if (d < long.MinValue || d > long.MaxValue)
                {
                    throw Overflow(strType);
                }
                return (long)d;
            }
            decimal m = decimal.Truncate(ToDecimal(v, strType));
            if (m < long.MinValue || m > long.MaxValue)
            {
                throw Overflow(strType);
            }
            return (long)m;
        }

        public static DateTime ToDateTime(object v)
        {
            if (v is DateTime)
            {
                return (DateTime)v;
            }
            DateTime t;
            // Strings are parsed with .NET invariant-culture rules, not SQL Server's rules for
            // datetime literals, so SET DATEFORMAT and SET LANGUAGE have no effect here and the
            // set of accepted forms differs.
            if (v is string && DateTime.TryParse((string)v, CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
            {
                return t;
            }
            throw new SqlError(241, 16, "Conversion failed when converting date and/or time from character string.");
        }

        /// <summary>Converts a value to a column type, as an INSERT or UPDATE into that column would.</summary>
        public static object Coerce(object v, SqlType t)
        {
            if (v == null)
            {
                return null;
            }
            switch (t.Name)
            {
                case "varchar":
                case "nvarchar":
                    {
                        string s = v is string ? (string)v : ToText(v);
                        if (s.Length > t.Length)
                        {
                            throw new SqlError(8152, 16, "String or binary data would be truncated.");
                        }
                        return s;
                    }
                case "int":
                    {
                        long l = ToInteger(v, "int");
                        if (l < int.MinValue || l > int.MaxValue)
                        {
                            throw Overflow("int");
                        }
                        return (int)l;
                    }
                case "bigint":
                    return ToInteger(v, "bigint");
                case "float":
                    return ToDouble(v);
                case "decimal":
                    {
                        decimal d = Math.Round(ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                        decimal limit = 1m;
                        for (int i = 0; i < t.Precision - t.Scale && i < 28; i++)
                        {
                            limit *= 10m;
                        }
                        if (t.Precision - t.Scale <= 28 && Math.Abs(d) >= limit)
                        {
                            throw Overflow("numeric");
                        }
                        return d;
                    }
                case "datetime":
                    // SQL Server's datetime refuses years before 1753 and rounds times to steps of
                    // .000, .003 or .007 seconds. This stub stores any DateTime just as it was
                    // parsed.
                    return ToDateTime(v);
                default:
                    return v;
            }
        }

        /// <summary>SQL comparison: null when either side is NULL; strings case-insensitive, trailing spaces ignored.</summary>
        public static int? Compare(object a, object b)
        {
            if (a == null || b == null)
            {
                return null;
            }
            if (a is string && b is string)
            {
                // Strings are ordered by code point after case folding, not by a collation's
                // dictionary order as in SQL Server, so the order of accented and other non-ASCII
                // letters can differ.
                return string.Compare(((string)a).TrimEnd(' '), ((string)b).TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
            }
            if (a is DateTime || b is DateTime)
            {
                return ToDateTime(a).CompareTo(ToDateTime(b));
            }
            if (a is double || b is double || a is float || b is float)
            {
                return ToDouble(a).CompareTo(ToDouble(b));
            }
            return ToDecimal(a).CompareTo(ToDecimal(b));
        }

        /// <summary>A text that is equal for values that compare equal within one type family.</summary>
        public static string KeyOf(object v)
        {
            if (v == null)
            {
                return "\u0000";
            }
            if (v is string)
            {
                return "s" + ((string)v).TrimEnd(' ').ToUpperInvariant();
            }
            if (v is DateTime)
            {
                return "d" + ((DateTime)v).Ticks;
            }
            if (v is double || v is float)
            {
                return "n" + ToDouble(v).ToString("R", CultureInfo.InvariantCulture);
            }
            if (IsNumber(v))
            {
                return "n" + (ToDecimal(v) / 1.0000000000000000000000000000m).ToString(CultureInfo.InvariantCulture);
            }
            return "b" + Convert.ToBase64String((byte[])v);
        }

        public static string KeyOf(object[] row, List<int> lstCols)
        {
            return string.Join("\u0001", lstCols.Select(c => KeyOf(row[c])));
        }

        public static object Arith(string strOp, object a, object b)
        {
            if (a == null || b == null)
            {
                return null;
            }
            if (strOp == "+" && a is string && b is string)
            {
                return (string)a + (string)b;
            }
            if (a is double || b is double || a is float || b is float)
            {
                double x = ToDouble(a), y = ToDouble(b);
                switch (strOp)
                {
                    case "+": return x + y;
                    case "-": return x - y;
                    case "*": return x * y;
                    default:
                        if (y == 0)
                        {
                            throw new SqlError(8134, 16, "Divide by zero error encountered.");
                        }
                        return x / y;
                }
            }
            bool bInt = !(a is decimal) && !(b is decimal);
            decimal m = ToDecimal(a is string ? (object)ToInteger(a, "int") : a), n = ToDecimal(b is string ? (object)ToInteger(b, "int") : b);
            // Decimal results are plain .NET decimals. SQL Server derives a result precision and
            // scale from the operands, but no precision or scale is derived here.
            decimal r;
            switch (strOp)
            {
                case "+": r = m + n; break;
                case "-": r = m - n; break;
                case "*": r = m * n; break;
                default:
                    if (n == 0)
                    {
                        throw new SqlError(8134, 16, "Divide by zero error encountered.");
                    }
                    r = bInt ? decimal.Truncate(m / n) : m / n;
                    break;
            }
            if (!bInt)
            {
                return r;
            }
            if (!(a is long) && !(b is long))
            {
                if (r < int.MinValue || r > int.MaxValue)
                {
                    throw Overflow("int");
                }
                return (int)r;
            }
            if (r < long.MinValue || r > long.MaxValue)
            {
                throw Overflow("bigint");
            }
            return (long)r;
        }
    }
}
