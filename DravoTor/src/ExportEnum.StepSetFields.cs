/*
 * Translates between the export's column identifiers and their localized display labels, and
 * builds CREATE TABLE statements from them. GetStepSetType turns a header label into a StepSet
 * value, and Text turns a DfType into its label. GetUnitType and GetDataTypes then tell the
 * exporter how to scale and type each StepSet column. The three CreateTableSql variants take a
 * column-to-title map and an optional column-to-type map and emit MySQL, SQL Server or TDengine
 * DDL. Each variant fixes a small set of identifying columns (channel, test ID, PC name, data
 * number) as keys or tags.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace DravoTor
{
    public partial class ExportEnum
    {
        /// <summary>
        /// Static, so one array is shared by every caller in the process; the setter swaps the
        /// whole reference rather than copying elements, so later readers see exactly the array
        /// that was assigned.
        /// </summary>
        public static DfType[] DefaultDFPrimaryKey
        {
            get { return ExportEnum._defaultDFPrimaryKey; }
            set { ExportEnum._defaultDFPrimaryKey = value; }
        }

        /// <summary>
        /// Resolves a header label to its StepSet by exact, case-sensitive ordinal comparison
        /// against the localized Resource strings, testing each branch in order so the first equal
        /// label wins. A label that matches nothing yields StepSet.Undefine, and a null str throws
        /// NullReferenceException because Equals is called on it.
        /// </summary>
        public static StepSet GetStepSetType(string str)
        {
            // Undefine is the fall-through result, so callers can detect labels that are not
            // step-set fields.
            StepSet ret = StepSet.Undefine;
            if (str.Equals(Resource.devUnitChll))
            {
                ret = StepSet.Chl;
            }
            else if (str.Equals(Resource.CellBarCode))
            {
                ret = StepSet.Barcode;
            }
            else if (str.Equals(Resource.stepID))
            {
                ret = StepSet.Index;
            }
            else if (str.Equals(Resource.stepName))
            {
                ret = StepSet.Name;
            }
            else if (str.Equals(Resource.stepTime))
            {
                ret = StepSet.Time;
            }
            else if (str.Equals(Resource.volt))
            {
                ret = StepSet.Vol;
            }
            else if (str.Equals(Resource.ratio))
            {
                ret = StepSet.Rate;
            }
            else if (str.Equals(Resource.curr))
            {
                ret = StepSet.Curr;
            }
            else if (str.Equals(Resource.cutoffRatio))
            {
                ret = StepSet.CutoffRate;
            }
            else if (str.Equals(Resource.cutoffCurr))
            {
                ret = StepSet.CutoffCurr;
            }
            else if (str.Equals(Resource.eng))
            {
                ret = StepSet.Eng;
            }
            else if (str.Equals("-ΔV"))
            {
                ret = StepSet.DV;
            }
            else if (str.Equals(Resource.pow))
            {
                ret = StepSet.Pow;
            }
            else if (str.Equals(Resource.load))
            {
                ret = StepSet.IR;
            }
            else if (str.Equals(Resource.cap))
            {
                ret = StepSet.Cap;
            }
            else if (str.Equals(Resource.record))
            {
                ret = StepSet.record;
            }
            else if (str.Equals(Resource.auxRecord))
            {
                ret = StepSet.AuxRecord;
            }
            else if (str.Equals("Max Vi"))
            {
                ret = StepSet.MaxVi;
            }
            else if (str.Equals("Min Vi"))
            {
                ret = StepSet.MinVi;
            }
            else if (str.Equals("Max Ti"))
            {
                ret = StepSet.MaxTi;
            }
            else if (str.Equals("Min Ti"))
            {
                ret = StepSet.MinTi;
            }
            else if (str.Equals(Resource.subRecord + "1"))
            {
                ret = StepSet.record1;
            }
            else if (str.Equals(Resource.subRecord + "2"))
            {
                ret = StepSet.record2;
            }
            else if (str.Equals(Resource.Teststarttime))
            {
                ret = StepSet.StartTime;
            }
            else if (str.Equals(Resource.Testendtime))
            {
                ret = StepSet.EndTime;
            }
            else if (str.Equals(Resource.remark))
            {
                ret = StepSet.Remark;
            }
            else if (str.Equals(Resource.batterySn))
            {
                ret = StepSet.SN;
            }
            else if (str.Equals(Resource.creator))
            {
                ret = StepSet.Creator;
            }
            else if (str.Equals(Resource.batteryMas))
            {
                ret = StepSet.BatteryMass;
            }
            else if (str.Equals(Resource.cutoffVolt))
            {
                ret = StepSet.CutoffVolt;
            }
            else if (str.Equals(Resource.startStep))
            {
                ret = StepSet.CycleStart;
            }
            else if (str.Equals(Resource.cycleCount))
            {
                ret = StepSet.CycleNum;
            }
            else if (str.Equals(Resource.UploadTime))
            {
                ret = StepSet.UploadTime;
            }
            else if (str.Equals(Resource.customSet))
            {
                ret = StepSet.AutoParam;
            }
            else if (str.Equals(Resource.customSet + "2"))
            {
                ret = StepSet.AutoParam2;
            }
            // Returns Undefine when str matches none of the branches.
            return ret;
        }
        /// <summary>
        /// Picks the physical unit family used to convert a StepSet column's values. Several
        /// identifiers share a family: Vol, CutoffVolt, MaxVi, MinVi, DV, VoltH and VoltL all
        /// resolve to Unit.type.Vol.
        /// </summary>
        public static Unit.type GetUnitType(StepSet t)
        {
            // 0xFFFF is cast in as a sentinel for "no unit". It is what comes back for every case
            // that leaves ret untouched, including Index, Name, Chl and any other value not
            // listed, so callers must compare against it rather than expect a real Unit.type.
            Unit.type ret = (Unit.type)0xFFFF;
            switch (t)
            {
                case StepSet.Time:
                    ret = Unit.type.Time;
                    break;
                case StepSet.Vol:
                    ret = Unit.type.Vol;
                    break;
                case StepSet.CutoffVolt:
                    ret = Unit.type.Vol;
                    break;
                case StepSet.Curr:
                    ret = Unit.type.Curr;
                    break;
                case StepSet.Eng:
                    ret = Unit.type.Eng;
                    break;
                case StepSet.Pow:
                    ret = Unit.type.Pow;
                    break;
                case StepSet.IR:
                    ret = Unit.type.IR;
                    break;
                case StepSet.Cap:
                    ret = Unit.type.Cap;
                    break;
                case StepSet.CutoffCurr:
                    ret = Unit.type.Curr;
                    break;
                case StepSet.MaxVi:
                    ret = Unit.type.Vol;
                    break;
                case StepSet.MinVi:
                    ret = Unit.type.Vol;
                    break;
                case StepSet.MaxTi:
                    ret = Unit.type.Temp;
                    break;
                case StepSet.MinTi:
                    ret = Unit.type.Temp;
                    break;
                case StepSet.DV:
                    ret = Unit.type.Vol;
                    break;
                case StepSet.VoltH:
                    ret = Unit.type.Vol;
                    break;
                case StepSet.VoltL:
                    ret = Unit.type.Vol;
                    break;
                case StepSet.CurrH:
                    ret = Unit.type.Curr;
                    break;
                case StepSet.CurrL:
                    ret = Unit.type.Curr;
                    break;
                case StepSet.AuxTempH:
                    ret = Unit.type.Temp;
                    break;
                case StepSet.AuxTempL:
                    ret = Unit.type.Temp;
                    break;
                case StepSet.prtCapH:
                    ret = Unit.type.Cap;
                    break;
#region 不需要进行单位换算
                // These cases only break, which has the same effect as not listing them: they keep
                // the 0xFFFF sentinel. Listing them records that ratios, record flags, timestamps
                // and text fields take no unit conversion.
                case StepSet.Rate:
                    break;
                case StepSet.CutoffRate:
                    break;
                case StepSet.record:
                    break;
                case StepSet.AuxRecord:
                    break;
                case StepSet.record1:
                    break;
                case StepSet.record2:
                    break;
                case StepSet.StartTime:
                    break;
                case StepSet.EndTime:
                    break;
                case StepSet.Remark:
                    break;
                case StepSet.SN:
                    break;
                case StepSet.Creator:
                    break;
                case StepSet.BatteryMass:
                    break;
#endregion
            }

            // Returns either a mapped unit family or the 0xFFFF sentinel; it never throws for
            // unknown input.
            return ret;
        }
        /// <summary>
        /// Chooses which of the shared default type arrays describes a StepSet column. Counters and
        /// identifiers get the integer set, timestamps the date-time set, measured quantities the
        /// general numeric set, and anything unlisted the string set.
        /// </summary>
        public static DataTypes[] GetDataTypes(StepSet t)
        {
            // The null initializer is never returned, because the default branch always assigns a
            // string array.
            DataTypes[] dataTypes=null;
            switch (t)
            {
                case StepSet.Index:
                    dataTypes = _defaultIntDataTypes;
                    break;
                case StepSet.Time:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.Vol:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.Rate:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.Curr:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.CutoffRate:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.CutoffCurr:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.Eng:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.DV:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.Pow:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.IR:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.Cap:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.MaxVi:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.MinVi:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.MaxTi:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.MinTi:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.StartTime:
                    dataTypes = _defaultDateTimeDataTypes;
                    break;
                case StepSet.EndTime:
                    dataTypes = _defaultDateTimeDataTypes;
                    break;
                case StepSet.BatteryMass:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.CutoffVolt:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.CycleStart:
                    dataTypes = _defaultIntDataTypes;
                    break;
                case StepSet.CycleNum:
                    dataTypes = _defaultIntDataTypes;
                    break;
                case StepSet.AutoParam:
                    dataTypes = _defaultIntDataTypes;
                    break;
                case StepSet.AutoParam2:
                    dataTypes = _defaultIntDataTypes;
                    break;
                case StepSet.UploadTime:
                    dataTypes = _defaultDateTimeDataTypes;
                    break;

                // The high/low limit fields use the same numeric types as the values they bound.
                case StepSet.VoltH:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.VoltL:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.CurrH:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.CurrL:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.AuxTempH:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.AuxTempL:
                    dataTypes = _defaultDataTypes;
                    break;
                case StepSet.prtCapH:
                    dataTypes = _defaultDataTypes;
                    break;

                    //整型
                case StepSet.DevId:
                // Device, unit, channel code and data number fall through to one assignment, so
                // all four share the integer type array.
                case StepSet.UnitID:
                case StepSet.Channel_Code:
                case StepSet.data_no:
                    dataTypes = _defaultIntDataTypes;
                    break;

                // Unrecognized values, including Name, Barcode, Remark, SN, Creator and Undefine,
                // are treated as strings.
                default:
                    dataTypes = _defaultStrDataTypes;
                    break;
            }

            // The result is a reference to a shared static array, so modifying its elements would
            // change the types seen by every later call.
            return dataTypes;
        }


        /// <summary>
        /// Builds a MySQL CREATE TABLE statement with one column per dicTitle entry, named by the
        /// entry's value, in the dictionary's enumeration order. Any exception is logged and an
        /// empty string is returned, so callers must check for empty before executing the SQL.
        /// </summary>
        public static string CreateTableSql(
          string strTableName,
          Dictionary<StepSet, string> dicTitle,
          Dictionary<StepSet, DataTypes> dicDataType)
        {
            string sql = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder(GetCreateTableSqlHead(strTableName, false));
                // The titles of Chl, Test_ID, PC_Name and data_no are the key columns handed to
                // the tail builder. If dicTitle lacks any of these four keys the indexer throws
                // KeyNotFoundException, which is caught below, and the method returns an empty
                // string.
                List<string> ls = new List<string> { dicTitle[StepSet.Chl], dicTitle[StepSet.Test_ID], dicTitle[StepSet.PC_Name], dicTitle[StepSet.data_no] };
                foreach (var tle in dicTitle)
                {
                    // A column's type defaults to String when dicDataType is null or has no entry
                    // for it, so dicDataType can be partial or omitted.
                    DataTypes dt = DataTypes.String;
                    if (dicDataType != null &&
                        dicDataType.ContainsKey(tle.Key))
                        dt = dicDataType[tle.Key];
                    var type = ToMysqlType(dt);
                    // Matching is by column name, not by StepSet, so any other entry whose title
                    // equals one of the four key titles also becomes NOT NULL.
                    if (ls.Contains(tle.Value))
                    {
                        // Key columns must be NOT NULL with a type-appropriate default, and each
                        // column's description goes into an inline COMMENT clause taken from Text
                        // for its StepSet.
                        sb.Append("`" + tle.Value + "` " + type + " NOT NULL DEFAULT " + ToMysqlDefault(dt) + " COMMENT '" + Text(tle.Key) + "',\r\n");
                    }
                    else
                    {
                        // Every line ends with a comma and CRLF, so the tail text appended next
                        // has to finish the column list after that trailing comma.
                        sb.Append("`" + tle.Value + "` " + type + " DEFAULT NULL COMMENT '" + Text(tle.Key) + "',\r\n");
                    }
                }
                // The key column names are passed to the tail builder, which closes the statement
                // around them.
                sb.Append(GetCreateTableSqlTail(ls, false));
                sql = sb.ToString();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }

            // Returns the complete statement, or string.Empty if any step threw.
            return sql;
        }

        /// <summary>
        /// Produces the SQL Server form of the same table. Identifiers are bracketed instead of
        /// backtick-quoted, and descriptions are returned through comments instead of being
        /// embedded, because the statement has no inline COMMENT clause.
        /// </summary>
        public static string CreateTableSqlSqlServer(
          string strTableName,
          Dictionary<StepSet, string> dicTitle,
          Dictionary<StepSet, DataTypes> dicDataType,
          out List<Tuple<string, string>> comments)
        {
            string sql = string.Empty;
            // comments is assigned before the try, so the caller always gets a non-null list.
            // After a failure midway it may hold the pairs gathered before the exception while sql
            // is empty.
            comments = new List<Tuple<string, string>>();
            try
            {
                StringBuilder sb = new StringBuilder(GetCreateTableSqlHeadSqlServer(strTableName, false));
                List<string> ls = new List<string> { dicTitle[StepSet.Chl], dicTitle[StepSet.Test_ID], dicTitle[StepSet.PC_Name], dicTitle[StepSet.data_no] };
                foreach (var tle in dicTitle)
                {
                    DataTypes dt = DataTypes.String;
                    if (dicDataType != null &&
                        dicDataType.ContainsKey(tle.Key))
                        dt = dicDataType[tle.Key];
                    var type = ToSqlServerType(dt);
                    // Key-column selection works exactly as in the MySQL variant: by title, using
                    // the titles of Chl, Test_ID, PC_Name and data_no.
                    if (ls.Contains(tle.Value))
                    {
                        sb.Append("[" + tle.Value + "] " + type + " NOT NULL DEFAULT " + ToSqlServerDefault(dt) + ",\r\n");
                    }
                    else
                    {
                        sb.Append("[" + tle.Value + "] " + type + " DEFAULT NULL,\r\n");
                    }
                    // One (column name, description) pair is recorded for every column, key or
                    // not, in the same order the columns are written. The caller applies them
                    // separately after creating the table.
                    comments.Add(Tuple.Create(tle.Value, Text(tle.Key)));
                }
                // The tail receives the same key column list, so the SQL Server table has the same
                // key columns as the MySQL one.
                sb.Append(GetCreateTableSqlTailSqlServer(ls, false));
                sql = sb.ToString();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }

            return sql;
        }
        /// <summary>
        /// Builds a TDengine CREATE TABLE in which Chl and PC_Name become tag columns instead of
        /// ordinary columns. No NOT NULL or DEFAULT clauses are emitted. As in the other variants,
        /// a missing Chl or PC_Name title throws inside the try, and the method returns an empty
        /// string after logging.
        /// </summary>
        public static string CreateTableSqlTDengine(
          string strTableName,
          Dictionary<StepSet, string> dicTitle,
          Dictionary<StepSet, DataTypes> dicDataType)
        {
            string sql = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder(GetCreateTableSqlHeadTDengine(strTableName, false));
                List<string> ls = new List<string>();
                // These StepSet values are the tag columns. Any StepSet listed here is left out of
                // the ordinary column list and emitted only as a tag definition.
                StepSet[] tagStpSet = { StepSet.Chl, StepSet.PC_Name };

                foreach (var tle in dicTitle)
                {
                    DataTypes dt = DataTypes.String;
                    if (dicDataType != null &&
                        dicDataType.ContainsKey(tle.Key))
                        dt = dicDataType[tle.Key];
                    var type = ToTDengineType(dt);

                    // For example, with dicTitle {Chl:"chl", Time:"t", PC_Name:"pc"} only "`t`
                    // <type>,\r\n" is written here, while chl and pc are handled by the tag loop
                    // below.
                    if (!tagStpSet.Contains(tle.Key))
                    {
                        sb.Append("`" + tle.Value + "` " + type + ",\r\n");
                    }
                }

                // Tag definitions are built in tagStpSet order (Chl first, then PC_Name), each
                // typed the same way as ordinary columns, with String when no type is given.
                foreach (var item in tagStpSet)
                {
                    DataTypes dt = DataTypes.String;
                    if (dicDataType != null &&
                        dicDataType.ContainsKey(item))
                        dt = dicDataType[item];
                    var type = ToTDengineType(dt);

                    // Each tag is kept as "`name` type" without a trailing comma, because the tail
                    // builder receives them as a list to join.
                    ls.Add("`" + dicTitle[item] + "` " + type);
                }
                StringBuilder sbtemp = new StringBuilder();
                // TrimEnd removes any trailing run of CR, LF and comma characters. This drops the
                // separator after the last ordinary column so the closing parenthesis can follow
                // it directly.
                sbtemp.Append(sb.ToString().TrimEnd('\r', '\n', ','));
                // This parenthesis closes the ordinary column list, so the tail text starts after
                // it with the tag clause.
                sbtemp.Append(")");
                sbtemp.Append(GetCreateTableSqlTailTDengine(ls));
                sql = sbtemp.ToString();
                sb.Clear();
                sbtemp.Clear();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
            return sql;
        }

        /// <summary>
        /// Maps a DfType to its localized display label, used as the column caption or description.
        /// Values with no case here return string.Empty.
        /// </summary>
        public static string Text(DfType t)
        {
            string ret = string.Empty;
            // Several different DfType values share one Resource string: StepType uses stepName,
            // and Total_charge_time and Total_discharge_time reuse chgTime and dchgTime. Mapping a
            // label back to a DfType is therefore not one-to-one.
            switch (t)
            {
                case DfType.Chl:
                    ret = Resource.devUnitChll;
                    break;
                case DfType.Barcode:
                    ret = Resource.CellBarCode;
                    break;
                case DfType.CycleID:
                    ret = Resource.cycleID;
                    break;
                case DfType.ccap:
                    ret = Resource.ccap;
                    break;
                case DfType.dcap:
                    ret = Resource.dchgCap;
                    break;
                case DfType.ceng:
                    ret = Resource.ceng;
                    break;
                case DfType.deng:
                    ret = Resource.deng;
                    break;
                case DfType.NetDChgCap:
                    ret = Resource.NetDChgCap;
                    break;
                case DfType.NetDChgEng:
                    ret = Resource.NetDChgEng;
                    break;
                case DfType.MidVolt:
                    ret = Resource.MidVolt;
                    break;
                case DfType.StepIndex:
                    ret = Resource.stepIndex;
                    break;
                case DfType.RealStepNo:
                    ret = Resource.RealStepNo;
                    break;
                case DfType.StepType:
                    ret = Resource.stepName;
                    break;
                case DfType.StepTime:
                    ret = Resource.stepTime;
                    break;
                case DfType.MiddleVoltChg:
                    ret = Resource.chgMidVolt;
                    break;
                case DfType.MiddleVoltDChg:
                    ret = Resource.dchgMidVolt;
                    break;
                case DfType.chgTime:
                    ret = Resource.chgTime;
                    break;
                case DfType.dchgTime:
                    ret = Resource.dchgTime;
                    break;
                case DfType.startVolt:
                    ret = Resource.startVolt;
                    break;
                case DfType.endVolt:
                    ret = Resource.endVolt;
                    break;
                case DfType.EndTemp:
                    ret = Resource.endTemp;
                    break;
                case DfType.seqID:
                    ret = Resource.seqID;
                    break;
                case DfType.RecordID:
                    ret = Resource.recordID;
                    break;
                case DfType.recordTime:
                    ret = Resource.record_time;
                    break;
                case DfType.TotalTime:
                    ret = Resource.totalTime;
                    break;
                case DfType.volt:
                    ret = Resource.volt;
                    break;
                case DfType.curr:
                    ret = Resource.curr;
                    break;
                case DfType.cap:
                    ret = Resource.cap;
                    break;
                case DfType.eng:
                    ret = Resource.eng;
                    break;
                case DfType.pow:
                    ret = Resource.pow;
                    break;
                case DfType.absTime:
                    ret = Resource.absTime;
                    break;
                case DfType.AuxTemp:
                    ret = Resource.auxTemp;
                    break;
                case DfType.ProcessName:
                    ret = Resource.process_name;
                    break;
                case DfType.StartTime:
                    ret = Resource.beginTime;
                    break;
                case DfType.EndTime:
                    ret = Resource.endTime;
                    break;
                case DfType.Remark:
                    ret = Resource.remark;
                    break;
                case DfType.Creator:
                    ret = Resource.creator;
                    break;
                case DfType.BatteryMass:
                    ret = Resource.batteryMas;
                    break;
                case DfType.BatteryMassUnit:
                    // Some labels are built by concatenating two Resource strings, so their text
                    // depends on both entries in the active culture.
                    ret = Resource.batteryMas + Resource.unit;
                    break;
                case DfType.start_current:
                    ret = Resource.startCurr;
                    break;
                case DfType.end_current:
                    ret = Resource.endCurr;
                    break;
                case DfType.dc_cap_decay_rate:
                    ret = Resource.dc_cap_decay_rate;
                    break;
                case DfType.AuxMaxVolt:
                    ret = Resource.auxMaxVolt;
                    break;
                case DfType.AuxMinVolt:
                    ret = Resource.auxMinVolt;
                    break;
                case DfType.AuxAvgVolt:
                    ret = Resource.auxAvgVolt;
                    break;
                case DfType.AuxDiffVolt:
                    ret = Resource.auxChlDiffVolt;
                    break;
                case DfType.AuxMaxCurr:
                    ret = Resource.auxMaxCurr;
                    break;
                case DfType.AuxMinCurr:
                    ret = Resource.auxMinCurr;
                    break;
                case DfType.AuxAvgCurr:
                    ret = Resource.auxAvgCurr;
                    break;
                case DfType.AuxDiffCurr:
                    ret = Resource.auxDiffCurr;
                    break;
                case DfType.AuxMaxTemp:
                    ret = Resource.auxMaxTemp;
                    break;
                case DfType.AuxMinTemp:
                    ret = Resource.auxMinTemp;
                    break;
                case DfType.AuxAvgTemp:
                    ret = Resource.auxAvgTemp;
                    break;
                case DfType.AuxDiffTemp:
                    ret = Resource.auxDiffTemp;
                    break;
                case DfType.AuxMaxPress:
                    ret = Resource.auxMaxPress;
                    break;
                case DfType.AuxMinPress:
                    ret = Resource.auxMinPress;
                    break;
                case DfType.AuxAvgPress:
                    ret = Resource.auxAvgPress;
                    break;
                case DfType.AuxDiffPress:
                    ret = Resource.auxDiffPress;
                    break;
                case DfType.AuxMaxAirPress:
                    ret = Resource.auxMaxAirPress;
                    break;
                case DfType.AuxMinAirPress:
                    ret = Resource.auxMinAirPress;
                    break;
                case DfType.AuxAvgAirPress:
                    ret = Resource.auxAvgAirPress;
                    break;
                case DfType.AuxDiffAirPress:
                    ret = Resource.auxDiffAirPress;
                    break;
                case DfType.AuxMaxHumidity:
                    ret = Resource.auxMaxHumidity;
                    break;
                case DfType.AuxMinHumidity:
                    ret = Resource.auxMinHumidity;
                    break;
                case DfType.AuxAvgHumidity:
                    ret = Resource.auxAvgHumidity;
                    break;
                case DfType.AuxDiffHumidity:
                    ret = Resource.auxDiffHumidity;
                    break;
                case DfType.CCPercent:
                    ret = Resource.CCPercent;
                    break;
                case DfType.UploadTime:
                    ret = Resource.UploadTime;
                    break;
                case DfType.DataUploadTag:
                    ret = Resource.DataUploadTag;
                    break;
                case DfType.MultCap:
                    ret = Resource.capMult;
                    break;
                case DfType.FirstVolt:
                    ret = Resource.FirstVolt;
                    break;
                case DfType.FirstCurr:
                    ret = Resource.FirstCurr;
                    break;
                case DfType.CchgCapFadingRate:
                    ret = Resource.CchgCapFadingRate;
                    break;
                case DfType.DchgCapFadingRate:
                    ret = Resource.DchgCapFadingRate;
                    break;
                case DfType.CchgEngFadingRate:
                    ret = Resource.CchgEngFadingRate;
                    break;
                case DfType.DchgEngFadingRate:
                    ret = Resource.DchgEngFadingRate;
                    break;
                case DfType.CchgMultCapFadingRate:
                    ret = Resource.CchgMultCapFadingRate;
                    break;
                case DfType.DchgMultCapFadingRate:
                    ret = Resource.DchgMultCapFadingRate;
                    break;
                case DfType.MutatRate:
                    ret = Resource.MutatRate;
                    break;
                case DfType.ChgDchgEff:
                    ret = Resource.chgDchgEff;
                    break;
                case DfType.CVPercent:
                    ret = Resource.CVPercent;
                    break;
                case DfType.StepFileName:
                    ret = Resource.stepFileName;
                    break;
                case DfType.ChgSpecCap:
                    ret = Resource.ChgSpecCap;
                    break;
                case DfType.DchgSpecCap:
                    ret = Resource.DchgSpecCap;
                    break;
                case DfType.ChgSpecEng:
                    ret = Resource.ChgSpecEng;
                    break;
                case DfType.DchgSpecEng:
                    ret = Resource.DchgSpecEng;
                    break;
                case DfType.AutoParam:
                    ret = Resource.customSet;
                    break;
                case DfType.AutoParam2:
                    // The "2" suffix gives the same label that GetStepSetType resolves to
                    // StepSet.AutoParam2, so this column's label maps back to the matching
                    // StepSet.
                    ret = Resource.customSet + "2";
                    break;
                case DfType.DevRemark:
                    ret = Resource.DevRemarkName;
                    break;
                case DfType.Supplier:
                    ret = Resource.Supplier;
                    break;
                case DfType.DevId:
                    ret = Resource.devID;
                    break;
                case DfType.UnitID:
                    ret = Resource.unitID;
                    break;
                case DfType.Channel_Code:
                    ret = Resource.chlID;
                    break;
                case DfType.Test_ID:
                    ret = Resource.testID;
                    break;
                case DfType.CC_proportion:
                    ret = Resource.CCChgRatio;
                    break;
                case DfType.CC_capacity:
                    // Another two-part label: the constant-current charge text followed by the
                    // capacity text.
                    ret = Resource.CCChg + Resource.cap;
                    break;
                case DfType.Total_charge_time:
                    ret = Resource.chgTime;
                    break;
                case DfType.Total_discharge_time:
                    ret = Resource.dchgTime;
                    break;
                case DfType.energy_efficiency:
                    ret = Resource.EngEff;
                    break;
                case DfType.Aux_tem_of_cycle_start:
                    ret = Resource.AuxStartTemp;
                    break;
                case DfType.Aux_tem_of_cycle_end:
                    ret = Resource.AuxEndTemp;
                    break;
                case DfType.Aux_vol_of_cycle_start:
                    ret = Resource.AuxStartVolt;
                    break;
                case DfType.Aux_vol_of_cycle_end:
                    ret = Resource.AuxEndVolt;
                    break;
                case DfType.Total_chg_capacity_of_test:
                    ret = Resource.Total_chg_capacity_of_test;
                    break;
                case DfType.Total_Dchg_capacity_of_test:   
                    ret = Resource.Total_Dchg_capacity_of_test;
                    break;
                case DfType.Total_chg_energy_of_test:
                    ret = Resource.Total_chg_energy_of_test;
                    break;
                case DfType.Total_Dchg_energy_of_test:  
                    ret = Resource.Total_Dchg_energy_of_test;
                    break;
                case DfType.Spec_capacity:  
                    ret = Resource.capRate;
                    break;
                case  DfType.dQdV:
                    // This label is a fixed literal and does not change with the Resource culture.
                    ret = "dQ/dV";
                    break;
                case DfType.AuxVolt:
                    ret = Resource.auxVolt;
                    break;
                case DfType.PC_Name:
                    ret = Resource.ComputerName;
                    break;
                case DfType.batterySn:
                    ret = Resource.batterySn;
                    break;
                case DfType.DBCSig:
                    ret = Resource.DBCParameters;
                    break;
            }

            // Returns string.Empty when t has no case here, which callers may use as the column
            // caption.
            return ret;
        }
    }

}
