/*
 * Describes how each exported field is presented and converted: which unit a field is shown in,
 * and which target data types it may be converted to. DataUnitItem picks a unit family from the
 * DfType it is built with. The DataTypeItemBase subclasses fill their list of allowed DataTypes
 * from ExportEnum.GetDataTypes, except that time-span fields whose chosen unit is at or beyond
 * AbsTime_Sec get _defaultStrDataTypes instead. Each subclass constructor then selects String. The
 * enumerations list the field identifiers of each exported layer, the database and SQL column
 * kinds, and the table splitting modes, and the small classes at the end carry test ids, sequence
 * counters and auxiliary statistics for an export run.
 */
using System;
using System.Collections.Generic;
using Common;
using Newtonsoft.Json;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using System.Runtime.Remoting.Contexts;

namespace DravoTor 
{
    public partial class ExportEnum
    {
        public partial class DataUnitItem : UnitItemBase
        {
            /// <summary>
            /// Chooses the unit family from the field type. The three listed groups each set
            /// CurrentUnit directly and return early, so the generic path at the end cannot
            /// overwrite the unit they chose.
            /// </summary>
            public DataUnitItem(ExportEnum.DfType t)
            {
                _t = t;
                // The flag is cleared before the switch, so only the absolute-time branch below
                // leaves it true.
                IsAbsTime = false; //初始化为非时间类型

                // Time-span fields such as step or charge time go to the time family, starting in
                // seconds. Ratio fields go to the percent family. Timestamps go to the
                // absolute-time family.
                switch (t)
                {
                    case DfType.StepTime:  //step_time
                    case DfType.recordTime:
                    case DfType.TotalTime:
                    case ExportEnum.DfType.chgTime:
                    case ExportEnum.DfType.dchgTime:
                    case ExportEnum.DfType.Total_charge_time:
                    case ExportEnum.DfType.Total_discharge_time:
                        GetStepTime();
                        CurrentUnit = (Unit.UnitIndex)Unit.UnitIndex.Time_Sec;
                        return;
                    case DfType.dc_cap_decay_rate:
                    case DfType.CCPercent:
                    case DfType.CchgCapFadingRate:
                    case DfType.DchgCapFadingRate:
                    case DfType.CchgEngFadingRate:
                    case DfType.DchgEngFadingRate:
                    case DfType.CchgMultCapFadingRate:
                    case DfType.DchgMultCapFadingRate:
                    case DfType.MutatRate:
                    case DfType.ChgDchgEff:
                    case DfType.CVPercent:
                    case ExportEnum.DfType.CC_proportion:
                    case ExportEnum.DfType.energy_efficiency:
                        GetPercent();
                        CurrentUnit = (Unit.UnitIndex)Unit.UnitIndex.Percent_Application;
                        return;
                    // This is the only branch that sets IsAbsTime. StartTime, EndTime, absTime and
                    // UploadTime end up here, while durations like StepTime stay in the plain time
                    // branch.
                    case DfType.StartTime:   //开始时间
                    case DfType.EndTime:
                    case DfType.absTime:
                    case DfType.UploadTime:
                        GetAbsTime();
                        CurrentUnit = (Unit.UnitIndex)Unit.UnitIndex.AbsTime_Sec;
                        IsAbsTime=true; //设置为时间类型
                        return;
                }

                // Any type not listed above gets its unit type from GetUnitType, then fills its
                // unit list and default unit from that same value. Keep these two calls after the
                // unit type is known.
                Unit.type eT = GetUnitType(_t);
                GetListUnitIndex(eT);
                SetDefaultUnit(eT);
            }

