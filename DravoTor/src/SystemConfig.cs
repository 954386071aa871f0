/*
 * Holds the application's settings, persists them to the INI file DravoTor.iconf and turns timer
 * and time-window settings into milliseconds or seconds. Loading prefers DravoTor.iconf, then
 * falls back to the binary DravoTor.config, then to defaults. Init runs after every successful
 * load to make sure ExportSql exists and, for fresh defaults, to fill blank timer strings. Saving
 * and loading go through IniAttribute, which treats properties according to their attribute:
 * conventional values, JSON values, or special ones routed back into SaveSpecial and LoadSpecial.
 * The timer getters all share GetMilliseconds, which clamps and defaults odd values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DataTypes = DravoTor.ApiTypes;

namespace DravoTor
{
    /// <summary>
    /// Clone() and the fallback read of DravoTor.config both go through Serializer's object-level
    /// calls, which work on this whole type.
    /// </summary>
    [Serializable]
    public class SystemConfig
    {
        /// <summary>
        /// Conventionally marked properties are handed to IniAttribute as plain values in the
        /// SystemConfig section; the property name ExportTypee is kept exactly as spelled.
        /// </summary>
        [IniConventionalAttributes]
        public ExportEnum.ExportType ExportTypee
        {
            get => _exportType;
            set => _exportType = value;
        }
        private ExportEnum.ExportType _exportType = ExportEnum.ExportType.ExportSql;

        /// <summary>
        /// The special mark sends this property through the SaveSpecial and LoadSpecial callbacks,
        /// which store the ExportSet in its own section named after the property.
        /// </summary>
        [IniSpecialAttributes]
        public ExportSet ExportSql
        {
            get => _exportSql;
            set => _exportSql = value;
        }
        /// <summary>
        /// Init recreates this if a load left it null, so callers can rely on it after LoadConfig.
        /// </summary>
        private ExportSet _exportSql = new ExportSet();

        /// <summary>
        /// Marked for JSON so the whole nested object fits in one INI value.
        /// </summary>
        [IniJsonSerializeAttributes]
        public CommonModule.ReportApiConfig ReportApiSettings { get; set; } = new CommonModule.ReportApiConfig();

        [IniConventionalAttributes]
        public bool IsTestDataTimer
        {
            get => _isTestDataTimer;
            set => _isTestDataTimer = value;
        }
        private bool _isTestDataTimer = true;

        [IniConventionalAttributes]
        public string TestDataTimer
        {
            get => _testDataTimer;
            set => _testDataTimer = value;
        }
        /// <summary>
        /// Empty until Init(true) sets it to "60"; with the default Min interval that gives 60 × 60
        /// × 1000 = 3,600,000 ms.
        /// </summary>
        private string _testDataTimer = string.Empty;

        [IniConventionalAttributes]
        public ExportEnum.IntervalType TestDataInterval
        {
            get => _testDataInterval;
            set => _testDataInterval = value;
        }
        private ExportEnum.IntervalType _testDataInterval = ExportEnum.IntervalType.Min;

        [IniConventionalAttributes]
        public bool IsChlStatusTimer
        {
            get => _isChlStatusTimer;
            set => _isChlStatusTimer = value;
        }
        private bool _isChlStatusTimer = true;

        [IniConventionalAttributes]
        public string ChlStatusTimer
        {
            get => _chlStatusTimer;
            set => _chlStatusTimer = value;
        }
        /// <summary>
        /// Empty until Init(true) sets it to "1", which is 60,000 ms with the default Min interval.
        /// After Init(false) an empty value stays empty, and GetMilliseconds then falls back to one
        /// minute.
        /// </summary>
        private string _chlStatusTimer = string.Empty;

        [IniConventionalAttributes]
        public ExportEnum.IntervalType ChlStatusInterval
        {
            get => _chlStatusInterval;
            set => _chlStatusInterval = value;
        }
        private ExportEnum.IntervalType _chlStatusInterval = ExportEnum.IntervalType.Min;

        [IniConventionalAttributes]
        public bool IsDevInfoTimer { get => _isDevInfoTimer; set => _isDevInfoTimer = value; }
        private bool _isDevInfoTimer = true;

        [IniConventionalAttributes]
        public string DevInfoTimer { get => _DevInfoTimer; set => _DevInfoTimer = value; }
        /// <summary>
        /// Unlike the other two timers, this one starts at "60", and Init does not touch it.
        /// </summary>
        private string _DevInfoTimer = "60";

        [IniConventionalAttributes]
        public ExportEnum.IntervalType DevInfoInterval { get => _DevInfoInterval; set => _DevInfoInterval = value; }
        private ExportEnum.IntervalType _DevInfoInterval = ExportEnum.IntervalType.Min;

        [IniConventionalAttributes]
        public bool IsPrintUpload { get; set; }

        [IniConventionalAttributes]
        public bool IsPrintSql { get; set; }

        [IniConventionalAttributes]
        public SysConfigParam.Language_Tpye Language
        {
            get => _language;
            set => _language = value;
        }
        private SysConfigParam.Language_Tpye _language;

        [IniConventionalAttributes]
        public string StartTime
        {
            get => _startTime;
            set => _startTime = value;
        }
        /// <summary>
        /// With StartTime and StopTime both "00:00:00", GetAwaitRunTime yields 0 seconds and
        /// GetAwaitFreeTime yields 86,400.
        /// </summary>
        private string _startTime = "00:00:00";
        
        [IniConventionalAttributes]
        public string StopTime
        {
            get => _stopTime;
            set => _stopTime = value;
        }
        private string _stopTime = "00:00:00";

        [IniConventionalAttributes]
        public bool IsTimeRangeStart
        {
            get => _isTimeRangeStart;
            set => _isTimeRangeStart = value;
        }
        private bool _isTimeRangeStart;

        /// <summary>
        /// 导出时间区间
        /// </summary>
        [IniJsonSerializeAttributes]
        public List<Tuple<DateTime, DateTime>> ExportTimePeriod { get; set; } = new List<Tuple<DateTime, DateTime>>();

        [IniConventionalAttributes]
        public bool IsExportHisData
        {
            get => _isExportHisData;
            set => _isExportHisData = value;
        }
        private bool _isExportHisData;

        /// <summary>
        /// The filter strings start as null, because no initializer is given.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsExportHisFilter { get; set; }

        [IniConventionalAttributes]
        public string ExportHisFilterDevId { get; set; }

        [IniConventionalAttributes]
        public string ExportHisFilterUnitId { get; set; }

        [IniConventionalAttributes]
        public string ExportHisFilterChlId { get; set; }

        [IniConventionalAttributes]
        public string ExportHisFilterBatBatch { get; set; }

        [IniConventionalAttributes]
        public string ExportHisFilterBarcode { get; set; }

        [IniConventionalAttributes]
        public string ExportHisFilterCreator { get; set; }

        [IniConventionalAttributes]
        public string ExportHisFilterRemark { get; set; }

        [IniConventionalAttributes]
        public ExportEnum.HistoryTimeTypes HisDataTimeType
        {
            get => _hisDataTimeType;
            set => _hisDataTimeType = value;
        }
        private ExportEnum.HistoryTimeTypes _hisDataTimeType = ExportEnum.HistoryTimeTypes.StartTime;

        [IniConventionalAttributes]
        public string HisDataFromTime
        {
            get => _hisDataFromTime;
            set => _hisDataFromTime = value;
        }
        private string _hisDataFromTime = "00:00:00";

        [IniConventionalAttributes]
        public string HisDataToTime
        {
            get => _hisDataToTime;
            set => _hisDataToTime = value;
        }
        private string _hisDataToTime = "00:00:00";

        [IniConventionalAttributes]
        public bool IsOpenToolStartTest
        {
            get => _isOpenToolStartTest;
            set => _isOpenToolStartTest = value;
        }
        private bool _isOpenToolStartTest;

        [IniConventionalAttributes]
        public bool IsStartUp { get => _isStartUp; set => _isStartUp = value; }
        private bool _isStartUp = true;

        [IniConventionalAttributes]
        public string RepeatStartCount { get => _repeatStartCount; set => _repeatStartCount = value; }
        private string _repeatStartCount = string.Empty;

        [IniConventionalAttributes]
        public bool IsHisDataFromFirst
        {
            get => _isHisDataFromFirst;
            set => _isHisDataFromFirst = value;
        }
        private bool _isHisDataFromFirst;

        [IniConventionalAttributes]
        public bool IsHisDataToCurr
        {
            get => _isHisDataToCurr;
            set => _isHisDataToCurr = value;
        }
        private bool _isHisDataToCurr;

        [IniConventionalAttributes]
        public ExportEnum.ExecuteTypes ExecuteType
        {
            get => _executeType;
            set => _executeType = value;
        }
        private ExportEnum.ExecuteTypes _executeType;

        /// <summary>
        /// Returns a new instance produced by Serializer.CloneObject, unlike Clone(destConf), which
        /// writes into an existing object.
        /// </summary>
        public SystemConfig Clone()
        {
            return Serializer.CloneObject(this);
        }

        /// <summary>
        /// Copies every public instance property by reflection. Reference-typed values such as
        /// ExportSql, ReportApiSettings and ExportTimePeriod are assigned as the same reference, so
        /// both objects then point at them. On the first failing property it logs and returns
        /// false, and the properties copied before it stay copied. A null destConf fails on the
        /// first SetValue in the same way.
        /// </summary>
        public bool Clone(SystemConfig destConf)
        {
            Type type = typeof(SystemConfig);
            foreach (PropertyInfo pinfo in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                try
                {
                    object obj = pinfo.GetValue(this);
                    type.GetProperty(pinfo.Name).SetValue(destConf, obj);
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SystemConfig-{0}处理属性{1}时发生异常:{2}", nameof(Clone), pinfo.Name, e));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Exceptions are only logged, so a caller cannot tell whether Init finished. The flag is
        /// passed on to ExportSet.Init as well.
        /// </summary>
        public void Init(bool bDefault = false)
        {
            try
            {
                if (_exportSql == null)
                {
                    _exportSql = new ExportSet();
                }
                _exportSql.Init(bDefault);
                // Only blank or whitespace timer strings are replaced; values that were loaded are
                // kept.
                if (bDefault)
                {
                    if (string.IsNullOrWhiteSpace(_chlStatusTimer))
                    {
                        _chlStatusTimer = "1";
                    }
                    if (string.IsNullOrWhiteSpace(_testDataTimer))
                    {
                        _testDataTimer = "60";
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Parses str as an unsigned count and scales it by the interval unit into milliseconds.
        /// The multiply is done in ulong, because even the largest uint times 3,600,000 fits there.
        /// For example, "2" with Hour gives 7,200,000, while "1000" with Hour gives 3,600,000,000.
        /// That exceeds int.MaxValue (2,147,483,647), so int.MaxValue is returned.
        /// </summary>
        public int GetMilliseconds(string str, ExportEnum.IntervalType t)
        {
            try
            {
                ulong ulMsec = 0;
                uint uTimer = 0;
                // A failed parse ("abc", "-5", "" or null) leaves uTimer at 0, which later turns
                // into the one-minute default.
                uint.TryParse(str, out uTimer);
                // An interval value with no case here leaves ulMsec at 0 and so also ends in the
                // one-minute default.
                switch (t)
                {
                    case ExportEnum.IntervalType.Hour:
                        ulMsec = (ulong)uTimer * 60 * 60 * 1000;
                        break;
                    case ExportEnum.IntervalType.Min:
                        ulMsec = (ulong)uTimer * 60 * 1000;
                        break;
                    case ExportEnum.IntervalType.Sec:
                        ulMsec = (ulong)uTimer * 1000;
                        break;
                }

                if (ulMsec > int.MaxValue)
                {
                    LogFile.LogHit(string.Format("时间设置为{0}{1},大于{2},使用最大值", str, ExportEnum.Text(t), int.MaxValue));
                    return int.MaxValue;
                }
                else if (ulMsec == 0)
                {
                    LogFile.LogHit(string.Format("时间设置为{0}{1},使用默认值1分钟", str, ExportEnum.Text(t)));
                    return (int)(1 * 60 * 1000);
                }
                return (int)ulMsec;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        public int GetChlStatusTimer()
        {
            // After Init(true) this gives 60,000 ms; the other two getters follow the same pattern
            // with their own fields.
            return GetMilliseconds(_chlStatusTimer, _chlStatusInterval);
        }

        public int GetDevInfoTimer()
        {
            return GetMilliseconds(_DevInfoTimer, _DevInfoInterval);
        }

        public int GetTestDataTimer()
        {
            return GetMilliseconds(_testDataTimer, _testDataInterval);
        }

        /// <summary>
        /// Returns the length in seconds of the StartTime–StopTime window, and wraps past midnight
        /// when the start is later than the stop. For example, 08:00–17:00 gives 32,400, and
        /// 22:00–06:00 gives 86,400 − 57,600 = 28,800. Both strings are parsed with today's date,
        /// so only the time of day matters.
        /// </summary>
        public int GetAwaitRunTime()
        {
            try
            {
                int iSecond = 0;
                DateTime start = System.DateTime.Now;
                DateTime.TryParse(StartTime, out start);
                DateTime stop = System.DateTime.Now;
                DateTime.TryParse(StopTime, out stop);
                if (start > stop)
                {
                    //跨天了
                    iSecond = (int)(24 * 60 * 60 - (start - stop).TotalSeconds);
                }
                else
                {
                    iSecond = (int)(stop - start).TotalSeconds;
                }
                return iSecond;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Returns the complement of GetAwaitRunTime within one day, in seconds. For example,
        /// 08:00–17:00 gives 86,400 − 32,400 = 54,000, and 22:00–06:00 gives 57,600. When the two
        /// times differ, the two results add up to 86,400.
        /// </summary>
        public int GetAwaitFreeTime()
        {
            try
            {
                int iSecond = 0;
                DateTime start = System.DateTime.Now;
                DateTime.TryParse(StartTime, out start);
                DateTime stop = System.DateTime.Now;
                DateTime.TryParse(StopTime, out stop);
                if (start > stop)
                {
                    iSecond = (int)(start - stop).TotalSeconds;
                }
                else
                {
                    iSecond = (int)(24 * 60 * 60 - (stop - start).TotalSeconds);
                }
                return iSecond;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Always writes to DravoTor.iconf in BTS.ConfigDir(). The save is wrapped in a FuncTime
        /// scope, and its failures are logged here as well as inside SaveConfigByini.
        /// </summary>
        public static void SaveConfig(SystemConfig sysConfig)
        {
            try
            {
                using (FuncTime ft = new FuncTime("SaveConfigByini", 10d, true))
                {
                    LogFile.LogHit("SaveConfigByini DravoTor.iconf");
                    string strPath = Path.Combine(BTS.ConfigDir(), "DravoTor.iconf");
                    SaveConfigByini(sysConfig, strPath);
                }

                LogFile.LogHit("Save config");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Reads DravoTor.iconf if it exists. Otherwise it deserializes the binary DravoTor.config,
        /// and falls back to defaults when that file is missing or yields null. If the binary read
        /// throws, the instance created at the top is returned without Init having run on it.
        /// </summary>
        public static SystemConfig LoadConfig()
        {
            SystemConfig cfg = new SystemConfig();

            string strPath = Path.Combine(BTS.ConfigDir(), "DravoTor.iconf");
            if(File.Exists(strPath))
            {
                LogFile.LogHit("LoadConfigByIni DravoTor.iconf");
                // LoadConfigByIni already calls Init itself, so none is needed here.
                cfg = LoadConfigByIni(strPath);
            }
            else
            {
                string strConfig = Path.Combine(BTS.ConfigDir(), "DravoTor.config");
                try
                {
                    if (File.Exists(strConfig))
                    {
                        cfg = Serializer.DeserializeBinary<SystemConfig>(strConfig, System.Text.Encoding.UTF8, "DravoTor");
                        if (cfg == null)
                        {
                            cfg = new SystemConfig();
                            cfg.Init(true);
                        }
                        else
                        {
                            cfg.Init();
                        }
                    }
                    else
                    {
                        cfg = new SystemConfig();
                        cfg.Init(true);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(ex.ToString());
                }
            }

            // This runs whichever branch was taken; it creates DravoTor.ini with the PELVITO keys
            // DEBUG and test_id set to "0" only when the file does not exist yet.
            string strIni = Path.Combine(Common.BTS.ConfigDir(), "DravoTor.ini");
            if (!File.Exists(strIni))
            {
                IniFile.Write(strIni, "PELVITO", "DEBUG", "0");
                IniFile.Write(strIni, "PELVITO", "test_id", "0");
            }
            return cfg;
        }

        /// <summary>
        /// Passes ErrorStateInfo.DumpObject as the error target, for callers that do not pass their
        /// own ErrorStateInfo.
        /// </summary>
        public static void SaveConfigByini(SystemConfig sysConfig, string strAppPath)
        {
            SaveConfigByini(sysConfig, strAppPath, DataTypes.ErrorStateInfo.DumpObject);
        }

        /// <summary>
        /// Reports failure only through errInfo.ErrorState: InnerExcept for a null config,
        /// ConfigExportExcept for any exception. The ComSaveIni cache is cleared first.
        /// SaveIniConfig then runs with SaveSpecial as its callback, and ComSaveIni.SaveIni is
        /// called last with a filter list holding only the ExportSql property name.
        /// </summary>
        public static void SaveConfigByini(SystemConfig sysConfig, string strAppPath, DataTypes.ErrorStateInfo errInfo)
        {
            try
            {
                if (sysConfig == null)
                {
                    errInfo.ErrorState = DataTypes.ErrorStateInfo.ErrorCode.InnerExcept;
                    return;
                }
                // The null-conditional skips the clear when the dictionary is null.
                ComSaveIni.dicPathAndContent?.Clear();
                IniAttribute.SaveIniConfig(sysConfig, strAppPath, "SystemConfig", sysConfig.SaveSpecial);
                // 用专用导出类保存数据
                List<string> listFilter = new List<string>();
                // GetPropName is compared against pinfo.Name elsewhere, so it yields the
                // property's name as a string, and renaming ExportSql keeps the three uses in
                // step.
                listFilter.Add(IniAttribute.GetPropName<SystemConfig>(a => a.ExportSql));
                ComSaveIni.SaveIni(strAppPath, listFilter);
            }
            catch (Exception ex)
            {
                errInfo.ErrorState = DataTypes.ErrorStateInfo.ErrorCode.ConfigExportExcept;
                LogFile.LogErr("SaveConfigByini SystemConfig Exception:" + ex.ToString());
            }
        }

        public static SystemConfig LoadConfigByIni(string AppPath)
        {
            return LoadConfigByIni(AppPath, DataTypes.ErrorStateInfo.DumpObject);
        }

        /// <summary>
        /// Starts from a new instance. LoadAllConfigParams reads the file before LoadIniConfig
        /// fills cfg, and LoadIniConfig calls LoadSpecial for the ExportSql section. A loaded
        /// config gets Init(false), so blank timer strings stay blank. A null result or a missing
        /// file gives Init(true) defaults.
        /// </summary>
        public static SystemConfig LoadConfigByIni(string AppPath, DataTypes.ErrorStateInfo errInfo)
        {
            SystemConfig cfg = new SystemConfig();
            try
            {
                try
                {
                    if (File.Exists(AppPath))
                    {
                        IniAttribute.LoadAllConfigParams(AppPath);
                        cfg = IniAttribute.LoadIniConfig(cfg, AppPath, "SystemConfig",
                                                         cfg.LoadSpecial
                                                        );
                        if (cfg == null)
                        {
                            cfg = new SystemConfig();
                            cfg.Init(true);
                        }
                        else
                        {
                            cfg.Init(false);
                        }
                    }
                    else
                    {
                        cfg = new SystemConfig();
                        cfg.Init(true);
                    }
                }
                catch (Exception ex)
                {
                    errInfo.ErrorState = DataTypes.ErrorStateInfo.ErrorCode.ConfigImportExcept;
                    LogFile.LogErr("LoadConfigByIni SystemConfig File Exception:" + ex.ToString());
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                return cfg;
            }
            catch(Exception ex)
            {
                LogFile.LogErr("LoadConfigByIni SystemConfig Exception:" + ex.ToString());
                return cfg;
            }
        }

        /// <summary>
        /// Called back by IniAttribute.SaveIniConfig for each specially marked property. ExportSql
        /// is written to its own section named "ExportSql". Any other special property is logged as
        /// unhandled, and it stops the save with an exception only in debug mode.
        /// </summary>
        internal void SaveSpecial(SystemConfig sysConfig, PropertyInfo pinfo, object obj, string AppPath)
        {
            if (pinfo.Name == IniAttribute.GetPropName<SystemConfig>(a => a.ExportSql))
            {
                IniAttribute.SaveIniConfig(sysConfig.ExportSql, AppPath, pinfo.Name);
            }
            else
            {
                string strErr = string.Format("配置保存ini特殊处理,名称:{0}未处理异常", pinfo.Name);
                LogFile.LogErr(strErr);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(strErr);
                }
            }
        }

        /// <summary>
        /// The load-side mirror of SaveSpecial: it replaces sysConfig.ExportSql with the instance
        /// returned by LoadIniConfig for the "ExportSql" section. It works on the sysConfig
        /// argument rather than on this, so which instance the delegate was bound to does not
        /// matter.
        /// </summary>
        internal void LoadSpecial(SystemConfig sysConfig, PropertyInfo pinfo, string str, string AppPath)
        {
            if (pinfo.Name == IniAttribute.GetPropName<SystemConfig>(a => a.ExportSql))
            {
                sysConfig.ExportSql = IniAttribute.LoadIniConfig(sysConfig.ExportSql, AppPath, pinfo.Name);
            }
            else
            {
                string strErr = string.Format("配置加载ini特殊处理,名称:{0}未处理异常", pinfo.Name);
                LogFile.LogErr(strErr);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    throw new Exception(strErr);
                }
            }
        }
    }
}
