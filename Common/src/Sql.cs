using System;
using System.Data;
using System.Globalization;
using System.Text;

namespace Common
{
    /// <summary>
    /// Reads one cell of a query result as a given type. A missing view, row or column, a NULL and a
    /// value that does not convert all give the type's default ("" for text, null for bytes), so the
    /// readers of MySql can take row 0 of an empty result without checking it first.
    /// </summary>
    public static class Sql
    {
        private static object GetValue(DataView dv, int nRow, string strCol)
        {
            if (dv == null || nRow < 0 || nRow >= dv.Count || dv.Table == null || !dv.Table.Columns.Contains(strCol))
            {
                return null;
            }
            object value = dv[nRow][strCol];
            return value == DBNull.Value ? null : value;
        }

        private static T Parse<T>(DataView dv, int nRow, string strCol, Func<object, T> convert)
        {
            object value = GetValue(dv, nRow, strCol);
            if (value == null)
            {
                return default(T);
            }
            try
            {
                return convert(value);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Text of the cell; a BLOB is read as UTF-8 text.
        /// </summary>
        public static string ParseStr(DataView dv, int nRow, string strCol)
        {
            object value = GetValue(dv, nRow, strCol);
            if (value == null)
            {
                return string.Empty;
            }
            if (value is byte[] bytes)
            {
                return Encoding.UTF8.GetString(bytes);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The bytes of a BLOB cell; a text cell gives its UTF-8 bytes.
        /// </summary>
        public static byte[] ParseBytes(DataView dv, int nRow, string strCol)
        {
            object value = GetValue(dv, nRow, strCol);
            if (value is string str)
            {
                return Encoding.UTF8.GetBytes(str);
            }
            return value as byte[];
        }

        public static byte ParseByte(DataView dv, int nRow, string strCol)
        {
            return Parse(dv, nRow, strCol, v => Convert.ToByte(v, CultureInfo.InvariantCulture));
        }

        public static ushort ParseUInt16(DataView dv, int nRow, string strCol)
        {
            return Parse(dv, nRow, strCol, v => Convert.ToUInt16(v, CultureInfo.InvariantCulture));
        }

        public static int ParseInt32(DataView dv, int nRow, string strCol)
        {
            return Parse(dv, nRow, strCol, v => Convert.ToInt32(v, CultureInfo.InvariantCulture));
        }

        public static uint ParseUInt32(DataView dv, int nRow, string strCol)
        {
            return Parse(dv, nRow, strCol, v => Convert.ToUInt32(v, CultureInfo.InvariantCulture));
        }

        public static ulong ParseUInt64(DataView dv, int nRow, string strCol)
        {
            return Parse(dv, nRow, strCol, v => Convert.ToUInt64(v, CultureInfo.InvariantCulture));
        }

        public static double ParseDouble(DataView dv, int nRow, string strCol)
        {
            return Parse(dv, nRow, strCol, v => Convert.ToDouble(v, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A DATETIME cell. With "allow zero datetime" the driver hands a MySqlDateTime, whose zero
        /// date gives DateTime.MinValue like a NULL does.
        /// </summary>
        public static DateTime ParseDateTime(DataView dv, int nRow, string strCol)
        {
            return Parse(dv, nRow, strCol, v =>
            {
                if (v is global::MySql.Data.Types.MySqlDateTime mdt)
                {
                    return mdt.IsValidDateTime ? mdt.GetDateTime() : DateTime.MinValue;
                }
                return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
            });
        }
    }
}
