/*
 * Holds the export settings for the seven sections ChlStatus, StepSet, Cycle, Step, Record, Log
 * and DevInfo, and checks them before an export runs. Each section has the same kinds of state: an
 * enable flag, a target (a SQL table name or an upload URL chosen by its export type), a selected
 * field list, and maps from field to column name, unit, decimal places and data type. Init repairs
 * an object after it is loaded: it replaces null collections, forces key columns into the lists
 * and, if asked, calls SetDefaultParam, which fills empty maps with default column sets.
 * CheckParam then checks the connection settings and every enabled section. The Get methods give
 * exporters only the selected part of each map.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using static Common.Unit;
using static DravoTor.ExportEnum;

namespace DravoTor
{
    /// <summary>
    /// 导出配置文件类
    /// </summary>
    [Serializable]
    public class ExportSet
    {
        #region 字段

        /// <summary>
        /// ChlStatus section. Each of the seven sections repeats this block of seven fields: an
        /// enable flag, a SQL table name, an export type, an upload URL, a method name, a webserver
        /// flag and a TableType. The Check methods need the table name only when the export type is
        /// ExportSql, and the URL only when it is InterfaceUpload. This section starts enabled and
        /// set to upload, not to SQL.
        /// </summary>
        private bool _hasChlStatus = true;
        /// <summary>
        /// Initial table name. SetDefaultParam writes the same text back if the name has been
        /// cleared to blank, so a reset gives the same name as a new object.
        /// </summary>
        private string _chlStatusTableName = "channel_status";
        /// <summary>
        /// Upload is this section's starting export type. SetDefaultParam also turns None back into
        /// InterfaceUpload here, while most other sections fall back to ExportSql.
        /// </summary>
        private ExportType _chlStatusExportType = ExportType.InterfaceUpload;
        private string _chlStatusUrl = "";
        private string _chlStatuMethodName = "";
        private bool _bChlStatusWebserver;
        /// <summary>
        /// Holds the enum's zero value until a caller assigns one, because no initializer is given.
        /// </summary>
        private TableType _chlStatusTableType;

        /// <summary>
        /// StepSet section: enabled and exported to SQL from the start. It uses the same
        /// seven-field layout as the ChlStatus block above.
        /// </summary>
        private bool _hasStepSet = true;
        private string _stepSetTableName = "schedule";
        /// <summary>
        /// ExportSql is the default. Together with _hasStepSet = true, a new object therefore makes
        /// HaveExportSql return true, and CheckParam then asks for SQL connection settings.
        /// </summary>
        private ExportType _stepSetExportType = ExportType.ExportSql;
        private string _stepSetUrl = "";
        private string _StepSetMethodName = "";
        private bool _bStepSetWebserver;
        private TableType _stepSetTableType;

        /// <summary>
        /// Cycle section: enabled, with SQL export and the table name "cycle" as defaults.
        /// </summary>
        private bool _hasCycle = true;
        private string _cycleTableName = "cycle";
        private ExportType _cycleExportType = ExportType.ExportSql;
        private string _cycleUrl = "";
        private string _CycleMethodName = "";
        private bool _bCycleWebserver;
        private TableType _cycleTableType;

        /// <summary>
        /// Step section: enabled, with SQL export and the table name "step" as defaults.
        /// </summary>
        private bool _hasStep = true;
        private string _stepTableName = "step";
        private ExportType _stepExportType = ExportType.ExportSql;
        private string _stepUrl = "";
        private string _StepMethodName = "";
        private bool _bStepWebserver;
        private TableType _stepTableType;

        /// <summary>
        /// Record section: enabled, with SQL export and the table name "record" as defaults.
        /// CheckRecordParam adds JSON rules for SQL Server and TDengine on top of the checks shared
        /// by all sections.
        /// </summary>
        private bool _hasRecord = true;
        private string _recordTableName = "record";
        private ExportType _recordExportType = ExportType.ExportSql;
        private string _recordUrl = "";
        private string _RecordMethodName = "";
        private bool _bRecordWebserver;
        private TableType _recordTableType;

        /// <summary>
        /// Log section: enabled, with SQL export and the table name "log" as defaults.
        /// </summary>
        private bool _hasLog = true;
        private string _logTableName = "log";
        private ExportType _logExportType = ExportType.ExportSql;
        private string _logUrl = "";
        private string _LogMethodName = "";
        private bool _bLogWebserver;
        private TableType _logTableType;

        /// <summary>
        /// DevInfo is the only section that starts disabled, because a bool field with no
        /// initializer is false. CheckParam and HaveExportSql both skip it until HasDevInfo is set.
        /// </summary>
        private bool _hasDevInfo;
        private string _DevInfoTableName = "devInfo";
        /// <summary>
        /// Upload is the starting type. Enabling this section without a URL therefore fails
        /// CheckDevInfoParam until DevInfoUrl is filled in.
        /// </summary>
        private ExportType _DevInfoExportType = ExportType.InterfaceUpload;
        private string _DevInfoUrl = "";
        private string _DevInfoMethodName = "";
        private bool _bDevInfoWebserver;
        private TableType _DevInfoTableType;

        /// <summary>
        /// Starts at the enum's zero value. SetDefaultParam writes CC_DC here every time it runs.
        /// </summary>
        private CycleMode _cycleMode;
        /// <summary>
        /// Selects the connection rules in CheckParam and the TDengine and SQL Server rules in the
        /// section checks. MySql is the value a new object starts with.
        /// </summary>
        private ExportEnum.DataBaseType _sqlType = ExportEnum.DataBaseType.MySql;

        /// <summary>
        /// Selected ChlStatus fields. A field reaches GetChlStatusExport only if it is in this list
        /// and also has an entry in _dicChlStatusTitle. When the title map was empty,
        /// SetDefaultParam clears this list and rebuilds it from the map's keys.
        /// </summary>
        private List<ChlStatus> _listChlStatus = new List<ChlStatus>();
        /// <summary>
        /// Init replaces a null here with an empty list. SetDefaultParam does not fill it.
        /// </summary>
        private List<ChlStatus> _listAllChlStatus = new List<ChlStatus>();
        /// <summary>
        /// Field-to-column-name map. It can hold entries for fields that are not selected.
        /// CheckChlStatusParam still compares their names when it looks for duplicates and for
        /// "ts".
        /// </summary>
        private Dictionary<ChlStatus, string> _dicChlStatusTitle = new Dictionary<ChlStatus, string>();
        /// <summary>
        /// Field-to-unit map. Only numeric fields get a default entry. A field with no key here has
        /// no unit.
        /// </summary>
        private Dictionary<ChlStatus, UnitIndex> _dicChlStatusUnit = new Dictionary<ChlStatus, UnitIndex>();
        /// <summary>
        /// Decimal places for each field, stored as strings such as "3" rather than as numbers.
        /// </summary>
        private Dictionary<ChlStatus, string> _dicChlStatusRadio = new Dictionary<ChlStatus, string>();
        /// <summary>
        /// Default value for each field, read through GetDefaultValue, which returns an empty
        /// string when the key is missing.
        /// </summary>
        private Dictionary<ChlStatus, string> _dicChlStatusDefault = new Dictionary<ChlStatus, string>();
        /// <summary>
        /// Data type for each field. Init does not guard it against null, and GetChlStatusDataType
        /// returns only the entries whose field is selected.
        /// </summary>
        private Dictionary<ChlStatus, DataTypes> _dicChlStatusDataType = new Dictionary<ChlStatus, DataTypes>();
        private ExportEnum.StepNameType _ChlStatusStepName;

        /// <summary>
        /// Selected StepSet fields. Init keeps StepSet.Chl and StepSet.PC_Name in this list. When
        /// the title map was empty, SetDefaultParam rebuilds the list from the map's keys.
        /// </summary>
        private List<StepSet> _listStepSetDisplay = new List<StepSet>();
        private List<StepSet> _listAllStepSetDisplay = new List<StepSet>();
        private Dictionary<StepSet, string> _dicStepSetDisplayTitle = new Dictionary<StepSet, string>();
        /// <summary>
        /// Units and decimal places for StepSet fields. SetDefaultParam fills each one only while
        /// it is empty, so a loaded map keeps its contents.
        /// </summary>
        private Dictionary<StepSet, UnitIndex> _dicStepSetUnit = new Dictionary<StepSet, UnitIndex>();
        private Dictionary<StepSet, string> _dicStepSetRadio = new Dictionary<StepSet, string>();
        /// <summary>
        /// Units for record conditions, keyed by RecordCndType. The auxiliary channels have their
        /// own separate map below. Init only makes sure these maps are not null; SetDefaultParam
        /// gives them no defaults.
        /// </summary>
        private Dictionary<RecordCndType, UnitIndex> _dicRecordCndUnit = new Dictionary<RecordCndType, UnitIndex>();
        /// <summary>
        /// Four separate AutoParam instances, each created at construction, so a new object never
        /// holds null in any of them.
        /// </summary>
        private ExportEnum.AutoParam _AutoParam = new ExportEnum.AutoParam();
        private ExportEnum.AutoParam _AutoParam2 = new ExportEnum.AutoParam();
        private ExportEnum.AutoParam _AutoParam3 = new ExportEnum.AutoParam();
        private ExportEnum.AutoParam _AutoParam4 = new ExportEnum.AutoParam();
        private Dictionary<RecordCndType, UnitIndex> _dicAuxRecordCndUnit = new Dictionary<RecordCndType, UnitIndex>();
        /// <summary>
        /// Decimal places for record conditions, for main and auxiliary channels. These are string
        /// values, like the other decimal-place maps.
        /// </summary>
        private Dictionary<RecordCndType, string> _dicRecordCndRadio = new Dictionary<RecordCndType, string>();
        private Dictionary<RecordCndType, string> _dicAuxRecordCndRadio = new Dictionary<RecordCndType, string>();
        /// <summary>
        /// Data type for each StepSet field. Init does not guard it against null, and
        /// GetStepSetDataType returns only the selected entries.
        /// </summary>
        private Dictionary<StepSet, DataTypes> _dicStepSetDataType = new Dictionary<StepSet, DataTypes>();
        private ExportEnum.StepNameType _stepSetStepName;
        /// <summary>
        /// Step type names keyed by the integer value of each StepNameTypeAll member. Init fills
        /// each of the two maps on its own, whenever that map is empty.
        /// </summary>
        private Dictionary<int, string> _dicStepTypeFullName = new Dictionary<int, string>();
        private Dictionary<int, string> _dicStepTypeSimpleName = new Dictionary<int, string>();

        /// <summary>
        /// Cycle range settings beside the all-cycles switch. Both ends start at 1, and this class
        /// only stores them.
        /// </summary>
        private bool _allCycle = true;
        private int _cycleFrom = 1;
        private int _cycleTo = 1;
        /// <summary>
        /// Selected Cycle fields. Init puts DfType.Chl back at the front if it is missing. When the
        /// title map was empty, SetDefaultParam rebuilds the list from the map's keys.
        /// </summary>
        private List<DfType> _listCycleDisplay = new List<DfType>();
        private List<DfType> _listAllCycleDisplay = new List<DfType>();
        private Dictionary<DfType, string> _dicCycleDisplayTitle = new Dictionary<DfType, string>();
        /// <summary>
        /// Starting row used when cycle data is written out. It defaults to 1.
        /// </summary>
        private int _cycleDataStartRow = 1;
        private Dictionary<DfType, UnitIndex> _dicCycleUnit = new Dictionary<DfType, UnitIndex>();
        private Dictionary<DfType, string> _dicCycleRadio = new Dictionary<DfType, string>();
        private Dictionary<DfType, DataTypes> _dicCycleDataType = new Dictionary<DfType, DataTypes>();
        /// <summary>
        /// Capacity fading rate as a whole-number percent. It defaults to 1 and has no range check
        /// here.
        /// </summary>
        private int _cycleCapFadingRate = 1;
        /// <summary>
        /// Units for specific capacity and specific energy. They start as Ah_g and Wh_g, the same
        /// units SetDefaultParam gives ChgSpecCap, DchgSpecCap, ChgSpecEng and DchgSpecEng in the
        /// cycle unit map.
        /// </summary>
        private UnitIndex _CycSpecCapUnit = UnitIndex.Ah_g;
        private UnitIndex _CycSpecEngUnit = UnitIndex.Wh_g;

        /// <summary>
        /// Step range and step-type switches. Every flag starts true and both range ends start at
        /// 1.
        /// </summary>
        private bool _allStep = true;
        private int _stepFrom = 1;
        private int _stepTo = 1;
        private bool _allStepType = true;
        private bool _chgStepType = true;
        private bool _dchgStepType = true;
        /// <summary>
        /// Selected Step fields. Init keeps DfType.Chl at the front, as it does for the Cycle list.
        /// </summary>
        private List<DfType> _listStepDisplay = new List<DfType>();
        private List<DfType> _listAllStepDisplay = new List<DfType>();
        private Dictionary<DfType, string> _dicStepDisplayTitle = new Dictionary<DfType, string>();
        /// <summary>
        /// Starting row used when step data is written out. It defaults to 1.
        /// </summary>
        private int _stepDataStartRow = 1;
        private Dictionary<DfType, UnitIndex> _dicStepUnit = new Dictionary<DfType, UnitIndex>();
        private Dictionary<DfType, string> _dicStepRadio = new Dictionary<DfType, string>();
        private Dictionary<DfType, DataTypes> _dicStepDataType = new Dictionary<DfType, DataTypes>();
        private ExportEnum.StepNameType _stepStepName;

        /// <summary>
        /// Cycle range, step range and step-type switches for the Record section. The defaults
        /// match the Step section: every flag true and every bound 1.
        /// </summary>
        private bool _allCycleInRecord = true;
        private int _cycleFromInRecord = 1;
        private int _cycleToInRecord = 1;
        private bool _allStepInRecord = true;
        private int _stepFromInRecord = 1;
        private int _stepToInRecord = 1;
        private bool _allStepTypeInRecord = true;
        private bool _chgStepTypeInRecord = true;
        private bool _dchgStepTypeInRecord = true;
        /// <summary>
        /// Selected Record fields, exposed through the property ListRecordDisplay. Init puts
        /// DfType.Chl at its front if it is missing.
        /// </summary>
        private List<DfType> _listDetailDisplay = new List<DfType>();
        private List<DfType> _listAllDetailDisplay = new List<DfType>();
        private Dictionary<DfType, string> _dicRecordDisplayTitle = new Dictionary<DfType, string>();
        /// <summary>
        /// Starting row used when record data is written out. It defaults to 1.
        /// </summary>
        private int _detailDataStartRow = 1;
        private Dictionary<DfType, UnitIndex> _dicRecordUnit = new Dictionary<DfType, UnitIndex>();
        private Dictionary<DfType, string> _dicRecordRadio = new Dictionary<DfType, string>();
        private Dictionary<DfType, DataTypes> _dicRecordDataType = new Dictionary<DfType, DataTypes>();
        private ExportEnum.StepNameType _recorStepName;

        /// <summary>
        /// Selected and full Log field lists. Init makes sure Log.Chl is in the selected list.
        /// </summary>
        private List<ExportEnum.Log> _listLogDisplay = new List<ExportEnum.Log>();
        private List<ExportEnum.Log> _listAllLogDisplay = new List<ExportEnum.Log>();
        private Dictionary<ExportEnum.Log, string> _dicLogDisplayTitle = new Dictionary<ExportEnum.Log, string>();
        private Dictionary<ExportEnum.Log, UnitIndex> _dicLogUnit = new Dictionary<ExportEnum.Log, UnitIndex>();
        private Dictionary<ExportEnum.Log, string> _dicLogRadio = new Dictionary<ExportEnum.Log, string>();
        /// <summary>
        /// Data type for each Log field. Like the other data-type maps, Init leaves it without a
        /// null guard.
        /// </summary>
        private Dictionary<ExportEnum.Log, DataTypes> _dicLogDataType = new Dictionary<ExportEnum.Log, DataTypes>();

        /// <summary>
        /// DevInfo field lists and maps. Unlike the other lists, Init forces no key column into the
        /// selected list.
        /// </summary>
        private List<ExportEnum.DevInfo> _listDevInfoDisplay = new List<ExportEnum.DevInfo>();
        private List<ExportEnum.DevInfo> _listAllDevInfoDisplay = new List<ExportEnum.DevInfo>();
        private Dictionary<ExportEnum.DevInfo, string> _dicDevInfoDisplayTitle = new Dictionary<ExportEnum.DevInfo, string>();
        private Dictionary<ExportEnum.DevInfo, UnitIndex> _dicDevInfoUnit = new Dictionary<ExportEnum.DevInfo, UnitIndex>();
        private Dictionary<ExportEnum.DevInfo, string> _dicDevInfoRadio = new Dictionary<ExportEnum.DevInfo, string>();
        private Dictionary<ExportEnum.DevInfo, DataTypes> _dicDevInfoDataType = new Dictionary<ExportEnum.DevInfo, DataTypes>();

        /// <summary>
        /// Connection settings. CheckParam checks them only when some enabled section exports to
        /// SQL. The host alone has a non-empty default, so an unedited object fails that check on
        /// the database name, user, password and port. The port is a string, and only its blankness
        /// is tested.
        /// </summary>
        private string _sqlIP = "127.0.0.1";
        private string _sqlName = "";
        private string _sqlUser = "";
        private string _sqlPwd = "";
        private string _sqlPort = "";
        /// <summary>
        /// Switches for creating tables and columns automatically. Both start false, since no
        /// initializer sets them.
        /// </summary>
        private bool _autoCreateTable;
        private bool _autoCreateTableColumn;
        /// <summary>
        /// Table character set. It starts empty, and SetDefaultParam does not change it.
        /// </summary>
        private string _SqlCharacter = string.Empty;

        /// <summary>
        /// Request parameter lists and the map from each parameter to its displayed name. Init
        /// replaces nulls in all three.
        /// </summary>
        private List<RequestParamType> _listRequestType = new List<RequestParamType>();
        private List<RequestParamType> _listAllRequestType = new List<RequestParamType>();
        private Dictionary<RequestParamType, string> _dicRequestParam = new Dictionary<RequestParamType, string>();
        /// <summary>
        /// Response fields and values. Init does not repair these two if a loaded file makes them
        /// null.
        /// </summary>
        private List<string> _listResponseSuccessType = new List<string>();
        private Dictionary<string, string> _dicResponseSuccessParam = new Dictionary<string, string>();

        #endregion

        #region 变量

        #region 通道状态导出界面

        /// <summary>
        /// Turning this off removes ChlStatus from both HaveExportSql and CheckParam, so its
        /// settings are not checked at all.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要通道状态
        /// </summary>
        public bool HasChlStatus
        {
            get { return _hasChlStatus; }
            set { _hasChlStatus = value; }
        }

        /// <summary>
        /// CheckChlStatusParam rejects a blank value only when ChlStatusExportType is ExportSql.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 通道状态导出数据库表名字
        /// </summary>
        public string ChlStatusTableName
        {
            get { return _chlStatusTableName; }
            set { _chlStatusTableName = value; }
        }

        /// <summary>
        /// Selects which target must be filled. ExportSql needs ChlStatusTableName and
        /// InterfaceUpload needs ChlStatusUrl. SetDefaultParam turns None into InterfaceUpload.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 导出类型列表
        /// </summary>
        public ExportType ChlStatusExportType
        {
            get { return _chlStatusExportType; }
            set { _chlStatusExportType = value; }
        }

        /// <summary>
        /// CheckChlStatusParam requires this only for InterfaceUpload. It is the only section URL
        /// that SetDefaultParam fills when it is blank.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 服务器URL名字
        /// </summary>
        public string ChlStatusUrl
        {
            get { return _chlStatusUrl; }
            set { _chlStatusUrl = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 当前接口url的方法名
        /// </summary>
        public string ChlStatuMethodName
        {
            get { return _chlStatuMethodName; }
            set { _chlStatuMethodName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要发送通道状态数据到Webserver
        /// </summary>
        public bool bChlStatusWebserver
        {
            get { return _bChlStatusWebserver; }
            set { _bChlStatusWebserver = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 通道状态TableType
        /// </summary>
        public TableType ChlStatusTableType
        {
            get { return _chlStatusTableType; }
            set { _chlStatusTableType = value; }
        }

        #endregion

        #region 工步设定导出界面

        /// <summary>
        /// Disabling StepSet skips CheckStepSetParam and leaves the section out of HaveExportSql.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要导出工步设定
        /// </summary>
        public bool HasStepSet
        {
            get { return _hasStepSet; }
            set { _hasStepSet = value; }
        }

        /// <summary>
        /// Required only when StepSetExportType is ExportSql. A blank value is restored to
        /// "schedule" by SetDefaultParam.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 导出数据库表名字
        /// </summary>
        public string StepSetTableName
        {
            get { return _stepSetTableName; }
            set { _stepSetTableName = value; }
        }

        /// <summary>
        /// SetDefaultParam turns None into ExportSql for this section.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 导出类型列表
        /// </summary>
        public ExportType StepSetExportType
        {
            get { return _stepSetExportType; }
            set { _stepSetExportType = value; }
        }

        /// <summary>
        /// Required only for InterfaceUpload. No default is ever written, so upload needs a URL
        /// from the user.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 服务器URL名字
        /// </summary>
        public string StepSetUrl
        {
            get { return _stepSetUrl; }
            set { _stepSetUrl = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 当前接口url的方法名
        /// </summary>
        public string StepSetMethodName
        {
            get { return _StepSetMethodName; }
            set { _StepSetMethodName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要发送工步设定数据到Webserver
        /// </summary>
        public bool bStepSetWebserver
        {
            get { return _bStepSetWebserver; }
            set { _bStepSetWebserver = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 工步设定TableType
        /// </summary>
        public TableType StepSetTableType
        {
            get { return _stepSetTableType; }
            set { _stepSetTableType = value; }
        }

        #endregion

        #region 循环导出界面

        /// <summary>
        /// Disabling Cycle skips CheckCycleParam and leaves the section out of HaveExportSql.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要导出循环数据
        /// </summary>
        public bool HasCycle
        {
            get { return _hasCycle; }
            set { _hasCycle = value; }
        }

        /// <summary>
        /// Checked for blankness only under ExportSql. SetDefaultParam restores "cycle".
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 循环导出数据库表名字
        /// </summary>
        public string CycleTableName
        {
            get { return _cycleTableName; }
            set { _cycleTableName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 导出类型列表
        /// </summary>
        public ExportType CycleExportType
        {
            get { return _cycleExportType; }
            set { _cycleExportType = value; }
        }

        /// <summary>
        /// Required only for InterfaceUpload, and it has no default value.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 服务器URL名字
        /// </summary>
        public string CycleUrl
        {
            get { return _cycleUrl; }
            set { _cycleUrl = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 当前接口url的方法名
        /// </summary>

        public string CycleMethodName
        {
            get { return _CycleMethodName; }
            set { _CycleMethodName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要发送循环数据到Webserver
        /// </summary>
        public bool bCycleWebserver
        {
            get { return _bCycleWebserver; }
            set { _bCycleWebserver = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 循环TableType
        /// </summary>
        public TableType CycleTableType
        {
            get { return _cycleTableType; }
            set { _cycleTableType = value; }
        }

        #endregion

        #region 工步导出界面

        /// <summary>
        /// Disabling Step skips CheckStepParam and leaves the section out of HaveExportSql.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要导出工步数据
        /// </summary>
        public bool HasStep
        {
            get { return _hasStep; }
            set { _hasStep = value; }
        }

        /// <summary>
        /// Checked only under ExportSql. SetDefaultParam restores "step" when it is blank.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 导出数据库表名字
        /// </summary>
        public string StepTableName
        {
            get { return _stepTableName; }
            set { _stepTableName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 导出类型列表
        /// </summary>
        public ExportType StepExportType
        {
            get { return _stepExportType; }
            set { _stepExportType = value; }
        }

        /// <summary>
        /// Required only for InterfaceUpload, and it has no default value.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 服务器URL名字
        /// </summary>
        public string StepUrl
        {
            get { return _stepUrl; }
            set { _stepUrl = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 当前接口url的方法名
        /// </summary>
        public string StepMethodName
        {
            get { return _StepMethodName; }
            set { _StepMethodName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要发送工步数据到Webserver
        /// </summary>
        public bool bStepWebserver
        {
            get { return _bStepWebserver; }
            set { _bStepWebserver = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 工步TableType
        /// </summary>
        public TableType StepTableType
        {
            get { return _stepTableType; }
            set { _stepTableType = value; }
        }

        #endregion

        #region 明细数据导出界面

        /// <summary>
        /// Disabling Record skips CheckRecordParam and its JSON rules, and leaves the section out
        /// of HaveExportSql.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要导出明细数据
        /// </summary>
        public bool HasRecord
        {
            get { return _hasRecord; }
            set { _hasRecord = value; }
        }

        /// <summary>
        /// Checked only under ExportSql. SetDefaultParam restores "record" when it is blank.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 导出数据库表名字
        /// </summary>
        public string RecordTableName
        {
            get { return _recordTableName; }
            set { _recordTableName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 导出类型列表
        /// </summary>
        public ExportType RecordExportType
        {
            get { return _recordExportType; }
            set { _recordExportType = value; }
        }

        /// <summary>
        /// Required only for InterfaceUpload, and it has no default value.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 服务器URL名字
        /// </summary>
        public string RecordUrl
        {
            get { return _recordUrl; }
            set { _recordUrl = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 当前接口url的方法名
        /// </summary>
        public string RecordMethodName
        {
            get { return _RecordMethodName; }
            set { _RecordMethodName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要发送明细数据到Webserver
        /// </summary>
        public bool bRecordWebserver
        {
            get { return _bRecordWebserver; }
            set { _bRecordWebserver = value; }
        }


        [IniConventionalAttributes]
        /// <summary>
        /// 明细数据TableType
        /// </summary>
        public TableType RecordTableType
        {
            get { return _recordTableType; }
            set { _recordTableType = value; }
        }

        #endregion

        #region 日志导出界面

        /// <summary>
        /// Disabling Log skips CheckLogParam and leaves the section out of HaveExportSql.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 是否启动日志导出功能
        /// </summary>
        public bool HasLog
        {
            get { return _hasLog; }
            set { _hasLog = value; }
        }

        /// <summary>
        /// Checked only under ExportSql. SetDefaultParam restores "log" when it is blank.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 日志数据库表名字
        /// </summary>
        public string LogTableName
        {
            get { return _logTableName; }
            set { _logTableName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 导出类型
        /// </summary>
        public ExportType LogExportType
        {
            get { return _logExportType; }
            set { _logExportType = value; }
        }

        /// <summary>
        /// Required only for InterfaceUpload, and it has no default value.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// Web URL名字
        /// </summary>
        public string LogUrl
        {
            get { return _logUrl; }
            set { _logUrl = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 当前接口url的方法名
        /// </summary>
        public string LogMethodName
        {
            get { return _LogMethodName; }
            set { _LogMethodName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要发送日志数据到Webserver
        /// </summary>
        public bool bLogWebserver
        {
            get { return _bLogWebserver; }
            set { _bLogWebserver = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 日志的TableType
        /// </summary>
        public TableType LogTableType
        {
            get { return _logTableType; }
            set { _logTableType = value; }
        }

        #endregion


        #region 套件信息导出界面

        /// <summary>
        /// False on a new object. Setting it true brings CheckDevInfoParam into CheckParam, and
        /// with ExportSql also into HaveExportSql.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要导出套件信息
        /// </summary>
        public bool HasDevInfo
        {
            get { return _hasDevInfo; }
            set { _hasDevInfo = value; }
        }

        /// <summary>
        /// Checked only under ExportSql. A blank value is restored by SetDefaultParam.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 导出数据库表名字
        /// </summary>
        public string DevInfoTableName
        {
            get { return _DevInfoTableName; }
            set { _DevInfoTableName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 导出类型列表
        /// </summary>
        public ExportType DevInfoExportType
        {
            get { return _DevInfoExportType; }
            set { _DevInfoExportType = value; }
        }

        /// <summary>
        /// Required only for InterfaceUpload, which is this section's default type. Enabling
        /// DevInfo therefore needs a URL unless the export type is changed.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 服务器URL名字
        /// </summary>
        public string DevInfoUrl
        {
            get { return _DevInfoUrl; }
            set { _DevInfoUrl = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 套件信息的方法名
        /// </summary>
        public string DevInfoMethodName
        {
            get { return _DevInfoMethodName; }
            set { _DevInfoMethodName = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 是否需要发送套件信息数据到Webserver
        /// </summary>
        public bool bDevInfoWebserver
        {
            get { return _bDevInfoWebserver; }
            set { _bDevInfoWebserver = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 套件信息的TableType
        /// </summary>
        public TableType DevInfoTableType
        {
            get { return _DevInfoTableType; }
            set { _DevInfoTableType = value; }
        }

        #endregion

        /// <summary>
        /// A value loaded from settings does not survive SetDefaultParam, which assigns CC_DC.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 记录的循环编辑方式
        /// </summary>
        public CycleMode CycleModee
        {
            get { return _cycleMode; }
            set { _cycleMode = value; }
        }

        /// <summary>
        /// Read both here and as _sqlType in the section checks. TDengine adds the "ts" name ban
        /// and, for Record, the JSON rule; SQL Server adds only the Record JSON rule.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// SQL数据库类型
        /// </summary>
        public ExportEnum.DataBaseType SqlType
        {
            get { return _sqlType; }
            set { _sqlType = value; }
        }

        /// <summary>
        /// The setter stores whatever list it gets, null included. The Check and Get methods read
        /// the list without a null check, so a null makes them log an exception and fail or return
        /// empty until Init replaces it.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 通道状态数据表导出字段列表
        /// </summary>
        public List<ChlStatus> ListChlStatus
        {
            get { return _listChlStatus; }
            set { _listChlStatus = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 全部通道状态数据表的导出字段列表
        /// </summary>
        public List<ChlStatus> ListAllChlStatus
        {
            get { return _listAllChlStatus; }
            set { _listAllChlStatus = value; }
        }
        /// <summary>
        /// Init adds the PC_Name entry to this map without repairing a null first. When Init runs
        /// with bDefault false, the map must already exist; with bDefault true, SetDefaultParam
        /// creates it before that point.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的通道状态数据表字段对应的数据库字段名
        /// </summary>
        public Dictionary<ChlStatus, string> DicChlStatusTitle
        {
            get { return _dicChlStatusTitle; }
            set { _dicChlStatusTitle = value; }
        }
        /// <summary>
        /// SetDefaultParam reads Count here without a null guard, so Init's null repair must run
        /// before SetDefaultParam is called.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的通道状态通道状态数据表字段对应的单位
        /// </summary>
        public Dictionary<ChlStatus, UnitIndex> DicChlStatusUnit
        {
            get { return _dicChlStatusUnit; }
            set { _dicChlStatusUnit = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的通道状态通道状态数据表字段对应的小数位数
        /// </summary>
        public Dictionary<ChlStatus, string> DicChlStatusRadio
        {
            get { return _dicChlStatusRadio; }
            set { _dicChlStatusRadio = value; }
        }
        /// <summary>
        /// GetDefaultValue reads this map by key. A key that is missing returns an empty string,
        /// not an error.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 通道状态数据表导出字段的默认值列表
        /// </summary>
        public Dictionary<ChlStatus, string> DicChlStatusDefault
        {
            get { return _dicChlStatusDefault; }
            set { _dicChlStatusDefault = value; }
        }

        /// <summary>
        /// Not repaired by Init. GetChlStatusDataType's catch turns a null into a logged error and
        /// an empty result.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 数据库通道状态数据表导出数据类型
        /// </summary>
        public Dictionary<ChlStatus, DataTypes> DicChlStatusDataType
        {
            get { return _dicChlStatusDataType; }
            set { _dicChlStatusDataType = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 导出时对应Sql数据库表里面工步类型名
        /// </summary>
        public ExportEnum.StepNameType ChlStatusStepName
        {
            get { return _ChlStatusStepName; }
            set { _ChlStatusStepName = value; }
        }

        /// <summary>
        /// Init guarantees StepSet.Chl and StepSet.PC_Name are in this list, so the StepSet export
        /// always carries those two columns when their names are set.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 工步设定数据表导出字段列表
        /// </summary>
        public List<StepSet> ListStepSetDisplay
        {
            get { return _listStepSetDisplay; }
            set { _listStepSetDisplay = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 全部工步设定数据表的导出字段列表
        /// </summary>
        public List<StepSet> ListAllStepSetDisplay
        {
            get { return _listAllStepSetDisplay; }
            set { _listAllStepSetDisplay = value; }
        }
        /// <summary>
        /// As with the ChlStatus title map, Init reads this map directly, so with bDefault false it
        /// must not be null on entry.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的工步设定数据表字段对应的数据库字段名
        /// </summary>
        public Dictionary<StepSet, string> DicStepSetDisplayTitle
        {
            get { return _dicStepSetDisplayTitle; }
            set { _dicStepSetDisplayTitle = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的工步设定工步设定数据表字段对应的单位
        /// </summary>
        public Dictionary<StepSet, UnitIndex> DicStepSetUnit
        {
            get { return _dicStepSetUnit; }
            set { _dicStepSetUnit = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的工步设定数据库字段的小数位数
        /// </summary>
        public Dictionary<StepSet, string> DicStepSetRadio
        {
            get { return _dicStepSetRadio; }
            set { _dicStepSetRadio = value; }
        }

        /// <summary>
        /// Init replaces a null with an empty map. No default units are written to it.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 记录文件界面各字段对应的单位
        /// </summary>
        public Dictionary<RecordCndType, UnitIndex> DicRecordCndUnit
        {
            get { return _dicRecordCndUnit; }
            set { _dicRecordCndUnit = value; }
        }

        /// <summary>
        /// The four AutoParam properties carry IniJsonSerializeAttributes, while the other
        /// properties carry IniConventionalAttributes. Init does not check them for null.
        /// </summary>
        [IniJsonSerializeAttributes]
        /// <summary>
        /// 自动导出参数1
        /// </summary>
        public ExportEnum.AutoParam AutoParamConfig
        {
            get { return _AutoParam; }
            set { _AutoParam = value; }
        }

        [IniJsonSerializeAttributes]
        /// <summary>
        /// 自动导出参数2
        /// </summary>
        public ExportEnum.AutoParam AutoParamConfig2
        {
            get { return _AutoParam2; }
            set { _AutoParam2 = value; }
        }
        [IniJsonSerializeAttributes]
        /// <summary>
        /// 自动导出参数3
        /// </summary>
        public ExportEnum.AutoParam AutoParamConfig3
        {
            get { return _AutoParam3; }
            set { _AutoParam3 = value; }
        }
        [IniJsonSerializeAttributes]
        /// <summary>
        /// 自动导出参数4
        /// </summary>
        public ExportEnum.AutoParam AutoParamConfig4
        {
            get { return _AutoParam4; }
            set { _AutoParam4 = value; }
        }
        
        /// <summary>
        /// Auxiliary-channel counterpart of DicRecordCndUnit, kept as a separate map so the two
        /// sets of units do not share keys.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 辅助通道 记录各字段对应的单位
        /// </summary>
        public Dictionary<RecordCndType, UnitIndex> DicAuxRecordCndUnit
        {
            get { return _dicAuxRecordCndUnit; }
            set { _dicAuxRecordCndUnit = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 记录文件界面各字段的小数位数
        /// </summary>
        public Dictionary<RecordCndType, string> DicRecordCndRadio
        {
            get { return _dicRecordCndRadio; }
            set { _dicRecordCndRadio = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 记录文件中辅助通道的小数位数
        /// </summary>
        public Dictionary<RecordCndType, string> DicAuxRecordCndRadio
        {
            get { return _dicAuxRecordCndRadio; }
            set { _dicAuxRecordCndRadio = value; }
        }

        /// <summary>
        /// Read only through GetStepSetDataType, which filters it by the selected StepSet fields.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 数据库工步设定数据表导出数据类型
        /// </summary>
        public Dictionary<StepSet, DataTypes> DicStepSetDataType
        {
            get { return _dicStepSetDataType; }
            set { _dicStepSetDataType = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 导出时对应Sql数据库表里面工步类型名
        /// </summary>
        public ExportEnum.StepNameType StepSetStepName
        {
            get { return _stepSetStepName; }
            set { _stepSetStepName = value; }
        }

        /// <summary>
        /// Keyed by the integer value of a StepNameTypeAll member. Init rebuilds it only when it is
        /// empty, so a loaded map with at least one entry is kept as it is.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 全称字符列表
        /// </summary>
        public Dictionary<int, string> DicStepTypeFullName
        {
            get { return _dicStepTypeFullName; }
            set { _dicStepTypeFullName = value; }
        }

        /// <summary>
        /// Filled by Init with each member's short text, independently of the full-name map.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 简称字符列表
        /// </summary>
        public Dictionary<int, string> DicStepTypeSimpleName
        {
            get { return _dicStepTypeSimpleName; }
            set { _dicStepTypeSimpleName = value; }
        }

        /// <summary>
        /// Switch that sits alongside CycleFrom and CycleTo. This class stores all three values
        /// without comparing them.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据项导出界面是否全部循环开关
        /// </summary>
        public bool AllCycle
        {
            get { return _allCycle; }
            set { _allCycle = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据项导出界面导出起始循环
        /// </summary>
        public int CycleFrom
        {
            get { return _cycleFrom; }
            set { _cycleFrom = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据项导出界面导出截止循环
        /// </summary>
        public int CycleTo
        {
            get { return _cycleTo; }
            set { _cycleTo = value; }
        }
        /// <summary>
        /// Selected Cycle fields. Contains and EnableTmpBuf search this list together with the Step
        /// and Record selections.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据库导出计数器列表
        /// </summary>
        public List<DfType> ListCycleDisplay
        {
            get { return _listCycleDisplay; }
            set { _listCycleDisplay = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 全部循环数据库导出计数器列表(可自动循环数据表的导出字段列表)
        /// </summary>
        public List<DfType> ListAllCycleDisplay
        {
            get { return _listAllCycleDisplay; }
            set { _listAllCycleDisplay = value; }
        }
        /// <summary>
        /// Same precondition as the other title maps: with bDefault false, Init reads it directly,
        /// so it must not be null.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据库当前选择的计数器对应的数据库字段中文名
        /// </summary>
        public Dictionary<DfType, string> DicCycleDisplayTitle
        {
            get { return _dicCycleDisplayTitle; }
            set { _dicCycleDisplayTitle = value; }
        }
        /// <summary>
        /// Starting row used when cycle data is written out. It is 1 unless changed.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据库数据写入EXCEL时的起始行
        /// </summary>
        public int CycleDataStartRow
        {
            get { return _cycleDataStartRow; }
            set { _cycleDataStartRow = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据库当前选择的计数器对应的数据库字段中文名的单位
        /// </summary>
        public Dictionary<DfType, UnitIndex> DicCycleUnit
        {
            get { return _dicCycleUnit; }
            set { _dicCycleUnit = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据库导出字段小数位数
        /// </summary>
        public Dictionary<DfType, string> DicCycleRadio
        {
            get { return _dicCycleRadio; }
            set { _dicCycleRadio = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据项导出界面导出数据类型
        /// </summary>
        public Dictionary<DfType, DataTypes> DicCycleDataType
        {
            get { return _dicCycleDataType; }
            set { _dicCycleDataType = value; }
        }

        /// <summary>
        /// Whole-number percent with no range check in this class.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据库导出容量衰减率 单位%
        /// </summary>
        public int CycleCapFadingRate
        {
            get { return _cycleCapFadingRate; }
            set { _cycleCapFadingRate = value; }
        }
        /// <summary>
        /// Starts as Ah_g, matching the default specific-capacity units in the cycle unit map.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据项导出界面导出容量比容量单位(Ah/g)
        /// </summary>
        public UnitIndex CycSpecCapUnit
        {
            get { return _CycSpecCapUnit; }
            set { _CycSpecCapUnit = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 循环数据项导出界面导出能量比容量单位(Wh/g)
        /// </summary>
        public UnitIndex CycSpecEngUnit
        {
            get { return _CycSpecEngUnit; }
            set { _CycSpecEngUnit = value; }
        }

        /// <summary>
        /// True by default. StepFrom and StepTo start at 1 and are only stored here.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据项导出界面是否全工步
        /// </summary>
        public bool AllStep
        {
            get { return _allStep; }
            set { _allStep = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据项导出界面导出起始工步
        /// </summary>
        public int StepFrom
        {
            get { return _stepFrom; }
            set { _stepFrom = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据项导出界面导出截止工步
        /// </summary>
        public int StepTo
        {
            get { return _stepTo; }
            set { _stepTo = value; }
        }
        /// <summary>
        /// Step-type switches; all three start true.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据项导出界面选择工步类型开关
        /// </summary>
        public bool AllStepType
        {
            get { return _allStepType; }
            set { _allStepType = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据项导出界面选择充电开关
        /// </summary>
        public bool ChgStepType
        {
            get { return _chgStepType; }
            set { _chgStepType = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据项导出界面选择放电开关
        /// </summary>
        public bool DChgStepType
        {
            get { return _dchgStepType; }
            set { _dchgStepType = value; }
        }
        /// <summary>
        /// Init keeps DfType.Chl at the front of this list.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据库导出计数器列表
        /// </summary>
        public List<DfType> ListStepDisplay
        {
            get { return _listStepDisplay; }
            set { _listStepDisplay = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 全部工步数据库导出计数器列表(可自动循环数据表的导出字段列表)
        /// </summary>
        public List<DfType> ListAllStepDisplay
        {
            get { return _listAllStepDisplay; }
            set { _listAllStepDisplay = value; }
        }
        /// <summary>
        /// Same precondition as the other title maps when Init runs with bDefault false.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据库当前选择的计数器对应的数据库字段中文名
        /// </summary>
        public Dictionary<DfType, string> DicStepDisplayTitle
        {
            get { return _dicStepDisplayTitle; }
            set { _dicStepDisplayTitle = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据库数据写入EXCEL时的起始行
        /// </summary>
        public int StepDataStartRow
        {
            get { return _stepDataStartRow; }
            set { _stepDataStartRow = value; }
        }
        /// <summary>
        /// SetDefaultParam gives StepTime the unit us and chgTime and dchgTime the unit ms, so step
        /// time values and charge or discharge time values use different units.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据库当前选择的计数器对应的数据库字段中文名的单位
        /// </summary>
        public Dictionary<DfType, UnitIndex> DicStepUnit
        {
            get { return _dicStepUnit; }
            set { _dicStepUnit = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据库导出字段小数位数
        /// </summary>
        public Dictionary<DfType, string> DicStepRadio
        {
            get { return _dicStepRadio; }
            set { _dicStepRadio = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 工步数据项导出界面导出数据类型
        /// </summary>
        public Dictionary<DfType, DataTypes> DicStepDataType
        {
            get { return _dicStepDataType; }
            set { _dicStepDataType = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 导出时对应Sql数据库表里面工步类型名
        /// </summary>
        public ExportEnum.StepNameType StepStepName
        {
            get { return _stepStepName; }
            set { _stepStepName = value; }
        }
        /// <summary>
        /// Record-section range switches and bounds. They mirror the Step section's defaults.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面是否全循环
        /// </summary>
        public bool AllCycleInRecord
        {
            get { return _allCycleInRecord; }
            set { _allCycleInRecord = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面导出起始循环
        /// </summary>
        public int CycleFromInRecord
        {
            get { return _cycleFromInRecord; }
            set { _cycleFromInRecord = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面导出截止循环
        /// </summary>
        public int CycleToInRecord
        {
            get { return _cycleToInRecord; }
            set { _cycleToInRecord = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面是否全工步
        /// </summary>
        public bool AllStepInRecord
        {
            get { return _allStepInRecord; }
            set { _allStepInRecord = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面导出起始工步
        /// </summary>
        public int StepFromInRecord
        {
            get { return _stepFromInRecord; }
            set { _stepFromInRecord = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面导出截止工步
        /// </summary>
        public int StepToInRecord
        {
            get { return _stepToInRecord; }
            set { _stepToInRecord = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面选择工步类型开关
        /// </summary>
        public bool AllStepTypeInRecord
        {
            get { return _allStepTypeInRecord; }
            set { _allStepTypeInRecord = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面选择充电开关
        /// </summary>
        public bool ChgStepTypeInRecord
        {
            get { return _chgStepTypeInRecord; }
            set { _chgStepTypeInRecord = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据项导出界面选择放电开关
        /// </summary>
        public bool DChgStepTypeInRecord
        {
            get { return _dchgStepTypeInRecord; }
            set { _dchgStepTypeInRecord = value; }
        }
        /// <summary>
        /// Backed by _listDetailDisplay. CheckRecordParam, GetRecordExport, GetRecordDataType,
        /// Contains and EnableTmpBuf all read the record selection through this property.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据库导出计数器列表
        /// </summary>
        public List<DfType> ListRecordDisplay
        {
            get { return _listDetailDisplay; }
            set { _listDetailDisplay = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 全部记录数据库导出计数器列表(可自动循环数据表的导出字段列表)
        /// </summary>
        public List<DfType> ListAllDetailDisplay
        {
            get { return _listAllDetailDisplay; }
            set { _listAllDetailDisplay = value; }
        }
        /// <summary>
        /// In this map RecordID holds "seq_id" and seqID holds "record_id", the reverse of how the
        /// Cycle and Step maps use seqID.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据库当前选择的计数器对应的数据库字段中文名
        /// </summary>
        public Dictionary<DfType, string> DicRecordDisplayTitle
        {
            get { return _dicRecordDisplayTitle; }
            set { _dicRecordDisplayTitle = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据库数据写入EXCEL时的起始行
        /// </summary>
        public int DetailDataStartRow
        {
            get { return _detailDataStartRow; }
            set { _detailDataStartRow = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据库当前选择的计数器对应的数据库字段中文名的单位
        /// </summary>
        public Dictionary<DfType, UnitIndex> DicRecordUnit
        {
            get { return _dicRecordUnit; }
            set { _dicRecordUnit = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 记录数据库导出字段小数位数
        /// </summary>
        public Dictionary<DfType, string> DicRecordRadio
        {
            get { return _dicRecordRadio; }
            set { _dicRecordRadio = value; }
        }

        /// <summary>
        /// GetRecordDataType reads this map, and CheckRecordParam uses the result to refuse a
        /// JSON-typed DBCSig on SQL Server and TDengine.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 原始数据数据导出界面原始数据项导出界面导出数据类型
        /// </summary>
        public Dictionary<DfType, DataTypes> DicRecordDataType
        {
            get { return _dicRecordDataType; }
            set { _dicRecordDataType = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 导出时对应Sql数据库表里面工步类型名
        /// </summary>
        public ExportEnum.StepNameType RecorStepName
        {
            get { return _recorStepName; }
            set { _recorStepName = value; }
        }

        /// <summary>
        /// Init keeps Log.Chl in this selected list.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 日志数据表导出字段列表
        /// </summary>
        public List<ExportEnum.Log> ListLogDisplay
        {
            get { return _listLogDisplay; }
            set { _listLogDisplay = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 全部日志数据表的导出字段列表
        /// </summary>
        public List<ExportEnum.Log> ListAllLogDisplay
        {
            get { return _listAllLogDisplay; }
            set { _listAllLogDisplay = value; }
        }
        /// <summary>
        /// Same precondition as the other title maps when Init runs with bDefault false.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的日志数据表字段对应的数据库字段名
        /// </summary>
        public Dictionary<ExportEnum.Log, string> DicLogDisplayTitle
        {
            get { return _dicLogDisplayTitle; }
            set { _dicLogDisplayTitle = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的日志日志数据表字段对应的单位
        /// </summary>
        public Dictionary<ExportEnum.Log, UnitIndex> DicLogUnit
        {
            get { return _dicLogUnit; }
            set { _dicLogUnit = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的日志数据库字段的小数位数
        /// </summary>
        public Dictionary<ExportEnum.Log, string> DicLogRadio
        {
            get { return _dicLogRadio; }
            set { _dicLogRadio = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 数据库日志数据表导出数据类型
        /// </summary>
        public Dictionary<ExportEnum.Log, DataTypes> DicLogDataType
        {
            get { return _dicLogDataType; }
            set { _dicLogDataType = value; }
        }

        /// <summary>
        /// No column is forced into this list, so an empty DevInfo selection still passes
        /// CheckDevInfoParam's blank-name check.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// DevInfo数据表导出字段列表
        /// </summary>
        public List<ExportEnum.DevInfo> ListDevInfoDisplay
        {
            get { return _listDevInfoDisplay; }
            set { _listDevInfoDisplay = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 全部DevInfo数据表的导出字段列表
        /// </summary>
        public List<ExportEnum.DevInfo> ListAllDevInfoDisplay
        {
            get { return _listAllDevInfoDisplay; }
            set { _listAllDevInfoDisplay = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的DevInfo数据表字段对应的数据库字段名
        /// </summary>
        public Dictionary<ExportEnum.DevInfo, string> DicDevInfoDisplayTitle
        {
            get { return _dicDevInfoDisplayTitle; }
            set { _dicDevInfoDisplayTitle = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的DevInfo数据表字段对应的单位
        /// </summary>
        public Dictionary<ExportEnum.DevInfo, UnitIndex> DicDevInfoUnit
        {
            get { return _dicDevInfoUnit; }
            set { _dicDevInfoUnit = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 当前选择的DevInfo数据库字段的小数位数
        /// </summary>
        public Dictionary<ExportEnum.DevInfo, string> DicDevInfoRadio
        {
            get { return _dicDevInfoRadio; }
            set { _dicDevInfoRadio = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 数据库DevInfo数据表导出数据类型
        /// </summary>
        public Dictionary<ExportEnum.DevInfo, DataTypes> DicDevInfoDataType
        {
            get { return _dicDevInfoDataType; }
            set { _dicDevInfoDataType = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// Sql数据库IP
        /// </summary>
        public string SqlIP
        {
            get { return _sqlIP; }
            set { _sqlIP = value; }
        }
        /// <summary>
        /// Always required for SQL export, whatever the database type.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// Sql数据库的模式名称
        /// </summary>
        public string SqlName
        {
            get { return _sqlName; }
            set { _sqlName = value; }
        }
        /// <summary>
        /// CheckParam requires this only for MySql, SqlServer and TDengine.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// Sql数据库的登陆用户名
        /// </summary>
        public string SqlUser
        {
            get { return _sqlUser; }
            set { _sqlUser = value; }
        }
        /// <summary>
        /// Required under the same three database types as SqlUser. It is kept as a plain string
        /// property.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// Sql数据库的登陆密码
        /// </summary>
        public string SqlPwd
        {
            get { return _sqlPwd; }
            set { _sqlPwd = value; }
        }
        /// <summary>
        /// Required for any SQL export. The value is a string, and CheckParam tests only that it is
        /// not blank.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// Sql数据库的访问的端口号
        /// </summary>
        public string SqlPort
        {
            get { return _sqlPort; }
            set { _sqlPort = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 自动创建表开关
        /// </summary>
        public bool AutoCreateTable
        {
            get { return _autoCreateTable; }
            set { _autoCreateTable = value; }
        }
        [IniConventionalAttributes]
        /// <summary>
        /// 自动创建表字段开关
        /// </summary>
        public bool AutoCreateTableColumn
        {
            get { return _autoCreateTableColumn; }
            set { _autoCreateTableColumn = value; }
        }

        /// <summary>
        /// Starts empty, and no method in this class gives it a default.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// 表字符集编码
        /// </summary>
        public string SqlCharacter
        {
            get { return _SqlCharacter; }
            set { _SqlCharacter = value; }
        }

        /// <summary>
        /// Init replaces a null with an empty list.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// Webserver请求参数
        /// </summary>
        public List<RequestParamType> ListRequestType
        {
            get { return _listRequestType; }
            set { _listRequestType = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// Webserver请求参数
        /// </summary>
        public List<RequestParamType> ListAllRequestType
        {
            get { return _listAllRequestType; }
            set { _listAllRequestType = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 每一个请求参数显示在窗体上的参数名
        /// </summary>
        public Dictionary<RequestParamType, string> DicRequestParam
        {
            get { return _dicRequestParam; }
            set { _dicRequestParam = value; }
        }

        /// <summary>
        /// Init does not repair these response members, so a loaded null stays null.
        /// </summary>
        [IniConventionalAttributes]
        /// <summary>
        /// Webserver响应的属性行
        /// </summary>
        public List<string> ListResponseSuccessType
        {
            get { return _listResponseSuccessType; }
            set { _listResponseSuccessType = value; }
        }

        [IniConventionalAttributes]
        /// <summary>
        /// 返回
        /// </summary>
        public Dictionary<string, string> DicResponseSuccessParam
        {
            get { return _dicResponseSuccessParam; }
            set { _dicResponseSuccessParam = value; }
        }
        #endregion

        #region 函数
        /// <summary>
        /// 深度复制
        /// </summary>
        /// <returns>副本</returns>
        public ExportSet Clone()
        {
            // Copies the whole settings object through the serializer, which is why the class is
            // marked Serializable; every field added here must be serializable too, or Clone
            // breaks.
            return Serializer.CloneObject(this);
        }

        /// <summary>
        /// 初始化导出配置文件对象
        /// </summary>
        public void Init(bool bDefault = false)
        {
            // A settings file may lack these members, and deserialization then leaves them null.
            // Each one is replaced by an empty collection here, because SetDefaultParam and the
            // Check methods read Count and Contains on them without a null check of their own.
            if (_listChlStatus == null)
            {
                _listChlStatus = new List<ExportEnum.ChlStatus>();
            }
            if (_listAllChlStatus == null)
            {
                _listAllChlStatus = new List<ChlStatus>();
            }
            if (_dicChlStatusUnit == null)
            {
                _dicChlStatusUnit = new Dictionary<ExportEnum.ChlStatus, UnitIndex>();
            }
            if (_dicChlStatusRadio == null)
            {
                _dicChlStatusRadio = new Dictionary<ExportEnum.ChlStatus, string>();
            }
            // All the per-section unit and decimal-place maps must be repaired here, because
            // SetDefaultParam reads their Count directly. A null left behind would throw inside
            // its try block and stop every later default.
            if (_dicChlStatusDefault == null)
            {
                _dicChlStatusDefault = new Dictionary<ChlStatus, string>();
            }
            // This repair must run before the two Contains checks just below, which would throw on
            // a null list.
            if (_listStepSetDisplay == null)
            {
                _listStepSetDisplay = new List<StepSet>();
            }
            // The channel column always comes first in the step plan field list, and the PC name
            // always comes second. The first insert must run before the second one, because index
            // 1 only exists once index 0 is filled.
            if (!_listStepSetDisplay.Contains(StepSet.Chl))
            {
                // Example: a loaded [Barcode, Index] becomes [Chl, Barcode, Index] and then [Chl,
                // PC_Name, Barcode, Index]. An empty list becomes [Chl], then [Chl, PC_Name],
                // because Insert at index 1 is allowed when the count is 1.
                _listStepSetDisplay.Insert(0, StepSet.Chl);
            }
            // If Chl was already in the list, this still inserts at index 1, so PC_Name lands
            // right after whatever entry is first.
            if (!_listStepSetDisplay.Contains(StepSet.PC_Name))
            {
                _listStepSetDisplay.Insert(1, StepSet.PC_Name);
            }

            if (_listAllStepSetDisplay == null)
            {
                _listAllStepSetDisplay = new List<StepSet>();
            }
            if (_dicStepSetUnit == null)
            {
                _dicStepSetUnit = new Dictionary<ExportEnum.StepSet, UnitIndex>();
            }

            if (_dicStepSetRadio == null)
            {
                _dicStepSetRadio = new Dictionary<StepSet, string>();
            }
            
            // Repaired before the Contains check below, which needs a list that is not null.
            if (_listCycleDisplay == null)
            {
                _listCycleDisplay = new List<DfType>();
            }

            // Every cycle, step, record and log export must carry the channel column, so it is put
            // back at the front if it is missing.
            if (!_listCycleDisplay.Contains(DfType.Chl))
            {
                // Example: [ccap, dcap] becomes [Chl, ccap, dcap]. If Chl is already present
                // anywhere in the list, it stays where it is.
                _listCycleDisplay.Insert(0, DfType.Chl);
            }

            if (_listAllCycleDisplay == null)
            {
                _listAllCycleDisplay = new List<DfType>();
            }
            if (_dicCycleUnit == null)
            {
                _dicCycleUnit = new Dictionary<DfType, UnitIndex>();
            }

            if (_dicCycleRadio == null)
            {
                _dicCycleRadio = new Dictionary<DfType, string>();
            }

            if (_listStepDisplay == null)
            {
                _listStepDisplay = new List<DfType>();
            }

            if (!_listStepDisplay.Contains(DfType.Chl))
            {
                // Same forced Chl column as the Cycle list, for the Step selection.
                _listStepDisplay.Insert(0, DfType.Chl);
            }

            if (_listAllStepDisplay == null)
            {
                _listAllStepDisplay = new List<DfType>();
            }
            if (_dicStepUnit == null)
            {
                _dicStepUnit = new Dictionary<DfType, UnitIndex>();
            }

            if (_dicStepRadio == null)
            {
                _dicStepRadio = new Dictionary<DfType, string>();
            }

            if (_listDetailDisplay == null)
            {
                _listDetailDisplay = new List<DfType>();
            }
            if (!_listDetailDisplay.Contains(DfType.Chl))
            {
                // Same forced Chl column for the Record selection, through the backing field of
                // ListRecordDisplay.
                _listDetailDisplay.Insert(0, DfType.Chl);
            }

            if (_listAllDetailDisplay == null)
            {
                _listAllDetailDisplay = new List<DfType>();
            }
            if (_dicRecordUnit == null)
            {
                _dicRecordUnit = new Dictionary<DfType, UnitIndex>();
            }

            if (_dicRecordRadio == null)
            {
                _dicRecordRadio = new Dictionary<DfType, string>();
            }

            // Record-condition unit and decimal maps get only null repair here, and no defaults
            // anywhere in this class.
            if (_dicRecordCndUnit == null)
            {
                _dicRecordCndUnit = new Dictionary<RecordCndType, UnitIndex>();
            }
            if (_dicAuxRecordCndUnit == null)
            {
                _dicAuxRecordCndUnit = new Dictionary<RecordCndType, UnitIndex>();
            }

            if (_dicRecordCndRadio == null)
            {
                _dicRecordCndRadio = new Dictionary<RecordCndType, string>();
            }
            if (_dicAuxRecordCndRadio == null)
            {
                _dicAuxRecordCndRadio = new Dictionary<RecordCndType, string>();
            }
            
            if (_listLogDisplay == null)
            {
                _listLogDisplay = new List<ExportEnum.Log>();
            }

            if (!_listLogDisplay.Contains(ExportEnum.Log.Chl))
            {
                // The Log enum has its own Chl member, separate from DfType.Chl.
                _listLogDisplay.Insert(0, ExportEnum.Log.Chl);
            }
            if (_listAllLogDisplay == null)
            {
                _listAllLogDisplay = new List<ExportEnum.Log>();
            }
            if (_dicLogUnit == null)
            {
                _dicLogUnit = new Dictionary<ExportEnum.Log, UnitIndex>();
            }

            if (_dicLogRadio == null)
            {
                _dicLogRadio = new Dictionary<ExportEnum.Log, string>();
            }

            // The device details list gets no forced key column, unlike the other sections.
            if (_listDevInfoDisplay == null)
            {
                _listDevInfoDisplay = new List<DevInfo>();
            }
            
            if (_listAllDevInfoDisplay == null)
            {
                _listAllDevInfoDisplay = new List<DevInfo>();
            }
            if (_dicDevInfoUnit == null)
            {
                _dicDevInfoUnit = new Dictionary<DevInfo, UnitIndex>();
            }

            if (_dicDevInfoRadio == null)
            {
                _dicDevInfoRadio = new Dictionary<DevInfo, string>();
            }
            // None is not a usable database type, so it falls back to MySQL, which is also the
            // field's own default.
            if (SqlType == DataBaseType.None)
            {
                SqlType = DataBaseType.MySql;
            }

            // Only the request collections are repaired. The response list and map keep whatever
            // was loaded.
            if (_listRequestType == null)
            {
                _listRequestType = new List<RequestParamType>();
            }
            if (_listAllRequestType == null)
            {
                _listAllRequestType = new List<RequestParamType>();
            }
            if (_dicRequestParam == null)
            {
                _dicRequestParam = new Dictionary<RequestParamType, string>();
            }
            
            // These two dictionaries are not null-checked above, so a settings file that sets them
            // to null makes this line throw. Filling happens only when they are empty, which keeps
            // any names a user has edited.
            if (_dicStepTypeSimpleName.Count == 0)
            {
                _dicStepTypeSimpleName = new Dictionary<int, string>();
                // One entry for each value of StepNameTypeAll, keyed by its integer value. The
                // loop starts from a new dictionary, so Add cannot hit a duplicate key.
                foreach (StepNameType.StepNameTypeAll v in Enum.GetValues(typeof(StepNameType.StepNameTypeAll))
                )
                {
                    _dicStepTypeSimpleName.Add((int)v, StepNameType.StepNameTypeSimpleText(v));
                }
            }

            // Same rebuild as for the short names, but with full-name text. The two maps are
            // filled separately, so one can be rebuilt while the other keeps loaded entries.
            if (_dicStepTypeFullName.Count == 0)
            {
                _dicStepTypeFullName = new Dictionary<int, string>();
                foreach (StepNameType.StepNameTypeAll v in Enum.GetValues(typeof(StepNameType.StepNameTypeAll)))
                {
                    _dicStepTypeFullName.Add((int)v, StepNameType.StepNameTypeFullNameText(v));
                }
            }

            // Defaults run before the helper titles below. When bDefault is true, an empty title
            // map gets the full default set first, and the checks below then only fill keys that
            // are still missing.
            if (bDefault)
            {
                SetDefaultParam();
            }

            #region 单位辅助设置

            #region 编号和pcname的辅助设置

            // Each section must map its PC name field to a column. The default name is added only
            // when the key is missing, so a user's own column name is kept.
            if (!_dicChlStatusTitle.ContainsKey(ChlStatus.PC_Name))
            {
                // No null repair for this map runs earlier in Init. Because SetDefaultParam fills
                // a title map only while it is empty, calling Init(false) on an empty map adds
                // this entry, and a later SetDefaultParam will not write the full default set.
                _dicChlStatusTitle[ChlStatus.PC_Name] = "computer_name";
            }

            // These PC_Name entries go into the title maps only. A section exports computer_name
            // only if PC_Name is also selected; StepSet is the one section whose list was forced
            // to contain it above.
            if (!_dicStepSetDisplayTitle.ContainsKey(StepSet.PC_Name))
            {
                _dicStepSetDisplayTitle[StepSet.PC_Name] = "computer_name";

            }

            if (!_dicCycleDisplayTitle.ContainsKey(DfType.PC_Name))
            {
                _dicCycleDisplayTitle[DfType.PC_Name] = "computer_name";
            }

            if (!_dicStepDisplayTitle.ContainsKey(DfType.PC_Name))
            {
                _dicStepDisplayTitle[DfType.PC_Name] = "computer_name";
            }

            if (!_dicRecordDisplayTitle.ContainsKey(DfType.PC_Name))
            {
                _dicRecordDisplayTitle[DfType.PC_Name] = "computer_name";
            }

            if (!_dicLogDisplayTitle.ContainsKey(ExportEnum.Log.PC_name))
            {
                // The Log enum spells this member PC_name, with a lower-case n.
                _dicLogDisplayTitle[ExportEnum.Log.PC_name] = "computer_name";
            }

            if (!_dicDevInfoDisplayTitle.ContainsKey(DevInfo.PC_Name))
            {
                // DevInfo also gets a computer_name entry, although its selected list receives no
                // forced fields.
                _dicDevInfoDisplayTitle[DevInfo.PC_Name] = "computer_name";
            }

            #endregion

            #region Test_ID 和 Test_Code 的字段辅助显示

            // test_id and seq_id are the common identity columns across sections. In the record
            // section the seq_id column is taken from RecordID, not from seqID.
            if (!_dicStepSetDisplayTitle.ContainsKey(StepSet.Test_ID))
            {
                // Like PC_Name, these id columns are added only to the maps. They join an export
                // only when the field is selected too.
                _dicStepSetDisplayTitle[StepSet.Test_ID] = "test_id";

            }
            
            if (!_dicStepSetDisplayTitle.ContainsKey(StepSet.data_no))
            {
                // In StepSet the seq_id column belongs to data_no. There is no seqID member here.
                _dicStepSetDisplayTitle[StepSet.data_no] = "seq_id";
            }


            if (!_dicCycleDisplayTitle.ContainsKey(DfType.Test_ID))
            {
                _dicCycleDisplayTitle[DfType.Test_ID] = "test_id";
            }

            
            if (!_dicCycleDisplayTitle.ContainsKey(DfType.seqID))
            {
                // Cycle uses seqID for seq_id, the same as the Step section below.
                _dicCycleDisplayTitle[DfType.seqID] = "seq_id";
            }

            if (!_dicStepDisplayTitle.ContainsKey(DfType.Test_ID))
            {
                _dicStepDisplayTitle[DfType.Test_ID] = "test_id";
            }

            if (!_dicStepDisplayTitle.ContainsKey(DfType.seqID))
            {
                _dicStepDisplayTitle[DfType.seqID] = "seq_id";
            }

            if (!_dicRecordDisplayTitle.ContainsKey(DfType.Test_ID))
            {
                _dicRecordDisplayTitle[DfType.Test_ID] = "test_id";
            }

            if (!_dicRecordDisplayTitle.ContainsKey(DfType.RecordID))
            {
                _dicRecordDisplayTitle[DfType.RecordID] = "seq_id";
            }

            if (!_dicLogDisplayTitle.ContainsKey(ExportEnum.Log.Data_No))
            {
                // In the Log section Data_No carries seq_id, matching the Log default map in
                // SetDefaultParam.
                _dicLogDisplayTitle[ExportEnum.Log.Data_No] = "seq_id";
            }

            if (!_dicLogDisplayTitle.ContainsKey(ExportEnum.Log.Test_ID))
            {
                _dicLogDisplayTitle[ExportEnum.Log.Test_ID] = "test_id";
            }


            #endregion

            #endregion
        }

        /// <summary>
        /// 设置默认参数
        /// </summary>
        public void SetDefaultParam()
        {
            // The whole method runs in one try block. An exception at any step is logged and not
            // rethrown, so the remaining defaults are skipped and the caller is not told.
            try
            {
                // This is set on every call, so it overwrites whatever cycle mode was loaded.
                _cycleMode = CycleMode.CC_DC;


                // Blank means null, empty or whitespace only. Example: "  " becomes
                // "channel_status", while "my_table" is kept.
                if (string.IsNullOrWhiteSpace(_chlStatusTableName))
                {
                    _chlStatusTableName = "channel_status";
                }

                if (string.IsNullOrWhiteSpace(_stepSetTableName))
                {
                    _stepSetTableName = "schedule";
                }

                if (string.IsNullOrWhiteSpace(_cycleTableName))
                {
                    _cycleTableName = "cycle";
                }

                if (string.IsNullOrWhiteSpace(_stepTableName))
                {
                    _stepTableName = "step";
                }

                if (string.IsNullOrWhiteSpace(_recordTableName))
                {
                    _recordTableName = "record";
                }
                if (string.IsNullOrWhiteSpace(_logTableName))
                {
                    _logTableName = "log";
                }

                // This default is spelled "DevInfo", while the field initializer uses "devInfo". A
                // cleared name therefore comes back with a different case than a new object would
                // have.
                if (string.IsNullOrWhiteSpace(_DevInfoTableName))
                {
                    _DevInfoTableName = "DevInfo";
                }

                // Only the host gets a real default. The four values below are turned into empty
                // strings.
                if (string.IsNullOrWhiteSpace(_sqlIP))
                {
                    _sqlIP = "127.0.0.1";
                }
                // These connection values become empty strings, which also turns null into empty.
                // They still fail the checks in CheckParam until a user fills them in.
                if (string.IsNullOrWhiteSpace(_sqlName))
                {
                    _sqlName = string.Empty;
                }
                if (string.IsNullOrWhiteSpace(_sqlUser))
                {
                    _sqlUser = string.Empty;
                }
                if (string.IsNullOrWhiteSpace(_sqlPwd))
                {
                    _sqlPwd = string.Empty;
                }
                if (string.IsNullOrWhiteSpace(_sqlPort))
                {
                    _sqlPort = string.Empty;
                }

                // Channel status and device details default to web upload. The other sections
                // default to SQL export, which matches the field initializers.
                if (ChlStatusExportType == ExportType.None)
                {
                    ChlStatusExportType = ExportType.InterfaceUpload;
                }

                if (StepSetExportType == ExportType.None)
                {
                    StepSetExportType = ExportType.ExportSql;
                }

                if (CycleExportType == ExportType.None)
                {
                    CycleExportType = ExportType.ExportSql;
                }

                if (StepExportType == ExportType.None)
                {
                    StepExportType = ExportType.ExportSql;
                }

                if (RecordExportType == ExportType.None)
                {
                    RecordExportType = ExportType.ExportSql;
                }

                if (LogExportType == ExportType.None)
                {
                    LogExportType = ExportType.ExportSql;
                }

                if (DevInfoExportType == ExportType.None)
                {
                    DevInfoExportType = ExportType.InterfaceUpload;
                }

        

                // Only the ChlStatus URL gets a default. The other six URLs stay blank, so any of
                // those sections set to upload fails its check until a URL is entered.
                if (string.IsNullOrWhiteSpace(ChlStatusUrl))
                {
                    ChlStatusUrl = "http://channel-api.example/ept/channel/api?wsdlpushRuntimeEquiptChannel";
                }

                #region 通道状态数据列表

                // This is the first place the title map gets a null repair. When bDefault is true,
                // Init relies on it before it adds its own PC_Name entry.
                if (_dicChlStatusTitle == null)
                {
                    _dicChlStatusTitle = new Dictionary<ChlStatus, string>();
                }
                // The full default column map is written only when the map is empty. The selected
                // field list is then rebuilt from the map's keys, so every default column starts
                // out selected and any earlier selection is discarded.
                if (_dicChlStatusTitle.Count == 0)
                {
                    // The default column names are all different and none is "ts", so a fresh map
                    // passes CheckChlStatusParam's duplicate and TDengine name checks.
                    _dicChlStatusTitle[ChlStatus.DevId] = "Device_Code";
                    _dicChlStatusTitle[ChlStatus.UnitId] = "Unit_Code";
                    _dicChlStatusTitle[ChlStatus.ChlId] = "Channel_Code";
                    _dicChlStatusTitle[ChlStatus.LocalIP] = "localIP";
                    _dicChlStatusTitle[ChlStatus.PC_Name] = "computer_name";
                    _dicChlStatusTitle[ChlStatus.Barcode] = "packBarCode";
                    _dicChlStatusTitle[ChlStatus.SystemStatus] = "systemStatus";
                    _dicChlStatusTitle[ChlStatus.SolutionName] = "solutionName";
                    _dicChlStatusTitle[ChlStatus.ProjectName] = "projectName";
                    _dicChlStatusTitle[ChlStatus.ProjectNO] = "projectNO";
                    _dicChlStatusTitle[ChlStatus.StepID] = "stepNO";
                    _dicChlStatusTitle[ChlStatus.CycleGroupNo] = "cycleGroupNO";
                    _dicChlStatusTitle[ChlStatus.CycleCount] = "cycleCount";
                    _dicChlStatusTitle[ChlStatus.StepTime] = "stepTime";
                    _dicChlStatusTitle[ChlStatus.TotalTime] = "totalTime";
                    _dicChlStatusTitle[ChlStatus.BtsSysState] = "btsSysState";
                    _dicChlStatusTitle[ChlStatus.BtsRunMode] = "btsRunMode";
                    _dicChlStatusTitle[ChlStatus.BtsControlMode] = "btsControlMode";
                    _dicChlStatusTitle[ChlStatus.Vol] = "voltage";
                    _dicChlStatusTitle[ChlStatus.Curr] = "current";
                    _dicChlStatusTitle[ChlStatus.Power] = "power";
                    _dicChlStatusTitle[ChlStatus.Cap] = "stepAH";
                    _dicChlStatusTitle[ChlStatus.TotalCap] = "totalAH";
                    _dicChlStatusTitle[ChlStatus.Eng] = "stepKWH";
                    _dicChlStatusTitle[ChlStatus.TotalEng] = "totalKWH";
                    _dicChlStatusTitle[ChlStatus.TotalChgCap] = "totalChargeAH";
                    _dicChlStatusTitle[ChlStatus.TotalDChgCap] = "totalDisChargeAH";
                    _dicChlStatusTitle[ChlStatus.TotalChgEng] = "totalChargeKWH";
                    _dicChlStatusTitle[ChlStatus.TotalDChgEng] = "totalDisChargeKWH";
                    _dicChlStatusTitle[ChlStatus.VolSet] = "voltageSetting";
                    _dicChlStatusTitle[ChlStatus.CurSet] = "currentSetting";
                    _dicChlStatusTitle[ChlStatus.MaxAuxVol] = "maxSingleVoltage";
                    _dicChlStatusTitle[ChlStatus.MinAuxVol] = "minSingleVoltage";
                    _dicChlStatusTitle[ChlStatus.MaxAuxTemp] = "maxSingleTemperature";
                    _dicChlStatusTitle[ChlStatus.MinAuxTemp] = "minSingleTemperature";
                    _dicChlStatusTitle[ChlStatus.AbsTime] = "transmitTime";
                    _dicChlStatusTitle[ChlStatus.AuxVol] = "singleVoltage";
                    _dicChlStatusTitle[ChlStatus.AuxTemp] = "singleTemperature";
                    _dicChlStatusTitle[ChlStatus.Supplier] = "AppId";
                    _dicChlStatusTitle[ChlStatus.UploadTime] = "Updated_Time";
                    _dicChlStatusTitle[ChlStatus.Status] = "Status";
                    _dicChlStatusTitle[ChlStatus.Range_Curr] = "Current_Range";
                    _dicChlStatusTitle[ChlStatus.Range_Volt] = "Voltage_Range";
                    _dicChlStatusTitle[ChlStatus.PrtCode] = "Protection_Code";

                    _listChlStatus.Clear();
                    foreach (var p in _dicChlStatusTitle)
                    {
                        _listChlStatus.Add(p.Key);
                    }
                }
                // Units are given only to numeric fields. Fields with no entry, such as codes and
                // names, carry no unit.
                if (_dicChlStatusUnit.Count == 0)
                {
                    // Times here are in seconds (s), while the Step section uses us for StepTime
                    // and the Record section uses ms for its times.
                    _dicChlStatusUnit[ChlStatus.StepTime] = UnitIndex.s;
                    _dicChlStatusUnit[ChlStatus.TotalTime] = UnitIndex.s;
                    _dicChlStatusUnit[ChlStatus.Vol] = UnitIndex.V;
                    _dicChlStatusUnit[ChlStatus.Curr] = UnitIndex.A;
                    _dicChlStatusUnit[ChlStatus.Power] = UnitIndex.W;
                    _dicChlStatusUnit[ChlStatus.Cap] = UnitIndex.Ah;
                    _dicChlStatusUnit[ChlStatus.TotalCap] = UnitIndex.Ah;
                    _dicChlStatusUnit[ChlStatus.Eng] = UnitIndex.Wh;
                    _dicChlStatusUnit[ChlStatus.TotalEng] = UnitIndex.Wh;
                    _dicChlStatusUnit[ChlStatus.TotalChgCap] = UnitIndex.Ah;
                    _dicChlStatusUnit[ChlStatus.TotalDChgCap] = UnitIndex.Ah;
                    _dicChlStatusUnit[ChlStatus.TotalChgEng] = UnitIndex.Wh;
                    _dicChlStatusUnit[ChlStatus.TotalDChgEng] = UnitIndex.Wh;
                    _dicChlStatusUnit[ChlStatus.VolSet] = UnitIndex.V;
                    _dicChlStatusUnit[ChlStatus.CurSet] = UnitIndex.A;
                    _dicChlStatusUnit[ChlStatus.MaxAuxVol] = UnitIndex.V;
                    _dicChlStatusUnit[ChlStatus.MinAuxVol] = UnitIndex.V;
                    _dicChlStatusUnit[ChlStatus.MaxAuxTemp] = UnitIndex.C;
                    _dicChlStatusUnit[ChlStatus.MinAuxTemp] = UnitIndex.C;
                    _dicChlStatusUnit[ChlStatus.AuxVol] = UnitIndex.V;
                    _dicChlStatusUnit[ChlStatus.AuxTemp] = UnitIndex.C;
                    _dicChlStatusUnit[ChlStatus.Range_Volt] = UnitIndex.V;
                    _dicChlStatusUnit[ChlStatus.Range_Curr] = UnitIndex.A;
                }

                // Decimal places are stored as strings. Temperatures use 2 places and the
                // electrical values use 3.
                if (_dicChlStatusRadio.Count == 0)
                {
                    _dicChlStatusRadio[ChlStatus.Vol] = "3";
                    _dicChlStatusRadio[ChlStatus.Curr] = "3";
                    _dicChlStatusRadio[ChlStatus.Power] = "3";
                    _dicChlStatusRadio[ChlStatus.Cap] = "3";
                    _dicChlStatusRadio[ChlStatus.TotalCap] = "3";
                    _dicChlStatusRadio[ChlStatus.Eng] = "3";
                    _dicChlStatusRadio[ChlStatus.TotalEng] = "3";
                    _dicChlStatusRadio[ChlStatus.TotalChgCap] = "3";
                    _dicChlStatusRadio[ChlStatus.TotalDChgCap] = "3";
                    _dicChlStatusRadio[ChlStatus.TotalChgEng] = "3";
                    _dicChlStatusRadio[ChlStatus.TotalDChgEng] = "3";
                    _dicChlStatusRadio[ChlStatus.VolSet] = "3";
                    _dicChlStatusRadio[ChlStatus.CurSet] = "3";
                    _dicChlStatusRadio[ChlStatus.MaxAuxVol] = "3";
                    _dicChlStatusRadio[ChlStatus.MinAuxVol] = "3";
                    // The temperature extremes get "2" and the voltages "3", so the decimal places
                    // follow the kind of value, not the field's position in the map.
                    _dicChlStatusRadio[ChlStatus.MaxAuxTemp] = "2";
                    _dicChlStatusRadio[ChlStatus.MinAuxTemp] = "2";
                    _dicChlStatusRadio[ChlStatus.AuxVol] = "3";
                    _dicChlStatusRadio[ChlStatus.AuxTemp] = "2";
                    _dicChlStatusRadio[ChlStatus.Range_Volt] = "3";
                    _dicChlStatusRadio[ChlStatus.Range_Curr] = "3";
                }

                #endregion

                #region 工步设定数据列表

                // Null repair for the StepSet title map, which Init reads after this method
                // returns.
                if (_dicStepSetDisplayTitle == null)
                {
                    _dicStepSetDisplayTitle = new Dictionary<StepSet, string>();
                }
                // As with channel status, a map with no entries gets every default column, and the
                // selected list is rebuilt to include all of them.
                if (_dicStepSetDisplayTitle.Count == 0)
                {
                    // Chl and PC_Name are written first, matching the front positions Init forces
                    // in the selected list. Test_ID and data_no get the same names Init adds when
                    // they are missing.
                    _dicStepSetDisplayTitle[StepSet.Chl] = "dev_unit_chl";
                    _dicStepSetDisplayTitle[StepSet.PC_Name] = "computer_name";
                    _dicStepSetDisplayTitle[StepSet.Barcode] = "barcode";
                    _dicStepSetDisplayTitle[StepSet.Index] = "step_id";
                    _dicStepSetDisplayTitle[StepSet.Name] = "step_type";
                    _dicStepSetDisplayTitle[StepSet.Time] = "step_time";
                    _dicStepSetDisplayTitle[StepSet.Vol] = "setting_voltage";
                    _dicStepSetDisplayTitle[StepSet.Rate] = "setting_rate";
                    _dicStepSetDisplayTitle[StepSet.Curr] = "setting_current";
                    _dicStepSetDisplayTitle[StepSet.CutoffRate] = "cut_of_rate";
                    _dicStepSetDisplayTitle[StepSet.CutoffCurr] = "cut_of_current";
                    _dicStepSetDisplayTitle[StepSet.Eng] = "energy";
                    _dicStepSetDisplayTitle[StepSet.DV] = "DV";
                    _dicStepSetDisplayTitle[StepSet.Pow] = "power";
                    _dicStepSetDisplayTitle[StepSet.IR] = "IR";
                    _dicStepSetDisplayTitle[StepSet.Cap] = "capacity";
                    _dicStepSetDisplayTitle[StepSet.record] = "recording_conditions";
                    _dicStepSetDisplayTitle[StepSet.AuxRecord] = "aux_record_conditions";
                    _dicStepSetDisplayTitle[StepSet.MaxVi] = "MaxVi";
                    _dicStepSetDisplayTitle[StepSet.MinVi] = "MinVi";
                    _dicStepSetDisplayTitle[StepSet.MaxTi] = "MaxTi";
                    _dicStepSetDisplayTitle[StepSet.MinTi] = "MinTi";
                    _dicStepSetDisplayTitle[StepSet.record1] = "record1";
                    _dicStepSetDisplayTitle[StepSet.record2] = "record2";
                    _dicStepSetDisplayTitle[StepSet.StartTime] = "StartTime";
                    _dicStepSetDisplayTitle[StepSet.EndTime] = "EndTime";
                    _dicStepSetDisplayTitle[StepSet.Remark] = "Remark";
                    _dicStepSetDisplayTitle[StepSet.DevRemark] = "DevRemark";
                    _dicStepSetDisplayTitle[StepSet.SN] = "Test_Code";
                    _dicStepSetDisplayTitle[StepSet.BatteryMass] = "BatteryMass";
                    _dicStepSetDisplayTitle[StepSet.CutoffVolt] = "Cut_Off_Voltage";
                    _dicStepSetDisplayTitle[StepSet.CycleStart] = "CycleStart";
                    _dicStepSetDisplayTitle[StepSet.CycleNum] = "CycleNum";
                    _dicStepSetDisplayTitle[StepSet.UploadTime] = "UploadTime";
                    _dicStepSetDisplayTitle[StepSet.Supplier] = "AppId";
                    _dicStepSetDisplayTitle[StepSet.DevId] =  "Device_Code";
                    _dicStepSetDisplayTitle[StepSet.UnitID] = "Unit_Code";
                    _dicStepSetDisplayTitle[StepSet.Channel_Code] = "Channel_Code";
                    _dicStepSetDisplayTitle[StepSet.Test_ID] = "test_id";
                    _dicStepSetDisplayTitle[StepSet.VoltL] = "Low_V_Limit";
                    _dicStepSetDisplayTitle[StepSet.VoltH] = "Up_V_Limit";
                    _dicStepSetDisplayTitle[StepSet.CurrH] = "Up_C_Limit";
                    _dicStepSetDisplayTitle[StepSet.CurrL] = "Low_C_Limit";
                    _dicStepSetDisplayTitle[StepSet.AuxTempH] = "Up_Temp_Limit";
                    _dicStepSetDisplayTitle[StepSet.AuxTempL] = "Low_Temp_Limit";
                    _dicStepSetDisplayTitle[StepSet.prtCapH] = "prtCapH";
                    _dicStepSetDisplayTitle[StepSet.data_no] = "seq_id";
                    _dicStepSetDisplayTitle[StepSet.StepRemark] = "StepRemark";

                    _listStepSetDisplay.Clear();
                    foreach (var r in _dicStepSetDisplayTitle)
                    {
                        _listStepSetDisplay.Add(r.Key);
                    }
                }

                #region 工步设定数据列表参数重置


                if (_dicStepSetUnit.Count == 0)
                {
                    // Step plan time uses minutes (min). Only the numeric limits and setpoints
                    // below get units.
                    _dicStepSetUnit[StepSet.Time] = UnitIndex.min;
                    _dicStepSetUnit[StepSet.Vol] = UnitIndex.V;
                    _dicStepSetUnit[StepSet.Curr] = UnitIndex.A;
                    _dicStepSetUnit[StepSet.CutoffCurr] = UnitIndex.A;
                    _dicStepSetUnit[StepSet.Eng] = UnitIndex.Wh;
                    _dicStepSetUnit[StepSet.DV] = UnitIndex.V;
                    _dicStepSetUnit[StepSet.Pow] = UnitIndex.W;
                    _dicStepSetUnit[StepSet.IR] = UnitIndex.mOhm;
                    _dicStepSetUnit[StepSet.Cap] = UnitIndex.Ah;
                    _dicStepSetUnit[StepSet.CutoffVolt] = UnitIndex.V;
                }

                // Step plan values use 4 decimal places, except the temperature limits, which use
                // 2.
                if (_dicStepSetRadio.Count == 0)
                {
                    _dicStepSetRadio[StepSet.Vol] = "4";
                    _dicStepSetRadio[StepSet.Curr] = "4";
                    _dicStepSetRadio[StepSet.CutoffCurr] = "4";
                    _dicStepSetRadio[StepSet.Eng] = "4";
                    _dicStepSetRadio[StepSet.DV] = "4";
                    _dicStepSetRadio[StepSet.Pow] = "4";
                    _dicStepSetRadio[StepSet.IR] = "4";
                    _dicStepSetRadio[StepSet.Cap] = "4";
                    _dicStepSetRadio[StepSet.CutoffVolt] = "4";
                    _dicStepSetRadio[StepSet.VoltL] = "4";
                    _dicStepSetRadio[StepSet.VoltH] = "4";
                    _dicStepSetRadio[StepSet.CurrH] = "4";
                    _dicStepSetRadio[StepSet.CurrL] = "4";
                    // The temperature limits get "2", while every other StepSet value, including
                    // the voltage and current limits, gets "4".
                    _dicStepSetRadio[StepSet.AuxTempH] = "2";
                    _dicStepSetRadio[StepSet.AuxTempL] = "2";
                    _dicStepSetRadio[StepSet.prtCapH] = "4";
                }

                #endregion

                #endregion

                #region 循环数据列表

                // Null repair for the Cycle title map, needed before the Count check below.
                if (_dicCycleDisplayTitle == null)
                {
                    _dicCycleDisplayTitle = new Dictionary<DfType, string>();
                }
                // The keys here are shared DfType values, so the same key can map to a different
                // column name in the cycle, step and record sections.
                if (_dicCycleDisplayTitle.Count == 0)
                {
                    // Chl, PC_Name and seqID come first. The same DfType keys map to other column
                    // names in the Step and Record maps.
                    _dicCycleDisplayTitle[DfType.Chl] = "dev_unit_chl";
                    _dicCycleDisplayTitle[DfType.PC_Name] = "computer_name";
                    _dicCycleDisplayTitle[DfType.seqID] ="seq_id";
                    _dicCycleDisplayTitle[DfType.Barcode] = "barcode";
                    _dicCycleDisplayTitle[DfType.CycleID] = "cycle_id";
                    _dicCycleDisplayTitle[DfType.ccap] = "charge_capacity";
                    _dicCycleDisplayTitle[DfType.dcap] = "discharge_capacity";
                    _dicCycleDisplayTitle[DfType.ceng] = "charge_energy";
                    _dicCycleDisplayTitle[DfType.deng] = "discharge_energy";
                    _dicCycleDisplayTitle[DfType.NetDChgCap] = "Net_cap_dchg";
                    _dicCycleDisplayTitle[DfType.NetDChgEng] = "Net_eng_dchg";
                    _dicCycleDisplayTitle[DfType.MiddleVoltChg] = "chg_mid_voltage";
                    _dicCycleDisplayTitle[DfType.MiddleVoltDChg] = "dc_mid_voltage";
                    _dicCycleDisplayTitle[DfType.ProcessName] = "stepfilename";
                    _dicCycleDisplayTitle[DfType.batterySn] = "batch_no";
                    // StartTime is written as "Test_StartTime", while EndTime keeps the plain name
                    // "EndTime".
                    _dicCycleDisplayTitle[DfType.StartTime] = "Test_StartTime";
                    _dicCycleDisplayTitle[DfType.EndTime] = "EndTime";
                    _dicCycleDisplayTitle[DfType.ChgSpecCap] = "ChgSpecCap";
                    _dicCycleDisplayTitle[DfType.DchgSpecCap] = "DchgSpecCap";
                    _dicCycleDisplayTitle[DfType.ChgSpecEng] = "ChgSpecEng";
                    _dicCycleDisplayTitle[DfType.DchgSpecEng] = "DchgSpecEng";
                    _dicCycleDisplayTitle[DfType.Supplier] = "AppId";
                    _dicCycleDisplayTitle[DfType.DevId] = "Device_Code";
                    _dicCycleDisplayTitle[DfType.UnitID] = "Unit_Code";
                    _dicCycleDisplayTitle[DfType.Channel_Code] = "Channel_Code";
                    _dicCycleDisplayTitle[DfType.Test_ID] = "test_id";
                    _dicCycleDisplayTitle[DfType.CC_proportion] = "CC_proportion";
                    _dicCycleDisplayTitle[DfType.CC_capacity] = "CC_capacity";
                    _dicCycleDisplayTitle[DfType.Total_charge_time] = "Total_charge_time";
                    _dicCycleDisplayTitle[DfType.Total_discharge_time] = "Total_discharge_time";

                    _dicCycleDisplayTitle[DfType.energy_efficiency] = "energy_efficiency";

                    _dicCycleDisplayTitle[DfType.Aux_tem_of_cycle_start] = "Aux_tem_of_cycle_start";
                    _dicCycleDisplayTitle[DfType.Aux_tem_of_cycle_end] = "Aux_tem_of_cycle_end";
                    _dicCycleDisplayTitle[DfType.Aux_vol_of_cycle_start] = "Aux_vol_of_cycle_start";
                    _dicCycleDisplayTitle[DfType.Aux_vol_of_cycle_end] = "Aux_vol_of_cycle_end";

                    _listCycleDisplay.Clear();
                    foreach (var p in _dicCycleDisplayTitle)
                    {
                        _listCycleDisplay.Add(p.Key);
                    }
                }

                #region 循环数据列表参数重置
                // The specific capacity and energy fields use Ah_g and Wh_g, the same as
                // _CycSpecCapUnit and _CycSpecEngUnit.
                if (_dicCycleUnit.Count == 0)
                {
                    _dicCycleUnit[DfType.ccap] = UnitIndex.Ah;
                    _dicCycleUnit[DfType.dcap] = UnitIndex.Ah;
                    _dicCycleUnit[DfType.ceng] = UnitIndex.Wh;
                    _dicCycleUnit[DfType.deng] = UnitIndex.Wh;
                    _dicCycleUnit[DfType.NetDChgCap] = UnitIndex.Ah;
                    _dicCycleUnit[DfType.NetDChgEng] = UnitIndex.Wh;
                    _dicCycleUnit[DfType.MiddleVoltChg] = UnitIndex.V;
                    _dicCycleUnit[DfType.MiddleVoltDChg] = UnitIndex.V;
                    _dicCycleUnit[DfType.ChgSpecCap] = UnitIndex.Ah_g;
                    _dicCycleUnit[DfType.DchgSpecCap] = UnitIndex.Ah_g;
                    _dicCycleUnit[DfType.ChgSpecEng] = UnitIndex.Wh_g;
                    _dicCycleUnit[DfType.DchgSpecEng] = UnitIndex.Wh_g;
                }

                if (_dicCycleRadio.Count == 0)
                {
                    // Every Cycle decimal entry is "4". CC_capacity and the four auxiliary start
                    // and end values get decimal places but no unit.
                    _dicCycleRadio[DfType.ccap] = "4";
                    _dicCycleRadio[DfType.dcap] = "4";
                    _dicCycleRadio[DfType.ceng] = "4";
                    _dicCycleRadio[DfType.deng] = "4";
                    _dicCycleRadio[DfType.NetDChgCap] = "4";
                    _dicCycleRadio[DfType.NetDChgEng] = "4";
                    _dicCycleRadio[DfType.MiddleVoltChg] = "4";
                    _dicCycleRadio[DfType.MiddleVoltDChg] = "4";
                    _dicCycleRadio[DfType.ChgSpecCap] = "4";
                    _dicCycleRadio[DfType.DchgSpecCap] = "4";
                    _dicCycleRadio[DfType.ChgSpecEng] = "4";
                    _dicCycleRadio[DfType.DchgSpecEng] = "4";
                    _dicCycleRadio[DfType.CC_capacity] = "4";
                    _dicCycleRadio[DfType.Aux_tem_of_cycle_start] = "4";
                    _dicCycleRadio[DfType.Aux_tem_of_cycle_end] = "4";
                    _dicCycleRadio[DfType.Aux_vol_of_cycle_start] = "4";
                    _dicCycleRadio[DfType.Aux_vol_of_cycle_end] = "4";
                }
                #endregion

                #endregion

                #region 工步数据列表

                // Null repair for the Step title map before its Count check.
                if (_dicStepDisplayTitle == null)
                {
                    _dicStepDisplayTitle = new Dictionary<DfType, string>();
                }
                if (_dicStepDisplayTitle.Count == 0)
                {
                    _dicStepDisplayTitle[DfType.Chl] = "dev_unit_chl";
                    _dicStepDisplayTitle[DfType.seqID] = "seq_id";
                    _dicStepDisplayTitle[DfType.PC_Name] = "computer_name";
                    _dicStepDisplayTitle[DfType.Barcode] = "barcode";
                    _dicStepDisplayTitle[DfType.CycleID] = "cycle_id";
                    _dicStepDisplayTitle[DfType.StepIndex] = "step_num";
                    _dicStepDisplayTitle[DfType.RealStepNo] = "step_id";
                    _dicStepDisplayTitle[DfType.StepType] = "step_type";
                    _dicStepDisplayTitle[DfType.StepTime] = "step_time";
                    // Example of the same key under different names: ceng is "chg_energy" and ccap
                    // is "chg_capacity" here, but "charge_energy" and "charge_capacity" in the
                    // Cycle map.
                    _dicStepDisplayTitle[DfType.ceng] = "chg_energy";
                    _dicStepDisplayTitle[DfType.deng] = "dc_energy";
                    _dicStepDisplayTitle[DfType.MiddleVoltChg] = "chg_mid_voltage";
                    _dicStepDisplayTitle[DfType.ccap] = "chg_capacity";
                    _dicStepDisplayTitle[DfType.dcap] = "dchag_capacity";
                    _dicStepDisplayTitle[DfType.MiddleVoltDChg] = "dc_mid_voltage";
                    _dicStepDisplayTitle[DfType.NetDChgCap] = "Net_cap_dchg";
                    _dicStepDisplayTitle[DfType.NetDChgEng] = "Net_eng_dchg";

                    _dicStepDisplayTitle[DfType.chgTime] = "chg_time";
                    _dicStepDisplayTitle[DfType.dchgTime] = "dchg_time";
                    _dicStepDisplayTitle[DfType.startVolt] = "start_voltage";
                    _dicStepDisplayTitle[DfType.endVolt] = "end_voltage";
                    _dicStepDisplayTitle[DfType.EndTemp] = "end_temp";
                    _dicStepDisplayTitle[DfType.batterySn] = "batch_no";
                    _dicStepDisplayTitle[DfType.ProcessName] = "stepfilename";
                    _dicStepDisplayTitle[DfType.Remark] = "Remark";
                    _dicStepDisplayTitle[DfType.start_current] = "start_current";
                    _dicStepDisplayTitle[DfType.end_current] = "end_current";
                    _dicStepDisplayTitle[DfType.cap] = "cap";
                    _dicStepDisplayTitle[DfType.eng] = "eng";
                    _dicStepDisplayTitle[DfType.UploadTime] = "UploadTime";
                    _dicStepDisplayTitle[DfType.ChgSpecCap] = "ChgSpecCap";
                    _dicStepDisplayTitle[DfType.DchgSpecCap] = "DchgSpecCap";
                    _dicStepDisplayTitle[DfType.ChgSpecEng] = "ChgSpecEng";
                    _dicStepDisplayTitle[DfType.DchgSpecEng] = "DchgSpecEng";
                    _dicStepDisplayTitle[DfType.Supplier] = "AppId";
                    _dicStepDisplayTitle[DfType.DevId] = "Device_Code";
                    _dicStepDisplayTitle[DfType.UnitID] = "Unit_Code";
                    _dicStepDisplayTitle[DfType.Channel_Code] = "Channel_Code";
                    _dicStepDisplayTitle[DfType.Test_ID] = "test_id";
                    _dicStepDisplayTitle[DfType.Total_chg_capacity_of_test] = "Total_chg_capacity_of_test";
                    _dicStepDisplayTitle[DfType.Total_Dchg_capacity_of_test] = "Total_Dchg_capacity_of_test";
                    _dicStepDisplayTitle[DfType.Total_chg_energy_of_test] = "Total_chg_energy_of_test";
                    _dicStepDisplayTitle[DfType.Total_Dchg_energy_of_test] = "Total_Dchg_energy_of_test";
                    // In the step section, the cycle start and end auxiliary keys are written to
                    // step-level column names.
                    _dicStepDisplayTitle[DfType.Aux_tem_of_cycle_start] = "Aux_tem_of_step_start";
                    _dicStepDisplayTitle[DfType.Aux_tem_of_cycle_end] = "Aux_tem_of_step_end";
                    _dicStepDisplayTitle[DfType.Aux_vol_of_cycle_start] = "Aux_vol_of_step_start";
                    _dicStepDisplayTitle[DfType.Aux_vol_of_cycle_end] = "Aux_vol_of_step_end";

                    _listStepDisplay.Clear();
                    foreach (var p in _dicStepDisplayTitle)
                    {
                        _listStepDisplay.Add(p.Key);
                    }
                }

                #region 工步数据列表参数重置

                if (_dicStepUnit.Count == 0)
                {
                    // StepTime gets UnitIndex.us, while chgTime and dchgTime get ms. Fields that
                    // share a meaning can therefore still use different time units.
                    _dicStepUnit[DfType.StepTime] = UnitIndex.us;
                    _dicStepUnit[DfType.ceng] = UnitIndex.Wh;
                    _dicStepUnit[DfType.deng] = UnitIndex.Wh;
                    _dicStepUnit[DfType.MiddleVoltChg] = UnitIndex.V;
                    _dicStepUnit[DfType.ccap] = UnitIndex.Ah;
                    _dicStepUnit[DfType.dcap] = UnitIndex.Ah;
                    _dicStepUnit[DfType.MiddleVoltDChg] = UnitIndex.V;
                    _dicStepUnit[DfType.NetDChgCap] = UnitIndex.Ah;
                    _dicStepUnit[DfType.NetDChgEng] = UnitIndex.Wh;

                    _dicStepUnit[DfType.chgTime] = UnitIndex.ms;
                    _dicStepUnit[DfType.dchgTime] = UnitIndex.ms;
                    _dicStepUnit[DfType.startVolt] = UnitIndex.V;
                    _dicStepUnit[DfType.endVolt] = UnitIndex.V;
                    _dicStepUnit[DfType.EndTemp] = UnitIndex.C;
                    
                    // FirstVolt, FirstCurr and MultCap get units and decimal places but no default
                    // column name. If a user selects them without naming them, CheckStepParam
                    // reports them as blank.
                    _dicStepUnit[DfType.FirstVolt] = UnitIndex.V;
                    _dicStepUnit[DfType.FirstCurr] = UnitIndex.A;
                    _dicStepUnit[DfType.MultCap] = UnitIndex.kAh;
                    _dicStepUnit[DfType.ChgSpecCap] = UnitIndex.Ah_g;
                    _dicStepUnit[DfType.DchgSpecCap] = UnitIndex.Ah_g;
                    _dicStepUnit[DfType.ChgSpecEng] = UnitIndex.Wh_g;
                    _dicStepUnit[DfType.DchgSpecEng] = UnitIndex.Wh_g;
                }

                if (_dicStepRadio.Count == 0)
                {
                    _dicStepRadio[DfType.StepTime] = "4";
                    _dicStepRadio[DfType.ceng] = "4";
                    _dicStepRadio[DfType.deng] = "4";
                    _dicStepRadio[DfType.MiddleVoltChg] = "4";
                    _dicStepRadio[DfType.ccap] = "4";
                    _dicStepRadio[DfType.dcap] = "4";
                    _dicStepRadio[DfType.MiddleVoltDChg] = "4";
                    _dicStepRadio[DfType.NetDChgCap] = "4";
                    _dicStepRadio[DfType.NetDChgEng] = "4";

                    _dicStepRadio[DfType.chgTime] = "4";
                    _dicStepRadio[DfType.dchgTime] = "4";
                    _dicStepRadio[DfType.start_current] = "4";
                    _dicStepRadio[DfType.end_current] = "4";
                    _dicStepRadio[DfType.cap] = "4";
                    _dicStepRadio[DfType.eng] = "4";
                    _dicStepRadio[DfType.startVolt] = "4";
                    _dicStepRadio[DfType.endVolt] = "4";
                    _dicStepRadio[DfType.EndTemp] = "4";
                    _dicStepRadio[DfType.FirstVolt] = "4";
                    _dicStepRadio[DfType.FirstCurr] = "4";
                    _dicStepRadio[DfType.MultCap] = "4";
                    _dicStepRadio[DfType.ChgSpecCap] = "4";
                    _dicStepRadio[DfType.DchgSpecCap] = "4";
                    _dicStepRadio[DfType.ChgSpecEng] = "4";
                    _dicStepRadio[DfType.DchgSpecEng] = "4";
                    _dicStepRadio[DfType.Total_chg_capacity_of_test] = "4";
                    _dicStepRadio[DfType.Total_Dchg_capacity_of_test] = "4";
                    _dicStepRadio[DfType.Total_chg_energy_of_test] = "4";
                    _dicStepRadio[DfType.Total_Dchg_energy_of_test] = "4";
                    // The decimal places are keyed by the cycle-named auxiliary keys, which the
                    // Step title map writes to step-level column names.
                    _dicStepRadio[DfType.Aux_tem_of_cycle_start] = "4";
                    _dicStepRadio[DfType.Aux_tem_of_cycle_end] = "4";
                    _dicStepRadio[DfType.Aux_vol_of_cycle_start] = "4";
                    _dicStepRadio[DfType.Aux_vol_of_cycle_end] = "4";
                }
                #endregion
                #endregion

                #region 记录数据列表

                // Null repair for the Record title map before its Count check.
                if (_dicRecordDisplayTitle == null)
                {
                    _dicRecordDisplayTitle = new Dictionary<DfType, string>();
                }
                if (_dicRecordDisplayTitle.Count == 0)
                {
                    _dicRecordDisplayTitle[DfType.Chl] = "dev_unit_chl";
                    _dicRecordDisplayTitle[DfType.PC_Name] = "computer_name";
                    _dicRecordDisplayTitle[DfType.Barcode] = "barcode";
                    _dicRecordDisplayTitle[DfType.CycleID] = "cycle_id";
                    _dicRecordDisplayTitle[DfType.StepIndex] = "step_num";
                    _dicRecordDisplayTitle[DfType.RealStepNo] = "step_id";
                    // In the record section, RecordID is mapped to "seq_id" and seqID to
                    // "record_id". Init relies on the same RecordID-to-seq_id mapping.
                    _dicRecordDisplayTitle[DfType.RecordID] = "seq_id";
                    _dicRecordDisplayTitle[DfType.seqID] = "record_id";
                    _dicRecordDisplayTitle[DfType.StepType] = "step_type";
                    _dicRecordDisplayTitle[DfType.recordTime] = "record_time";
                    _dicRecordDisplayTitle[DfType.volt] = "voltage";
                    _dicRecordDisplayTitle[DfType.curr] = "current";
                    _dicRecordDisplayTitle[DfType.cap] = "capacity";
                    _dicRecordDisplayTitle[DfType.eng] = "energy";
                    _dicRecordDisplayTitle[DfType.pow] = "power";
                    _dicRecordDisplayTitle[DfType.absTime] = "abs_time";
                    // AuxTemp becomes "temperature" here. AuxVolt, AuxDiffVolt and AuxDiffTemp
                    // below keep their own names.
                    _dicRecordDisplayTitle[DfType.AuxTemp] = "temperature";
                    _dicRecordDisplayTitle[DfType.ProcessName] = "stepfilename";
                    _dicRecordDisplayTitle[DfType.batterySn] = "batch_no";
                    _dicRecordDisplayTitle[DfType.Remark] = "Remark";
                    _dicRecordDisplayTitle[DfType.TotalTime] = "TotalTime";
                    _dicRecordDisplayTitle[DfType.Spec_capacity] = "Spec_capacity";
                    _dicRecordDisplayTitle[DfType.ChgSpecCap] = "ChgSpecCap";
                    _dicRecordDisplayTitle[DfType.DchgSpecCap] = "DchgSpecCap";
                    _dicRecordDisplayTitle[DfType.ChgSpecEng] = "ChgSpecEng";
                    _dicRecordDisplayTitle[DfType.DchgSpecEng] = "DchgSpecEng";
                    _dicRecordDisplayTitle[DfType.Supplier] = "AppId";
                    _dicRecordDisplayTitle[DfType.DevId] = "Device_Code";
                    _dicRecordDisplayTitle[DfType.UnitID] = "Unit_Code";
                    _dicRecordDisplayTitle[DfType.Channel_Code] = "Channel_Code";
                    _dicRecordDisplayTitle[DfType.Test_ID] = "test_id";
                    _dicRecordDisplayTitle[DfType.Total_chg_capacity_of_test] = "Total_chg_capacity_of_test";
                    _dicRecordDisplayTitle[DfType.Total_Dchg_capacity_of_test] = "Total_Dchg_capacity_of_test";
                    _dicRecordDisplayTitle[DfType.Total_chg_energy_of_test] = "Total_chg_energy_of_test";
                    _dicRecordDisplayTitle[DfType.Total_Dchg_energy_of_test] = "Total_Dchg_energy_of_test";


                    // dQdV gets a column here and the unit ADivV further down.
                    _dicRecordDisplayTitle[DfType.dQdV] = "dQdV";
                    _dicRecordDisplayTitle[DfType.AuxVolt] = "AuxVolt";
                    _dicRecordDisplayTitle[DfType.AuxDiffVolt] = "AuxDiffVolt";
                    _dicRecordDisplayTitle[DfType.AuxDiffTemp] = "AuxDiffTemp";


                    _listDetailDisplay.Clear();
                    foreach (var p in _dicRecordDisplayTitle)
                    {
                        _listDetailDisplay.Add(p.Key);
                    }
                }

                #region 记录数据列表参数重置

                if (_dicRecordUnit.Count == 0)
                {
                    // Record times, recordTime and TotalTime, are in ms. Spec_capacity shares Ah_g
                    // with the charge and discharge specific capacities.
                    _dicRecordUnit[DfType.recordTime] = UnitIndex.ms;
                    _dicRecordUnit[DfType.TotalTime] = UnitIndex.ms;
                    _dicRecordUnit[DfType.volt] = UnitIndex.V;
                    _dicRecordUnit[DfType.curr] = UnitIndex.A;
                    _dicRecordUnit[DfType.cap] = UnitIndex.Ah;
                    _dicRecordUnit[DfType.eng] = UnitIndex.Wh;
                    _dicRecordUnit[DfType.pow] = UnitIndex.W;
                    _dicRecordUnit[DfType.AuxTemp] = UnitIndex.C;
                    _dicRecordUnit[DfType.Spec_capacity] = UnitIndex.Ah_g;
                    _dicRecordUnit[DfType.ChgSpecCap] = UnitIndex.Ah_g;
                    _dicRecordUnit[DfType.DchgSpecCap] = UnitIndex.Ah_g;
                    _dicRecordUnit[DfType.ChgSpecEng] = UnitIndex.Wh_g;
                    _dicRecordUnit[DfType.DchgSpecEng] = UnitIndex.Wh_g;
                    _dicRecordUnit[DfType.dQdV] = UnitIndex.ADivV;
                }

                // Every Record decimal entry is "4", including the test totals, which have no unit
                // entry.
                if (_dicRecordRadio.Count == 0)
                {
                    _dicRecordRadio[DfType.recordTime] = "4";
                    _dicRecordRadio[DfType.TotalTime] = "4";
                    _dicRecordRadio[DfType.volt] = "4";
                    _dicRecordRadio[DfType.curr] = "4";
                    _dicRecordRadio[DfType.cap] = "4";
                    _dicRecordRadio[DfType.eng] = "4";
                    _dicRecordRadio[DfType.pow] = "4";
                    _dicRecordRadio[DfType.AuxTemp] = "4";
                    _dicRecordRadio[DfType.Spec_capacity] = "4";
                    _dicRecordRadio[DfType.ChgSpecCap] = "4";
                    _dicRecordRadio[DfType.DchgSpecCap] = "4";
                    _dicRecordRadio[DfType.ChgSpecEng] = "4";
                    _dicRecordRadio[DfType.DchgSpecEng] = "4";
                    _dicRecordRadio[DfType.Total_chg_capacity_of_test] = "4";
                    _dicRecordRadio[DfType.Total_Dchg_capacity_of_test] = "4";
                    _dicRecordRadio[DfType.Total_chg_energy_of_test] = "4";
                    _dicRecordRadio[DfType.Total_Dchg_energy_of_test] = "4";
                    _dicRecordRadio[DfType.AuxVolt] = "4";
                    _dicRecordRadio[DfType.AuxDiffVolt] = "4";
                    _dicRecordRadio[DfType.AuxDiffTemp] = "4";
                    _dicRecordRadio[DfType.dQdV] = "4";
                }
                #endregion

                #endregion

                #region 日志数据列表

                // Null repair for the Log title map before its Count check.
                if (_dicLogDisplayTitle == null)
                {
                    _dicLogDisplayTitle = new Dictionary<ExportEnum.Log, string>();
                }
                if (_dicLogDisplayTitle.Count == 0)
                {
                    // Log.Chl and PC_name come first. Test_Code is a column separate from test_id.
                    _dicLogDisplayTitle[ExportEnum.Log.Chl] = "dev_unit_chl";
                    _dicLogDisplayTitle[ExportEnum.Log.PC_name] = "computer_name";
                    _dicLogDisplayTitle[ExportEnum.Log.Barcode] = "barcode";
                    _dicLogDisplayTitle[ExportEnum.Log.DateTime] = "log_time";
                    _dicLogDisplayTitle[ExportEnum.Log.LogCode] = "log_code";
                    _dicLogDisplayTitle[ExportEnum.Log.Level] = "log_level";
                    _dicLogDisplayTitle[ExportEnum.Log.Event] = "log_event";
                    _dicLogDisplayTitle[ExportEnum.Log.AppId] = "AppId";
                    _dicLogDisplayTitle[ExportEnum.Log.Device_Code] = "Device_Code";
                    _dicLogDisplayTitle[ExportEnum.Log.Unit_Code] = "Unit_Code";
                    _dicLogDisplayTitle[ExportEnum.Log.Channel_Code] = "Channel_Code";
                    _dicLogDisplayTitle[ExportEnum.Log.Test_Code] = "Test_Code";
                    _dicLogDisplayTitle[ExportEnum.Log.Test_ID] = "test_id";
                    _dicLogDisplayTitle[ExportEnum.Log.Log_Number] = "Log_Number";
                    _dicLogDisplayTitle[ExportEnum.Log.Data_No] = "seq_id";

                    _listLogDisplay.Clear();
                    foreach (var p in _dicLogDisplayTitle)
                    {
                        _listLogDisplay.Add(p.Key);
                    }
                }

                #region 日志数据列表参数重置
                // Logs and device details have no default units or decimal places, so these maps
                // stay empty.
                if (_dicLogUnit.Count == 0)
                {
                }

                if (_dicLogRadio.Count == 0)
                {
                }
                #endregion

                #endregion

                #region 套件信息数据列表

                // Null repair for the DevInfo title map before its Count check.
                if (_dicDevInfoDisplayTitle == null)
                {
                    _dicDevInfoDisplayTitle = new Dictionary<DevInfo, string>();
                }
                if (_dicDevInfoDisplayTitle.Count == 0)
                {
                    // There is no channel key, which matches Init forcing nothing into the DevInfo
                    // list. Channel is written as "ChannelNum".
                    _dicDevInfoDisplayTitle[DevInfo.AppId] = "AppId";
                    _dicDevInfoDisplayTitle[DevInfo.Device_Code] = "Device_Code";
                    _dicDevInfoDisplayTitle[DevInfo.Median_IP] = "Median_IP";
                    _dicDevInfoDisplayTitle[DevInfo.PC_Name] = "computer_name";
                    _dicDevInfoDisplayTitle[DevInfo.Status] = "Status";
                    _dicDevInfoDisplayTitle[DevInfo.Upper_IP] = "Upper_IP";
                    _dicDevInfoDisplayTitle[DevInfo.Median_Version] = "Median_Version";
                    _dicDevInfoDisplayTitle[DevInfo.Device_Specif] = "Device_Specif";
                    _dicDevInfoDisplayTitle[DevInfo.Channel] = "ChannelNum";
                    _dicDevInfoDisplayTitle[DevInfo.Updated_Time] = "Updated_Time";

                    _listDevInfoDisplay.Clear();
                    foreach (var p in _dicDevInfoDisplayTitle)
                    {
                        _listDevInfoDisplay.Add(p.Key);
                    }
                }

                #region DevInfo数据列表参数重置
                if (_dicDevInfoUnit.Count == 0)
                {
                }

                if (_dicDevInfoRadio.Count == 0)
                {
                }
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // The only error path: the exception text is logged and the method returns
                // normally.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 检查参数
        /// </summary>
        public bool CheckParam(ref string str)
        {
            // Stops at the first problem and writes its message to str. str is assigned only on
            // failure, so on success it keeps its incoming value.
            try
            {
                bool bHaveExportSql = HaveExportSql();
                List<string> strList = new List<string>();
                // The connection settings are checked only when at least one enabled section
                // exports to SQL. Upload-only setups skip this block.
                if (bHaveExportSql)
                {
                    //检查Sql参数
                    if (SqlType == DataBaseType.TDengine && !Environment.Is64BitProcess)
                    {
                        // A 32-bit process rejects TDengine before any field is checked, so this
                        // message is shown even if connection fields are also missing.
                        str = Resource.noTaos32bit;
                        return false;
                    }
                    {
                        // These checks read the backing fields directly. Every missing value is
                        // recorded before the single return below.
                        if (string.IsNullOrWhiteSpace(_sqlIP))
                        {
                            strList.Add(Resource.DplSqlResoucrce3);
                        }
                        if (string.IsNullOrWhiteSpace(_sqlName))
                        {
                            strList.Add(Resource.DplSqlResoucrce5);
                        }
                        // User name and password are required only for these three database types.
                        // Any other type is checked only for host, database name and port.
                        if (SqlType == DataBaseType.MySql || SqlType == DataBaseType.SqlServer || (SqlType == DataBaseType.TDengine))
                        {
                            // Example: with MySql, an empty user and an empty port give one
                            // message that lists both texts, joined by a comma.
                            if (string.IsNullOrWhiteSpace(_sqlUser))
                            {
                                strList.Add(Resource.DplSqlResoucrce6);
                            }
                            if (string.IsNullOrWhiteSpace(_sqlPwd))
                            {
                                strList.Add(Resource.DplSqlResoucrce4);
                            }
                        }
                        if (string.IsNullOrWhiteSpace(_sqlPort))
                        {
                            strList.Add(Resource.DplSqlResoucrce1);
                        }
                        // All missing connection fields are gathered and reported together in one
                        // comma-separated message.
                        if (strList.Count > 0)
                        {
                            // Resource1.empty is the format, and the joined field texts fill its
                            // placeholder.
                            str = string.Format(Resource1.empty, string.Join(",", strList));
                            return false;
                        }
                    }
                }

                // Each section is checked only when it is enabled. A disabled section can hold
                // invalid settings without failing the check.
                if (HasChlStatus)
                {
                    // Sections run in a fixed order: ChlStatus, StepSet, Cycle, Step, Record, Log,
                    // DevInfo. A failure in an earlier section hides any problems in later ones.
                    if (!CheckChlStatusParam(ref str))
                    {
                        return false;
                    }
                }

                if (HasStepSet)
                {
                    if (!CheckStepSetParam(ref str))
                    {
                        return false;
                    }
                }
                if (HasCycle)
                {
                    if (!CheckCycleParam(ref str))
                    {
                        return false;
                    }
                }

                if (HasStep)
                {
                    if (!CheckStepParam(ref str))
                    {
                        return false;
                    }
                }

                if (HasRecord)
                {
                    if (!CheckRecordParam(ref str))
                    {
                        return false;
                    }
                }
                if (HasLog)
                {
                    if (!CheckLogParam(ref str))
                    {
                        return false;
                    }
                }
                if (HasDevInfo)
                {
                    if (!CheckDevInfoParam(ref str))
                    {
                        return false;
                    }
                }
                
                // Reached only when the connection block and every enabled section have passed.
                return true;
            }
            catch (Exception ex)
            {
                // An unexpected exception counts as failure but leaves str as it was, so the
                // reason may be empty.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 判断是否有导出Sql的
        /// </summary>
        /// <returns></returns>
        public bool HaveExportSql()
        {
            // Each test runs even after a match, so the result is the OR of the seven section
            // tests. Example: with only Log enabled and set to upload, the result is false and
            // CheckParam skips the connection checks.
            bool bRslt = false;
            if (HasChlStatus && ChlStatusExportType == ExportType.ExportSql)
            {
                bRslt = true;
            }

            if (HasStepSet && StepSetExportType == ExportType.ExportSql)
            {
                bRslt = true;
            }

            if (HasCycle && CycleExportType == ExportType.ExportSql)
            {
                bRslt = true;
            }
            

            if (HasStep && StepExportType == ExportType.ExportSql)
            {
                bRslt = true;
            }

            if (HasRecord && RecordExportType == ExportType.ExportSql)
            {
                bRslt = true;
            }

            if (HasLog && LogExportType == ExportType.ExportSql)
            {
                bRslt = true;
            }
            if (HasDevInfo && DevInfoExportType == ExportType.ExportSql)
            {
                bRslt = true;
            }

            return bRslt;
        }

        /// <summary>
        /// 检查通道状态参数
        /// </summary>
        /// <param name="str">失败原因</param>
        /// <returns>true:成功 false:失败</returns>
        public bool CheckChlStatusParam(ref string str)
        {
            try
            {
                // Collects the display text of each selected field that has no usable column name,
                // so all of them are reported at once.
                List<string> strList = new List<string>();
                // Every selected field needs a column name that is not blank. All the fields that
                // fail are listed together in one message.
                foreach (ChlStatus t in ListChlStatus)
                {
                    if (!DicChlStatusTitle.ContainsKey(t) || string.IsNullOrWhiteSpace(DicChlStatusTitle[t]))
                    {
                        // ExportEnum.Text gives the field's display text, which is what the
                        // messages show.
                        strList.Add(ExportEnum.Text(t));
                    }
                }
                if (strList.Count > 0)
                {
                    str = string.Format(Resource1.channelStatusstatenull, string.Join(",", strList));
                    return false;
                }

                // The key and value lists are built from the same map in the same enumeration, so
                // position i refers to one entry in both.
                var keys = DicChlStatusTitle.Keys.ToList();
                // len holds the column names, not a length. It is built in the same enumeration as
                // keys, so the two line up by index.
                var len = DicChlStatusTitle.Values.ToList();
                for (int i = 0; i < len.Count; i++)
                {
                    // Looks for the same column name at a later position. It only starts from
                    // entries whose field is selected, but the later match can be any entry. For
                    // example, if selected Vol is "voltage" and an unselected later entry also
                    // holds "voltage", the check fails and reports both fields.
                    if (ListChlStatus.Contains(keys[i]))
                    {
                        int index = len.IndexOf(len[i], i + 1);
                        if (index != -1)
                        {
                            // The message names the selected field first, then the later field
                            // that IndexOf found with the same name.
                            str = string.Format(Resource2.Channelstatusfieldrepeat, ExportEnum.Text(keys[i]),
                                ExportEnum.Text(keys[index]));
                            return false;
                        }
                    }
                }

                // With TDengine, no column may be named "ts". This check covers every mapped name,
                // selected or not.
                if (ChlStatusExportType == ExportType.ExportSql && _sqlType == DataBaseType.TDengine)
                {
                    if (len.Any(item=>item=="ts"))
                    {
                        str = Resource.taosNoFieldts;
                        return false;
                    }
                }

                // Which target must be filled depends on the export type: a table name for SQL, a
                // URL for upload. Any other type needs neither.
                if (ChlStatusExportType == ExportType.ExportSql && string.IsNullOrWhiteSpace(_chlStatusTableName))
                {
                    str = Resource.CSnamenull;
                    return false;
                }

                if (ChlStatusExportType == ExportType.InterfaceUpload && string.IsNullOrWhiteSpace(_chlStatusUrl))
                {
                    str = Resource.CSurlnull;
                    return false;
                }
                
                return true;
            }
            catch (Exception ex)
            {
                // Any exception counts as a failed check, and str is left unchanged.
                LogFile.LogErr(ex.ToString());
                return false;
            }


        }

        /// <summary>
        /// 检查工步设定参数
        /// </summary>
        /// <param name="str">失败原因</param>
        /// <returns>true:成功 false:失败</returns>
        public bool CheckStepSetParam(ref string str)
        {
            try
            {
                // Same order as CheckChlStatusParam: blank names for selected fields, duplicate
                // names, the TDengine "ts" ban, then the target required by the export type.
                List<string> strList = new List<string>();
                foreach (StepSet t in ListStepSetDisplay)
                {
                    if (!DicStepSetDisplayTitle.ContainsKey(t) || string.IsNullOrWhiteSpace(DicStepSetDisplayTitle[t]))
                    {
                        strList.Add(ExportEnum.Text(t));
                    }
                }
                if (strList.Count > 0)
                {
                    str = string.Format(Resource1.stepsetfieldnull, string.Join(",", strList));
                    return false;
                }

                var keys = DicStepSetDisplayTitle.Keys.ToList();
                var len = DicStepSetDisplayTitle.Values.ToList();
                for (int i = 0; i < len.Count; i++)
                {
                    if (ListStepSetDisplay.Contains(keys[i]))
                    {
                        // Example: Time is selected and named "x", and an unselected Remark placed
                        // later is also "x". IndexOf returns Remark's index, and the check fails
                        // naming both fields.
                        int index = len.IndexOf(len[i], i + 1);
                        if (index != -1)
                        {
                            str = string.Format(Resource2.Stepsetfieldrepeat, ExportEnum.Text(keys[i]),
                                ExportEnum.Text(keys[index]));
                            return false;
                        }
                    }
                }

                // The "ts" ban covers every name in the StepSet map, selected or not.
                if (StepSetExportType == ExportType.ExportSql && _sqlType == DataBaseType.TDengine)
                {
                    if (len.Any(item => item == "ts"))
                    {
                        str = Resource.taosNoFieldts;
                        return false;
                    }
                }

                // Under ExportSql a blank table name fails. Under InterfaceUpload only the URL
                // below is checked.
                if (StepSetExportType == ExportType.ExportSql && string.IsNullOrWhiteSpace(_stepSetTableName))
                {
                    str = Resource.Stepsetnamenull;
                    return false;
                }

                if (StepSetExportType == ExportType.InterfaceUpload && string.IsNullOrWhiteSpace(_stepSetUrl))
                {
                    str = Resource.Stepseturlnull;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查循环参数
        /// </summary>
        /// <param name="str">失败原因</param>
        /// <returns>true:成功 false:失败</returns>
        public bool CheckCycleParam(ref string str)
        {
            try
            {
                // The same checks applied to the Cycle selection and map. Duplicates are compared
                // only inside this map, so Cycle and Step can both use "seq_id".
                List<string> strList = new List<string>();
                foreach (DfType t in ListCycleDisplay)
                {
                    if (!DicCycleDisplayTitle.ContainsKey(t) || string.IsNullOrWhiteSpace(DicCycleDisplayTitle[t]))
                    {
                        strList.Add(ExportEnum.Text(t));
                    }
                }
                if (strList.Count > 0)
                {
                    str = string.Format(Resource1.cyclefieldnull, string.Join(",", strList));
                    return false;
                }

                var keys = DicCycleDisplayTitle.Keys.ToList();
                var len = DicCycleDisplayTitle.Values.ToList();
                for (int i = 0; i < len.Count; i++)
                {
                    if (ListCycleDisplay.Contains(keys[i]))
                    {
                        // With the default Cycle map every name appears once, so IndexOf returns
                        // -1 for each selected field.
                        int index = len.IndexOf(len[i], i + 1);
                        if (index != -1)
                        {
                            str = string.Format(Resource2.Cyclefieldrepeat, ExportEnum.Text(keys[i]),
                                ExportEnum.Text(keys[index]));
                            return false;
                        }
                    }
                }

                // Applies only when Cycle itself exports to SQL and the database type is TDengine.
                if (CycleExportType == ExportType.ExportSql && _sqlType == DataBaseType.TDengine)
                {
                    if (len.Any(item => item == "ts"))
                    {
                        str = Resource.taosNoFieldts;
                        return false;
                    }
                }

                if (CycleExportType == ExportType.ExportSql && string.IsNullOrWhiteSpace(_cycleTableName))
                {
                    str = Resource.Cyclenamenull;
                    return false;
                }

                if (CycleExportType == ExportType.InterfaceUpload && string.IsNullOrWhiteSpace(_cycleUrl))
                {
                    str = Resource.Cycleurlnull;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查工步参数
        /// </summary>
        /// <param name="str">失败原因</param>
        /// <returns>true:成功 false:失败</returns>
        public bool CheckStepParam(ref string str)
        {
            try
            {
                // The same checks applied to the Step selection and map.
                List<string> strList = new List<string>();
                foreach (DfType t in ListStepDisplay)
                {
                    if (!DicStepDisplayTitle.ContainsKey(t) || string.IsNullOrWhiteSpace(DicStepDisplayTitle[t]))
                    {
                        strList.Add(ExportEnum.Text(t));
                    }
                }
                if (strList.Count > 0)
                {
                    str = string.Format(Resource1.stepfieldnull, string.Join(",", strList));
                    return false;
                }

                var keys = DicStepDisplayTitle.Keys.ToList();
                var len = DicStepDisplayTitle.Values.ToList();
                for (int i = 0; i < len.Count; i++)
                {
                    if (ListStepDisplay.Contains(keys[i]))
                    {
                        // This check covers the step-level auxiliary names too, because they are
                        // values in the same map.
                        int index = len.IndexOf(len[i], i + 1);
                        if (index != -1)
                        {
                            str = string.Format(Resource2.Stepfieldrepeat, ExportEnum.Text(keys[i]),
                                ExportEnum.Text(keys[index]));
                            return false;
                        }
                    }
                }

                // Applies only when Step exports to SQL on TDengine.
                if (StepExportType == ExportType.ExportSql && _sqlType == DataBaseType.TDengine)
                {
                    if (len.Any(item => item == "ts"))
                    {
                        str = Resource.taosNoFieldts;
                        return false;
                    }
                }

                if (StepExportType == ExportType.ExportSql && string.IsNullOrWhiteSpace(_stepTableName))
                {
                    str = Resource.Stepnamenull;
                    return false;
                }

                if (StepExportType == ExportType.InterfaceUpload && string.IsNullOrWhiteSpace(_stepUrl))
                {
                    str = Resource.Stepurlnull;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查记录参数
        /// </summary>
        /// <param name="str">失败原因</param>
        /// <returns>true:成功 false:失败</returns>
        public bool CheckRecordParam(ref string str)
        {
            try
            {
                // The shared checks applied to the Record selection and map, followed by the JSON
                // rules for DBCSig.
                List<string> strList = new List<string>();
                foreach (DfType t in ListRecordDisplay)
                {
                    if (!DicRecordDisplayTitle.ContainsKey(t) || string.IsNullOrWhiteSpace(DicRecordDisplayTitle[t]))
                    {
                        strList.Add(ExportEnum.Text(t));
                    }
                }
                if (strList.Count > 0)
                {
                    str = string.Format(Resource1.recordfieldnull, string.Join(",", strList));
                    return false;
                }

                var keys = DicRecordDisplayTitle.Keys.ToList();
                var len = DicRecordDisplayTitle.Values.ToList();
                for (int i = 0; i < len.Count; i++)
                {
                    if (ListRecordDisplay.Contains(keys[i]))
                    {
                        // The RecordID "seq_id" and seqID "record_id" defaults are different
                        // names, so they do not trigger this check.
                        int index = len.IndexOf(len[i], i + 1);
                        if (index != -1)
                        {
                            str = string.Format(Resource2.Recoedfieldrepeat, ExportEnum.Text(keys[i]),
                                ExportEnum.Text(keys[index]));
                            return false;
                        }
                    }
                }


                // SQL Server cannot take a selected DBCSig field typed as JSON. GetRecordDataType
                // includes only selected fields, so an unselected DBCSig is never rejected.
                if (RecordExportType == ExportType.ExportSql && _sqlType == DataBaseType.SqlServer
                                                             && GetRecordDataType().TryGetValue(DfType.DBCSig,
                                                                    out DataTypes dataType)
                                                             && dataType == DataTypes.Json)
                {
                    str = Resource.curDbForbidJsonTypeDbc;
                    return false;
                }

                // For TDengine, the "ts" ban comes before the DBCSig JSON rule, so a map that
                // breaks both reports only the "ts" message.
                if (RecordExportType == ExportType.ExportSql && _sqlType == DataBaseType.TDengine)
                {
                    if (len.Any(item => item == "ts"))
                    {
                        str = Resource.taosNoFieldts;
                        return false;
                    }

                    // TDengine has the same JSON limit for DBCSig as SQL Server, and it is checked
                    // after the "ts" name check.
                    if (GetRecordDataType().TryGetValue(DfType.DBCSig,
                        out DataTypes type) && type == DataTypes.Json)
                    {
                        str = Resource.curDbForbidJsonTypeDbc;
                        return false;
                    }
                }

                // Under ExportSql a blank table name fails. Under InterfaceUpload only the URL
                // below is checked.
                if (RecordExportType == ExportType.ExportSql && string.IsNullOrWhiteSpace(_recordTableName))
                {
                    str = Resource.Recordnamenull;
                    return false;
                }

                if (RecordExportType == ExportType.InterfaceUpload && string.IsNullOrWhiteSpace(_recordUrl))
                {
                    str = Resource.Recordurlnull;
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 检查日志参数
        /// </summary>
        /// <param name="str">失败原因</param>
        /// <returns>true:成功 false:失败</returns>
        public bool CheckLogParam(ref string str)
        {
            try
            {
                // The shared checks applied to the Log selection and map.
                List<string> strList = new List<string>();
                foreach (ExportEnum.Log t in ListLogDisplay)
                {
                    if (!DicLogDisplayTitle.ContainsKey(t) || string.IsNullOrWhiteSpace(DicLogDisplayTitle[t]))
                    {
                        strList.Add(ExportEnum.Text(t));
                    }
                }
                if (strList.Count > 0)
                {
                    str = string.Format(Resource1.logfieldnull, string.Join(",", strList));
                    return false;
                }


                var keys = DicLogDisplayTitle.Keys.ToList();
                var len = DicLogDisplayTitle.Values.ToList();
                for (int i = 0; i < len.Count; i++)
                {
                    if (ListLogDisplay.Contains(keys[i]))
                    {
                        int index = len.IndexOf(len[i], i + 1);
                        if (index != -1)
                        {
                            str = string.Format(Resource2.Logfieldrepeat, ExportEnum.Text(keys[i]),
                                ExportEnum.Text(keys[index]));
                            return false;
                        }
                    }
                }

                // The "ts" ban applies only when Log exports to SQL on TDengine.
                if (LogExportType == ExportType.ExportSql && _sqlType == DataBaseType.TDengine)
                {
                    if (len.Any(item => item == "ts"))
                    {
                        str = Resource.taosNoFieldts;
                        return false;
                    }
                }

                if (LogExportType == ExportType.ExportSql && string.IsNullOrWhiteSpace(_logTableName))
                {
                    str = Resource.Lognamenull;
                    return false;
                }

                if (LogExportType == ExportType.InterfaceUpload && string.IsNullOrWhiteSpace(_logUrl))
                {
                    str = Resource.Logurlnull;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查DevInfo参数
        /// </summary>
        /// <param name="str">失败原因</param>
        /// <returns>true:成功 false:失败</returns>
        public bool CheckDevInfoParam(ref string str)
        {
            try
            {
                // The shared checks applied to the DevInfo selection and map. An empty selection
                // passes the blank-name step with no messages.
                List<string> strList = new List<string>();
                foreach (ExportEnum.DevInfo t in ListDevInfoDisplay)
                {
                    if (!DicDevInfoDisplayTitle.ContainsKey(t) || string.IsNullOrWhiteSpace(DicDevInfoDisplayTitle[t]))
                    {
                        strList.Add(ExportEnum.Text(t));
                    }
                }
                if (strList.Count > 0)
                {
                    str = string.Format(Resource1.devInfofieldnull, string.Join(",", strList));
                    return false;
                }


                var keys = DicDevInfoDisplayTitle.Keys.ToList();
                var len = DicDevInfoDisplayTitle.Values.ToList();
                for (int i = 0; i < len.Count; i++)
                {
                    if (ListDevInfoDisplay.Contains(keys[i]))
                    {
                        int index = len.IndexOf(len[i], i + 1);
                        if (index != -1)
                        {
                            str = string.Format(Resource2.DevInfofieldrepeat, ExportEnum.Text(keys[i]),
                                ExportEnum.Text(keys[index]));
                            return false;
                        }
                    }
                }


                // The "ts" ban applies only when DevInfo exports to SQL on TDengine.
                if (DevInfoExportType == ExportType.ExportSql && _sqlType == DataBaseType.TDengine)
                {
                    if (len.Any(item => item == "ts"))
                    {
                        str = Resource.taosNoFieldts;
                        return false;
                    }
                }

                if (DevInfoExportType == ExportType.ExportSql && string.IsNullOrWhiteSpace(_DevInfoTableName))
                {
                    str = Resource.DevInfonamenull;
                    return false;
                }

                if (DevInfoExportType == ExportType.InterfaceUpload && string.IsNullOrWhiteSpace(_DevInfoUrl))
                {
                    str = Resource.DevInfourlnull;
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 获取指定字段的默认值
        /// </summary>
        /// <param name="t">字段</param>
        /// <returns>值</returns>
        public string GetDefaultValue(ChlStatus t)
        {
            // Returns an empty string for a null map, a missing key or an exception. A null stored
            // as the value is returned as null.
            string strRslt = string.Empty;
            try
            {
                if (_dicChlStatusDefault == null)
                {
                    return strRslt;
                }

                if (_dicChlStatusDefault.ContainsKey(t))
                {
                    strRslt = _dicChlStatusDefault[t];
                }

                return strRslt;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strRslt;
            }
        }

        /// <summary>
        /// 判断是否有指定字段
        /// </summary>
        /// <param name="t">字段</param>
        /// <returns>值</returns>
        public bool Contains(DfType t)
        {
            // Only the Cycle, Step and Record selections are searched. Example: MidVolt selected
            // only in the Step list returns true, while a field selected only in the Log list is
            // never considered.
            if (ListCycleDisplay.Contains(t) || ListStepDisplay.Contains(t) || ListRecordDisplay.Contains(t))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断是否需要临时缓存
        /// </summary>
        /// <returns>值</returns>
        public bool EnableTmpBuf()
        {
            // Selecting any of these five fields in the Cycle, Step or Record lists makes the
            // method return true. Adding a field to this list extends that rule.
            List <DfType> tmp = new List<DfType>();
            {
                tmp.Add(DfType.MiddleVoltChg);
                tmp.Add(DfType.MiddleVoltDChg);
                tmp.Add(DfType.MidVolt);
                tmp.Add(DfType.CCPercent);
                tmp.Add(DfType.CVPercent);
            }

            var len = tmp.Count;
            for (int i = 0; i < len; i++)
            {
                // Returns at the first field found. Contains searches all three selections for
                // each field.
                if (Contains(tmp[i]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取通道状态字段映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<ChlStatus, string> GetChlStatusExport()
        {
            // Starts with an empty dictionary so the catch has something to return. Only map
            // entries whose key is selected are kept. Example: selected [Vol, Curr] with the map
            // {Vol: "voltage", Power: "power"} returns {Vol: "voltage"}, because Curr has no name
            // and Power is not selected.
            Dictionary<ChlStatus, string> dic = new Dictionary<ChlStatus, string>();
            try
            {
                dic = DicChlStatusTitle.Where(p => ListChlStatus.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<ChlStatus, string>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                // A null list or map ends here: the error is logged and the empty dictionary is
                // returned.
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取通道状态DataType映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<ChlStatus, DataTypes> GetChlStatusDataType()
        {
            // Filters the ChlStatus data-type map by the selected fields. A selected field with no
            // type entry is simply absent from the result.
            Dictionary<ChlStatus, DataTypes> dic = new Dictionary<ChlStatus, DataTypes>();
            try
            {
                dic = DicChlStatusDataType.Where(p => ListChlStatus.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<ChlStatus, DataTypes>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取工步设定字段映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<StepSet, string> GetStepSetExport()
        {
            // Keeps the StepSet column names whose field is selected. Because the names come from
            // the map, Chl and PC_Name appear only if they are mapped as well as selected.
            Dictionary<StepSet, string> dic = new Dictionary<StepSet, string>();
            try
            {
                dic = DicStepSetDisplayTitle.Where(p => ListStepSetDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<StepSet, string>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取工步设定DataType映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<StepSet, DataTypes> GetStepSetDataType()
        {
            // Filters the StepSet data types by the selected fields, in the same way as the
            // column-name result.
            Dictionary<StepSet, DataTypes> dic = new Dictionary<StepSet, DataTypes>();
            try
            {
                dic = DicStepSetDataType.Where(p => ListStepSetDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<StepSet, DataTypes>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取循环字段映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<DfType, string> GetCycleExport()
        {
            // Keeps the Cycle column names whose field is selected. An exception, such as a null
            // map, gives an empty result.
            var dic = new Dictionary<DfType, string>();
            try
            {
                dic = DicCycleDisplayTitle.Where(p => ListCycleDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<DfType, string>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取循环DataType映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<DfType, DataTypes> GetCycleDataType()
        {
            // Filters the Cycle data types by the selected fields. A selected field with no type
            // entry is absent from the result.
            var dic = new Dictionary<DfType, DataTypes>();
            try
            {
                dic = DicCycleDataType.Where(p => ListCycleDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<DfType, DataTypes>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取工步字段映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<DfType, string> GetStepExport()
        {
            // Keeps the Step column names whose field is selected.
            var dic = new Dictionary<DfType, string>();
            try
            {
                dic = DicStepDisplayTitle.Where(p => ListStepDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<DfType, string>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取工步DataType映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<DfType, DataTypes> GetStepDataType()
        {
            // Filters the Step data types by the selected fields.
            var dic = new Dictionary<DfType, DataTypes>();
            try
            {
                dic = DicStepDataType.Where(p => ListStepDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<DfType, DataTypes>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取记录导出映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<DfType, string> GetRecordExport()
        {
            // Keeps the Record column names whose field is selected, read through
            // ListRecordDisplay.
            var dic = new Dictionary<DfType, string>();
            try
            {
                dic = DicRecordDisplayTitle.Where(p => ListRecordDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<DfType, string>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取记录DataType映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<DfType, DataTypes> GetRecordDataType()
        {
            // CheckRecordParam calls this to find DBCSig's type. An unselected DBCSig, or one with
            // no type entry, is absent, so the JSON rule does not apply to it.
            var dic = new Dictionary<DfType, DataTypes>();
            try
            {
                dic = DicRecordDataType.Where(p => ListRecordDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<DfType, DataTypes>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取日志字段映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<ExportEnum.Log, string> GetLogExport()
        {
            // Keeps the Log column names whose field is selected.
            var dic = new Dictionary<ExportEnum.Log, string>();
            try
            {
                dic = DicLogDisplayTitle.Where(p => ListLogDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<ExportEnum.Log, string>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }

        /// <summary>
        /// 获取日志DataType映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<ExportEnum.Log, DataTypes> GetLogDataType()
        {
            // Filters the Log data types by the selected fields.
            var dic = new Dictionary<ExportEnum.Log, DataTypes>();
            try
            {
                dic = DicLogDataType.Where(p => ListLogDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<ExportEnum.Log, DataTypes>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }


        /// <summary>
        /// 获取DevInfo字段映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<ExportEnum.DevInfo, string> GetDevInfoExport()
        {
            // Keeps the DevInfo column names whose field is selected. An empty selection gives an
            // empty result.
            var dic = new Dictionary<ExportEnum.DevInfo, string>();
            try
            {
                dic = DicDevInfoDisplayTitle.Where(p => ListDevInfoDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<ExportEnum.DevInfo, string>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }


        /// <summary>
        /// 获取DevInfoDataType映射表
        /// </summary>
        /// <returns>映射表</returns>
        public Dictionary<ExportEnum.DevInfo, DataTypes> GetDevInfoDataType()
        {
            // Filters the DevInfo data types by the selected fields.
            var dic = new Dictionary<ExportEnum.DevInfo, DataTypes>();
            try
            {
                dic = DicDevInfoDataType.Where(p => ListDevInfoDisplay.Contains(p.Key)).ToDictionary(p => p.Key, p => p.Value);
                if (dic == null)
                {
                    dic = new Dictionary<ExportEnum.DevInfo, DataTypes>();
                }

                return dic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dic;
            }
        }
        #endregion
    }
}
