/*
 * Converts between the export enums and the display strings shown for them, taken from
 * Common.Resource.Resource, and turns a table-partition setting plus a DateTime into a date suffix
 * for table names. Static properties expose shared default arrays held in backing static fields.
 * GetUnitType and GetDataTypes classify each channel-status column by measurement unit and by
 * storage type. The Create* methods combine these: for each column title they pick a DataTypes
 * value, defaulting to String, map it to a MySQL or SQL Server column type, and mark the device,
 * unit, channel and PC-name columns as key columns. The generic entry points pick the matching
 * overload by the dictionary's key type and return an empty string for any other key type.
 */
using System;
using System.Collections.Generic;

namespace DravoTor
{
    public partial class ExportEnum
    {
        /// <summary>
        /// 格式类型
        /// </summary>
        public static ExportType[] DefaultExportType
        {
            // Returns and replaces the shared static array itself, with no copy or null check, so
            // editing its elements or assigning a new array changes what every other reader sees.
            get { return ExportEnum._defaultExportType; }
            set { ExportEnum._defaultExportType = value; }
        }

        /// <summary>
        /// 导出类型转换为中文
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(ExportType t)
        {
            // Starts empty, so any ExportType without a case, including Undefine, yields an empty
            // string rather than null.
            string str = string.Empty;
            switch (t)
            {
                case ExportType.ExportSql:
                    str = Common.Resource.Resource.exportdatabase;
                    break;
                case ExportType.InterfaceUpload:
                    str = Common.Resource.Resource.portupload;
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// 转换为导出类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static ExportType GetExportType(string str)
        {
            // Reverse of Text(ExportType). String.Equals is ordinal and case-sensitive, so only
            // the exact resource text matches and anything else returns Undefine. A null str
            // throws NullReferenceException because Equals is called on it.
            ExportType t = ExportType.Undefine;
            if (str.Equals(Common.Resource.Resource.exportdatabase))
            {
                t = ExportType.ExportSql;
            }
            else if (str.Equals(Common.Resource.Resource.portupload))
            {
                t = ExportType.InterfaceUpload;
            }
            // Round trip: GetExportType(Text(ExportType.ExportSql)) gives ExportSql as long as the
            // two resource strings differ; if they were equal, the first check would win.
            return t;
        }

        /// <summary>
        /// 数据库类别
        /// </summary>
        public static DataBaseType[] DefaultDataBaseType
        {
            // Same shared-array get/set behaviour as DefaultExportType.
            get { return ExportEnum._defaultDataBaseType; }
            set { ExportEnum._defaultDataBaseType = value; }
        }

        /// <summary>
        /// 数据库类型转换为中文
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(DataBaseType t)
        {
            // Database names are literals, not resource strings, so they stay the same in every
            // language and must match the literals in GetDataBaseType exactly.
            string str = string.Empty;
            switch (t)
            {
                case DataBaseType.MySql:
                    str = "MySql";
                    break;
                case DataBaseType.MongoDB:
                    str = "MongoDB";
                    break;
                case DataBaseType.SqlServer:
                    str = "SqlServer";
                    break;
                case DataBaseType.TDengine:
                    str = "TDengine";
                    break;
                default:
                    break;
            }
            return str;
        }
        /// <summary>
        /// 转换为数据库类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DataBaseType GetDataBaseType(string str)
        {
            // Matches the literals from Text(DataBaseType) with an ordinal, case-sensitive
            // comparison: "MySql" gives MySql, but "mysql" or "MYSQL" falls through to Undefine.
            DataBaseType t = DataBaseType.Undefine;
            if (str.Equals("MySql"))
            {
                t = DataBaseType.MySql;
            }
            else if (str.Equals("MongoDB"))
            {
                t = DataBaseType.MongoDB;
            }
            else if (str.Equals("SqlServer"))
            {
                t = DataBaseType.SqlServer;
            }
            else if (str.Equals("TDengine"))
            {
                t = DataBaseType.TDengine;
            }
            return t;
        }

        /// <summary>
        /// 表格类型
        /// </summary>
        public static TableType[] DefaultTableType
        {
            // Same shared-array get/set behaviour as DefaultExportType.
            get { return ExportEnum._defaultTableType; }
            set { ExportEnum._defaultTableType = value; }
        }

        /// <summary>
        /// 表格类型转换为中文
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(TableType t)
        {
            // Unlike the other Text overloads, Undefine has its own text, the notable resource, so
            // the no-partition choice can be shown and then parsed back by GetTableType.
            string str = string.Empty;
            switch (t)
            {
                case TableType.Undefine:
                    str = Common.Resource.Resource.notable;
                    break;
                case TableType.Year:
                    str = Common.Resource.Resource.year;
                    break;
                case TableType.Month:
                    str = Common.Resource.Resource.month;
                    break;
                case TableType.Week:
                    str = Common.Resource.Resource.week;
                    break;
                case TableType.Day:
                    str = Common.Resource.Resource.day;
                    break;
                case TableType.Hour:
                    // Uses the same hour resource as Text(IntervalType.Hour), so both enums show
                    // the same word; each Get method parses only into its own enum.
                    str = Common.Resource.Resource.hour;
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// 转换为表格类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static TableType GetTableType(string str)
        {
            // Checks run in the order Year, Month, Week, Day, Hour, then notable, and the first
            // equal resource string wins. Text that matches none of them gives Undefine, and so
            // does the notable text itself.
            TableType t = TableType.Undefine;
            if (str.Equals(Common.Resource.Resource.year))
            {
                t = TableType.Year;
            }
            else if (str.Equals(Common.Resource.Resource.month))
            {
                t = TableType.Month;
            }
            else if (str.Equals(Common.Resource.Resource.week))
            {
                t = TableType.Week;
            }
            else if (str.Equals(Common.Resource.Resource.day))
            {
                t = TableType.Day;
            }
            else if (str.Equals(Common.Resource.Resource.hour))
            {
                t = TableType.Hour;
            }
            else if (str.Equals(Common.Resource.Resource.notable))
            {
                t = TableType.Undefine;
            }
            return t;
        }

        /// <summary>
        /// 获取表名后缀标识长度
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static int DateTimeStrLength(TableType t)
        {
            // Each length equals the number of characters DateTimeToStr produces for the same
            // TableType, so a caller can take or check the date suffix at the end of a table name.
            // Undefine and any other value give 0, matching DateTimeToStr's empty string.
            int len = 0;
            switch (t)
            {
                case TableType.Year:
                    len = 4;
                    break;
                case TableType.Month:
                    // yyyyMM: a four-digit year plus a two-digit month.
                    len = 6;
                    break;
                case TableType.Week:
                    // The week suffix is also six characters, a four-digit year and a two-digit
                    // week number. That is the same width as Month, so length alone cannot tell
                    // the two apart.
                    len = 6;
                    break;
                case TableType.Day:
                    len = 8;
                    break;
                case TableType.Hour:
                    // yyyyMMddHH: 4 + 2 + 2 + 2 characters.
                    len = 10;
                    break;
                default:
                    break;
            }
            return len;
        }
        /// <summary>
        /// 时间转换表名后缀标识
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string DateTimeToStr(DateTime dt, TableType t)
        {
            // An empty result for Undefine means no suffix, consistent with DateTimeStrLength
            // returning 0.
            string str = string.Empty;
            switch (t)
            {
                case TableType.Year:
                    str = dt.ToString("yyyy");
                    break;
                case TableType.Month:
                    str = dt.ToString("yyyyMM");
                    break;
                case TableType.Week:
                    // The week number counts seven-day blocks from the first day of the year, not
                    // calendar weeks. DayOfYear 1 to 7 give 1, DayOfYear 8 gives (8 - 1) / 7 + 1 =
                    // 2, and DayOfYear 365 or 366 gives 53. D2 zero-pads, so the week part is
                    // always two digits, for example "02" rather than "2".
                    str = string.Format("{0:D4}{1:D2}", dt.Year, (dt.DayOfYear - 1) / 7 + 1);
                    break;
                case TableType.Day:
                    str = dt.ToString("yyyyMMdd");
                    break;
                case TableType.Hour:
                    // HH is the 24-hour clock, so hours run 00 to 23 and morning and afternoon
                    // hours give different suffixes.
                    str = dt.ToString("yyyyMMddHH");
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// 导出数据类型转换为中文
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(ExportDataType t)
        {
            // Only the text direction exists for ExportDataType in this class; unlisted values
            // give an empty string.
            string str = string.Empty;
            switch (t)
            {
                case ExportDataType.ChlStatus:
                    str = Common.Resource.Resource.chlStatus;
                    break;
                case ExportDataType.StepSet:
                    str = Common.Resource.Resource.stepsetting;
                    break;
                case ExportDataType.CycleLayer:
                    str = Common.Resource.Resource.cycleLayer;
                    break;
                case ExportDataType.StepLayer:
                    str = Common.Resource.Resource.stepLayer;
                    break;
                case ExportDataType.RecordLayer:
                    str = Common.Resource.Resource.recordLayer;
                    break;
                case ExportDataType.Log:
                    str = Common.Resource.Resource.log;
                    break;
                case ExportDataType.DevInfo:
                    str = Common.Resource.Resource.DevInfo;
                    break;
                default:
                    break;
            }
            return str;
        }
        /// <summary>
        /// 时间间隔类型转换为中文
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(IntervalType t)
        {
            // Unlisted IntervalType values, including Undefine, give an empty string.
            string str = string.Empty;
            switch (t)
            {
                case IntervalType.Sec:
                    str = Common.Resource.Resource.Second;
                    break;
                case IntervalType.Min:
                    str = Common.Resource.Resource.minute;
                    break;
                case IntervalType.Hour:
                    str = Common.Resource.Resource.hour;
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// 转换为时间间隔类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static IntervalType GetIntervalType(string str)
        {
            // Ordinal match against the same resources that Text(IntervalType) returns. Unmatched
            // input gives Undefine, and null input throws because Equals is called on it.
            IntervalType t = IntervalType.Undefine;
            if (str.Equals(Common.Resource.Resource.Second))
            {
                t = IntervalType.Sec;
            }
            else if (str.Equals(Common.Resource.Resource.minute))
            {
                t = IntervalType.Min;
            }
            else if (str.Equals(Common.Resource.Resource.hour))
            {
                t = IntervalType.Hour;
            }
            return t;
        }

        #region 通道状态

        /// <summary>
        /// 默认通道状态key
        /// </summary>
        public static ChlStatus[] DefaultChlStatusPrimaryKey
        {
            // Shared array with the same get/set behaviour as the other Default properties.
            // CreateTableSql and CreateTableSqlSqlServer do not read it; they build their key list
            // from four fixed ChlStatus values.
            get { return ExportEnum._defaultChlStatusPrimaryKey; }
            set { ExportEnum._defaultChlStatusPrimaryKey = value; }
        }
        public static ChlStatus[] DefaultChlInfo
        {
            // Returns and replaces the backing static array directly, like the other Default
            // properties.
            get { return ExportEnum._defaultChlInfo; }
            set { ExportEnum._defaultChlInfo = value; }
        }

        /// <summary>
        /// 通道状态转换为中文
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(ChlStatus t)
        {
            // A status with no case here gets an empty string. CreateTableSql then writes that as
            // an empty COMMENT, and the SQL Server builder returns it as an empty description.
            string str = string.Empty;
            switch (t)
            {
                case ExportEnum.ChlStatus.Chl:
                    str = Common.Resource.Resource.devUnitChll;
                    break;
                case ExportEnum.ChlStatus.Temp:
                    str = Common.Resource.Resource.temp;
                    break;
                case ExportEnum.ChlStatus.Curr:
                    str = Common.Resource.Resource.curr;
                    break;
                case ExportEnum.ChlStatus.Vol:
                    str = Common.Resource.Resource.volt;
                    break;
                case ExportEnum.ChlStatus.Cap:
                    str = Common.Resource.Resource.cap;
                    break;
                case ExportEnum.ChlStatus.CycleID:
                    str = Common.Resource.Resource.cycleID;
                    break;
                case ExportEnum.ChlStatus.CurSet:
                    str = Common.Resource.Resource.currSetvalue;
                    break;
                case ExportEnum.ChlStatus.VolSet:
                    str = Common.Resource.Resource.VoltSetValue;
                    break;
                case ExportEnum.ChlStatus.Status:
                    str = Common.Resource.Resource.status;
                    break;
                case ExportEnum.ChlStatus.StepType:
                    str = Common.Resource.Resource.stepName;
                    break;
                case ExportEnum.ChlStatus.StepTime:
                    str = Common.Resource.Resource.stepTime;
                    break;
                case ExportEnum.ChlStatus.TotalTime:
                    str = Common.Resource.Resource.totalTime;
                    break;
                case ExportEnum.ChlStatus.AbsTime:
                    str = Common.Resource.Resource.absTime;
                    break;
                case ExportEnum.ChlStatus.DevId:
                    str = Common.Resource.Resource.devID;
                    break;
                case ExportEnum.ChlStatus.UnitId:
                    str = Common.Resource.Resource.unitID;
                    break;
                case ExportEnum.ChlStatus.ChlId:
                    str = Common.Resource.Resource.chlID;
                    break;
                case ExportEnum.ChlStatus.LocalIP:
                    str = Common.Resource.Resource.LocalIP;
                    break;
                case ExportEnum.ChlStatus.PC_Name:
                    str = Common.Resource.Resource.ComputerName;
                    break;
                case ExportEnum.ChlStatus.Barcode:
                    str = Common.Resource.Resource.barcode;
                    break;
                case ExportEnum.ChlStatus.SystemStatus:
                    str = Common.Resource.Resource.sysState;
                    break;
                case ExportEnum.ChlStatus.SolutionName:
                    str = Common.Resource.Resource.Testschname;
                    break;
                case ExportEnum.ChlStatus.ProjectName:
                    str = Common.Resource.Resource.Testprojname;
                    break;
                case ExportEnum.ChlStatus.ProjectNO:
                    str = Common.Resource.Resource.Testprojno;
                    break;
                case ExportEnum.ChlStatus.StepID:
                    str = Common.Resource.Resource.stepID;
                    break;
                case ExportEnum.ChlStatus.CycleCount:
                    str = Common.Resource.Resource.cycleCount;
                    break;
                case ExportEnum.ChlStatus.BtsSysState:
                    str = Common.Resource.Resource.Chargesysstat;
                    break;
                case ExportEnum.ChlStatus.BtsRunMode:
                    str = Common.Resource.Resource.Chargeopermode;
                    break;
                case ExportEnum.ChlStatus.BtsControlMode:
                    str = Common.Resource.Resource.Chargeconmode;
                    break;
                case ExportEnum.ChlStatus.Power:
                    str = Common.Resource.Resource.pow;
                    break;
                case ExportEnum.ChlStatus.TotalCap:
                    str = Common.Resource.Resource.totalCap;
                    break;
                case ExportEnum.ChlStatus.Eng:
                    str = Common.Resource.Resource.eng;
                    break;
                case ExportEnum.ChlStatus.TotalEng:
                    str = Common.Resource.Resource.totalEng;
                    break;
                case ExportEnum.ChlStatus.TotalChgCap:
                    str = Common.Resource.Resource.totalChgCap;
                    break;
                case ExportEnum.ChlStatus.TotalDChgCap:
                    str = Common.Resource.Resource.totalDChgCap;
                    break;
                case ExportEnum.ChlStatus.TotalChgEng:
                    str = Common.Resource.Resource.totalChgEng;
                    break;
                case ExportEnum.ChlStatus.TotalDChgEng:
                    str = Common.Resource.Resource.totalDChgEng;
                    break;
                case ExportEnum.ChlStatus.MaxAuxVol:
                    str = Common.Resource.Resource.auxMaxVolt;
                    break;
                case ExportEnum.ChlStatus.MinAuxVol:
                    str = Common.Resource.Resource.auxMinVolt;
                    break;
                case ExportEnum.ChlStatus.MaxAuxTemp:
                    str = Common.Resource.Resource.auxMaxTemp;
                    break;
                case ExportEnum.ChlStatus.MinAuxTemp:
                    str = Common.Resource.Resource.auxMinTemp;
                    break;
                case ExportEnum.ChlStatus.AuxVol:
                    str = Common.Resource.Resource.auxVolt;
                    break;
                case ExportEnum.ChlStatus.AuxTemp:
                    str = Common.Resource.Resource.auxTemp;
                    break;
                case ExportEnum.ChlStatus.CycleGroupNo:
                    str = Common.Resource.Resource.CycleGroupNo;
                    break;
                case ExportEnum.ChlStatus.Laboratory:
                    str = Common.Resource.Resource.Laboratory;
                    break;
                case ExportEnum.ChlStatus.Area:
                    str = Common.Resource.Resource.Area;
                    break;
                case ExportEnum.ChlStatus.Supplier:
                    str = Common.Resource.Resource.Supplier;
                    break;
                case ExportEnum.ChlStatus.TempDiff:
                    str = Common.Resource.Resource.DeltaTCal;
                    break;
                case ExportEnum.ChlStatus.DeviceIP:
                    str = Common.Resource.Resource.devIP;
                    break;
                case ExportEnum.ChlStatus.UploadTime:
                    str = Common.Resource.Resource.UploadTime;
                    break;
                case ExportEnum.ChlStatus.FreeTime:
                    str = Common.Resource.Resource.freeTime;
                    break;
                case ExportEnum.ChlStatus.Range_Curr:
                    str = Common.Resource.Resource.currRange;
                    break;
                case ExportEnum.ChlStatus.Range_Volt:
                    str = Common.Resource.Resource.VoltageRange;
                    break;
                case ExportEnum.ChlStatus.PrtCode:
                    str = Common.Resource.Resource.protectCode;
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// 获取数据单位类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static Common.Unit.type GetUnitType(ChlStatus t)
        {
            // Starts from UInt16.MaxValue cast to the unit enum, used as a no-unit marker.
            // Statuses without a physical unit, such as Chl, Status or StepTime, return this
            // marker rather than any unit case listed below.
            Common.Unit.type typeStr = (Common.Unit.type)UInt16.MaxValue;
            switch (t)
            {
                case ExportEnum.ChlStatus.Temp:
                    typeStr = Common.Unit.type.TYPE_TEMP;
                    break;
                case ExportEnum.ChlStatus.Curr:
                    typeStr = Common.Unit.type.TYPE_CURRENT;
                    break;
                case ExportEnum.ChlStatus.Vol:
                    typeStr = Common.Unit.type.TYPE_VOLTAGE;
                    break;
                case ExportEnum.ChlStatus.Cap:
                    typeStr = Common.Unit.type.TYPE_CAPACITY;
                    break;
                // Set points share the unit of the quantity they set: CurSet is a current and
                // VolSet a voltage, the same as Range_Curr and Range_Volt further down.
                case ExportEnum.ChlStatus.CurSet:
                    typeStr = Common.Unit.type.TYPE_CURRENT;
                    break;
                case ExportEnum.ChlStatus.VolSet:
                    typeStr = Common.Unit.type.TYPE_VOLTAGE;
                    break;
                case ExportEnum.ChlStatus.Power:
                    typeStr = Common.Unit.type.TYPE_POWER;
                    break;
                // Capacity and energy totals, including the separate charge and discharge totals,
                // use the same unit types as Cap and Eng.
                case ExportEnum.ChlStatus.TotalCap:
                    typeStr = Common.Unit.type.TYPE_CAPACITY;
                    break;
                case ExportEnum.ChlStatus.Eng:
                    typeStr = Common.Unit.type.TYPE_ENERGY;
                    break;
                case ExportEnum.ChlStatus.TotalEng:
                    typeStr = Common.Unit.type.TYPE_ENERGY;
                    break;
                case ExportEnum.ChlStatus.TotalChgCap:
                    typeStr = Common.Unit.type.TYPE_CAPACITY;
                    break;
                case ExportEnum.ChlStatus.TotalDChgCap:
                    typeStr = Common.Unit.type.TYPE_CAPACITY;
                    break;
                case ExportEnum.ChlStatus.TotalChgEng:
                    typeStr = Common.Unit.type.TYPE_ENERGY;
                    break;
                case ExportEnum.ChlStatus.TotalDChgEng:
                    typeStr = Common.Unit.type.TYPE_ENERGY;
                    break;
                // Auxiliary voltage and temperature readings, including their maximum and minimum,
                // use the voltage and temperature unit types; TempDiff below is also treated as a
                // temperature.
                case ExportEnum.ChlStatus.MaxAuxVol:
                    typeStr = Common.Unit.type.TYPE_VOLTAGE;
                    break;
                case ExportEnum.ChlStatus.MinAuxVol:
                    typeStr = Common.Unit.type.TYPE_VOLTAGE;
                    break;
                case ExportEnum.ChlStatus.MaxAuxTemp:
                    typeStr = Common.Unit.type.TYPE_TEMP;
                    break;
                case ExportEnum.ChlStatus.MinAuxTemp:
                    typeStr = Common.Unit.type.TYPE_TEMP;
                    break;
                case ExportEnum.ChlStatus.AuxVol:
                    typeStr = Common.Unit.type.TYPE_VOLTAGE;
                    break;
                case ExportEnum.ChlStatus.AuxTemp:
                    typeStr = Common.Unit.type.TYPE_TEMP;
                    break;
                case ExportEnum.ChlStatus.TempDiff:
                    typeStr = Common.Unit.type.TYPE_TEMP;
                    break;
                case ExportEnum.ChlStatus.Range_Curr:
                    typeStr = Common.Unit.type.TYPE_CURRENT;
                    break;
                case ExportEnum.ChlStatus.Range_Volt:
                    typeStr = Common.Unit.type.TYPE_VOLTAGE;
                    break;
                default:
                    break;
            }
            return typeStr;
        }

        /// <summary>
        /// 获取数据类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static DataTypes[] GetDataTypes(ChlStatus t)
        {
            // Each case returns one of the shared static arrays by reference, not a copy, so
            // editing its elements affects every column and every later call that gets the same
            // array.
            DataTypes[] type = null;
            switch (t)
            {
                // Chl is stored as text, and the same set is also the default for any status not
                // listed.
                case ChlStatus.Chl:
                    type = _defaultStrDataTypes;
                    break;
                case ChlStatus.Temp:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.Curr:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.Vol:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.Cap:
                    type = _defaultDataTypes;
                    break;
                // Counters and identifiers (CycleID, DevId, UnitId, ChlId, StepID, CycleCount)
                // take the integer set.
                case ChlStatus.CycleID:
                    type = _defaultIntDataTypes;
                    break;
                case ChlStatus.CurSet:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.VolSet:
                    type = _defaultDataTypes;
                    break;
                // StepTime and TotalTime use the same set as the measured values, while AbsTime,
                // UploadTime and FreeTime use the date-time set.
                case ChlStatus.StepTime:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.TotalTime:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.AbsTime:
                    type = _defaultDateTimeDataTypes;
                    break;
                case ChlStatus.DevId:
                    type = _defaultIntDataTypes;
                    break;
                case ChlStatus.UnitId:
                    type = _defaultIntDataTypes;
                    break;
                case ChlStatus.ChlId:
                    type = _defaultIntDataTypes;
                    break;
                case ChlStatus.StepID:
                    type = _defaultIntDataTypes;
                    break;
                case ChlStatus.CycleCount:
                    type = _defaultIntDataTypes;
                    break;
                case ChlStatus.Power:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.TotalCap:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.Eng:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.TotalEng:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.TotalChgCap:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.TotalDChgCap:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.TotalChgEng:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.TotalDChgEng:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.MaxAuxVol:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.MinAuxVol:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.MaxAuxTemp:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.MinAuxTemp:
                    type = _defaultDataTypes;
                    break;
                case ExportEnum.ChlStatus.TempDiff:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.UploadTime:
                    type = _defaultDateTimeDataTypes;
                    break;
                case ChlStatus.FreeTime:
                    type = _defaultDateTimeDataTypes;
                    break;
                case ChlStatus.Range_Curr:
                    type = _defaultDataTypes;
                    break;
                case ChlStatus.Range_Volt:
                    type = _defaultDataTypes;
                    break;
                default:
                    // Every unlisted status, for example Status, Barcode or LocalIP, is treated as
                    // text, so the method never returns null.
                    type = _defaultStrDataTypes;
                    break;
            }
            return type;
        }
        #endregion

        /// <summary>
        /// 创建表Sql
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="dicTitle"></param>
        /// <param name="dicDataType"></param>
        /// <returns></returns>
        public static string CreateTableSql(string strTableName, Dictionary<ChlStatus, string> dicTitle,
            Dictionary<ChlStatus, DataTypes> dicDataType)
        {
            // Stays empty until the whole statement is built. Any exception therefore returns an
            // empty string after logging, never a partial statement.
            string retStr = string.Empty;
            try
            {
                // The header comes from GetCreateTableSqlHead called with true. Each column line
                // appended below ends in a comma and CRLF, and GetCreateTableSqlTail finishes the
                // statement.
                System.Text.StringBuilder strSql = new System.Text.StringBuilder(GetCreateTableSqlHead(strTableName, true));
                List<string> lstPrimarkyKey = new List<string>();
                // The four key columns are looked up by title, so dicTitle must contain DevId,
                // UnitId, ChlId and PC_Name. If any is missing, the indexer throws
                // KeyNotFoundException, which is caught, logged and turned into an empty result.
                lstPrimarkyKey.Add(dicTitle[ChlStatus.DevId]);
                lstPrimarkyKey.Add(dicTitle[ChlStatus.UnitId]);
                lstPrimarkyKey.Add(dicTitle[ChlStatus.ChlId]);
                lstPrimarkyKey.Add(dicTitle[ChlStatus.PC_Name]);
                // Columns are written in the dictionary's enumeration order, which the Dictionary
                // contract does not specify.
                foreach (KeyValuePair<ChlStatus, string> item in dicTitle)
                {
                    // A column with no entry in dicDataType is typed as String, and so is every
                    // column when dicDataType is null.
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item.Key))
                    {
                        dataType = dicDataType[item.Key];
                    }
                    string strDataType = ToMysqlType(dataType);
                    // Backticks in a title are doubled so the title stays one MySQL quoted
                    // identifier: the title Bar`code becomes `Bar``code`. A null title becomes an
                    // empty name.
                    string columnName = (item.Value ?? string.Empty).Replace("`", "``");
                    // Single quotes in the description are doubled for the COMMENT literal, so
                    // it's is written as 'it''s'.
                    string comment = (Text(item.Key) ?? string.Empty).Replace("'", "''");
                    // Key membership is checked by title text, not by ChlStatus. Any other column
                    // whose title equals one of the four key titles is therefore also written as
                    // NOT NULL with a default.
                    if (lstPrimarkyKey.Contains(item.Value))
                    {//作为主键
                        // Key columns are NOT NULL and get a type-specific default from
                        // ToMysqlDefault.
                        strSql.Append("`" + columnName + "` " + strDataType + " NOT NULL DEFAULT "
                        + ToMysqlDefault(dataType) + " COMMENT '" + comment + "',\r\n");
                    }
                    else
                    {
                        // Non-key columns accept NULL and default to it.
                        strSql.Append("`" + columnName + "` " + strDataType + " DEFAULT NULL COMMENT '"
                        + comment + "',\r\n");
                    }
                }
                // GetCreateTableSqlTail receives the raw key titles to finish the statement, not
                // the escaped column names.
                strSql.Append(GetCreateTableSqlTail(lstPrimarkyKey, true));
                retStr = strSql.ToString();
                return retStr;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return retStr;
            }
        }
        /// <summary>
        /// Dispatches on T with typeof checks. In each branch T is exactly the tested type, so the
        /// as casts only retype the arguments and never turn a non-null dictionary into null; this
        /// lets the compiler pick the matching non-generic CreateTableSql overload. Any other T
        /// returns an empty string, and exportDataType is consulted only for DfType.
        /// </summary>
        public static string CreateDataBaseTable<T>(Dictionary<T, string> dicTitle, string strTableName,
            Dictionary<T, DataTypes> dicDataType, ExportDataType exportDataType)
        {
            if (typeof(T) == typeof(ChlStatus))
            {
                Dictionary<ChlStatus, string> dicStrTitle = dicTitle as Dictionary<ChlStatus, string>;
                Dictionary<ChlStatus, DataTypes> dicStrDataType = dicDataType as Dictionary<ChlStatus, DataTypes>;
                return CreateTableSql(strTableName, dicStrTitle, dicStrDataType);
            }
            else if (typeof(T) == typeof(StepSet))
            {
                Dictionary<StepSet, string> dicStrTitle = dicTitle as Dictionary<StepSet, string>;
                Dictionary<StepSet, DataTypes> dicStrDataType = dicDataType as Dictionary<StepSet, DataTypes>;
                return CreateTableSql(strTableName, dicStrTitle, dicStrDataType);
            }
            else if (typeof(T) == typeof(DfType))
            {
                Dictionary<DfType, string> dicStrTitle = dicTitle as Dictionary<DfType, string>;
                Dictionary<DfType, DataTypes> dicStrDataType = dicDataType as Dictionary<DfType, DataTypes>;
                // For DfType, the extra argument is true only for RecordLayer exports; every other
                // export type passes false.
                return CreateTableSql(strTableName, dicStrTitle, dicStrDataType, exportDataType == ExportDataType.RecordLayer);
            }
            else if (typeof(T) == typeof(Log))
            {
                Dictionary<Log, string> dicStrTitle = dicTitle as Dictionary<Log, string>;
                Dictionary<Log, DataTypes> dicStrDataType = dicDataType as Dictionary<Log, DataTypes>;
                return CreateTableSql(strTableName, dicStrTitle, dicStrDataType);
            }
            else if (typeof(T) == typeof(DevInfo))
            {
                Dictionary<DevInfo, string> dicStrTitle = dicTitle as Dictionary<DevInfo, string>;
                Dictionary<DevInfo, DataTypes> dicStrDataType = dicDataType as Dictionary<DevInfo, DataTypes>;
                return CreateTableSql(strTableName, dicStrTitle, dicStrDataType);
            }
            return string.Empty;
        }

        /// <summary>
        /// 创建表Sql
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="dicTitle"></param>
        /// <param name="dicDataType"></param>
        /// <returns></returns>
        public static string CreateTableSqlSqlServer(string strTableName, Dictionary<ChlStatus, string> dicTitle,
            Dictionary<ChlStatus, DataTypes> dicDataType, out List<Tuple<string, string>> comments)
        {
            string retStr = string.Empty;
            // Assigned before the try, so the out parameter is always set. If a key lookup fails,
            // the list stays empty; if a later step throws, the list keeps the entries added
            // before the failure.
            comments = new List<Tuple<string, string>>();
            try
            {
                // Same column layout as the MySQL builder, but it uses the SQL Server header,
                // type, default and tail helpers.
                System.Text.StringBuilder strSql = new System.Text.StringBuilder(GetCreateTableSqlHeadSqlServer(strTableName, true));
                List<string> lstPrimarkyKey = new List<string>();
                lstPrimarkyKey.Add(dicTitle[ChlStatus.DevId]);
                lstPrimarkyKey.Add(dicTitle[ChlStatus.UnitId]);
                lstPrimarkyKey.Add(dicTitle[ChlStatus.ChlId]);
                // As in the MySQL builder, a missing DevId, UnitId, ChlId or PC_Name title throws,
                // and the catch below logs it and returns an empty statement.
                lstPrimarkyKey.Add(dicTitle[ChlStatus.PC_Name]);
                foreach (KeyValuePair<ChlStatus, string> item in dicTitle)
                {
                    DataTypes dataType = DataTypes.String;
                    if (dicDataType != null && dicDataType.ContainsKey(item.Key))
                    {
                        dataType = dicDataType[item.Key];
                    }
                    string strDataType = ToSqlServerType(dataType);
                    // Closing brackets are doubled so a title stays one bracketed identifier: the
                    // title a]b becomes [a]]b].
                    string columnName = (item.Value ?? string.Empty).Replace("]", "]]");
                    // Key membership is again matched by title text, so a duplicate title also
                    // becomes a NOT NULL key-style column.
                    if (lstPrimarkyKey.Contains(item.Value))
                    {//作为主键
                        strSql.Append("[" + columnName + "] " + strDataType + " NOT NULL DEFAULT "
                        + ToSqlServerDefault(dataType) + ",\r\n");
                    }
                    else
                    {
                        // Non-key columns allow NULL. There is no inline COMMENT here because SQL
                        // Server's CREATE TABLE has no column comment clause.
                        strSql.Append("[" + columnName + "] " + strDataType + " DEFAULT NULL ,\r\n");
                    }
                    // Descriptions go to the out list instead, as one (raw title, Text(key)) pair
                    // per column in the order written; neither part is escaped here.
                    comments.Add(new Tuple<string, string>(item.Value, Text(item.Key)));
                }
                strSql.Append(GetCreateTableSqlTailSqlServer(lstPrimarkyKey, true));
                retStr = strSql.ToString();
                return retStr;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return retStr;
            }
        }
        /// <summary>
        /// SQL Server counterpart of CreateDataBaseTable: the same typeof dispatch, with the column
        /// descriptions returned through comments.
        /// </summary>
        public static string CreateDataBaseTableSqlServer<T>(Dictionary<T, string> dicTitle, string strTableName,
            Dictionary<T, DataTypes> dicDataType, out List<Tuple<string, string>> comments, ExportDataType exportDataType)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // unknown-T path that returns an empty string. The matching branch replaces it with
            // the list from the overload it calls.
            comments = new List<Tuple<string, string>>();
            if (typeof(T) == typeof(ChlStatus))
            {
                Dictionary<ChlStatus, string> dicStrTitle = dicTitle as Dictionary<ChlStatus, string>;
                Dictionary<ChlStatus, DataTypes> dicStrDataType = dicDataType as Dictionary<ChlStatus, DataTypes>;
                return CreateTableSqlSqlServer(strTableName, dicStrTitle, dicStrDataType, out comments);
            }
            else if (typeof(T) == typeof(StepSet))
            {
                Dictionary<StepSet, string> dicStrTitle = dicTitle as Dictionary<StepSet, string>;
                Dictionary<StepSet, DataTypes> dicStrDataType = dicDataType as Dictionary<StepSet, DataTypes>;
                return CreateTableSqlSqlServer(strTableName, dicStrTitle, dicStrDataType, out comments);
            }
            else if (typeof(T) == typeof(DfType))
            {
                Dictionary<DfType, string> dicStrTitle = dicTitle as Dictionary<DfType, string>;
                Dictionary<DfType, DataTypes> dicStrDataType = dicDataType as Dictionary<DfType, DataTypes>;
                // For DfType, the flag is true only for RecordLayer exports, as in the MySQL
                // dispatcher.
                return CreateTableSqlSqlServer(strTableName, dicStrTitle, dicStrDataType, out comments, 
                    exportDataType == ExportDataType.RecordLayer);
            }
            else if (typeof(T) == typeof(Log))
            {
                Dictionary<Log, string> dicStrTitle = dicTitle as Dictionary<Log, string>;
                Dictionary<Log, DataTypes> dicStrDataType = dicDataType as Dictionary<Log, DataTypes>;
                return CreateTableSqlSqlServer(strTableName, dicStrTitle, dicStrDataType, out comments);
            }
            else if (typeof(T) == typeof(DevInfo))
            {
                Dictionary<DevInfo, string> dicStrTitle = dicTitle as Dictionary<DevInfo, string>;
                Dictionary<DevInfo, DataTypes> dicStrDataType = dicDataType as Dictionary<DevInfo, DataTypes>;
                return CreateTableSqlSqlServer(strTableName, dicStrTitle, dicStrDataType, out comments);
            }
            return string.Empty;
        }

    }
}
