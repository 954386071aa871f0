/*
 * Converts text into typed values according to a DataTypes choice, and holds small settings
 * classes, display wrappers and per-field unit choosers for export columns. It also supplies the
 * static default column lists for each export table, with their primary-key lists. Each wrapper
 * item renders its enum value through ExportEnum.Text. Each unit item's constructor uses
 * ExportEnum.GetUnitType, GetListUnitIndex and SetDefaultUnit to turn a field into a list of
 * allowed units and a current unit. Its ToString then shows that current unit through
 * Unit.GetUnit.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

using static DravoTor.ExportEnum;

namespace DravoTor
{
    public partial class ExportEnum
    {


        /// <summary>
        /// Returns true with objValue set to the boxed parsed value, or false when parsing fails or
        /// throws. On a failed numeric or date parse objValue still gets the type's default: Int32
        /// with "abc" gives false and a boxed 0, and DateTime gives false and DateTime.MinValue.
        /// Float and Double use the framework's current-culture number format. String, and any
        /// DataTypes value not tested here, returns the input text unchanged with true.
        /// </summary>
        public static bool TryParse(DataTypes t, string strValue, out Object objValue)
        {
            // The out parameter is assigned before the try block so it has a value on every exit
            // path, including the catch.
            objValue = new object();
            try
            {
                // Starts as true so the Json and pass-through branches, which never set it, report
                // success unless they throw.
                bool bRet = true;
                if (t == DataTypes.Int32)
                {
                    Int32 value;
                    bRet = Int32.TryParse(strValue, out value);
                    objValue = value;
                }
                else if (t == DataTypes.Uint32)
                {
                    UInt32 value;
                    bRet = UInt32.TryParse(strValue, out value);
                    objValue = value;
                }
                else if (t == DataTypes.Int64)
                {
                    Int64 value;
                    bRet = Int64.TryParse(strValue, out value);
                    objValue = value;
                }
                else if (t == DataTypes.Uint64)
                {
                    UInt64 value;
                    bRet = UInt64.TryParse(strValue, out value);
                    objValue = value;
                }
                else if (t == DataTypes.Float)
                {
                    float value;
                    bRet = float.TryParse(strValue, out value);
                    objValue = value;
                }
                else if (t == DataTypes.Double)
                {
                    Double value;
                    bRet = double.TryParse(strValue, out value);
                    objValue = value;
                }
                else if (t == DataTypes.DateTime)
                {
                    DateTime value;
                    bRet = DateTime.TryParse(strValue, out value);
                    objValue = value;
                }
                else if (t == DataTypes.Json)
                {
                    // Blank or null JSON text is replaced by an empty object, so deserialization
                    // yields an empty dictionary instead of null.
                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        strValue = "{}";
                    }
                    // Malformed JSON throws here; the catch logs the exception and the method
                    // returns false.
                    var jsonObject = JsonConvert.DeserializeObject<Dictionary<string, object>>(strValue);
                    // The object produced from the dictionary becomes objValue; bRet stays true
                    // for this branch.
                    DataProcess.GetDynamicClass(jsonObject, out objValue);
                }
                else
                {
                    objValue = strValue;
                }

                return bRet;
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so callers see only the false result.
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }




        /// <summary>
        /// Marked [Serializable] for runtime serialization; its public fields are the serialized
        /// state. autoParmDatas starts as an empty list, so a fresh instance never has a null list.
        /// </summary>
        [Serializable]
        public class AutoParam
        {
            public List<AutoParmData> autoParmDatas = new List<AutoParmData>();
            public bool bRemarkSplit;
            public string splitSym;
            public string splitData;

        }
        /// <summary>
        /// Serializable settings holder whose URL and method name start as empty strings rather
        /// than null; bWebserver defaults to false.
        /// </summary>
        [Serializable]
        public class WebServer
        {
            public bool bWebserver;
            public string strUrl = string.Empty;
            public string methodName = string.Empty;
        }



        /// <summary>
        /// One entry of AutoParam.autoParmDatas: an AutoCombinType value with two strings,
        /// combinSym and autoParm, which default to null.
        /// </summary>
        [Serializable]
        public class AutoParmData
        {
            public AutoCombinType type;
            public string combinSym;
            public string autoParm;


        }

        /// <summary>
        /// Plain property bag; IP and ZwjVer start as empty strings, and the numeric and enum
        /// members start at zero.
        /// </summary>
        public class UpdateDevInfoParam
        {
            private string _IP = string.Empty;
            private string _zwjVer = string.Empty;
            private ushort _devID;
            private DevType.type _devType;
            private int _chlnums;
            public string IP { get => _IP; set => _IP = value; }
            public string ZwjVer { get => _zwjVer; set => _zwjVer = value; }
            public ushort DevID { get => _devID; set => _devID = value; }
            public DevType.type DevType { get => _devType; set => _devType = value; }
            public int ChlNums { get => _chlnums; set => _chlnums = value; }

        }





        /// <summary>
        /// Wraps one ChlStatus value so that converting the object to a string yields that value's
        /// text from ExportEnum.Text; setting T changes what ToString returns.
        /// </summary>
        public class ChlStatusItem
        {
            public ChlStatusItem(ChlStatus t)
            {
                _t = t;
            }

            ChlStatus _t;
            public ChlStatus T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return ExportEnum.Text(_t);
            }

        }
        /// <summary>
        /// Same wrapper pattern as ChlStatusItem, for StepSet values.
        /// </summary>
        public class StepSetItem
        {
            public StepSetItem(StepSet t)
            {
                _t = t;
            }

            StepSet _t;
            public StepSet T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return ExportEnum.Text(_t);
            }

        }



        /// <summary>
        /// Same wrapper pattern, for DfType values.
        /// </summary>
        public class DataItem
        {
            public DataItem(DfType t)
            {
                _t = t;
            }

            DfType _t;
            public DfType T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return ExportEnum.Text(_t);
            }
        }

        /// <summary>
        /// Same wrapper pattern, for Log values.
        /// </summary>
        public class LogItem
        {
            public LogItem(Log t)
            {

                _t = t;
            }

            Log _t;
            public Log T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return ExportEnum.Text(_t);
            }
        }



        /// <summary>
        /// Same wrapper pattern, for DevInfo values.
        /// </summary>
        public class DevInfoItem
        {
            public DevInfoItem(DevInfo t)
            {
                _t = t;
            }

            DevInfo _t;
            public DevInfo T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return ExportEnum.Text(_t);
            }
        }



        


        /// <summary>
        /// Default export targets; like the other arrays below, it is a shared static array, so
        /// changing an element changes it for every user.
        /// </summary>
        private static ExportType[] _defaultExportType = new ExportType[]
            {
                ExportType.ExportSql,
                ExportType.InterfaceUpload,
            };

        /// <summary>
        /// Database kinds offered by default: MySql, MongoDB, SqlServer and TDengine.
        /// </summary>
        private static DataBaseType[] _defaultDataBaseType = new DataBaseType[]
            {
                DataBaseType.MySql,
                DataBaseType.MongoDB,
                DataBaseType.SqlServer,
                DataBaseType.TDengine
            };


        /// <summary>
        /// Table-splitting modes, with Undefine listed first ahead of the year, month, week and day
        /// periods.
        /// </summary>
        private static TableType[] _defaultTableType = new TableType[]
            {
               TableType.Undefine,
               TableType.Year,
               TableType.Month,
               TableType.Week,
               TableType.Day
            };
        /// <summary>
        /// Unlike the private arrays here, this one is a public settable property, so any code can
        /// replace the whole interval list.
        /// </summary>
        public static IntervalType[] DefaultIntervalType { get; set; } = new IntervalType[]
        {

               IntervalType.Sec,
               IntervalType.Min,
                IntervalType.Hour

        };
        /// <summary>
        /// These four key fields are also the first four entries of _defaultChlInfo, so in the
        /// default column order the key columns come first.
        /// </summary>
        private static ChlStatus[] _defaultChlStatusPrimaryKey = new ChlStatus[]
            {
                ChlStatus.DevId,
                ChlStatus.UnitId,
                ChlStatus.ChlId,
                ChlStatus.PC_Name
            };

        /// <summary>
        /// Full default channel-status column list; it begins with the four primary-key fields
        /// above.
        /// </summary>
        private static ChlStatus[] _defaultChlInfo = new ChlStatus[]
            {
                ChlStatus.DevId,
                ChlStatus.UnitId,
                ChlStatus.ChlId,
                ChlStatus.PC_Name,
                ChlStatus.LocalIP,
                ChlStatus.Barcode,
                ChlStatus.SystemStatus,
                ChlStatus.SolutionName,
                ChlStatus.ProjectName,
                ChlStatus.ProjectNO,
                ChlStatus.StepID,
                ChlStatus.CycleGroupNo,
                ChlStatus.CycleCount,
                ChlStatus.StepTime,
                ChlStatus.TotalTime,
                ChlStatus.BtsSysState,
                ChlStatus.BtsRunMode,
                ChlStatus.BtsControlMode,
                ChlStatus.Vol,
                ChlStatus.Curr,
                ChlStatus.Power,
                ChlStatus.Cap,
                ChlStatus.TotalCap,
                ChlStatus.Eng,
                ChlStatus.TotalEng,
                ChlStatus.TotalChgCap,
                ChlStatus.TotalDChgCap,
                ChlStatus.TotalChgEng,
                ChlStatus.TotalDChgEng,
                ChlStatus.VolSet,
                ChlStatus.CurSet,
                ChlStatus.MaxAuxVol,
                ChlStatus.MinAuxVol,
                ChlStatus.MaxAuxTemp,
                ChlStatus.MinAuxTemp,
                ChlStatus.AbsTime,
                ChlStatus.AuxVol,
                ChlStatus.AuxTemp,

                ChlStatus.Laboratory,
                ChlStatus.Area,
                ChlStatus.Supplier,
                ChlStatus.TempDiff,

                ChlStatus.StepType,
                ChlStatus.DeviceIP,
                ChlStatus.UploadTime,
                ChlStatus.FreeTime,
                ChlStatus.Range_Curr,
                ChlStatus.Range_Volt,
                ChlStatus.PrtCode
            };

        /// <summary>
        /// Key fields for step settings; they match the first four entries of _defaultStepSet.
        /// </summary>
        private static StepSet[] _defaultStepSetPrimaryKey = new StepSet[]
            {
                StepSet.Chl,
                StepSet.PC_Name,
                StepSet.Test_ID,
                StepSet.data_no
            };

        /// <summary>
        /// Default step-setting columns, led by the four key fields of _defaultStepSetPrimaryKey.
        /// </summary>
        private static StepSet[] _defaultStepSet = new StepSet[]
            {
                StepSet.Chl,
                StepSet.PC_Name,
                StepSet.Test_ID,
                StepSet.data_no,
                StepSet.Barcode,
                StepSet.Index,
                StepSet.Name,
                StepSet.Time,
                StepSet.Vol,
                StepSet.Rate,
                StepSet.Curr,
                StepSet.CutoffRate,
                StepSet.CutoffCurr,
               
                StepSet.Eng,
                StepSet.DV,
                StepSet.Pow,
                StepSet.IR,
                StepSet.Cap,
                StepSet.record,
                StepSet.AuxRecord,
                StepSet.MaxVi,
                StepSet.MinVi,
                StepSet.MaxTi,
                StepSet.MinTi,

                StepSet.record1,
                StepSet.record2,
                StepSet.StartTime,
                StepSet.EndTime,
                StepSet.Remark,
                StepSet.SN,
                StepSet.Creator,
                StepSet.BatteryMass,
                StepSet.CutoffVolt,
                StepSet.CycleStart,
                StepSet.CycleNum,
                StepSet.UploadTime,
                StepSet.AutoParam,
                StepSet.AutoParam2,
                StepSet.DevRemark,
                StepSet.Supplier,
                StepSet.DevId,
                StepSet.UnitID,
                StepSet.Channel_Code,
                StepSet.VoltH,
                StepSet.VoltL,
                StepSet.CurrH,
                StepSet.CurrL,
                StepSet.AuxTempH,
                StepSet.AuxTempL,
                StepSet.prtCapH,
                StepSet.StepRemark
            };

        /// <summary>
        /// Key shared by the cycle and step layers: both default lists below begin with exactly
        /// these four DfType fields.
        /// </summary>
        private static DfType[] _defaultDFPrimaryKey = new DfType[]
            {
                DfType.Chl,
                DfType.PC_Name,
                DfType.Test_ID,
                DfType.seqID
            };
        /// <summary>
        /// Default columns for the cycle layer, starting with the _defaultDFPrimaryKey fields.
        /// </summary>
        private static DfType[] _defaultCycleLayer = new DfType[]
            {
                DfType.Chl,
                DfType.PC_Name,
                DfType.Test_ID,
                DfType.seqID,
                DfType.Barcode,
                DfType.CycleID,
                DfType.ccap,
                DfType.dcap,
                DfType.ceng,
                DfType.deng,
                DfType.NetDChgCap,
                DfType.NetDChgEng,
                DfType.MiddleVoltChg,
                DfType.MiddleVoltDChg,
                DfType.ProcessName,
                DfType.Remark,
                DfType.StartTime,
                DfType.EndTime,
                DfType.Creator,
                DfType.BatteryMass,
                DfType.BatteryMassUnit,
                DfType.dc_cap_decay_rate,
                //辅热电偶
                DfType.AuxMaxTemp,
                DfType.AuxMinTemp,
                DfType.UploadTime,
                DfType.DataUploadTag,
                DfType.CchgCapFadingRate,
                DfType.DchgCapFadingRate,
                DfType.CchgEngFadingRate,
                DfType.DchgEngFadingRate,
                DfType.CchgMultCapFadingRate,
                DfType.DchgMultCapFadingRate,
                DfType.MutatRate,
                DfType.ChgDchgEff,
                DfType.CVPercent,
                DfType.ChgSpecCap,
                DfType.DchgSpecCap,
                DfType.ChgSpecEng,
                DfType.DchgSpecEng,

                DfType.Supplier,
                DfType.batterySn,
                DfType.DevId,
                DfType.UnitID,
                DfType.Channel_Code,
                DfType.CC_proportion,
                DfType.CC_capacity,
                DfType.Total_charge_time,
                DfType.Total_discharge_time,
                DfType.energy_efficiency,

                //最开始的辅温
                DfType.Aux_tem_of_cycle_start,
                DfType.Aux_tem_of_cycle_end,
                DfType.Aux_vol_of_cycle_start,
                DfType.Aux_vol_of_cycle_end
            };

        /// <summary>
        /// A separate group of computed DfType fields. Of these, CCPercent occurs only in the step
        /// layer list and CVPercent only in the cycle layer list; the rest occur in at least one
        /// layer list.
        /// </summary>
        private static DfType[] _noticeType = new DfType[]
        {

                DfType.MiddleVoltChg,
                DfType.MiddleVoltDChg,
                DfType.CCPercent,
                DfType.CVPercent,
                DfType.CchgCapFadingRate,
                DfType.DchgCapFadingRate,
                DfType.CchgEngFadingRate,
                DfType.DchgEngFadingRate,

        };
        /// <summary>
        /// Default columns for the step layer; its first four entries are the _defaultDFPrimaryKey
        /// fields.
        /// </summary>
        private static DfType[] _defaultStepLayer = new DfType[]
            {
                //1.基础信息
                DfType.Chl,
                DfType.PC_Name,
                DfType.Test_ID,
                DfType.seqID,
                DfType.Barcode,
                DfType.CycleID,
                DfType.StepIndex,
                DfType.RealStepNo,

                //2.关键记录数据
                DfType.StepType,
                DfType.StepTime,
                DfType.StepFileName,
                DfType.ceng,
                DfType.deng,
                DfType.MiddleVoltChg,
                DfType.ccap,
                DfType.dcap,
                DfType.MiddleVoltDChg,
                DfType.NetDChgCap,
                DfType.NetDChgEng,
                DfType.chgTime,
                DfType.dchgTime,
                DfType.startVolt,
                DfType.endVolt,
                DfType.EndTemp,
                DfType.ProcessName,
                DfType.StartTime,
                DfType.EndTime,
                DfType.Remark,
                DfType.Creator,
                DfType.BatteryMass,
                DfType.BatteryMassUnit,
                DfType.start_current,
                DfType.end_current,

                //3.计算数据
                DfType.cap,
                DfType.eng,
                DfType.CCPercent,
                DfType.UploadTime,
                DfType.DataUploadTag,


                //计算数据
                DfType.FirstCurr,
                DfType.FirstVolt,
                DfType.MultCap,
                DfType.Supplier,
                DfType.batterySn,
                DfType.DevId,
                DfType.UnitID,
                DfType.Channel_Code,
                DfType.ChgSpecCap,
                DfType.DchgSpecCap,
                DfType.ChgSpecEng,
                DfType.DchgSpecEng,
                DfType.Total_chg_capacity_of_test,
                DfType.Total_Dchg_capacity_of_test,
                DfType.Total_chg_energy_of_test,
                DfType.Total_Dchg_energy_of_test,
                DfType.Aux_tem_of_cycle_start,
                DfType.Aux_tem_of_cycle_end,
                DfType.Aux_vol_of_cycle_start,
                DfType.Aux_vol_of_cycle_end,
                DfType.AuxMaxTemp,
                DfType.AuxMinTemp


            };

        /// <summary>
        /// Default columns for the record layer. Its first four entries equal
        /// _defaultRecordPrimaryKey, and seqID follows RecordID.
        /// </summary>
        private static DfType[] _defaultRecordLayer = new DfType[]
            {
                DfType.Chl,
                DfType.PC_Name,
                DfType.Test_ID,
                DfType.RecordID,
                DfType.seqID,
                DfType.Barcode,
                DfType.CycleID,
                DfType.StepIndex,
                DfType.RealStepNo,
                DfType.StepType,
                DfType.recordTime,
                DfType.volt,
                DfType.curr,
                DfType.cap,
                DfType.eng,
                DfType.pow,
                DfType.absTime,
                DfType.ProcessName,
                DfType.Remark,
                DfType.Creator,
                DfType.BatteryMass,
                DfType.BatteryMassUnit,
                DfType.UploadTime,
                DfType.DataUploadTag,
                DfType.AutoParam,
                DfType.AutoParam2,
                DfType.DevRemark,
                DfType.TotalTime,

                DfType.Supplier,

                DfType.batterySn,
                DfType.DevId,
                DfType.UnitID,
                DfType.Channel_Code,
                DfType.Spec_capacity,
                DfType.ChgSpecCap,
                DfType.DchgSpecCap,
                DfType.ChgSpecEng,
                DfType.DchgSpecEng,
                DfType.Total_chg_capacity_of_test,
                DfType.Total_Dchg_capacity_of_test,
                DfType.Total_chg_energy_of_test,
                DfType.Total_Dchg_energy_of_test,
                DfType.dQdV,
                DfType.AuxTemp,
                DfType.AuxVolt,
                DfType.AuxMaxVolt,
                DfType.AuxMinVolt,
                DfType.AuxMaxTemp,
                DfType.AuxMinTemp,
                DfType.AuxDiffTemp,
                DfType.AuxDiffVolt,
                DfType.DBCSig


            };
        /// <summary>
        /// Record rows are keyed by RecordID, not by the seqID that the cycle and step keys use.
        /// </summary>
        private static DfType[] _defaultRecordPrimaryKey = new DfType[]
            {
                DfType.Chl,
                DfType.PC_Name,
                DfType.Test_ID,
                DfType.RecordID,
            };


        /// <summary>
        /// Log key fields; they are the first four entries of _defaultLog.
        /// </summary>
        private static Log[] _defaultLogPrimaryKey = new Log[]
            {
                Log.Chl,
                Log.PC_name,
                Log.Test_ID,
                Log.Data_No,
            };

        /// <summary>
        /// Default log columns, led by the four key fields of _defaultLogPrimaryKey.
        /// </summary>
        private static Log[] _defaultLog = new Log[]
            {
                Log.Chl,
                Log.PC_name,
                Log.Test_ID,
                Log.Data_No,
                Log.DateTime,
                Log.Barcode,
                Log.LogCode,
                Log.Level,
                Log.Event,
                Log.UploadTime,
                Log.AppId,
                Log.Device_Code,
                Log.Unit_Code,
                Log.Channel_Code,
                Log.Test_Code,
                Log.Log_Number
            };

        /// <summary>
        /// Device-info key of three fields, matching the first three entries of _defaultDevInfo.
        /// </summary>
        private static DevInfo[] _defaultDevInfoPrimaryKey = new DevInfo[]
            {
                DevInfo.Device_Code,
                DevInfo.PC_Name,
                DevInfo.Median_IP,
             };


        /// <summary>
        /// Default device-info columns, starting with the three key fields.
        /// </summary>
        private static DevInfo[] _defaultDevInfo = new DevInfo[]
            {
                DevInfo.Device_Code,
                DevInfo.PC_Name,
                DevInfo.Median_IP,
                DevInfo.Device_Specif,
                DevInfo.Status,
                DevInfo.AppId,
                DevInfo.Upper_IP,
                DevInfo.Median_Version,
                DevInfo.Channel,
                DevInfo.Updated_Time
            };


        /// <summary>
        /// Only AppKey is a default request parameter.
        /// </summary>
        private static RequestParamType[] _defaultRequestType = new RequestParamType[] { RequestParamType.AppKey };



        /// <summary>
        /// 共有的时间类型有哪些
        /// </summary>
        private static HistoryTimeTypes[] _defaultHistoryTimeTypes = new HistoryTimeTypes[] { HistoryTimeTypes.StartTime, HistoryTimeTypes.EndTime };
        /// <summary>
        /// Two default execute types: OnlyHis and HisCurr.
        /// </summary>
        private static ExecuteTypes[] _defaultExecuteTypes = new ExecuteTypes[] { ExecuteTypes.OnlyHis, ExecuteTypes.HisCurr };

        /// <summary>
        /// The data-type choice lists that follow all start with String, so plain text is always
        /// offered. Each other member matches a branch in TryParse.
        /// </summary>
        private static DataTypes[] _defaultStrDataTypes = new DataTypes[] { DataTypes.String };
        /// <summary>
        /// Text or Json; TryParse turns Json through a dictionary into a generated object.
        /// </summary>
        private static DataTypes[] _defaultJsonDataTypes = new DataTypes[] { DataTypes.String, DataTypes.Json };
        /// <summary>
        /// Text plus the four integer widths, both signed and unsigned, without floating point.
        /// </summary>
        private static DataTypes[] _defaultIntDataTypes = new DataTypes[] { DataTypes.String, DataTypes.Int32, DataTypes.Uint32, DataTypes.Int64, DataTypes.Uint64 };
        /// <summary>
        /// Text or DateTime, parsed by TryParse with DateTime.TryParse.
        /// </summary>
        private static DataTypes[] _defaultDateTimeDataTypes = new DataTypes[] { DataTypes.String, DataTypes.DateTime };
        /// <summary>
        /// Every numeric type with String, but not DateTime or Json.
        /// </summary>
        private static DataTypes[] _defaultDataTypes = new DataTypes[] { DataTypes.String, DataTypes.Int32, DataTypes.Uint32, DataTypes.Int64, DataTypes.Uint64, DataTypes.Float, DataTypes.Double };
        /// <summary>
        /// Like the full numeric list but without Uint32 and Uint64, so only signed kinds remain.
        /// </summary>
        private static DataTypes[] _defaultSignedDataTypes = new DataTypes[] { DataTypes.String, DataTypes.Int32, DataTypes.Int64, DataTypes.Float, DataTypes.Double };




        /// <summary>
        /// Base for the per-field unit choosers. ListUnit holds the units offered for a field,
        /// CurrentUnit the one selected, and IsAbsTime marks absolute timestamps.
        /// </summary>
        public class UnitItemBase
        {

            /// <summary>
            /// Starts empty; the fill methods below append to it and never clear it, so calling one
            /// twice adds duplicates.
            /// </summary>
            private List<Unit.UnitIndex> _listUnit = new List<Unit.UnitIndex>();
            private bool _isAbsTime = false;
            /// <summary>
            /// The setter can assign null, which is why HaveUnit and HaveRadio test for null.
            /// </summary>
            public List<Unit.UnitIndex> ListUnit { get => _listUnit; set => _listUnit = value; }
            public bool IsAbsTime { get => _isAbsTime; set => _isAbsTime = value; }

            /// <summary>
            /// Not set in the constructor; it keeps the enum's default value until SetDefaultUnit
            /// or a derived constructor assigns it.
            /// </summary>
            Unit.UnitIndex _currentUnit;

            public Unit.UnitIndex CurrentUnit { get => _currentUnit; set => _currentUnit = value; }
            /// <summary>
            /// Adds one candidate index to listUnit, or skips it. Time units from ms upward are
            /// skipped, as are indices for which Unit.GetUnit returns empty text. None goes to the
            /// front of the list so it comes before the real units; every other index is appended
            /// in call order.
            /// </summary>
            public void AddUnitIndex(Unit.type t, List<Unit.UnitIndex> listUnit, int nUnitIndex)
            {
                if ((t == Unit.type.time) && (nUnitIndex >= (int)Unit.UnitIndex.ms))
                {
                    return;
                }
                if (string.IsNullOrEmpty(Unit.GetUnit((Unit.UnitIndex)nUnitIndex)))
                {
                    return;
                }
                if (nUnitIndex == (int)Unit.UnitIndex.None)
                {
                    listUnit.Insert(0, (Unit.UnitIndex)nUnitIndex);
                    return;
                }
                listUnit.Add((Unit.UnitIndex)nUnitIndex);
            }

            public void GetListUnitIndex(Unit.type t)
            {
                try
                {
                    // 0xFFFF is treated as a type with no units, and the list stays empty.
                    if (t == (Unit.type)0xFFFF)
                    {
                        return;
                    }
                    // Sets the low four bits of the type value to get the loop's exclusive bound.
                    // With a type value of 0x10, the loop tries 0x11 through 0x1E and stops before
                    // 0x1F.
                    int maxType = ((int)t | (int)(0x0F));
                    for (int i = ((int)t + 1); i < maxType; i++)
                    {
                        // Each candidate still passes through AddUnitIndex's filters.
                        AddUnitIndex(t, _listUnit, i);
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged and swallowed, so the list keeps whatever was added
                    // before the exception.
                    LogFile.LogErr(ex.ToString());
                }

            }
            /// <summary>
            /// Appends every index from 1 through ns that has unit text. Unlike AddUnitIndex, it
            /// does not stop at ms, so sub-second units are included for durations.
            /// </summary>
            public void GetStepTime()
            {
                for (int i = 1; i < ((int)(Unit.UnitIndex.ns) + 1); i++)
                {
                    if (!string.IsNullOrEmpty(Unit.GetUnit((Unit.UnitIndex)i)))
                    {
                        _listUnit.Add((Unit.UnitIndex)i);
                    }
                }
            }
            /// <summary>
            /// Appends only the indices from ms through ns that have unit text, the range used for
            /// absolute timestamps.
            /// </summary>
            public void GetAbsTime()
            {
                for (int i = (int)Unit.UnitIndex.ms; i < ((int)(Unit.UnitIndex.ns) + 1); i++)
                {
                    if (!string.IsNullOrEmpty(Unit.GetUnit((Unit.UnitIndex)i)))
                    {
                        _listUnit.Add((Unit.UnitIndex)i);
                    }
                }
            }
            /// <summary>
            /// Appends percent without checking for an existing entry.
            /// </summary>
            public void GetPercent()
            {
                _listUnit.Add(Unit.UnitIndex.percent);
            }

            /// <summary>
            /// True only when the list exists and holds at least one unit.
            /// </summary>
            public bool HaveUnit()
            {
                if (_listUnit != null)
                {
                    if (_listUnit.Count > 0)
                    {
                        return true;
                    }

                }

                return false;
            }

            /// <summary>
            /// Same test as HaveUnit, except absolute-time items always report false, even when
            /// their list has units.
            /// </summary>
            public bool HaveRadio()
            {
                if (_isAbsTime)
                {
                    return false;
                }
                if (_listUnit != null)
                {
                    if (_listUnit.Count > 0)
                    {
                        return true;
                    }

                }

                return false;
            }

            /// <summary>
            /// Picks a fixed default for eight unit types, such as seconds for time and mAh for
            /// capacity. Any other type leaves the current unit unchanged. It does not check that
            /// the chosen unit is in ListUnit.
            /// </summary>
            public void SetDefaultUnit(Unit.type t)
            {

                switch (t)
                {
                    case Unit.type.time:
                        {
                            _currentUnit = Unit.UnitIndex.s;
                        }
                        break;
                    case Unit.type.vol:
                        {
                            _currentUnit = Unit.UnitIndex.V;
                        }
                        break;
                    case Unit.type.curr:
                        {
                            _currentUnit = Unit.UnitIndex.A;
                        }
                        break;
                    case Unit.type.rate:
                        {
                            _currentUnit = Unit.UnitIndex.C;
                        }
                        break;
                    case Unit.type.cap:
                        {
                            _currentUnit = Unit.UnitIndex.mAh;
                        }
                        break;
                    case Unit.type.eng:
                        {
                            _currentUnit = Unit.UnitIndex.Wh;
                        }
                        break;
                    case Unit.type.pow:
                        {
                            _currentUnit = Unit.UnitIndex.W;
                        }
                        break;
                    case Unit.type.ir:
                        {
                            _currentUnit = Unit.UnitIndex.R;
                        }
                        break;
                }



            }

            /// <summary>
            /// Shows the selected unit as its text from Unit.GetUnit.
            /// </summary>
            public override string ToString()
            {
                return Unit.GetUnit(CurrentUnit);
            }
        }
        /// <summary>
        /// Unit chooser for a channel-status field. Durations get the step-time list, timestamps
        /// get the absolute-time list, and other fields take their list and default from the
        /// field's unit type.
        /// </summary>
        public class ChlStatusUnitItem : UnitItemBase
        {
            public ChlStatusUnitItem(ChlStatus t)
            {
                _t = t;
                IsAbsTime = false;

                // Both durations start in milliseconds and, because IsAbsTime stays false,
                // HaveRadio can still return true.
                if (t == ChlStatus.StepTime || t == ChlStatus.TotalTime)
                {
                    GetStepTime();
                    CurrentUnit = Unit.UnitIndex.ms;
                    return;
                }
                // Timestamps are flagged as absolute time, which makes HaveRadio return false
                // while HaveUnit can still be true.
                if (t == ChlStatus.AbsTime || t == ChlStatus.UploadTime || t == ChlStatus.FreeTime)
                {
                    GetAbsTime();
                    IsAbsTime = true;
                    CurrentUnit = Unit.UnitIndex.ms;
                    return;
                }
                // The general path: the unit type chooses both the candidate list and the default
                // unit; a type of 0xFFFF leaves the list empty.
                Unit.type ut = ExportEnum.GetUnitType(_t);
                GetListUnitIndex(ut);
                SetDefaultUnit(ut);
            }

            ChlStatus _t;
            public ChlStatus T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return Unit.GetUnit(CurrentUnit);
            }
        }
        /// <summary>
        /// Unit chooser for step-setting fields, with the same time handling as ChlStatusUnitItem
        /// and one extra case for rates.
        /// </summary>
        public class StepSetUnitItem : UnitItemBase
        {
            public StepSetUnitItem(StepSet t)
            {
                _t = t;
                IsAbsTime = false;
                // Step Time is a duration, so it gets the step-time list with ms selected.
                if (t == StepSet.Time)
                {
                    GetStepTime();
                    CurrentUnit = Unit.UnitIndex.ms;
                    return;
                }
                if (t == StepSet.StartTime || t == StepSet.EndTime || t == StepSet.UploadTime)
                {
                    GetAbsTime();
                    IsAbsTime = true;
                    CurrentUnit = Unit.UnitIndex.ms;
                    return;
                }
                // Both rate fields are limited to the single CRatePercent unit, which is also
                // selected. The list is cleared first so only that one entry remains.
                if (t == StepSet.Rate || t == StepSet.CutoffRate)
                {

                    ListUnit.Clear();
                    ListUnit.Add(Unit.UnitIndex.CRatePercent);
                    CurrentUnit = Unit.UnitIndex.CRatePercent;
                    return;
                }
                // All other step settings follow their unit type.
                Unit.type ut = ExportEnum.GetUnitType(_t);
                GetListUnitIndex(ut);
                SetDefaultUnit(ut);
            }

            StepSet _t;
            public StepSet T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return Unit.GetUnit(CurrentUnit);
            }
        }

        /// <summary>
        /// Log fields have no special cases; the unit type alone fixes the list and the default.
        /// </summary>
        public class LogUnitItem : UnitItemBase
        {
            public LogUnitItem(Log t)
            {
                _t = t;
                IsAbsTime = false;
                Unit.type ut = ExportEnum.GetUnitType(_t);
                GetListUnitIndex(ut);
                SetDefaultUnit(ut);
            }

            Log _t;
            public Log T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return Unit.GetUnit(CurrentUnit);
            }
        }


        /// <summary>
        /// Device-info fields likewise rely only on their unit type.
        /// </summary>
        public class DevInfoUnitItem : UnitItemBase
        {
            public DevInfoUnitItem(DevInfo t)
            {
                _t = t;
                IsAbsTime = false;
                Unit.type ut = ExportEnum.GetUnitType(_t);
                GetListUnitIndex(ut);
                SetDefaultUnit(ut);
            }

            DevInfo _t;
            public DevInfo T { get => _t; set => _t = value; }

            public override string ToString()
            {
                return Unit.GetUnit(CurrentUnit);
            }
        }


        public partial class DataUnitItem : UnitItemBase
        {
            /// <summary>
            /// The DfType field this unit item is for, read and written through T.
            /// </summary>
            private DfType _t;

            public DfType T { get => _t; set => _t = value; }


        }
    }
}
