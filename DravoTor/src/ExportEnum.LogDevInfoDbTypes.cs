/*
 * Maps between display titles, enum members and database column types for the log table, the
 * device-info table, upload request parameters, auxiliary data units, history export times and
 * export modes. It also builds CREATE TABLE statements for MySQL, SQL Server and TDengine. The
 * title parsers compare a string with localized resource strings and fall back to Undefine or a
 * default member, and the Text overloads go the other way. Each table builder takes a title
 * dictionary and an optional data-type dictionary, gives each column its DataTypes (String when
 * none is given), turns that into a database type with the matching To*Type helper, and wraps the
 * column list in head and tail text from the matching GetCreateTableSql helpers. Every builder
 * catches any exception, logs it and returns an empty string, so callers must treat an empty
 * result as failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using DBC.Net;

/*****************************************************************************/
/*=====================定义导出工具会使用到的枚举类型=========================*/
/*****************************************************************************/
namespace DravoTor
{
    /// <summary>
    /// 导出工具会使用到的枚举类型
    /// </summary>
    public partial class ExportEnum
    {
        #region 日志表
        /// <summary>
        /// 获取日志类型
        /// </summary>
        /// <param name="str">标题</param>
        /// <returns></returns>
        public static Log GetLogType(string str)
        {
            // Starts at Undefine, so a title that matches none of the resource strings below,
            // including an empty string, comes back as Log.Undefine; a null str throws at the
            // first Equals call.
            Log type = Log.Undefine;

            // Each branch uses string.Equals, which is ordinal and case-sensitive, so the title
            // must match the resource text exactly. The first match wins. No branch yields
            // Log.PC_name, so that member can never come from a parsed title.
            if (str.Equals(Common.Resource.Resource.devUnitChll))
            {
                type = Log.Chl;
            }
            else if (str.Equals(Common.Resource.Resource.CellBarCode))
            {
                type = Log.Barcode;
            }
            else if (str.Equals(Common.Resource.Resource.logCode))
            {
                type = Log.LogCode;
            }
            else if (str.Equals(Common.Resource.Resource.time))
            {
                type = Log.DateTime;
            }
            else if (str.Equals(Common.Resource.Resource.grade))
            {
                type = Log.Level;
            }
            else if (str.Equals(Common.Resource.Resource.Event))
            {
                type = Log.Event;
            }
            else if (str.Equals(Common.Resource.Resource.UploadTime))
            {
                type = Log.UploadTime;
            }
            else if (str.Equals(Common.Resource.Resource.Supplier))
            {
                // The Supplier title maps to AppId here, and the same resource text maps to
                // DevInfo.AppId in GetDevInfoType, so one header text serves both tables.
                type = Log.AppId;
            }
            else if (str.Equals(Common.Resource.Resource.devID))
            {
                type = Log.Device_Code;
            }
            else if (str.Equals(Common.Resource.Resource.unitID))
            {
                type = Log.Unit_Code;
            }
            else if (str.Equals(Common.Resource.Resource.chlID))
            {
                type = Log.Channel_Code;
            }
            else if (str.Equals(Common.Resource.Resource.batterySn))    // 试验编号batterySn
            {
                // Test_Code and Test_ID both end up as string columns in GetDataTypes; Test_ID is
                // also one of the four key columns in the table builders.
                type = Log.Test_Code;
            }
            else if (str.Equals(Common.Resource.Resource.testID))   // 试验ID testID
            {
                type = Log.Test_ID;
            }
            else if (str.Equals(Common.Resource.Resource.seqID))     // 日志编号
            {
                // seqID feeds Log_Number and index feeds Data_No. Data_No is a key column in every
                // log-table builder, so its title must be present in dicTitle.
                type = Log.Log_Number;
            }
            else if (str.Equals(Common.Resource.Resource.index))     // 日志顺序号
            {
                type = Log.Data_No;
            }

            return type;
        }

        // 换算单位二进制
        public static Unit.type GetUnitType(Log t)
        {
            // Every Log member gets Unit.type.Undefine because the parameter is never read, so no
            // log column carries a unit.
            return Unit.type.Undefine;
        }