            /// <summary>
            /// Shows the unit text that Unit.GetUnit gives for the currently selected unit.
            /// </summary>
            public override string ToString()
            {
                return Unit.GetUnit(CurrentUnit);
            }

        }
        //数据类型
        public class DataTypeItemBase
        {
            /// <summary>
            /// Holds the selected conversion. Left unset, it is String, because String is the first
            /// DataTypes member (0).
            /// </summary>
            DataTypes _currentDataType;
            /// <summary>
            /// Starts as an empty list, not null. Because of that, the SetDefault methods can call
            /// Clear before anything else has filled it.
            /// </summary>
            List<ExportEnum.DataTypes> _listDataType = new List<ExportEnum.DataTypes>();
            public List<ExportEnum.DataTypes> ListDataType
            {
                get { return _listDataType; }
                set { _listDataType = value; }
            }
            public DataTypes CurrentDataType
            {
                get { return _currentDataType; }
                set { _currentDataType = value; }
            }
            /// <summary>
            /// A null array leaves the current list untouched. Otherwise a new list replaces the
            /// old one and gets a copy of every item in array order, duplicates included, so later
            /// edits to the array do not reach the list. Exceptions are only logged.
            /// </summary>
            public void GetListDataType(ExportEnum.DataTypes[] items)
            {
                try
                {
                    if (items == null)
                    {
                        return;
                    }
                    _listDataType = new List<ExportEnum.DataTypes>();
                    foreach (ExportEnum.DataTypes t in items)
                    {
                        _listDataType.Add(t);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
            /// <summary>
            /// The list is refilled from _defaultDateTimeDataTypes: String and DateTime.
            /// </summary>
            public void SetDefaultDateTimeDataType()
            {
                try
                {
                    // Clears the existing list in place rather than replacing it, unlike
                    // GetListDataType. Any reference already taken through ListDataType therefore
                    // sees the new contents.
                    _listDataType.Clear();
                    foreach (ExportEnum.DataTypes t in _defaultDateTimeDataTypes)
                    {
                        _listDataType.Add(t);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
            /// <summary>
            /// Same in-place refill as the date-time version, but from _defaultIntDataTypes.
            /// Exceptions are logged and not rethrown.
            /// </summary>
            public void SetDefaultIntDataType()
            {
                try
                {
                    _listDataType.Clear();
                    foreach (ExportEnum.DataTypes t in _defaultIntDataTypes)
                    {
                        _listDataType.Add(t);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }
            /// <summary>
            /// True only when there is a real choice: with one entry it returns false, with two it
            /// returns true. A null list, which the ListDataType setter permits, also gives false.
            /// </summary>
            public bool HaveDataType()
            {
                if (_listDataType != null && _listDataType.Count > 1)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// The display text is whatever Text returns for the selected conversion.
            /// </summary>
            public override string ToString()
            {
                return Text(_currentDataType);
            }
        }
        //通道状态数据的数据类型
        public class ChlStatusDataTypeItem : DataTypeItemBase
        {
            ChlStatus _t;
            public ChlStatus T
            {
                get { return _t; }
                set { _t = value; }
            }
            /// <summary>
            /// Only StepTime and TotalTime look at unitIndex. The test uses &gt;= and so relies on
            /// every absolute-time unit sitting at or after AbsTime_Sec in Unit.UnitIndex. For such
            /// a unit the field is already a formatted timestamp, so only the string types are
            /// offered. Every other status, AbsTime included, takes its list from GetDataTypes.
            /// </summary>
            public ChlStatusDataTypeItem(ChlStatus t, Unit.UnitIndex unitIndex)
            {
                _t = t;
                if (t == ExportEnum.ChlStatus.StepTime || t == ExportEnum.ChlStatus.TotalTime)
                {
                    if (unitIndex >= Unit.UnitIndex.AbsTime_Sec)//绝对时间类型
                    {
                        GetListDataType(_defaultStrDataTypes);
                        CurrentDataType = DataTypes.String;
                        return;
                    }
                }
                // This is the fallback for statuses other than the two time fields, and for those
                // two when their unit is a relative one such as seconds.
                ExportEnum.DataTypes[] ts = ExportEnum.GetDataTypes(_t);
                GetListDataType(ts);
                CurrentDataType = DataTypes.String;
            }
            public override string ToString()
            {
                return Text(CurrentDataType);
            }
        }

        //StepSet数据类型
        public class StepSetDataTypeItem : DataTypeItemBase
        {
            StepSet _t;
            public StepSet T
            {
                get { return _t; }
                set { _t = value; }
            }
            /// <summary>
            /// This constructor has no unit argument, so Time always gets its list from
            /// GetDataTypes here.
            /// </summary>
            public StepSetDataTypeItem(StepSet t)
            {
                _t = t;
                ExportEnum.DataTypes[] ts = ExportEnum.GetDataTypes(_t);
                GetListDataType(ts);
                CurrentDataType = DataTypes.String;
            }
            /// <summary>
            /// Mirrors the channel-status rule for the single Time column: if the unit is an
            /// absolute-time unit, only the string types are offered.
            /// </summary>
            public StepSetDataTypeItem(StepSet t, Unit.UnitIndex unitIndex)
            {
                _t = t;
                if (t == ExportEnum.StepSet.Time)
                {
                    if (unitIndex >= Unit.UnitIndex.AbsTime_Sec)//绝对时间类型
                    {
                        GetListDataType(_defaultStrDataTypes);
                        CurrentDataType = DataTypes.String;
                        return;
                    }
                }
                ExportEnum.DataTypes[] ts = ExportEnum.GetDataTypes(_t);
                GetListDataType(ts);
                CurrentDataType = DataTypes.String;
            }
            public override string ToString()
            {
                return Text(CurrentDataType);
            }
        }
        //Log数据类型
        public class LogDataTypeItem : DataTypeItemBase
        {
            Log _t;
            public Log T
            {
                get { return _t; }
                set { _t = value; }
            }
            /// <summary>
            /// Log fields always take their allowed conversions from GetDataTypes, and String is
            /// selected by default.
            /// </summary>
            public LogDataTypeItem(Log t)
            {
                _t = t;
                ExportEnum.DataTypes[] ts = ExportEnum.GetDataTypes(_t);
                GetListDataType(ts);
                CurrentDataType = DataTypes.String;
            }

            public LogDataTypeItem(Log t, Unit.UnitIndex unitIndex)
            {
                _t = t;

                ExportEnum.DataTypes[] ts = ExportEnum.GetDataTypes(_t);
                GetListDataType(ts);
                CurrentDataType = DataTypes.String;
            }
            public override string ToString()
            {
                return Text(CurrentDataType);
            }
        }
        //DevInfo数据类型
        public class DevInfoDataTypeItem : DataTypeItemBase
        {
            DevInfo _t;
            public DevInfo T
            {
                get { return _t; }
                set { _t = value; }
            }
            /// <summary>
            /// Device-info fields take their conversions from GetDataTypes, and String is selected
            /// first.
            /// </summary>
            public DevInfoDataTypeItem(DevInfo t)
            {
                _t = t;
                ExportEnum.DataTypes[] ts = ExportEnum.GetDataTypes(_t);
                GetListDataType(ts);
                CurrentDataType = DataTypes.String;
            }
            public DevInfoDataTypeItem(DevInfo t, Unit.UnitIndex unitIndex)
            {
                _t = t;
                ExportEnum.DataTypes[] ts = ExportEnum.GetDataTypes(_t);
                GetListDataType(ts);
                CurrentDataType = DataTypes.String;
            }
            public override string ToString()
            {
                return Text(CurrentDataType);
            }
        }

        public class DataTypeItem : DataTypeItemBase
        {
            DfType _t;
            public DfType T
            {
                get { return _t; }
                set { _t = value; }
            }
            /// <summary>
            /// The seven duration cases match the plain-time branch of DataUnitItem. When the user
            /// switched such a field to an absolute-time unit, its list becomes string-only.
            /// Timestamp fields like StartTime are not in this switch, so they keep the list
            /// GetDataTypes gives them.
            /// </summary>
            public DataTypeItem(DfType t, Unit.UnitIndex unitIndex)
            {
                _t = t;
                switch (t)
                {
                    case ExportEnum.DfType.StepTime:
                    case ExportEnum.DfType.recordTime:
                    case ExportEnum.DfType.TotalTime:
                    case ExportEnum.DfType.chgTime:
                    case ExportEnum.DfType.dchgTime:
                    case ExportEnum.DfType.Total_charge_time:
                    case ExportEnum.DfType.Total_discharge_time:
                        {
                            if (unitIndex >= Unit.UnitIndex.AbsTime_Sec)//绝对时间类型
                            {
                                GetListDataType(_defaultStrDataTypes);
                                CurrentDataType = DataTypes.String;
                                return;
                            }
                        }
                        // Leaving the switch here, rather than returning, lets duration fields
                        // with relative units fall through to the GetDataTypes path below.
                        break;
                }
                ExportEnum.DataTypes[] ts = ExportEnum.GetDataTypes(_t);
                GetListDataType(ts);
                CurrentDataType = DataTypes.String;
            }
            public override string ToString()
            {
                return Text(CurrentDataType);
            }
        }


        /// <summary>
        /// Wraps one request parameter kind so that it shows as its Text in a selection list.
        /// </summary>
        public class RequestTypeItem
        {
            RequestParamType _t;
            public RequestParamType T
            {
                get { return _t; }
                set { _t = value; }
            }
            public RequestTypeItem(RequestParamType t)
            {
                _t = t;
            }
            public override string ToString()
            {
                return Text(_t);
            }
        }

        /// <summary>
        /// Sources from which a combined name can be built. The members carry no explicit values,
        /// so their order sets their numbers.
        /// </summary>
        public enum AutoCombinType
        {
            Remark,//备注
            AutoName,//自动化名称
            BarCode,//条码
            StartTime,//开始时间
        }
        /// <summary>
        /// None is an alias of Undefine (0). Count is 5, one past TDengine, which makes it the
        /// number of members from Undefine to TDengine.
        /// </summary>
        public enum DataBaseType
        {
            Undefine,
            None = Undefine,
            MySql,//用mysql数据库
            MongoDB,//mongodb
            SqlServer,//SqlServer
            TDengine,//TD数据库
            Count,  //数据量
        }
        /// <summary>
        /// The order Max, Min, Avg, Diff gives 0 to 3. This matches the last digit of each
        /// auxiliary block in DfType, for example AuxAvgVolt = 10002. Count is 4.
        /// </summary>
        public enum AuxDataCalcType
        {
            Max,
            Min,
            Avg,
            Diff,
            Count,
        }
        /// <summary>
        /// Volt to Humidity are numbered 1 to 6, in the same order as the 50-wide auxiliary blocks
        /// in DfType.
        /// </summary>
        public enum AuxDataType
        {
            Undefine,
            Volt,
            curr,
            Temp,
            Press,
            AirPress,
            Humidity, //湿度
        }
        /// <summary>
        /// Field identifiers for the channel status layer. Only StepTime and TotalTime get the
        /// absolute-time string rule in ChlStatusDataTypeItem.
        /// </summary>
        public enum ChlStatus
        {
            Undefine,
            Chl,
            Temp,//温度
            Curr,//电流
            Vol, //电压
            Cap,//容量
            CycleID,//循环号
            CurSet,
            VolSet,
            Status,
            StepType,
            StepTime,//步时
            TotalTime,
            AbsTime,//绝对时间
            DevId,
            UnitId,
            ChlId,
            LocalIP,
            PC_Name,
            Barcode, //条码
            SystemStatus,//系统状态
            SolutionName, //问题反馈
            ProjectName, //项目名称
            ProjectNO,//项目编号,
            StepID,
            CycleCount,
            BtsSysState,
            BtsRunMode,
            BtsControlMode,
            Power,//功率
            TotalCap,
            Eng, //能量
            TotalEng,
            TotalChgCap,
            TotalDChgCap,
            TotalChgEng,
            TotalDChgEng,
            MaxAuxVol,
            MinAuxVol,
            MaxAuxTemp,
            MinAuxTemp,
            AuxVol, //辅助电压
            AuxTemp, //辅助温度
            CycleGroupNo,
            Laboratory,//实验室
            Area,//区域
            Supplier, //供应商
            TempDiff,//温差
            DeviceIP, //设备IP
            UploadTime,//上传时间

            FreeTime,//空闲时间_2023-02-02
            Range_Curr,//电流量程
            Range_Volt,//电压量程
            PrtCode,//协议编号
        }
        public enum CycleMode
        {
            Normal,//正常
            CC_DC,//充电截至后容量工步
            DC_CC,//放电截至后容量工步
        }
        /// <summary>
        /// NA and Instant are aliases of String. All three equal 0, which is also the default of
        /// any DataTypes field.
        /// </summary>
        public enum DataTypes
        {
            String,//不转换
            NA = String,
            Instant = String,
            Int32,//转换成Int32
            Uint32,//转换成UInt32
            Int64,//转换成Int64
            Uint64,//转换成UInt64
            Float,//浮点数
            Double,//双精度
            DateTime,//日期时间
            TimeStamp,//时间戳
            Json, //json格式
        }
        public enum DevInfo
        {
            Undefine,
            PC_Name,//设备名
            Status,//状态
            AppId,//AppId
            Device_Code,//设备ID
            Median_IP,//中位机IP
            Upper_IP,//上位机IP
            Median_Version,//中位机程序版本
            Device_Specif,//设备类型
            Channel,//通道数
            Updated_Time,//修改时间，手动输入
        }
        public enum DevStatus
        {
            Add,//增量上传
            Update,//修改上传
            Delete//删除数据上传
        }
        /// <summary>
        /// The members from Undefine to DBCSig count up from 0 to 89. The auxiliary statistics
        /// start at 10000 in blocks of 50 per quantity, so the two ranges never overlap. Within a
        /// block the offset follows AuxDataCalcType, and the block follows AuxDataType minus one:
        /// average temperature is 10000 + 50 * (3 - 1) + 2 = 10102, which is AuxAvgTemp.
        /// AuxDataMaxCount (19999) stands above every block.
        /// </summary>
        public enum DfType//数据字段类型定义---这个有大用处，要根据不同的单位进行转换
        {
            Undefine,
            Chl,
            PC_Name, //通道名
            Barcode, //条码
            CycleID,
            ccap,
            dcap,
            ceng,
            deng,
            NetDChgCap,
            NetDChgEng,
            MidVolt, //中值电压
            StepIndex,
            RealStepNo,//实际工步nao
            StepType,
            StepTime, //步时间
            MiddleVoltChg, //充电电压中值
            MiddleVoltDChg, //放电电压中值
            chgTime, //充电时间
            dchgTime,//放电时间
            startVolt,//开始电压
            endVolt,//结束电压
            EndTemp,//结束温度
            seqID, //记录累计序列
            RecordID,//数据序列号
            recordTime, //记录时间
            volt,
            curr,
            cap,
            eng,
            pow,
            absTime,
            AuxTemp,
            ProcessName,
            StartTime,
            EndTime,
            Remark,
            Creator,
            BatteryMass,
            start_current,
            end_current,
            dc_cap_decay_rate,
            CCPercent, //CC容量百分比
            UploadTime,
            DataUploadTag,
            FirstVolt,
            FirstCurr,
            MultCap,
            CchgCapFadingRate,
            DchgCapFadingRate,
            CchgEngFadingRate,
            DchgEngFadingRate,
            CchgMultCapFadingRate,
            DchgMultCapFadingRate,
            ChgDchgEff,
            MutatRate,
            CVPercent,
            StepFileName,
            ChgSpecCap,
            DchgSpecCap,
            ChgSpecEng,
            DchgSpecEng,
            BatteryMassUnit,
            AutoParam,
            DevRemark,
            AutoParam2,
            TotalTime,
            Supplier, //供应商
            batterySn,//电池编号
            DevId,//设备编号
            UnitID,//单元编号
            Channel_Code,//通道编号
            Test_ID,//试验编号
            CC_proportion,//充电CC比例
            CC_capacity,//充电CC容量
            Total_charge_time,//充电总时间
            Total_discharge_time,//放电总时间
            energy_efficiency,//能量效率
            Total_chg_capacity_of_test,//试验总充电容量
            Total_Dchg_capacity_of_test,//试验总放电容量
            Total_chg_energy_of_test,//试验总充电能量
            Total_Dchg_energy_of_test,//试验总放电能量,
            Aux_tem_of_cycle_start,//循环开始辅助温度
            Aux_tem_of_cycle_end,//循环结束辅助温度
            Aux_vol_of_cycle_start,//循环开始辅助电压
            Aux_vol_of_cycle_end,//循环结束辅助电压
            Spec_capacity, //比能量
            dQdV,
            AuxVolt, //辅助电压
            DBCSig,
            AuxMaxVolt = 10000, //辅助最大电压，辅助最小电压，辅助平均电压，辅助差值电压
            AuxMinVolt = 10001,
            AuxAvgVolt = 10002,
            AuxDiffVolt = 10003,

            AuxMaxCurr = 10050, //辅助最大电流，辅助最小电流，辅助平均电流，辅助差值电流
            AuxMinCurr = 10051,
            AuxAvgCurr = 10052,
            AuxDiffCurr = 10053,

            AuxMaxTemp = 10100, //辅助最大温度，辅助最小温度，辅助平均温度，辅助差值温度
            AuxMinTemp = 10101,
            AuxAvgTemp = 10102,
            AuxDiffTemp = 10103,

            AuxMaxPress = 10150, //辅助最大压力，辅助最小压力，辅助平均压力，辅助差值压力
            AuxMinPress = 10151,
            AuxAvgPress = 10152,
            AuxDiffPress = 10153,

            AuxMaxAirPress = 10200, //辅助最大气压，辅助最小气压，辅助平均气压，辅助差值气压
            AuxMinAirPress = 10201,
            AuxAvgAirPress = 10202,
            AuxDiffAirPress = 10203,
             
            AuxMaxHumidity = 10250,//辅助最大湿度，辅助最小湿度，辅助平均湿度，辅助差值湿度
            AuxMinHumidity = 10251,
            AuxAvgHumidity = 10252,
            AuxDiffHumidity = 10253,

            AuxDataMaxCount = 19999, //这个地方可以做统一处理，如果大于这个数，都归纳为辅助电压
        }

        /// <summary>
        /// Chooses whether only the history table is exported, or the current table together with
        /// the history table.
        /// </summary>
        public enum ExecuteTypes
        {
            OnlyHis,//只导出历史表
            HisCurr,//当前表和历史表共同导出
        }
        /// <summary>
        /// The layer numbers are fixed explicitly from 1 to 7. Count is 8, one past DevInfo.
        /// </summary>
        public enum ExportDataType
        {
            Undefine,
            ChlStatus = 1,//通道状态数据
            StepSet = 2, //通道工步数据
            CycleLayer = 3,//循环层
            StepLayer = 4, //工步层
            RecordLayer = 5, //记录层
            Log = 6,
            DevInfo = 7,//设备信息
            Count = 8,
        }

        //通过上传接口将数据上传到服务器上
        public enum ExportType
        {
            Undefine,
            None = Undefine,
            ExportSql,
            InterfaceUpload,
            Count,
        }
        public enum HistoryTimeTypes
        {
            Undefine,
            StartTime,//开始时间
            EndTime,//终止时间
        }
        /// <summary>
        /// The interval units have explicit codes from 0 to 3, with 0 meaning undefined.
        /// </summary>
        public enum IntervalType
        {
            Undefine = 0x00,
            Sec = 0x01,
            Min = 0x02,
            Hour = 0x03,
        }
        public enum Log
        {
            Undefine,
            Chl,
            PC_name,
            DateTime,
            Barcode,
            LogCode,//日志编码--根据协议
            Level,
            Event,
            UploadTime,
            AppId,
            Device_Code,
            Unit_Code,
            Channel_Code,
            Test_Code,//测试编号
            Test_ID,//测试编号
            Log_Number,//流水号
            Data_No,//序列编号
        }
        public enum RecordCndType
        {
            Undefine,
            Time,
            Volt,
            Curr,
        }
        public enum RequestParamType
        {
            Undefine,
            AppKey,
        }
        /// <summary>
        /// Each column kind sits in a range closed by a marker: text kinds up to TextTypeMax (100),
        /// number kinds from 101 to NumberTypeMax (200), date kinds from 201 to DateTypeMax (300).
        /// For example, INT is 0x67 = 103, which is above 100 and not above 200, so it is a number
        /// kind. A new member must stay inside its range for this grouping to hold.
        /// </summary>
        public enum SqlDataType
        {
            Undefine = 0x00,
            //字符串
            CHAR = 0x01,
            VARCHAR = 0x02,
            BLOB = 0x03,
            MEDIUMBLOB = 0x04,
            TextTypeMax = 0x64, //定义字符串类型的最大值
            //Integer , int , int32类型
            TINYINT = 0X65,
            SMALLINT = 0X66,
            INT = 0X67,
            BIGINT = 0X68,
            DOUBLE = 0X69,
            NumberTypeMax = 0XC8, //定义数字类型的最大值
            DATETIME = 0XC9,
            TIME = 0xCA,

            DateTypeMax = 0X12C, // 定义日期类型最大值

        }
        /// <summary>
        /// Chooses whether a step is shown by its name or by its full name.
        /// </summary>
        public enum StepNameType
        {
            StepName,
            StepFullName,
        }
        /// <summary>
        /// Field identifiers for step settings. Only Time gets the absolute-time string rule in
        /// StepSetDataTypeItem.
        /// </summary>
        public enum StepSet
        {
            Undefine,
            Chl, //通道号
            PC_Name,//通道名
            Barcode, //条码
            Index, //位置
            Name, //工步名
            Time, //工步时间
            Vol, //电压
            Rate, //倍率
            Curr, //电流
            CutoffRate, //截至倍率
            CutoffCurr, //截至电流
            Eng,//能量
            DV, //截止压变S
            Pow,//功率
            IR,//内阻--充电内阻和放电内阻
            Cap,//容量
            record, //记录---主记录条件
            AuxRecord, //辅助记录条件
            MaxVi, //工步过程中超过改限制的值进入下一步工步
            MinVi, //工步过程中低于改限制的值进入下一步工步
            MaxTi,//温度超过后强制转下一步工步
            MinTi,
            record1,
            record2,
            StartTime,
            EndTime,
            Remark,
            SN,//序列号
            Creator,//创建人
            BatteryMass,//电池质量
            CutoffVolt,//截至电压
            CycleStart,//循环开始
            CycleNum,//循环数/
            UploadTime,
            AutoParam,
            AutoParam2,
            DevRemark,
            Supplier,
            data_no, //数据序列号
            DevId, //设备ID
            UnitID,//单元编号
            Channel_Code,//通道编号
            Test_ID,
            VoltH,
            VoltL,
            CurrH,
            CurrL,
            AuxTempH, //辅助温度上限
            AuxTempL, //辅助温度下限
            prtCapH, //部分容量上限
            StepRemark,
        }
        /// <summary>
        /// BY_JOB_ID is an alias of Undefine (0). Year to Hour split the table by period, coded 1
        /// to 5, and Count is 6.
        /// </summary>
        public enum TableType
        {
            Undefine = 0,
            BY_JOB_ID = Undefine,
            Year = 1, //年
            Month = 2, //月
            Week = 3, //周
            Day = 4, //日
            Hour = 0x05, //小时
            Count = 6
        }

    }
    /// <summary>
    /// Shared base that carries the test id used by the export request and the export status
    /// classes.
    /// </summary>
    public class ExportDataBase
    {
        public System.UInt32 TestID { get; set; }
        public ExportDataBase()
        {

        }
    }
    /// <summary>
    /// The four counters are independent per-layer sequence positions for a single test id.
    /// </summary>
    public class ExportReq : ExportDataBase
    {
        public System.UInt32 RecordSeq { get; set; }

        public System.UInt32 StepSeq { get; set; }

        public System.UInt32 CycleSeq { get; set; }

        public System.UInt32 LogSeq { get; set; }

        /// <summary>
        /// Resets all four layer counters to zero together. Nothing here resets TestID.
        /// </summary>
        public void InitSeq()
        {
            RecordSeq = 0;
            StepSeq = 0;
            CycleSeq = 0;
            LogSeq = 0;
        }
    }
    public class ExportInfo : ExportDataBase
    {
        /// <summary>
        /// Stored as a raw number. The default of 0 corresponds to ExportType.Undefine.
        /// </summary>
        public UInt32 WorkType { get; set; }//ExportEnum.ExportType
        public bool IsFinsh { get; set; }//是否完成
        public ExportInfo()
        {
            WorkType = 0;
            IsFinsh = false;
        }
        /// <summary>
        /// Sets the test id, the work kind and the finished flag in one call. The parameterless
        /// constructor leaves the test id at 0.
        /// </summary>
        public ExportInfo(UInt32 nWorkType, UInt32 nTestId, bool bFinsh)
        {
            TestID = nTestId;
            WorkType = nWorkType;
            IsFinsh = bFinsh;
        }

    }
    /// <summary>
    /// Collects values of one auxiliary quantity, grouped by the statistic to compute.
    /// </summary>
    public class CalcAuxData
    {
        //传入类型的方式来操作不同的辅助参数的修改
        public ExportEnum.AuxDataType AuxDataT { get; set; }

        /// <summary>
        /// Starts empty with no keys, so the list for a statistic must be added before any values
        /// can be appended to it.
        /// </summary>
        public Dictionary<ExportEnum.AuxDataCalcType, List<double>> DicCalcAuxData { get; set; } = new Dictionary<ExportEnum.AuxDataCalcType, List<double>>();
    }
}
