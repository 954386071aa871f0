/*
 * Maps export field identifiers to display text, unit types and column data types, and builds
 * CREATE TABLE text for MySQL, SQL Server and TDengine, plus DataTable column layouts. Each table
 * builder takes a title dictionary (field to column name) and an optional data-type dictionary,
 * and looks up each field's type with String as the fallback. It then converts that type with a
 * per-database mapper and joins a head, one line per column and a tail. The static array
 * properties expose shared default field lists and primary keys that every caller reads and
 * replaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DravoTor
{
    public partial class ExportEnum
    {
        /////////////////////////////////////////////////////////////////////
        /// @note 导出到数据库的单位转换
        /////////////////////////////////////////////////////////////////////
        #region 记录导出的表名和字段类型
        public static ExportEnum.DfType[] DefaultCycleLayer
        {
            // The getter returns the stored array itself, not a copy, so changing an element
            // through any caller changes it for every reader of this static property.
            get { return ExportEnum._defaultCycleLayer; }
            set { ExportEnum._defaultCycleLayer = value; }
        }
        /// <summary>
        /// Same shared static array pattern as DefaultCycleLayer: assigning replaces the list for
        /// the whole process, and there is no null check on assignment.
        /// </summary>
        public static ExportEnum.DfType[] NoticeType
        {
            get { return ExportEnum._noticeType; }
            set { ExportEnum._noticeType = value; }
        }
        /// <summary>
        /// Shared static default field list; readers get the live array reference, so element edits
        /// are visible everywhere.
        /// </summary>
        public static ExportEnum.DfType[] DefaultStepLayer
        {
            get { return ExportEnum._defaultStepLayer; }
            set { ExportEnum._defaultStepLayer = value; }
        }
        /// <summary>
        /// Shared static default field list; a setter call swaps the array for all later readers at
        /// once.
        /// </summary>
        public static ExportEnum.DfType[] DefaultRecordLayer
        {
            get { return ExportEnum._defaultRecordLayer; }
            set { ExportEnum._defaultRecordLayer = value; }
        }
        /// <summary>
        /// Shared static array of fields; the table builders in this class pick their key columns
        /// by explicit field names rather than by reading this property.
        /// </summary>
        public static ExportEnum.DfType[] DefaultRecordPrimaryKey
        {
            get { return _defaultRecordPrimaryKey; }
            set { _defaultRecordPrimaryKey = value; }
        }
        #endregion
        #region 记录导出的参数
        /// <summary>
        /// Converts an AutoCombinType to its resource string. GetAutoCombinType reverses it, so
        /// both methods must stay in step when a case is added.
        /// </summary>
        public static string Text(ExportEnum.AutoCombinType t)
        {
            // Starts with the AutoName text, so any enum value without a case, including a cast
            // integer, falls back to the same text as AutoName.
            string str = Common.Resource.Resource.varCustom;
            switch (t)
            {
                case ExportEnum.AutoCombinType.AutoName: { str = Common.Resource.Resource.varCustom; } break;
                case ExportEnum.AutoCombinType.Remark: { str = Common.Resource.Resource.remark; } break;
                case ExportEnum.AutoCombinType.BarCode: { str = Common.Resource.Resource.barcode; } break;
                case ExportEnum.AutoCombinType.StartTime: { str = Common.Resource.Resource.StartTime; } break;
            }
            return str;
        }
        /// <summary>
        /// Reverse lookup from resource text to AutoCombinType. The comparison is ordinal string
        /// equality, so text in another language or with extra spaces does not match.
        /// </summary>
        public static ExportEnum.AutoCombinType GetAutoCombinType(string str)
        {
            // An unmatched or null string leaves this default, so unknown input reads back as
            // AutoName rather than failing.
            ExportEnum.AutoCombinType t = ExportEnum.AutoCombinType.AutoName;
            // Branches are tested in order. If two resource strings ever held the same text, the
            // earlier branch would win and the later enum value could not be read back.
            if (str == Common.Resource.Resource.varCustom)
            {
                t = ExportEnum.AutoCombinType.AutoName;
            }
            else if (str == Common.Resource.Resource.remark)
            {
                t = ExportEnum.AutoCombinType.Remark;
            }
            else if (str == Common.Resource.Resource.barcode)
            {
                t = ExportEnum.AutoCombinType.BarCode;
            }
            else if (str == Common.Resource.Resource.StartTime)
            {
                t = ExportEnum.AutoCombinType.StartTime;
            }
            return t;
        }
        /// <summary>
        /// Converts a StepNameType to its resource text; GetStepNameType is the inverse.
        /// </summary>
        public static string Text(ExportEnum.StepNameType t)
        {
            string str = string.Empty;
            switch (t)
            {
                case ExportEnum.StepNameType.StepName: { str = Common.Resource.Resource.StepNameShort; } break;
                case ExportEnum.StepNameType.StepFullName: { str = Common.Resource.Resource.stepName; } break;
                // Unlisted values get the short step-name text. For example, an out-of-range cast
                // reads back as StepName when passed through GetStepNameType.
                default: { str = Common.Resource.Resource.StepNameShort; } break;
            }
            return str;
        }
        /// <summary>
        /// Reverse lookup for step-name display text; any string that matches neither resource
        /// yields StepName.
        /// </summary>
        public static ExportEnum.StepNameType GetStepNameType(string str)
        {
            ExportEnum.StepNameType t = ExportEnum.StepNameType.StepName;
            if (str == Common.Resource.Resource.StepNameShort)
            {
                t = ExportEnum.StepNameType.StepName;
            }
            else if (str == Common.Resource.Resource.stepName)
            {
                t = ExportEnum.StepNameType.StepFullName;
            }
            return t;
        }
        #endregion
        #region 单位转换
        // get unit type
        public static Common.Unit.type GetUnitType(ExportEnum.DfType t)
        {
            // This out-of-range cast is the result when no case or range rule below matches, so
            // callers can tell an unmapped field from a real unit.
            Common.Unit.type type = ((Common.Unit.type)65535);
            switch (t)
            {
                // Several fields share a unit: every capacity-like field maps to a_h, every energy
                // field to w_h, and the time fields to ms.
                case ExportEnum.DfType.ccap: { type = Common.Unit.type.a_h; } break;
                case ExportEnum.DfType.dcap: { type = Common.Unit.type.a_h; } break;
                case ExportEnum.DfType.ceng: { type = Common.Unit.type.w_h; } break;
                case ExportEnum.DfType.deng: { type = Common.Unit.type.w_h; } break;
                case ExportEnum.DfType.EndTemp: { type = Common.Unit.type.t; } break;
                case ExportEnum.DfType.recordTime: { type = Common.Unit.type.ms; } break;
                case ExportEnum.DfType.volt: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.curr: { type = Common.Unit.type.a; } break;
                case ExportEnum.DfType.cap: { type = Common.Unit.type.a_h; } break;
                case ExportEnum.DfType.eng: { type = Common.Unit.type.w_h; } break;
                case ExportEnum.DfType.pow: { type = Common.Unit.type.w; } break;
                case ExportEnum.DfType.MidVolt: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.NetDChgCap: { type = Common.Unit.type.a_h; } break;
                case ExportEnum.DfType.NetDChgEng: { type = Common.Unit.type.w_h; } break;
                case ExportEnum.DfType.MiddleVoltChg: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.MiddleVoltDChg: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.chgTime: { type = Common.Unit.type.ms; } break;
                case ExportEnum.DfType.dchgTime: { type = Common.Unit.type.ms; } break;
                case ExportEnum.DfType.startVolt: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.endVolt: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.AuxTemp: { type = Common.Unit.type.t; } break;
                case ExportEnum.DfType.start_current: { type = Common.Unit.type.a; } break;
                case ExportEnum.DfType.end_current: { type = Common.Unit.type.a; } break;
                case ExportEnum.DfType.dc_cap_decay_rate: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.CCPercent: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.FirstCurr: { type = Common.Unit.type.a; } break;
                case ExportEnum.DfType.FirstVolt: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.CchgCapFadingRate: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.DchgCapFadingRate: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.CchgEngFadingRate: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.DchgEngFadingRate: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.CchgMultCapFadingRate: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.DchgMultCapFadingRate: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.MutatRate: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.ChgDchgEff: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.CVPercent: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.TotalTime: { type = Common.Unit.type.ms; } break;
                case ExportEnum.DfType.MultCap: { type = Common.Unit.type.a_h; } break;
                case ExportEnum.DfType.CC_proportion: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.CC_capacity: { type = Common.Unit.type.a_h; } break;
                case ExportEnum.DfType.Total_charge_time: { type = Common.Unit.type.ms; } break;
                case ExportEnum.DfType.Total_discharge_time: { type = Common.Unit.type.ms; } break;
                case ExportEnum.DfType.energy_efficiency: { type = Common.Unit.type.percent; } break;
                case ExportEnum.DfType.Aux_tem_of_cycle_start: { type = Common.Unit.type.t; } break;
                case ExportEnum.DfType.Aux_tem_of_cycle_end: { type = Common.Unit.type.t; } break;
                case ExportEnum.DfType.Aux_vol_of_cycle_start: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.Aux_vol_of_cycle_end: { type = Common.Unit.type.v; } break;
                case ExportEnum.DfType.dQdV: { type = Common.Unit.type.unit_dQdV; } break;
                case ExportEnum.DfType.AuxVolt: { type = Common.Unit.type.v; } break;
                    #region 公共经表面过程数据
                // Per-mass capacity and energy fields use the per-gram units, while whole-test
                // totals keep the plain a_h and w_h units.
                case ExportEnum.DfType.Spec_capacity: { type = Common.Unit.type.a_h_g; } break;
                case ExportEnum.DfType.ChgSpecCap: { type = Common.Unit.type.a_h_g; } break;
                case ExportEnum.DfType.DchgSpecCap: { type = Common.Unit.type.a_h_g; } break;
                case ExportEnum.DfType.ChgSpecEng: { type = Common.Unit.type.w_h_g; } break;
                case ExportEnum.DfType.DchgSpecEng: { type = Common.Unit.type.w_h_g; } break;
                case ExportEnum.DfType.Total_chg_capacity_of_test: { type = Common.Unit.type.a_h; } break;
                case ExportEnum.DfType.Total_Dchg_capacity_of_test: { type = Common.Unit.type.a_h; } break;
                case ExportEnum.DfType.Total_chg_energy_of_test: { type = Common.Unit.type.w_h; } break;
                case ExportEnum.DfType.Total_Dchg_energy_of_test: { type = Common.Unit.type.w_h; } break;
                    #endregion
                default:
                    {
                        // Fields numbered 10000 to 19998 are treated as auxiliary channels laid
                        // out in blocks of 50, and their unit comes from the AuxDataType overload.
                        if ((int)t >= 10000 && (int)t < 19999)
                        {
                            // Integer division picks the block: 10000 gives (0)/50+1 = 1, 10049
                            // still gives 1, 10050 gives 2, and 10120 gives 120/50+1 = 3.
                            type = GetUnitType((ExportEnum.AuxDataType)(((int)t - 10000) / 50 + 1));
                        }
                    }
                    break;
            }
            return type;
        }

        // get dt type
        public static ExportEnum.DataTypes[] GetDataTypes(ExportEnum.DfType t)
        {
            // Each branch below assigns one of the shared default arrays. The returned array is
            // that shared reference, so a caller that edits it changes the result for later
            // callers too.
            ExportEnum.DataTypes[] types = null;
            switch (t)
            {
                // Date-time, integer, string and JSON fields each get their own default array;
                // everything measured as a number uses _defaultDataTypes.
                case ExportEnum.DfType.absTime: { types = ExportEnum._defaultDateTimeDataTypes; } break;
                case ExportEnum.DfType.CycleID: { types = ExportEnum._defaultIntDataTypes ; } break;
                    #region Loop
                case ExportEnum.DfType.ccap: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.dcap: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.ceng: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.deng: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.NetDChgCap: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.NetDChgEng: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.MidVolt: { types = ExportEnum._defaultDataTypes ; } break;
                    #endregion Loop
                    #region Step
                case ExportEnum.DfType.StepIndex: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.RealStepNo: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.StepTime: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.MiddleVoltChg: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.MiddleVoltDChg: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.chgTime: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.dchgTime: { types = ExportEnum._defaultDataTypes ; } break;
                case ExportEnum.DfType.startVolt: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.endVolt: { types = ExportEnum._defaultDataTypes; } break;
                    #endregion Step
                    #region Detail
                case ExportEnum.DfType.seqID: { types = ExportEnum._defaultIntDataTypes ; } break;
                case ExportEnum.DfType.RecordID: { types = ExportEnum._defaultIntDataTypes; } break;
                case ExportEnum.DfType.recordTime: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.volt: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.curr: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.cap: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.eng: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.pow: { types = ExportEnum._defaultDataTypes; } break;
                    #endregion Detail
                    #region Step
                case ExportEnum.DfType.StartTime: { types = ExportEnum._defaultDateTimeDataTypes; } break;
                case ExportEnum.DfType.EndTime: { types = ExportEnum._defaultDateTimeDataTypes; } break;
                case ExportEnum.DfType.BatteryMass: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.BatteryMassUnit: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.start_current: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.end_current: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.dc_cap_decay_rate: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.CCPercent: { types = ExportEnum._defaultDataTypes; } break;
                    #endregion
                    #region 公共参数
                case ExportEnum.DfType.UploadTime: { types = ExportEnum._defaultDateTimeDataTypes; } break; // datatype
                case ExportEnum.DfType.DataUploadTag: { types = ExportEnum._defaultIntDataTypes; } break; // datatype
                case ExportEnum.DfType.FirstVolt: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.FirstCurr: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.MultCap: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.CchgCapFadingRate: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.DchgCapFadingRate: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.CchgEngFadingRate: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.DchgEngFadingRate: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.CchgMultCapFadingRate: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.DchgMultCapFadingRate: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.MutatRate: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.ChgDchgEff: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.CVPercent: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.StepFileName: { types = ExportEnum._defaultStrDataTypes; } break;
                case ExportEnum.DfType.ChgSpecCap: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.DchgSpecCap: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.ChgSpecEng: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.DchgSpecEng: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.AutoParam: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.AutoParam2: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.DevRemark: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.TotalTime: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.DevId: { types = ExportEnum._defaultIntDataTypes; } break;
                case ExportEnum.DfType.UnitID: { types = ExportEnum._defaultIntDataTypes; } break;
                case ExportEnum.DfType.Channel_Code: { types = ExportEnum._defaultIntDataTypes; } break;
                case ExportEnum.DfType.CC_proportion: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.CC_capacity: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.Total_charge_time: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.Total_discharge_time: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.energy_efficiency: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.Total_chg_capacity_of_test: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.Total_Dchg_capacity_of_test: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.Total_chg_energy_of_test: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.Total_Dchg_energy_of_test: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.Spec_capacity: { types = ExportEnum._defaultDataTypes; } break;
                case ExportEnum.DfType.dQdV: { types = ExportEnum._defaultDataTypes; } break;
                // This field is the one case in the switch given the JSON array.
                case ExportEnum.DfType.DBCSig: { types = ExportEnum._defaultJsonDataTypes; } break;
                #endregion 公共参数
                default:
                    {
                        // The same 10000 to 19998 auxiliary range as in GetUnitType is numeric.
                        // Every other unlisted field, including 19999, is stored as a string.
                        if ((int)t >= 10000 && (int)t < 19999)
                        {
                            types = ExportEnum._defaultDataTypes;
                        }
                        else
                        {
                            types = ExportEnum._defaultStrDataTypes;
                        }
                    }
                    break;
            }
            return types;
        }
        #endregion
        #region 导出数据库标题
        /// <summary>
        /// 创建数据表的头
        /// </summary>
        /// <param name="strTableName"></param>
        public static string CreateTableSql(string strTableName, Dictionary<ExportEnum.DfType, string> dicTitle, Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType, bool bIsRecordLayer=false)
        {
            // Stays empty if any step throws, so an empty return means the statement could not be
            // built and the error is only in the log.
            string ret = string.Empty;
            try
            {
                // The head opens the column list. Every column line appended below ends with
                // ",\r\n", which is why the tail can start directly with the PRIMARY KEY clause.
                StringBuilder sb = new StringBuilder(GetCreateTableSqlHead(strTableName));
                List<string> strPrimaryKeys = new List<string>();
                // dicTitle must contain Chl, Test_ID, PC_Name and either RecordID or seqID. A
                // missing key throws KeyNotFoundException, which the catch turns into an empty
                // result.
                strPrimaryKeys.Add(dicTitle[DfType.Chl]);
                strPrimaryKeys.Add(dicTitle[DfType.Test_ID]);
                strPrimaryKeys.Add(dicTitle[DfType.PC_Name]);
                // Record-layer tables are keyed by RecordID and other layers by seqID, so the same
                // title dictionary gives a different key depending on this flag.
                if (bIsRecordLayer)
                {
                    strPrimaryKeys.Add(dicTitle[DfType.RecordID]);
                }
                else
                {
                    strPrimaryKeys.Add(dicTitle[DfType.seqID]);
                }
                // Columns are emitted in the dictionary's enumeration order, which sets the column
                // order of the created table.
                foreach (var item in dicTitle)
                {
                    // Fields missing from dicDataType, or a null dicDataType, become String
                    // columns.
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            type = dicDataType[item.Key];
                        }
                    }
                    string sqlType = ToMysqlType(type);
                    // The match is on the column title, not the field. Any field whose title
                    // equals a key column's title also becomes NOT NULL.
                    if (strPrimaryKeys.Contains(item.Value))
                    {
                        // Key columns get NOT NULL with a type-specific default. The COMMENT text
                        // comes from the Text overload for the field, with single quotes doubled
                        // so the literal stays closed.
                        sb.Append("`" + item.Value + "` " + sqlType + " NOT NULL DEFAULT " + ToMysqlDefault(type) + " COMMENT '" + EscapeSqlLiteral(Text(item.Key)) + "',\r\n");
                    }
                    else
                    {
                        // Non-key columns are nullable and default to NULL.
                        sb.Append("`" + item.Value + "` " + sqlType + " DEFAULT NULL COMMENT '" + EscapeSqlLiteral(Text(item.Key)) + "',\r\n");
                    }
                }
                // For example, keys [c, t, p, r] produce "PRIMARY KEY ( `c`,`t`,`p`,`r`)" and then
                // close the table with the engine and charset options.
                sb.Append(GetCreateTableSqlTail(strPrimaryKeys));
                ret = sb.ToString();

                return ret;
            }
            catch (System.Exception ex)
            {
                // Errors are logged, not rethrown; the caller only sees the empty string.
                Common.LogFile.LogErr(ex.ToString());
                return ret;
            }
        }
        public static string CreateTableSqlSqlServer(string strTableName, Dictionary<ExportEnum.DfType, string> dicTitle, Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType, out List<Tuple<string, string>> comments, bool bIsRecordLayer=false)
        {
            string ret = string.Empty;
            // Assigned before the try so the out parameter is set even on failure. On an exception
            // the list may hold only the columns processed so far.
            comments = new List<Tuple<string, string>>();
            try
            {
                // The head wraps the CREATE in an existence check. Re-running the statement on an
                // existing table does nothing instead of failing.
                StringBuilder sb = new StringBuilder(GetCreateTableSqlHeadSqlServer(strTableName));
                List<string> strPrimaryKeys = new List<string>();
                strPrimaryKeys.Add(dicTitle[DfType.Chl]);
                strPrimaryKeys.Add(dicTitle[DfType.Test_ID]);
                strPrimaryKeys.Add(dicTitle[DfType.PC_Name]);
                if (bIsRecordLayer)
                {
                    strPrimaryKeys.Add(dicTitle[DfType.RecordID]);
                }
                else
                {
                    strPrimaryKeys.Add(dicTitle[DfType.seqID]);
                }
                foreach (var item in dicTitle)
                {
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            type = dicDataType[item.Key];
                        }
                    }
                    // This uses the SQL Server type mapper, but the NOT NULL default below still
                    // comes from ToMysqlDefault.
                    string sqlType = ToSqlServerType(type);
                    if (strPrimaryKeys.Contains(item.Value))
                    {
                        // SQL Server column lines carry no COMMENT clause; the title and
                        // description pairs go into the comments list instead.
                        sb.Append("[" + item.Value + "] " + sqlType + " NOT NULL DEFAULT " + ToMysqlDefault(type) + ",\r\n");
                    }
                    else
                    {
                        sb.Append("[" + item.Value + "] " + sqlType + " DEFAULT NULL,\r\n");
                    }
                    // Each entry pairs a column name with the Text of its field for the caller to
                    // attach as column descriptions; the pair is added for every column, key or
                    // not.
                    comments.Add(new Tuple<string, string>(item.Value, Text(item.Key)));
                }
                // The tail adds the bracketed PRIMARY KEY list and the closing parenthesis.
                sb.Append(GetCreateTableSqlTailSqlServer(strPrimaryKeys));
                ret = sb.ToString();

                return ret;
            }
            catch (System.Exception ex)
            {
                // Logged and swallowed like the MySQL builder; both the SQL string and the
                // comments list may be empty or partial.
                Common.LogFile.LogErr(ex.ToString());
                return ret;
            }
        }
        public static string CreateTableSqlTDengine(string strTableName, Dictionary<ExportEnum.DfType, string> dicTitle, Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType, bool bIsRecordLayer=false)
        {
            string ret = string.Empty;
            try
            {
                // The head already adds a `ts` TIMESTAMP column, so the data columns follow it.
                StringBuilder sb = new StringBuilder(GetCreateTableSqlHeadTDengine(strTableName));
                List<string> strTagTypes = new List<string>();
                // These two fields become super-table tags instead of ordinary columns. dicTitle
                // must contain both, or the lookup below throws and the result is empty.
                DfType[] keys = new ExportEnum.DfType[]
                {
                    DfType.Chl,
                    DfType.PC_Name
                };
                // Columns follow dicTitle order. The tag fields are skipped here so they do not
                // appear twice.
                foreach (var item in dicTitle)
                {
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            type = dicDataType[item.Key];
                        }
                    }
                    string sqlType = ToTDengineType(type);
                    if (!keys.Contains(item.Key))
                    {
                        sb.Append("`" + item.Value + "` " + sqlType + ",\r\n");
                    }
                }
                // Tag types are looked up with the same String fallback as ordinary columns and
                // are emitted in the order of the keys array.
                foreach (var item in keys)
                {
                    DataTypes type = DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item))
                        {
                            type = dicDataType[item];
                        }
                    }
                    string sqlType = ToTDengineType(type);
                    // Each tag becomes "`title` type" and is later joined with commas inside TAGS
                    // (...).
                    strTagTypes.Add("`" + dicTitle[item] + "` " + sqlType);
                }
                StringBuilder sbTemp = new StringBuilder();
                // TrimEnd removes every trailing \r, \n and comma, dropping the separator left by
                // the last column line. If dicTitle held only the tag fields, it strips the comma
                // after `ts` instead.
                sbTemp.Append(sb.ToString().TrimEnd('\r', '\n', ','));
                // Closes the column list before the tag clause, giving for example "... `volt`
                // FLOAT)" then " TAGS (`chl` INT,`pc` NCHAR(64));" with types from ToTDengineType.
                sbTemp.Append(")");
                sbTemp.Append(GetCreateTableSqlTailTDengine(strTagTypes));
                ret = sbTemp.ToString();
                sb.Clear();
                sbTemp.Clear();
                return ret;
            }
            catch (System.Exception ex)
            {
                // The same log-and-return-empty failure path as the other builders.
                Common.LogFile.LogErr(ex.ToString());
                return ret;
            }
        }

        /// <summary>
        /// Rebuilds the DataTable schema from dicTitle, with each column's CLR type from
        /// ToSqlServerDTType. It returns false if any step throws, such as a null table or a
        /// duplicate column title, and columns added before the failure stay in place.
        /// </summary>
        public static bool DataTableAddColumns(System.Data.DataTable dt, Dictionary<ExportEnum.DfType, string> dicTitle, Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType)
        {
            try
            {
                // Existing columns are removed first, so the resulting layout matches dicTitle
                // exactly rather than being appended to an old one.
                dt.Columns.Clear();
                foreach (var item in dicTitle)
                {
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            type = dicDataType[item.Key];
                        }
                    }
                    // Fields without an entry in dicDataType, or with no dictionary at all, become
                    // String columns before conversion to a CLR type.
                    Type tempType = ToSqlServerDTType(type);
                    // DataColumnCollection rejects a repeated name with DuplicateNameException.
                    // Two fields mapped to the same title therefore send control to the catch.
                    dt.Columns.Add(item.Value, tempType);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // Logged and reported as false; the table may be left with only part of the
                // columns.
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Same schema rebuild as the DfType overload, keyed by StepSet fields instead.
        /// </summary>
        public static bool DataTableAddColumns(System.Data.DataTable dt, Dictionary<ExportEnum.StepSet, string> dicTitle, Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes> dicDataType)
        {
            try
            {
                dt.Columns.Clear();
                foreach (var item in dicTitle)
                {
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            type = dicDataType[item.Key];
                        }
                    }
                    Type tempType = ToSqlServerDTType(type);
                    dt.Columns.Add(item.Value, tempType);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Same schema rebuild keyed by ChlStatus fields. The per-field type lookup and the String
        /// fallback are identical.
        /// </summary>
        public static bool DataTableAddColumns(System.Data.DataTable dt, Dictionary<ExportEnum.ChlStatus, string> dicTitle, Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes> dicDataType)
        {
            try
            {
                dt.Columns.Clear();
                foreach (var item in dicTitle)
                {
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            type = dicDataType[item.Key];
                        }
                    }
                    Type tempType = ToSqlServerDTType(type);
                    dt.Columns.Add(item.Value, tempType);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Same schema rebuild keyed by Log fields. It is usually paired with Text(Log) and the Log
        /// default arrays in this class.
        /// </summary>
        public static bool DataTableAddColumns(System.Data.DataTable dt, Dictionary<ExportEnum.Log, string> dicTitle, Dictionary<ExportEnum.Log, ExportEnum.DataTypes> dicDataType)
        {
            try
            {
                dt.Columns.Clear();
                foreach (var item in dicTitle)
                {
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            type = dicDataType[item.Key];
                        }
                    }
                    Type tempType = ToSqlServerDTType(type);
                    dt.Columns.Add(item.Value, tempType);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Same schema rebuild keyed by DevInfo fields, with the same failure behaviour as the
        /// other overloads.
        /// </summary>
        public static bool DataTableAddColumns(System.Data.DataTable dt, Dictionary<ExportEnum.DevInfo, string> dicTitle, Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes> dicDataType)
        {
            try
            {
                dt.Columns.Clear();
                foreach (var item in dicTitle)
                {
                    ExportEnum.DataTypes type = ExportEnum.DataTypes.String;
                    if (dicDataType != null)
                    {
                        if (dicDataType.ContainsKey(item.Key))
                        {
                            type = dicDataType[item.Key];
                        }
                    }
                    Type tempType = ToSqlServerDTType(type);
                    dt.Columns.Add(item.Value, tempType);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        public static string GetCreateTableSqlHead(string strTableName, bool bChlStatus=false)
        {
            
            // IF NOT EXISTS makes a repeated run a no-op. The table name is escaped by doubling
            // backticks, so "a`b" becomes `a``b`.
            StringBuilder sb = new StringBuilder("CREATE TABLE IF NOT EXISTS ");
            sb.Append("`" + EscapeMysqlIdentifier(strTableName) + "` (\r\n");
            return sb.ToString();
        }
        public static string GetCreateTableSqlHeadSqlServer(string strTableName, bool bChlStatus=false)
        {

            // The existence check passes the name as a string literal with single quotes doubled.
            // OBJECTPROPERTY restricts the check to user tables.
            StringBuilder sb = new StringBuilder("if not exists (select * from sysobjects where id = object_id('"+ EscapeSqlLiteral(strTableName) +"') and OBJECTPROPERTY(ID, 'IsUserTable')=1)\r\n");
            sb.Append("CREATE TABLE ");
            // Inside the brackets a closing bracket is doubled, so "x]y" is written as [x]]y].
            sb.Append("["+ EscapeSqlServerIdentifier(strTableName) + "] (\r\n");
            return sb.ToString();
        }
        public static string GetCreateTableSqlHeadTDengine(string strSTableName, bool bChlStatus=false)
        {
            // A TDengine super table: concrete tables are created from it with tag values, which
            // is why the builder moves the tag fields into TAGS.
            StringBuilder sb = new StringBuilder("CREATE STABLE IF NOT EXISTS ");
            sb.Append("`" + strSTableName + "` (\r\n");
            // The timestamp column is always first, ahead of every data column.
            sb.Append("`ts` TIMESTAMP,\r\n");
            return sb.ToString();
        }
        public static List<string> GetTagKey()
        {
            // A new list is built on each call, so callers can modify it without affecting later
            // calls.
            return new List<string>()
            {
                "computer_name"
            };
        }
        public static string GetCreateTableSqlTail(List<string> listPrimaryKey, bool bChlStatus=false)
        {
            // For example, ["a","b"] joins to "a`,`b", and the surrounding backticks below turn it
            // into `a`,`b`.
            string str = string.Join("`,`", listPrimaryKey);
            StringBuilder sb = new StringBuilder("PRIMARY KEY ( `" + str + "`)\r\n");
            // Closes the column list opened by GetCreateTableSqlHead and sets the storage engine
            // and character set.
            sb.Append(") ENGINE=InnoDB DEFAULT CHARSET=utf8");
            return sb.ToString();
        }
        public static string GetCreateTableSqlTailSqlServer(List<string> listType, bool bChlStatus=false)
        {
            // The same joining scheme as the MySQL tail but with brackets, so ["a","b"] gives
            // [a],[b].
            string str = string.Join("],[", listType);
            StringBuilder sb = new StringBuilder("PRIMARY KEY ( ["+ str + "])\r\n");
            sb.Append(")");
            return sb.ToString();
        }
        public static string GetCreateTableSqlTailTDengine(string strType)
        {
            // strType is inserted as given, so the caller supplies an already comma-joined list of
            // "`name` type" entries.
            StringBuilder sbTail = new StringBuilder(" TAGS (" + strType + ");");
            return sbTail.ToString();
        }
        public static string GetCreateTableSqlTailTDengine(List<string> listType)
        {
            // Joins the tag definitions with commas and defers to the string overload.
            return GetCreateTableSqlTailTDengine(string.Join(",", listType));
        }
        private static string EscapeSqlLiteral(string str)
        {
            // Doubles single quotes so text such as it's becomes it''s inside a quoted SQL
            // literal. Null passes through unchanged.
            return str == null ? str : str.Replace("'", "''");
        }
        private static string EscapeMysqlIdentifier(string str)
        {
            // Doubles backticks for a MySQL quoted identifier. Null passes through unchanged.
            return str == null ? str : str.Replace("`", "``");
        }
        private static string EscapeSqlServerIdentifier(string str)
        {
            // Doubles closing brackets for a SQL Server bracketed identifier. Null passes through
            // unchanged.
            return str == null ? str : str.Replace("]", "]]");
        }
        #endregion
        #region 操作日志
        public static string Text(ExportEnum.Log t)
        {
            // Log values without a case return this empty string, which then serves as the display
            // text.
            string str = string.Empty;
            switch (t)
            {
                case ExportEnum.Log.Chl: { str = Common.Resource.Resource.devUnitChll; } break;
                case ExportEnum.Log.PC_name: { str = Common.Resource.Resource.ComputerName; } break;
                case ExportEnum.Log.Barcode: { str = Common.Resource.Resource.CellBarCode; } break;
                case ExportEnum.Log.DateTime: { str = Common.Resource.Resource.time; } break;
                case ExportEnum.Log.LogCode: { str = Common.Resource.Resource.logCode; } break;
                case ExportEnum.Log.Level: { str = Common.Resource.Resource.grade; } break;
                case ExportEnum.Log.Event: { str = Common.Resource.Resource.Event; } break;
                case ExportEnum.Log.UploadTime: { str = Common.Resource.Resource.UploadTime; } break;
                case ExportEnum.Log.AppId: { str = Common.Resource.Resource.Supplier; } break;
                case ExportEnum.Log.Device_Code: { str = Common.Resource.Resource.devID; } break;
                case ExportEnum.Log.Unit_Code: { str = Common.Resource.Resource.unitID; } break;
                case ExportEnum.Log.Channel_Code: { str = Common.Resource.Resource.chlID; } break;
                case ExportEnum.Log.Test_Code: { str = Common.Resource.Resource.batterySn; } break;
                case ExportEnum.Log.Test_ID: { str = Common.Resource.Resource.testID; } break;
                case ExportEnum.Log.Log_Number: { str = Common.Resource.Resource.seqID; } break;
                case ExportEnum.Log.Data_No: { str = Common.Resource.Resource.index; } break;
            }
            return str;
        }
        public static ExportEnum.Log[] DefaultLogPrimaryKey
        {
            // Shared static array of Log key fields; the getter returns the live reference, so
            // edits are seen by every reader.
            get { return ExportEnum._defaultLogPrimaryKey; }
            set { ExportEnum._defaultLogPrimaryKey = value; }
        }
        public static ExportEnum.Log[] DefaultLog
        {
            // Shared static default Log field list; assigning replaces it for the whole process.
            get { return ExportEnum._defaultLog; }
            set { ExportEnum._defaultLog = value; }
        }
        #endregion
    }
}