        /// <summary>
        /// 获取日志数据格式类型
        /// </summary>
        /// <param name="t">标题</param>
        /// <returns></returns>
        public static DataTypes[] GetDataTypes(Log t)
        {
            // Each case returns the static array field itself, not a copy, so a caller that writes
            // into the returned array changes what every later call returns for that kind of
            // column.
            DataTypes[] ret = null;
            switch (t)
            {
                // DateTime and UploadTime use the date-time array. Level is the only Log member
                // that gets the signed array. The code and counter members (Device_Code,
                // Unit_Code, Channel_Code, Log_Number, Data_No) use the int array.
                case ExportEnum.Log.DateTime:
                    ret = _defaultDateTimeDataTypes;
                    break;
                case ExportEnum.Log.Barcode:
                    ret = _defaultStrDataTypes;
                    break;
                case ExportEnum.Log.LogCode:
                    ret = _defaultStrDataTypes;
                    break;
                case ExportEnum.Log.Level:
                    ret = _defaultSignedDataTypes;
                    break;
                case ExportEnum.Log.Event:
                    ret = _defaultStrDataTypes;
                    break;
                case ExportEnum.Log.UploadTime:
                    ret = _defaultDateTimeDataTypes;
                    break;
                case ExportEnum.Log.AppId:
                    ret = _defaultStrDataTypes;
                    break;
                case ExportEnum.Log.Device_Code:
                    ret = _defaultIntDataTypes;
                    break;
                case ExportEnum.Log.Unit_Code:
                    ret = _defaultIntDataTypes;
                    break;
                case ExportEnum.Log.Channel_Code:
                    ret = _defaultIntDataTypes;
                    break;
                case ExportEnum.Log.Test_Code:
                    ret = _defaultStrDataTypes;
                    break;
                case ExportEnum.Log.Test_ID:
                    ret = _defaultStrDataTypes;
                    break;
                case ExportEnum.Log.Log_Number:
                    ret = _defaultIntDataTypes;
                    break;
                case ExportEnum.Log.Data_No:
                    ret = _defaultIntDataTypes;
                    break;
                // Members with no case, such as Chl, PC_name and Undefine, fall back to the string
                // array.
                default:
                    ret = _defaultStrDataTypes;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取初查结果的创建表结构SQL
        /// </summary>
        /// <param name="strTableName">数据表的名称</param>
        /// <param name="dicTitle">表头信息和顺序信息</param>
        /// <param name="dicDataType">数据类型信息</param>
        /// <returns></returns>
        public static string CreateTableSql(string strTableName, Dictionary<Log, string> dicTitle, Dictionary<Log, DataTypes> dicDataType)
        {
            // Stays empty unless the whole statement is built; after any exception the catch logs
            // it and this empty string is returned.
            string ret = string.Empty;
            try
            {
                // The head text that GetCreateTableSqlHead gives for this table name starts the
                // statement. Each column line is appended after it in the order dicTitle
                // enumerates its entries.
                StringBuilder sb = new StringBuilder(ExportEnum.GetCreateTableSqlHead(strTableName, false));
                List<string> primaryColum = new List<string>();
                // The key columns are looked up by title for Chl, Test_ID, PC_name and Data_No. If
                // dicTitle lacks any of these keys, the indexer throws KeyNotFoundException and
                // the catch turns that into an empty result. The list holds column titles, not
                // enum members.
                primaryColum.Add(dicTitle[Log.Chl]);
                primaryColum.Add(dicTitle[Log.Test_ID]);
                primaryColum.Add(dicTitle[Log.PC_name]);
                primaryColum.Add(dicTitle[Log.Data_No]);
                foreach (var item in dicTitle)
                {
                    // 对应的数据格式
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    // A null dicDataType, or one without this key, leaves the column as String,
                    // which ToMysqlType renders as varchar(255).
                    if (dicDataType != null && dicDataType.ContainsKey(item.Key))
                    {
                        type = dicDataType[item.Key];
                    }

                    string typeStr = ExportEnum.ToMysqlType(type);
                    // Key membership is tested by column title, so any entry whose title equals
                    // one of the four key titles is written NOT NULL with a type default. For
                    // example, a key column titled No with type Int32 is written as `No` int(10)
                    // NOT NULL DEFAULT 0, then its COMMENT and a trailing comma. All other columns
                    // are nullable.
                    if (primaryColum.Contains(item.Value))
                    {
                        // The title goes between backticks, and the display text from the Text
                        // overload for the key goes in single quotes as the column COMMENT. Each
                        // line ends with a comma and CRLF, and the tail text appended after the
                        // loop follows the last one directly.
                        sb.Append("`" + item.Value + "` " + typeStr + " NOT NULL DEFAULT " + ExportEnum.ToMysqlDefault(type) + " COMMENT '" + ExportEnum.Text(item.Key) + "',\r\n");
                    }
                    else
                    {
                        sb.Append("`" + item.Value + "` " + typeStr + " DEFAULT NULL COMMENT '" + ExportEnum.Text(item.Key) + "',\r\n");
                    }
                }
                // The tail gets the key titles in the order Chl, Test_ID, PC_name, Data_No,
                // together with the same false flag that was passed to the head.
                sb.Append(ExportEnum.GetCreateTableSqlTail(primaryColum, false));
                ret = sb.ToString();
            }
            catch (Exception e)
            {
                // Any failure, from a missing key to an error in a helper, is logged as the full
                // exception text and swallowed.
                Common.LogFile.LogErr(e.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 获取初查结果的创建表结构SQL
        /// </summary>
        /// <param name="strTableName">数据表的名称</param>
        /// <param name="dicTitle">表头信息和顺序信息</param>
        /// <param name="dicDataType">数据类型信息</param>
        /// <returns></returns>
        public static string CreateTableSqlSqlServer(string strTableName, Dictionary<Log, string> dicTitle, Dictionary<Log, DataTypes> dicDataType, out List<Tuple<string, string>> comments)
        {
            string ret = string.Empty;
            // comments is assigned before the try, so the out parameter is always set even when
            // building fails; on failure it may already hold pairs for the columns handled before
            // the exception.
            comments = new List<Tuple<string, string>>();
            try
            {
                // Same flow as the MySQL overload, but column names are bracket-quoted, types come
                // from ToSqlServerType and defaults from ToSqlServerDefault, and no inline COMMENT
                // clause is written.
                StringBuilder sb = new StringBuilder(ExportEnum.GetCreateTableSqlHeadSqlServer(strTableName, false));
                List<string> primaryColum = new List<string>();
                // All four key titles are looked up before any column is written, so a dictionary
                // missing Chl, Test_ID, PC_name or Data_No fails here and the result is empty.
                primaryColum.Add(dicTitle[Log.Chl]);
                primaryColum.Add(dicTitle[Log.Test_ID]);
                primaryColum.Add(dicTitle[Log.PC_name]);
                primaryColum.Add(dicTitle[Log.Data_No]);
                foreach (var item in dicTitle)
                {
                    // 对应的数据格式
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item.Key))
                    {
                        type = dicDataType[item.Key];
                    }

                    string typeStr = ExportEnum.ToSqlServerType(type);
                    if (primaryColum.Contains(item.Value))
                    {
                        // Key columns get NOT NULL DEFAULT with the SQL Server default for their
                        // type; for example, a String key becomes [title] varchar(255) NOT NULL
                        // DEFAULT '' followed by a comma and CRLF.
                        sb.Append("[" + item.Value + "] " + typeStr + " NOT NULL DEFAULT " + ExportEnum.ToSqlServerDefault(type) + ",\r\n");
                    }
                    else
                    {
                        sb.Append("[" + item.Value + "] " + typeStr + " DEFAULT NULL,\r\n");
                    }

                    // Column descriptions are returned separately as (title, display text) pairs,
                    // one for each dicTitle entry in loop order with key columns included, and the
                    // caller applies them.
                    comments.Add(new Tuple<string, string>(item.Value, Text(item.Key)));
                }
                // The tail gets the four key titles in the order Chl, Test_ID, PC_name, Data_No.
                sb.Append(ExportEnum.GetCreateTableSqlTailSqlServer(primaryColum, false));
                ret = sb.ToString();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 获取初查结果的创建表结构SQL
        /// </summary>
        /// <param name="strTableName">数据表的名称</param>
        /// <param name="dicTitle">表头信息和顺序信息</param>
        /// <param name="dicDataType">数据类型信息</param>
        /// <returns></returns>
        public static string CreateTableSqlTDengine(string strTableName, Dictionary<Log, string> dicTitle, Dictionary<Log, DataTypes> dicDataType)
        {
            string ret = string.Empty;
            try
            {
                // The TDengine statement has no per-column keys or defaults. Ordinary columns go
                // into the column list, and the Chl and PC_name entries are moved out as tag
                // definitions for the tail.
                StringBuilder sb = new StringBuilder(ExportEnum.GetCreateTableSqlHeadTDengine(strTableName, false));
                List<string> primaryColum = new List<string>();
                // 设备PC，通道
                Log[] tags = { Log.Chl, Log.PC_name };
                // Tag members are skipped here even when present in dicTitle, so each one appears
                // only once, in the tag list built below.
                foreach (var item in dicTitle)
                {
                    // 对应的数据格式
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item.Key))
                    {
                        type = dicDataType[item.Key];
                    }

                    // Types come from ToTDengineType, where DateTime and TimeStamp both become
                    // TIMESTAMP and String becomes varchar(255).
                    string typeStr = ExportEnum.ToTDengineType(type);
                    if (!tags.Contains(item.Key))
                    {
                        sb.Append("`" + item.Value + "` " + typeStr + ",\r\n");
                    }
                }
                // Tags are emitted in array order, Chl first and then PC_name. dicTitle[item]
                // throws if either tag has no title, and the catch turns that into an empty
                // result.
                foreach (var item in tags)
                {
                    // 对应的数据格式
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item))
                    {
                        type = dicDataType[item];
                    }

                    string typeStr = ExportEnum.ToTDengineType(type);
                    // Each entry is a full definition string, the backtick-quoted title followed
                    // by its type; for example, an Int32 Chl titled ch gives `ch` INT.
                    primaryColum.Add(("`" + dicTitle[item] + "` " + typeStr));
                }
                StringBuilder tmp = new StringBuilder();
                // TrimEnd removes the whole trailing run of CR, LF and comma characters, so the
                // last column line loses its comma and CRLF before ')' closes the column list; for
                // example, a builder ending in `v` INT,\r\n becomes `v` INT).
                tmp.Append(sb.ToString().TrimEnd(new char[] { '\r', '\n', ',' }));
                tmp.Append(")");
                // The tail text from GetCreateTableSqlTailTDengine is built from full tag
                // definitions, not from bare titles as in the other two builders.
                tmp.Append(ExportEnum.GetCreateTableSqlTailTDengine(primaryColum));
                ret = tmp.ToString();

                // The builders are emptied after ret has been taken from them; ret keeps its
                // value.
                sb.Clear();
                tmp.Clear();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
            return ret;
        }
        #endregion

        #region 设备信息表
        /// <summary>
        /// 显示文本
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(DevStatus t)
        {
            // Add, Update and Delete map to resource texts; any other DevStatus value returns an
            // empty string.
            string ret = string.Empty;
            switch (t)
            {
                case DevStatus.Add:
                    ret = Common.Resource.Resource.newItem;
                    break;
                case DevStatus.Update:
                    ret = Common.Resource.Resource.Update;
                    break;
                case DevStatus.Delete:
                    ret = Common.Resource.Resource.delete;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取设备信息表格式类型（初步调查结果格式）
        /// </summary>
        public static DevInfo[] DefaultDevInfoPrimaryKey { get => _defaultDevInfoPrimaryKey; set => _defaultDevInfoPrimaryKey = value; }

        /// <summary>
        /// 设备信息表格式类型（初步调查结果格式）
        /// </summary>
        public static DevInfo[] DefaultDevInfo { get => _defaultDevInfo; set => _defaultDevInfo = value; }

        /// <summary>
        /// 显示文本
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(DevInfo t)
        {
            // Members without a case, such as Undefine, return an empty string. PC_Name maps to
            // the ComputerName text, Upper_IP to LocalIP, and Updated_Time to the same UploadTime
            // text the log table uses.
            string ret = string.Empty;
            switch (t)
            {
                case DevInfo.PC_Name:
                    ret = Common.Resource.Resource.ComputerName;
                    break;
                case DevInfo.Status:
                    ret = Common.Resource.Resource.status;
                    break;
                case DevInfo.AppId:
                    ret = Common.Resource.Resource.Supplier;
                    break;
                case DevInfo.Device_Code:
                    ret = Common.Resource.Resource.devID;
                    break;
                case DevInfo.Upper_IP:
                    ret = Common.Resource.Resource.LocalIP;
                    break;
                case DevInfo.Median_IP:
                    ret = Common.Resource.Resource.zwjIP;
                    break;
                case DevInfo.Median_Version:
                    ret = Common.Resource.Resource.ZwjVersion;
                    break;
                case DevInfo.Device_Specif:
                    ret = Common.Resource.Resource.DeviceModel;
                    break;
                case DevInfo.Channel:
                    ret = Common.Resource.Resource.ChannelNum;
                    break;
                case DevInfo.Updated_Time:
                    ret = Common.Resource.Resource.UploadTime;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取设备信息类型
        /// </summary>
        /// <param name="str">标题</param>
        /// <returns></returns>
        public static DevInfo GetDevInfoType(string str)
        {
            // Reverses Text(DevInfo) for the titles listed. There is no branch for the
            // ComputerName text, so that title, any unknown title and an empty string all give
            // Undefine; a null str throws.
            DevInfo type = DevInfo.Undefine;
            if (str.Equals(Common.Resource.Resource.status))
            {
                type = DevInfo.Status;
            }
            else if (str.Equals(Common.Resource.Resource.Supplier))
            {
                type = DevInfo.AppId;
            }
            else if (str.Equals(Common.Resource.Resource.devID))
            {
                type = DevInfo.Device_Code;
            }
            else if (str.Equals(Common.Resource.Resource.LocalIP))
            {
                type = DevInfo.Upper_IP;
            }
            else if (str.Equals(Common.Resource.Resource.zwjIP))
            {
                type = DevInfo.Median_IP;
            }
            else if (str.Equals(Common.Resource.Resource.ZwjVersion))
            {
                type = DevInfo.Median_Version;
            }
            else if (str.Equals(Common.Resource.Resource.DeviceModel))
            {
                type = DevInfo.Device_Specif;
            }
            else if (str.Equals(Common.Resource.Resource.ChannelNum))
            {
                type = DevInfo.Channel;
            }
            else if (str.Equals(Common.Resource.Resource.UploadTime))
            {
                type = DevInfo.Updated_Time;
            }

            return type;
        }

        // 换算单位二进制
        public static Unit.type GetUnitType(DevInfo t)
        {
            // The switch has only a default case, so every DevInfo member gets Unit.type.Undefine.
            Unit.type ret = Unit.type.Undefine;
            switch (t)
            {
                default:
                    ret = Unit.type.Undefine;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 获取日志数据格式类型
        /// </summary>
        /// <param name="t">标题</param>
        /// <returns></returns>
        public static DataTypes[] GetDataTypes(DevInfo t)
        {
            // Device_Code and Channel use the int array and Updated_Time the date-time array.
            // PC_Name, the IP fields, the version and the model fall to the default string array.
            // All three arrays are shared static fields returned by reference.
            DataTypes[] ret = null;
            switch (t)
            {
                case ExportEnum.DevInfo.Status:
                    ret = _defaultStrDataTypes;
                    break;
                case ExportEnum.DevInfo.AppId:
                    ret = _defaultStrDataTypes;
                    break;
                case ExportEnum.DevInfo.Device_Code:
                    ret = _defaultIntDataTypes;
                    break;
                case ExportEnum.DevInfo.Channel:
                    ret = _defaultIntDataTypes;
                    break;
                case ExportEnum.DevInfo.Updated_Time:
                    ret = _defaultDateTimeDataTypes;
                    break;
                default:
                    ret = _defaultStrDataTypes;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取初查结果的创建表结构SQL
        /// </summary>
        /// <param name="strTableName">数据表的名称</param>
        /// <param name="dicTitle">表头信息和顺序信息</param>
        /// <param name="dicDataType">数据类型信息</param>
        /// <returns></returns>
        public static string CreateTableSql(string strTableName, Dictionary<DevInfo, string> dicTitle, Dictionary<DevInfo, DataTypes> dicDataType)
        {
            // Built the same way as the log-table MySQL statement, but the key titles are those of
            // Device_Code, Median_IP and PC_Name, so dicTitle must contain all three or the result
            // is an empty string.
            string ret = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder(ExportEnum.GetCreateTableSqlHead(strTableName, false));
                List<string> primaryColum = new List<string>();
                // The keys are added in the order Device_Code, Median_IP, PC_Name, and that is the
                // order passed to GetCreateTableSqlTail.
                primaryColum.Add(dicTitle[DevInfo.Device_Code]);
                primaryColum.Add(dicTitle[DevInfo.Median_IP]);
                primaryColum.Add(dicTitle[DevInfo.PC_Name]);
                foreach (var item in dicTitle)
                {
                    // 对应的数据格式
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item.Key))
                    {
                        type = dicDataType[item.Key];
                    }

                    string typeStr = ExportEnum.ToMysqlType(type);
                    // As in the log builder, membership is by title. For example, a Device_Code
                    // column with type Int32 gets int(10) NOT NULL DEFAULT 0, while an Upper_IP
                    // column with no type entry becomes varchar(255) DEFAULT NULL.
                    if (primaryColum.Contains(item.Value))
                    {
                        sb.Append("`" + item.Value + "` " + typeStr + " NOT NULL DEFAULT " + ExportEnum.ToMysqlDefault(type) + " COMMENT '" + ExportEnum.Text(item.Key) + "',\r\n");
                    }
                    else
                    {
                        sb.Append("`" + item.Value + "` " + typeStr + " DEFAULT NULL COMMENT '" + ExportEnum.Text(item.Key) + "',\r\n");
                    }
                }
                sb.Append(ExportEnum.GetCreateTableSqlTail(primaryColum, false));
                ret = sb.ToString();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 获取初查结果的创建表结构SQL
        /// </summary>
        /// <param name="strTableName">数据表的名称</param>
        /// <param name="dicTitle">表头信息和顺序信息</param>
        /// <param name="dicDataType">数据类型信息</param>
        /// <returns></returns>
        public static string CreateTableSqlSqlServer(string strTableName, Dictionary<DevInfo, string> dicTitle, Dictionary<DevInfo, DataTypes> dicDataType, out List<Tuple<string, string>> comments)
        {
            string ret = string.Empty;
            // Assigned before the try, so the caller always gets a list, even when the returned
            // statement is empty.
            comments = new List<Tuple<string, string>>();
            try
            {
                // Follows the log-table SQL Server builder with the three DevInfo key titles, and
                // column descriptions leave through comments instead of being written inline.
                StringBuilder sb = new StringBuilder(ExportEnum.GetCreateTableSqlHeadSqlServer(strTableName, false));
                List<string> primaryColum = new List<string>();
                primaryColum.Add(dicTitle[DevInfo.Device_Code]);
                primaryColum.Add(dicTitle[DevInfo.Median_IP]);
                primaryColum.Add(dicTitle[DevInfo.PC_Name]);
                foreach (var item in dicTitle)
                {
                    // 对应的数据格式
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item.Key))
                    {
                        type = dicDataType[item.Key];
                    }

                    string typeStr = ExportEnum.ToSqlServerType(type);
                    if (primaryColum.Contains(item.Value))
                    {
                        sb.Append("[" + item.Value + "] " + typeStr + " NOT NULL DEFAULT " + ExportEnum.ToSqlServerDefault(type) + ",\r\n");
                    }
                    else
                    {
                        sb.Append("[" + item.Value + "] " + typeStr + " DEFAULT NULL,\r\n");
                    }

                    // One (title, display text) pair is added for each column, in the order
                    // dicTitle is enumerated.
                    comments.Add(new Tuple<string, string>(item.Value, Text(item.Key)));
                }
                sb.Append(ExportEnum.GetCreateTableSqlTailSqlServer(primaryColum, false));
                ret = sb.ToString();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 获取初查结果的创建表结构SQL
        /// </summary>
        /// <param name="strTableName">数据表的名称</param>
        /// <param name="dicTitle">表头信息和顺序信息</param>
        /// <param name="dicDataType">数据类型信息</param>
        /// <returns></returns>
        public static string CreateTableSqlTDengine(string strTableName, Dictionary<DevInfo, string> dicTitle, Dictionary<DevInfo, DataTypes> dicDataType)
        {
            string ret = string.Empty;
            try
            {
                // PC_Name and Device_Code become tags and are left out of the column list; every
                // other entry becomes a plain column.
                StringBuilder sb = new StringBuilder(ExportEnum.GetCreateTableSqlHeadTDengine(strTableName, false));
                List<string> primaryColum = new List<string>();
                // 设备信息表只有一张
                DevInfo[] tags = { DevInfo.PC_Name, DevInfo.Device_Code };
                foreach (var item in dicTitle)
                {
                    // 对应的数据格式
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item.Key))
                    {
                        type = dicDataType[item.Key];
                    }

                    string typeStr = ExportEnum.ToTDengineType(type);
                    if (!tags.Contains(item.Key))
                    {
                        sb.Append("`" + item.Value + "` " + typeStr + ",\r\n");
                    }
                }
                // Tags are listed with PC_Name first and then Device_Code; a missing title for
                // either throws, which gives an empty result.
                foreach (var item in tags)
                {
                    // 对应的数据格式
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item))
                    {
                        type = dicDataType[item];
                    }

                    string typeStr = ExportEnum.ToTDengineType(type);
                    primaryColum.Add(("`" + dicTitle[item] + "` " + typeStr));
                }
                StringBuilder tmp = new StringBuilder();
                // Trims the same way as the log builder: the last column's trailing comma and CRLF
                // are removed before ')' is added.
                tmp.Append(sb.ToString().TrimEnd(new char[] { '\r', '\n', ',' }));
                tmp.Append(")");
                tmp.Append(ExportEnum.GetCreateTableSqlTailTDengine(primaryColum));
                ret = tmp.ToString();

                sb.Clear();
                tmp.Clear();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
            return ret;
        }
        #endregion

        #region 自动上传参数格式类型
        /// <summary>
        /// 默认连接平台的身份验证参数参数
        /// </summary>
        public static RequestParamType[] DefaultRequestType { get => _defaultRequestType; set => _defaultRequestType = value; }
        /// <summary>
        /// 自动上传参数格式类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(RequestParamType t)
        {
            // Only AppKey has a text, the literal appKey rather than a resource string, so it is
            // the same in every language; other values return an empty string.
            string ret = string.Empty;
            if (t == RequestParamType.AppKey)
            {
                ret = "appKey";
            }

            return ret;
        }
        /// <summary>
        /// 获取上传参数格式类型
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static RequestParamType GetRequestParamType(string str)
        {
            // Reverses Text(RequestParamType). The match is exact and case-sensitive, so AppKey or
            // appkey gives Undefine, and a null str throws.
            RequestParamType type = RequestParamType.Undefine;

            if (str.Equals("appKey"))
            {
                type = RequestParamType.AppKey;
            }

            return type;
        }
        #endregion

        #region 辅助数据类型
        /// <summary>
        /// 对应的单位信息
        /// </summary>
        public static Unit.type GetUnitType(AuxDataType t)
        {
            // Volt, curr, Temp, Press, AirPress and Humidity map to V, A, C, Kpa, NPa and Percent;
            // any other AuxDataType stays Undefine.
            Unit.type e = Unit.type.Undefine;
            switch (t)
            {
                case ExportEnum.AuxDataType.Volt:
                    e = Unit.type.V;
                    break;
                case ExportEnum.AuxDataType.curr:
                    e = Unit.type.A;
                    break;
                case ExportEnum.AuxDataType.Temp:
                    e = Unit.type.C;
                    break;
                case ExportEnum.AuxDataType.Press:
                    e = Unit.type.Kpa;
                    break;
                case ExportEnum.AuxDataType.AirPress:
                    e = Unit.type.NPa;
                    break;
                case ExportEnum.AuxDataType.Humidity:
                    e = Unit.type.Percent;
                    break;
            }
            return e;
        }
        #endregion

        #region 历史日志导出时间类型
        /// <summary>
        /// 默认提取历史日志的时间类型
        /// </summary>
        public static HistoryTimeTypes[] DefaultHistoryTimeTypes { get => _defaultHistoryTimeTypes; set => _defaultHistoryTimeTypes = value; }
        /// <summary>
        /// 历史日志导出时间类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(HistoryTimeTypes t)
        {
            // StartTime and EndTime map to resource texts; Undefine and any other value give an
            // empty string.
            string ret = string.Empty;
            switch (t)
            {
                case HistoryTimeTypes.StartTime:
                    ret = Common.Resource.Resource.StartTime;
                    break;
                case HistoryTimeTypes.EndTime:
                    ret = Common.Resource.Resource.endTime;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 获取历史日志导出时间类型
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public static HistoryTimeTypes GetHistoryTimeTypes(string str)
        {
            // Round-trips with Text(HistoryTimeTypes): the two resource texts parse back to their
            // members, and anything else gives Undefine.
            HistoryTimeTypes type = HistoryTimeTypes.Undefine;

            if (str.Equals(Common.Resource.Resource.StartTime))
            {
                type = HistoryTimeTypes.StartTime;
            }
            else if (str.Equals(Common.Resource.Resource.endTime))
            {
                type = HistoryTimeTypes.EndTime;
            }

            return type;
        }
        #endregion

        #region 日志数据导出执行类型
        /// <summary>
        /// 默认历史日志导出执行类型
        /// </summary>
        public static ExecuteTypes[] DefaultExecuteTypes { get => _defaultExecuteTypes; set => _defaultExecuteTypes = value; }
        /// <summary>
        /// 日志数据导出执行类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(ExportEnum.ExecuteTypes t)
        {
            // OnlyHis shows the ExportHisStop text and HisCurr shows the ExportHisCurr text; other
            // values return an empty string.
            string ret = string.Empty;
            switch (t)
            {
                case ExecuteTypes.OnlyHis:
                    ret = Common.Resource.Resource.ExportHisStop;
                    break;
                case ExecuteTypes.HisCurr:
                    ret = Common.Resource.Resource.ExportHisCurr;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 获取日志数据导出执行类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static ExecuteTypes GetExecuteTypes(string str)
        {
            // Defaults to OnlyHis instead of an undefined member. Any string other than the exact
            // ExportHisCurr text, including the ExportHisStop text and an empty string, selects
            // OnlyHis; a null str throws.
            ExecuteTypes type = ExecuteTypes.OnlyHis;
            if (str.Equals(Common.Resource.Resource.ExportHisCurr))
            {
                type = ExecuteTypes.HisCurr;
            }
            return type;
        }
        #endregion

        #region 数据格式
        /// <summary>
        /// 数据类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(DataTypes t)
        {
            // GetDataTypes(string) parses these names back. String's text is "string", which has
            // no case there but falls to the default, String, so every member listed here
            // round-trips. Unlisted values give an empty string.
            string ret = string.Empty;
            switch (t)
            {
                case DataTypes.String:
                    ret = "string";
                    break;
                case DataTypes.Int32:
                    ret = "Int32";
                    break;
                case DataTypes.Uint32:
                    ret = "UInt32";
                    break;
                case DataTypes.Int64:
                    ret = "Int64";
                    break;
                case DataTypes.Uint64:
                    ret = "UInt64";
                    break;
                case DataTypes.Float:
                    ret = "float";
                    break;
                case DataTypes.Double:
                    ret = "double";
                    break;
                case DataTypes.DateTime:
                    ret = "DateTime";
                    break;
                case DataTypes.TimeStamp:
                    ret = "TimeStamp";
                    break;
                case DataTypes.Json:
                    ret = "Json";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Same as Text except for Json, which is reported as object; for example, Uint64 gives
        /// UInt64 and Json gives object.
        /// </summary>
        public static string CSharpText(DataTypes t)
        {
            string ret = string.Empty;
            if (t == DataTypes.Json)
            {
                ret = "object";
            }
            else
            {
                ret = Text(t);
            }

            return ret;
        }

        /// <summary>
        /// 获取数据类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataTypes GetDataTypes(string str)
        {
            // Matching is exact and case-sensitive, so "string", an unknown name such as "int32",
            // and an empty string all fall to String. A null str also reaches the default, because
            // a switch on a null string matches no case.
            DataTypes ret;
            switch (str)
            {
                case "Int32":
                    ret = DataTypes.Int32;
                    break;
                case "UInt32":
                    ret = DataTypes.Uint32;
                    break;
                case "Int64":
                    ret = DataTypes.Int64;
                    break;
                case "UInt64":
                    ret = DataTypes.Uint64;
                    break;
                case "float":
                    ret = DataTypes.Float;
                    break;
                case "double":
                    ret = DataTypes.Double;
                    break;
                case "DateTime":
                    ret = DataTypes.DateTime;
                    break;
                case "TimeStamp":
                    ret = DataTypes.TimeStamp;
                    break;
                case "Json":
                    ret = DataTypes.Json;
                    break;
                default:
                    ret = DataTypes.String;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 转换成Mysql数据类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string ToMysqlType(DataTypes t)
        {
            // Unsigned types add the unsigned modifier to the same display width; for example,
            // Uint32 gives int(10) unsigned. Values that are not listed get varchar(255), the same
            // as String.
            string ret = string.Empty;
            switch (t)
            {
                case DataTypes.String:
                    ret = "varchar(255)";
                    break;
                case DataTypes.Int32:
                    ret = "int(10)";
                    break;
                case DataTypes.Uint32:
                    ret = "int(10) unsigned";
                    break;
                case DataTypes.Int64:
                    ret = "bigint(20)";
                    break;
                case DataTypes.Uint64:
                    ret = "bigint(20) unsigned";
                    break;
                case DataTypes.Float:
                    ret = "float";
                    break;
                case DataTypes.Double:
                    ret = "double";
                    break;
                case DataTypes.DateTime:
                    ret = "datetime";
                    break;
                case DataTypes.TimeStamp:
                    ret = "timestamp";
                    break;
                case DataTypes.Json:
                    ret = "json";
                    break;
                default:
                    ret = "varchar(255)";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 转换成建表所要求的默认值
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string ToMysqlDefault(DataTypes t)
        {
            // In this file the MySQL builders use this only for NOT NULL key columns, right after
            // DEFAULT. Every numeric type and TimeStamp give 0, String gives an empty quoted
            // literal, and unknown values match String.
            string ret = string.Empty;
            switch (t)
            {
                case DataTypes.String:
                    ret = "''";
                    break;
                case DataTypes.Int32:
                    ret = "0";
                    break;
                case DataTypes.Uint32:
                    ret = "0";
                    break;
                case DataTypes.Int64:
                    ret = "0";
                    break;
                case DataTypes.Uint64:
                    ret = "0";
                    break;
                case DataTypes.Float:
                    ret = "0";
                    break;
                case DataTypes.Double:
                    ret = "0";
                    break;
                case DataTypes.DateTime:
                    ret = "1970-01-01 00:00:00";
                    break;
                case DataTypes.TimeStamp:
                    ret = "0";
                    break;
                case DataTypes.Json:
                    ret = "{}";
                    break;
                default:
                    ret = "''";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 转换成SqlServer数据类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string ToSqlServerType(DataTypes t)
        {
            // No unsigned forms appear here, so Uint32 and Uint64 share int and bigint with their
            // signed counterparts, and Float and Double both become float. Json has no case and
            // falls to varchar(255).
            string ret = string.Empty;
            switch (t)
            {
                case DataTypes.String:
                    ret = "varchar(255)";
                    break;
                case DataTypes.Int32:
                    ret = "int";
                    break;
                case DataTypes.Uint32:
                    ret = "int";
                    break;
                case DataTypes.Int64:
                    ret = "bigint";
                    break;
                case DataTypes.Uint64:
                    ret = "bigint";
                    break;
                case DataTypes.Float:
                    ret = "float";
                    break;
                case DataTypes.Double:
                    ret = "float";
                    break;
                case DataTypes.DateTime:
                    ret = "datetime";
                    break;
                case DataTypes.TimeStamp:
                    ret = "timestamp";
                    break;
                default:
                    ret = "varchar(255)";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 转换成SqlServer数据类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static Type ToSqlServerDTType(DataTypes t)
        {
            // Starts as string, so members without a case, including Json, give typeof(string);
            // the others get the .NET type named in their case.
            Type ret = typeof(string);
            switch (t)
            {
                case DataTypes.String:
                    ret = typeof(string);
                    break;
                case DataTypes.Int32:
                    ret = typeof(Int32);
                    break;
                case DataTypes.Uint32:
                    ret = typeof(UInt32);
                    break;
                case DataTypes.Int64:
                    ret = typeof(Int64);
                    break;
                case DataTypes.Uint64:
                    ret = typeof(UInt64);
                    break;
                case DataTypes.Float:
                    ret = typeof(float);
                    break;
                case DataTypes.Double:
                    ret = typeof(double);
                    break;
                case DataTypes.DateTime:
                    ret = typeof(DateTime);
                    break;
                case DataTypes.TimeStamp:
                    ret = typeof(TimeSpan);
                    break;
                default:
                    ret = typeof(string);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 转换成TDengine数据类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string ToTDengineType(DataTypes t)
        {
            // DateTime and TimeStamp both map to TIMESTAMP, and unsigned types keep the UNSIGNED
            // suffix; for example, Uint64 gives BIGINT UNSIGNED. Json and unknown values fall to
            // varchar(255).
            string ret = string.Empty;
            switch (t)
            {
                case DataTypes.String:
                    ret = "varchar(255)";
                    break;
                case DataTypes.Int32:
                    ret = "INT";
                    break;
                case DataTypes.Uint32:
                    ret = "INT UNSIGNED";
                    break;
                case DataTypes.Int64:
                    ret = "BIGINT";
                    break;
                case DataTypes.Uint64:
                    ret = "BIGINT UNSIGNED";
                    break;
                case DataTypes.Float:
                    ret = "FLOAT";
                    break;
                case DataTypes.Double:
                    ret = "DOUBLE";
                    break;
                case DataTypes.DateTime:
                    ret = "TIMESTAMP";
                    break;
                case DataTypes.TimeStamp:
                    ret = "TIMESTAMP";
                    break;
                default:
                    ret = "varchar(255)";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 转换成建表所要求的默认值
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string ToSqlServerDefault(DataTypes t)
        {
            // The SQL Server builders call this only for key columns. Json has no case, so it gets
            // the String default of two single quotes.
            string ret = string.Empty;
            switch (t)
            {
                case DataTypes.String:
                    ret = "''";
                    break;
                case DataTypes.Int32:
                    ret = "0";
                    break;
                case DataTypes.Uint32:
                    ret = "0";
                    break;
                case DataTypes.Int64:
                    ret = "0";
                    break;
                case DataTypes.Uint64:
                    ret = "0";
                    break;
                case DataTypes.Float:
                    ret = "0";
                    break;
                case DataTypes.Double:
                    ret = "0";
                    break;
                case DataTypes.DateTime:
                    ret = "1970-01-01 00:00:00";
                    break;
                case DataTypes.TimeStamp:
                    ret = "0";
                    break;
                default:
                    ret = "''";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 转换成易读数据类型
        /// </summary>
        /// <param name="xtype"></param>
        /// <returns></returns>
        public static string ToSqlServerType(int xtype)
        {
            // Maps the numeric codes in the cases below to type names. Any code not listed returns
            // an empty string, so callers need to check for that before using the result.
            string ret = string.Empty;
            switch (xtype)
            {
                case 34:
                    ret = "image";
                    break;
                case 35:
                    ret = "text";
                    break;
                case 36:
                    ret = "uniqueidentifier";
                    break;
                case 48:
                    ret = "tinyint";
                    break;
                case 52:
                    ret = "smallint";
                    break;
                case 56:
                    ret = "int";
                    break;
                case 58:
                    ret = "smalldatetime";
                    break;
                case 59:
                    ret = "real";
                    break;
                case 60:
                    ret = "money";
                    break;
                case 61:
                    ret = "datetime";
                    break;
                case 62:
                    ret = "float";
                    break;
                case 98:
                    ret = "sql_variant";
                    break;
                case 99:
                    ret = "ntext";
                    break;
                case 104:
                    ret = "bit";
                    break;
                case 106:
                    ret = "decimal";
                    break;
                case 108:
                    ret = "numeric";
                    break;
                case 122:
                    ret = "smallmoney";
                    break;
                case 127:
                    ret = "bigint";
                    break;
                case 165:
                    ret = "varbinary";
                    break;
                case 167:
                    ret = "varchar";
                    break;
                case 173:
                    ret = "binary";
                    break;
                case 175:
                    ret = "char";
                    break;
                case 189:
                    ret = "timestamp";
                    break;
                case 231:
                    ret = "nvarchar";
                    break;
                case 239:
                    ret = "nchar";
                    break;
                case 241:
                    ret = "xml";
                    break;
            }
            return ret;
        }
        #endregion
    }
}
