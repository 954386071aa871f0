/*
 * Configures how data is pushed out, one layer at a time: channel status, step settings, cycle,
 * step, record, log and device info. Each layer gets an enable checkbox, a table name, push-type
 * and table-type combos, and a tab whose grid lists fields with select, unit, decimal point, data
 * type and custom field name. Load fills the controls from SysCofig.ExportSql through Init, then
 * runs RefreshLanguage, which relabels everything and rebuilds the combos while keeping their
 * selected indices. Closing resets the thread's UI culture from SysCofig. _isLoading marks the
 * fill phase for handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using Common.Resource;
using CommonCtrl;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using MongoDB.Bson;
using System.Net.Http;
using MongoDB.Bson.Serialization;
using System.Data.SqlClient;
using System.Data.OleDb;
using Newtonsoft.Json;
using Network;
namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        /// <summary>
        /// EnableEdit defaults to true. It is stored here only, and any effect comes from code that
        /// reads it.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            // A plain pass-through to _enableEdit. Assigning it triggers no redraw or re-check
            // here, so a change after Load only matters where the value is read again.
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        private bool _isLoading = false;
        private string _softwareName = string.Empty;
        /// <summary>
        /// SoftwareName starts as string.Empty, so readers get a non-null value unless a caller
        /// assigns null through this setter.
        /// </summary>
        public string SoftwareName
        {
            get { return _softwareName; }
            set { _softwareName = value; }
        }
        /// <summary>
        /// Like EnableEdit, this value is only stored. Neither Load nor RefreshLanguage reads it.
        /// </summary>
        public bool IsImport { get; set; }
        private string _repeatStartCount = string.Empty;
        /// <summary>
        /// SysCofig is replaced through the setter before Show, because Load reads ExportSql from
        /// it. The default instance is used only when no configuration is assigned.
        /// </summary>
        private SystemConfig _sysCofig = new SystemConfig();
        /// <summary>
        /// The getter returns the same instance that FormClosing reads. A language changed on that
        /// object before the window closes therefore decides which culture is restored.
        /// </summary>
        public SystemConfig SysCofig
        {
            get { return _sysCofig; }
            set { _sysCofig = value; }
        }
        private bool _bStartUp = false;
        /// <summary>
        /// _listRequestType holds the request parameter types chosen for the web interface.
        /// _listAllRequestType holds every type offered.
        /// </summary>
        private List<ExportEnum.RequestParamType> _listRequestType = new List<ExportEnum.RequestParamType>();
        private List<ExportEnum.RequestParamType> _listAllRequestType = new List<ExportEnum.RequestParamType>();
        /// <summary>
        /// _dicRequestParam maps each request parameter type to its configured text.
        /// </summary>
        private Dictionary<ExportEnum.RequestParamType, string> _dicRequestParam = new Dictionary<ExportEnum.RequestParamType, string>();
        /// <summary>
        /// Unlike the request-side collections, these two are keyed by plain strings rather than an
        /// enum. Both start empty.
        /// </summary>
        private List<string> _listResponseSuccessType = new List<string>();
        private Dictionary<string, string> _dicResponseSuccessParam = new Dictionary<string, string>();
        /// <summary>
        /// There are four separate AutoParam instances, each holding its own independent set of
        /// values.
        /// </summary>
        ExportEnum.AutoParam AutoParam = new ExportEnum.AutoParam();
        /// <summary>
        /// Field initializers create all four before the constructor body runs, so none of them is
        /// null when any method of the form first reaches it.
        /// </summary>
        ExportEnum.AutoParam AutoParam2 = new ExportEnum.AutoParam();
        ExportEnum.AutoParam AutoParam3 = new ExportEnum.AutoParam();
        ExportEnum.AutoParam AutoParam4 = new ExportEnum.AutoParam();
        private bool _bOpenToolStartTest = false;
        /// <summary>
        /// dicWebServer keeps one web server setting per export data type, so each data kind can
        /// push to its own endpoint.
        /// </summary>
        private Dictionary<ExportEnum.ExportDataType, ExportEnum.WebServer> dicWebServer = new Dictionary<ExportEnum.ExportDataType, ExportEnum.WebServer>();
        /// <summary>
        /// These two maps hold short and full display names keyed by the integer step type.
        /// </summary>
        Dictionary<int, string> _dicStepTypeSimpleName = new Dictionary<int, string>();
        /// <summary>
        /// Both maps start empty. Reading a step type that was never added through the indexer
        /// throws KeyNotFoundException instead of returning null.
        /// </summary>
        Dictionary<int, string> _dicStepTypeFullName = new Dictionary<int, string>();
        /// <summary>
        /// _cellComboBox and _cellEdit track the combo shown over a grid cell during editing and
        /// the cell it edits.
        /// </summary>
        private ComboBox _cellComboBox;
        private DataGridViewCell _cellEdit;
        /// <summary>
        /// InitializeComponent creates every control that Load and RefreshLanguage later touch, so
        /// it has to run before anything else in the constructor.
        /// </summary>
        public ExportSetWnd()
        {
            InitializeComponent();
            // IsImport starts false. Callers set it after construction when the window is used for
            // import.
            this.IsImport = false;
        }

        /// <summary>
        /// This defaults to Chinese and is used only for the window's own language refresh. It is
        /// separate from SysCofig.Language, which FormClosing reads.
        /// </summary>
        private Common.SysConfigParam.Language_Tpye _language = Common.SysConfigParam.Language_Tpye.Chinese;

        private void ExportSet_Load(object sender, EventArgs e)
        {
            // One try covers both steps. A throw inside Init also skips RefreshLanguage, and the
            // form keeps the captions and combo items it had before Load.
            try
            {
                // _isLoading is true only while Init and RefreshLanguage run. Handlers can check
                // it to ignore change events raised while controls are filled. If either call
                // throws, the reset below is skipped.
                this._isLoading = true;
                // Init must run before RefreshLanguage, because the language refresh saves and
                // restores combo selections that Init sets.
                Init(this.SysCofig.ExportSql);
                this.RefreshLanguage();
                this._isLoading = false;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the window still opens with whatever Init
                // managed to fill.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The culture set here stays on the UI thread after the window is gone, so later resource
        /// lookups on that thread use it.
        /// </summary>
        private void ExportSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_sysCofig.Language == Common.SysConfigParam.Language_Tpye.Chinese)
            {
                // Closing restores the thread's UI culture from the saved configuration, undoing
                // any culture change made while this window was open. Languages other than Chinese
                // and English leave the culture unchanged.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CN");
            }
            else if (_sysCofig.Language == Common.SysConfigParam.Language_Tpye.English)
            {
                // English uses the neutral "en" culture, while Chinese uses the specific "zh-CN".
                // Resource lookup then falls back along each culture's parent chain to the
                // invariant resources.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
            }
        }

        /// <summary>
        /// RefreshLanguage rewrites all captions, headers, tooltips and combo items from the
        /// resource strings. It can be called again after a language switch without losing the
        /// current combo selections.
        /// </summary>
        void RefreshLanguage()
        {
            // This runs first so every Resource string read below uses the newly selected
            // language. It passes the window's own _language, not SysCofig.Language.
            Common.BTS.RefreshLanguage(this._language, null, true);
            // From here on, each caption is a direct read of a static resource property, so every
            // text follows the culture left by the call above. Running the method twice in the
            // same language yields the same texts.
            this.Text = Common.Resource.Resource.paramSet;
            // Each layer checkbox uses the same resource key as its tab title below: chlStatus,
            // stepsetting, cycleLayer, stepLayer, recordLayer, log, and DevInfo near the end. A
            // checkbox and its tab therefore always show the same wording.
            this.groupBoxSqlTabSet.Text = Common.Resource.Resource.PushConfiguration;
            this.checkBoxChlStatus.Text = Common.Resource.Resource.chlStatus;
            this.checkBoxStepSet.Text = Common.Resource.Resource.stepsetting;
            this.checkBoxCycle.Text = Common.Resource.Resource.cycleLayer;
            this.checkBoxStep.Text = Common.Resource.Resource.stepLayer;
            this.checkBoxRecord.Text = Common.Resource.Resource.recordLayer;
            this.checkBoxLog.Text = Common.Resource.Resource.log;
            //tabPageSqlTabSet
            this.lblTableName.Text = Common.Resource.Resource.Datatablename;
            this.lblPushType.Text = Common.Resource.Resource.Pushmanner;
            this.lblTableType.Text = Common.Resource.Resource.Datasubtable;
            //tabPageChlStatus
            this.tabPageChlStatus.Text = Common.Resource.Resource.chlStatus;
            // The channel-status grid is the only one that gets a seventh header, the
            // default-value column colChlStatus. The other six grids each get the same six
            // headers.
            this.colChlStatusParam.HeaderText = Common.Resource.Resource.param;
            this.colChlStatusCheck.HeaderText = Common.Resource.Resource.select;
            this.colChlStatusUnit.HeaderText = Common.Resource.Resource.unit;
            this.colChlStatusRadio.HeaderText = Common.Resource.Resource.decimalPoint;
            this.colChlStatusDataType.HeaderText = Common.Resource.Resource.dataType;
            this.colChlStatusTitleCustom.HeaderText = Common.Resource.Resource.fieldname;
            this.colChlStatus.HeaderText = Common.Resource.Resource.defaultvalue;
            //tabPageStepSet
            this.tabPageStepSet.Text = Common.Resource.Resource.stepsetting;
            this.colStepSetParam.HeaderText = Common.Resource.Resource.param;
            this.colStepSetCheck.HeaderText = Common.Resource.Resource.select;
            this.colStepSetUnit.HeaderText = Common.Resource.Resource.unit;
            this.colStepSetRadio.HeaderText = Common.Resource.Resource.decimalPoint;
            this.colStepSetDataType.HeaderText = Common.Resource.Resource.dataType;
            this.colStepSetTitleCustom.HeaderText = Common.Resource.Resource.fieldname;
            //tabPageCycle
            this.tabPageCycle.Text = Common.Resource.Resource.cycleLayer;
            // The cycle tab's range group offers all cycles or a from/to pair. Only captions are
            // set, so whichever radio button was checked stays checked.
            this.groupBoxCycleRange.Text = Common.Resource.Resource.cycleRange;
            this.rbCycleRangeAll.Text = Common.Resource.Resource.allCycle;
            this.rbCycleRangeFrom.Text = Common.Resource.Resource.from;
            this.lblCycleRangeTo.Text = Common.Resource.Resource.to;
            this.colCycleTitleCheck.HeaderText = Common.Resource.Resource.select;
            this.colCycleTitleParam.HeaderText = Common.Resource.Resource.param;
            this.colCycleUnit.HeaderText = Common.Resource.Resource.unit;
            this.colCycleRadio.HeaderText = Common.Resource.Resource.decimalPoint;
            this.colCycleDataType.HeaderText = Common.Resource.Resource.dataType;
            this.colCycleTitleCustom.HeaderText = Common.Resource.Resource.fieldname;
            //tabPageStep
            this.tabPageStep.Text = Common.Resource.Resource.stepLayer;
            // The step tab adds a step-type group beside the range group: either all types, or a
            // subset chosen through the cbChgStep and cbDChgStep checkboxes.
            this.groupBoxStepRange.Text = Common.Resource.Resource.stepRange;
            this.rbAllStep.Text = Common.Resource.Resource.allStep;
            this.rbStepFrom.Text = Common.Resource.Resource.from;
            this.lblStepTo.Text = Common.Resource.Resource.to;
            this.groupBoxStepType.Text = Common.Resource.Resource.stepType;
            this.rbAllStepType.Text = Common.Resource.Resource.allStepType;
            this.rbSomeStepType.Text = Common.Resource.Resource.someStepType;
            this.cbChgStep.Text = Common.Resource.Resource.chg;
            this.cbDChgStep.Text = Common.Resource.Resource.dchg;
            this.colStepTitleCheck.HeaderText = Common.Resource.Resource.select;
            this.colStepTitleParam.HeaderText = Common.Resource.Resource.param;
            this.colStepUnit.HeaderText = Common.Resource.Resource.unit;
            this.colStepRadio.HeaderText = Common.Resource.Resource.decimalPoint;
            this.colStepDataType.HeaderText = Common.Resource.Resource.dataType;
            this.colStepTitleCustom.HeaderText = Common.Resource.Resource.fieldname;
            //tabPageRecord
            this.tabPageRecord.Text = Common.Resource.Resource.recordLayer;
            this.groupBoxCycleRangeDetail.Text = Common.Resource.Resource.cycleRange;
            this.rbAllCycleDetail.Text = Common.Resource.Resource.allCycle;
            this.rbCycleFromDetail.Text = Common.Resource.Resource.from;
            this.lblCycleToDetail.Text = Common.Resource.Resource.to;
            this.groupBoxStepRangeDetail.Text = Common.Resource.Resource.stepRange;
            this.rbAllStepDetail.Text = Common.Resource.Resource.allStep;
            this.rbStepFromDetail.Text = Common.Resource.Resource.from;
            this.lblStepToDetail.Text = Common.Resource.Resource.to;
            this.groupBoxStepTypeDetail.Text = Common.Resource.Resource.stepType;
            this.rbAllStepTypeDetail.Text = Common.Resource.Resource.allStepType;
            this.rbSomeStepTypeDetail.Text = Common.Resource.Resource.someStepType;
            this.cbChgStepDetail.Text = Common.Resource.Resource.chg;
            this.cbDChgStepDetail.Text = Common.Resource.Resource.dchg;
            this.colRecordTitleCheck.HeaderText = Common.Resource.Resource.select;
            this.colRecordTitleParam.HeaderText = Common.Resource.Resource.param;
            this.colRecordUnit.HeaderText = Common.Resource.Resource.unit;
            this.colRecordRadio.HeaderText = Common.Resource.Resource.decimalPoint;
            this.colRecordDataType.HeaderText = Common.Resource.Resource.dataType;
            this.colRecordTitleCustom.HeaderText = Common.Resource.Resource.fieldname;
            //tabPageLog
            this.tabPageLog.Text = Common.Resource.Resource.log;
            this.colLogParam.HeaderText = Common.Resource.Resource.param;
            this.colLogCheck.HeaderText = Common.Resource.Resource.select;
            this.colLogUnit.HeaderText = Common.Resource.Resource.unit;
            this.colLogRadio.HeaderText = Common.Resource.Resource.decimalPoint;
            this.colLogDataType.HeaderText = Common.Resource.Resource.dataType;
            this.colLogTitleCustom.HeaderText = Common.Resource.Resource.fieldname;
            //tabPageDevInfo
            this.tabPageDevInfo.Text = Common.Resource.Resource.DevInfo;
            this.colDevInfoParam.HeaderText = Common.Resource.Resource.param;
            this.colDevInfoCheck.HeaderText = Common.Resource.Resource.select;
            this.colDevInfoUnit.HeaderText = Common.Resource.Resource.unit;
            this.colDevInfoRadio.HeaderText = Common.Resource.Resource.decimalPoint;
            this.colDevInfoDataType.HeaderText = Common.Resource.Resource.dataType;
            this.colDevInfoTitleCustom.HeaderText = Common.Resource.Resource.fieldname;
            //groupBoxCycleMode
            this.gpCycleMode.Text = Common.Resource.Resource.StatisticalMethod;
            this.rbChgDChg.Text = Common.Resource.Resource.ChgDChg;
            this.rbDChgChg.Text = Common.Resource.Resource.DChgChg;
            this.rbDefault.Text = Common.Resource.Resource.defaultStepType;
            //groupBoxExportSql
            this.groupBoxExportSql.Text = Common.Resource.Resource.Datacinfig;
            this.lblSqlType.Text = Common.Resource.Resource.Databasetype;
            this.lblSqlName.Text = Common.Resource.Resource.DplSqlResoucrce5;
            this.lblSqlIP.Text = Common.Resource.Resource.DplSqlResoucrce3;
            this.labSqlPort.Text = Common.Resource.Resource.DplSqlResoucrce1;
            this.lblSqlUser.Text = Common.Resource.Resource.DplSqlResoucrce6;
            this.lblSqlPwd.Text = Common.Resource.Resource.DplSqlResoucrce4;
            this.checkBoxShowPwd.Text = Common.Resource.Resource.showPwd;
            this.checkBoxAutoCreateSqlTable.Text = Common.Resource.Resource.Tablemiss;
            // The two auto-create checkboxes also get a tooltip with the same text, so the full
            // wording can still be read on hover when the caption is clipped.
            this.toolTip1.SetToolTip(this.checkBoxAutoCreateSqlTable, Common.Resource.Resource.Tablemiss);
            this.checkBoxAutoCreateSqlTableColumn.Text = Common.Resource.Resource.fieldmiss;
            this.toolTip1.SetToolTip(this.checkBoxAutoCreateSqlTableColumn, Common.Resource.Resource.fieldmiss);
            //groupBoxLanguage
            this.groupBoxLanguage.Text = Common.Resource.Resource.languageset;

            //contextMenuStripSelect
            this.MenuItemSelect.Text = Common.Resource.Resource.select;
            this.MenuItemCancel.Text = Common.Resource.Resource.cancel;
            this.MenuItemMoveUp.Text = Common.Resource.Resource.MoveUp;
            this.MenuItemMoveDown.Text = Common.Resource.Resource.MoveDown;
            this.MenuItemExportInterfaceClass.Text = Common.Resource.Resource.ExportInterfaceTestCase;

            //parentTabShow
            this.labTip.Text = Common.Resource.Resource.cannotchangefield;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
            this.groupBoxUpload.Text = Common.Resource.Resource.InterfaceUploadConfig;
            this.btnUploadConf.Text = Common.Resource.Resource.InterfaceUploadConfig;
            this.groupBoxSet.Text = Common.Resource.Resource.set;
            // checkBoxOpenToolStartTest and the repeat-count label only get captions.
            // txtRepeatStartCount keeps its current value.
            this.checkBoxOpenToolStartTest.Text = Common.Resource.Resource.OpenToolAotuStartTest;
            this.lblRepeatStartCount.Text = Common.Resource.Resource.RepeatStartCount;
            this.toolTip1.SetToolTip(this.lblRepeatStartCount, Common.Resource.Resource.RepeatStartCount);
            this.labCharacter.Text = Common.Resource.Resource.Character;
            //SetExportTypeComboBox
            this.dataGridViewChlStatus.Invalidate();
            this.dataGridViewStepSet.Invalidate();
            this.dataGridViewCycle.Invalidate();
            this.dataGridViewStep.Invalidate();
            this.dataGridViewRecord.Invalidate();
            this.dataGridViewLog.Invalidate();
            this.dataGridViewDevInfo.Invalidate();
            // Items.Clear() resets SelectedIndex to -1, so each index is saved first and restored
            // after the items are rebuilt in the new language. This only works while the item
            // lists keep the same order and count.
            int selectIndexChlStatus = this.comboBoxExportTypeChlStatus.SelectedIndex;
            int selectIndexStepSet = this.comboBoxExportTypeStepSet.SelectedIndex;
            int selectIndexCycle = this.comboBoxExportTypeCycle.SelectedIndex;
            int selectIndexStep = this.comboBoxExportTypeStep.SelectedIndex;
            int selectIndexRecord = this.comboBoxExportTypeRecord.SelectedIndex;
            int selectIndexLog = this.comboBoxExportTypeLog.SelectedIndex;
            int selectIndexDevInfo = this.comboBoxExportTypeDevInfo.SelectedIndex;
            this.comboBoxExportTypeChlStatus.Items.Clear();
            this.comboBoxExportTypeStepSet.Items.Clear();
            this.comboBoxExportTypeCycle.Items.Clear();
            this.comboBoxExportTypeStep.Items.Clear();
            this.comboBoxExportTypeRecord.Items.Clear();
            this.comboBoxExportTypeLog.Items.Clear();
            this.comboBoxExportTypeDevInfo.Items.Clear();
            // Item texts come from ExportEnum.Text, which follows the culture just applied by
            // Common.BTS.RefreshLanguage. That call must stay before this loop.
            foreach (ExportEnum.ExportType type in ExportEnum.DefaultExportType)
            {
                // Each type's text is looked up once and added to all seven combos. The seven
                // export-type lists therefore always hold the same items in the same order, and a
                // given index selects the same type in any of them.
                string text = ExportEnum.Text(type);
                this.comboBoxExportTypeChlStatus.Items.Add(text);
                this.comboBoxExportTypeStepSet.Items.Add(text);
                this.comboBoxExportTypeCycle.Items.Add(text);
                this.comboBoxExportTypeStep.Items.Add(text);
                this.comboBoxExportTypeRecord.Items.Add(text);
                this.comboBoxExportTypeLog.Items.Add(text);
                this.comboBoxExportTypeDevInfo.Items.Add(text);
            }
            // Restoring an index relies on DefaultExportType producing the same sequence as
            // before. A saved index at or past the new item count makes the SelectedIndex setter
            // throw ArgumentOutOfRangeException.
            this.comboBoxExportTypeChlStatus.SelectedIndex = selectIndexChlStatus;
            this.comboBoxExportTypeStepSet.SelectedIndex = selectIndexStepSet;
            this.comboBoxExportTypeCycle.SelectedIndex = selectIndexCycle;
            this.comboBoxExportTypeStep.SelectedIndex = selectIndexStep;
            this.comboBoxExportTypeRecord.SelectedIndex = selectIndexRecord;
            this.comboBoxExportTypeLog.SelectedIndex = selectIndexLog;
            this.comboBoxExportTypeDevInfo.SelectedIndex = selectIndexDevInfo;
            // The same seven locals are reused for the table-type combos. The export-type indices
            // were already restored above, so overwriting them loses nothing.
            selectIndexChlStatus = this.comboBoxTableTypeChlStatus.SelectedIndex;
            selectIndexStepSet = this.comboBoxTableTypeStepSet.SelectedIndex;
            selectIndexCycle = this.comboBoxTableTypeCycle.SelectedIndex;
            selectIndexStep = this.comboBoxTableTypeStep.SelectedIndex;
            selectIndexRecord = this.comboBoxTableTypeRecord.SelectedIndex;
            selectIndexLog = this.comboBoxTableTypeLog.SelectedIndex;
            selectIndexDevInfo = this.comboBoxTableTypeDevInfo.SelectedIndex;
            this.comboBoxTableTypeChlStatus.Items.Clear();
            this.comboBoxTableTypeStepSet.Items.Clear();
            this.comboBoxTableTypeCycle.Items.Clear();
            this.comboBoxTableTypeStep.Items.Clear();
            this.comboBoxTableTypeRecord.Items.Clear();
            this.comboBoxTableTypeLog.Items.Clear();
            this.comboBoxTableTypeDevInfo.Items.Clear();
            // Example: if DefaultTableType yields three types and BY_JOB_ID is one of them, the
            // channel-status combo ends up with one item and the other six combos with three items
            // each.
            foreach (ExportEnum.TableType type in ExportEnum.DefaultTableType)
            {
                string text = ExportEnum.Text(type);
                // The channel-status combo gets only the BY_JOB_ID entry. Its saved index can
                // therefore only be 0 or -1 when restored below.
                if (type == ExportEnum.TableType.BY_JOB_ID)
                {
                    this.comboBoxTableTypeChlStatus.Items.Add(text);
                }
                // These six adds run for every table type, BY_JOB_ID included, so those combos
                // list the full set in DefaultTableType order.
                this.comboBoxTableTypeStepSet.Items.Add(text);
                this.comboBoxTableTypeCycle.Items.Add(text);
                this.comboBoxTableTypeStep.Items.Add(text);
                this.comboBoxTableTypeRecord.Items.Add(text);
                this.comboBoxTableTypeLog.Items.Add(text);
                this.comboBoxTableTypeDevInfo.Items.Add(text);
            }
            // This restore succeeds only for index 0 or -1, because the channel-status list holds
            // at most one item.
            this.comboBoxTableTypeChlStatus.SelectedIndex = selectIndexChlStatus;
            this.comboBoxTableTypeStepSet.SelectedIndex = selectIndexStepSet;
            this.comboBoxTableTypeCycle.SelectedIndex = selectIndexCycle;
            this.comboBoxTableTypeStep.SelectedIndex = selectIndexStep;
            this.comboBoxTableTypeRecord.SelectedIndex = selectIndexRecord;
            this.comboBoxTableTypeLog.SelectedIndex = selectIndexLog;
            this.comboBoxTableTypeDevInfo.SelectedIndex = selectIndexDevInfo;

            // Button and checkbox captions are set after the combos are rebuilt. Their order
            // relative to the combo rebuild does not matter.
            this.btnExport.Text = Common.Resource.Resource.export;
            this.btnImport.Text = Common.Resource.Resource.import;
            this.checkBoxStartUp.Text = Common.Resource.Resource.StartUp;
            this.lblCycleCapFadingRate.Text = Common.Resource.Resource.AttRateCycleID;
            // The device-info checkbox caption is set here, not with the other layer checkboxes at
            // the top. The result is the same, because nothing in between reads it.
            this.checkBoxDevInfo.Text = Common.Resource.Resource.DevInfo;
        }
        /// <summary>
        /// SetComboItem appends one item per ExportType listed for exportType and never clears
        /// existing items. Callers clear first if a refill is wanted.
        /// </summary>
        private void SetComboItem(ComboBox combo, ExportEnum.ExportDataType exportType, bool needSetText = false)
        {
            // A missing exportType key in DicComboExportType throws KeyNotFoundException.
            foreach (ExportEnum.ExportType type in DicComboExportType[exportType])
            {
                // Example: the list for exportType holds types A and B, and the combo is empty.
                // With needSetText true, the items become Text(A) and Text(B) and the text is
                // Text(A), because the second pass sees a non-empty text. With needSetText false,
                // the text stays empty.
                string text = ExportEnum.Text(type);
                combo.Items.Add(text);
                // With needSetText, the first added item becomes the displayed text, but only when
                // the combo text is still empty. A text already set is kept.
                if (needSetText && string.IsNullOrEmpty(combo.Text))
                {
                    combo.Text = text;
                }
            }
        }

        /// <summary>
        /// The fields below are the form's controls. RefreshLanguage sets the captions, headers or
        /// items of most of them, but never the values the user entered.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxSqlTabSet;
        private System.Windows.Forms.Label lblTableType;
        private System.Windows.Forms.Label lblTableName;
        /// <summary>
        /// Table-name boxes, one per layer, all of type LimitTextBox. The log and device-info boxes
        /// are declared further down with the rest of their layer's controls.
        /// </summary>
        private CommonCtrl.LimitTextBox txtTableNameRecord;
        private CommonCtrl.LimitTextBox txtTableNameStep;
        private CommonCtrl.LimitTextBox txtTableNameCycle;
        private CommonCtrl.LimitTextBox txtTableNameChlStatus;
        private System.Windows.Forms.CheckBox checkBoxRecord;
        private System.Windows.Forms.CheckBox checkBoxStep;
        private System.Windows.Forms.CheckBox checkBoxCycle;
        private System.Windows.Forms.CheckBox checkBoxChlStatus;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.Label lblPushType;
        private CommonCtrl.LimitTextBox txtTableNameStepSet;
        private System.Windows.Forms.CheckBox checkBoxStepSet;
        private System.Windows.Forms.Panel panelSqlTabSet;
        private System.Windows.Forms.GroupBox gpCycleMode;
        private System.Windows.Forms.RadioButton rbDefault;
        private System.Windows.Forms.RadioButton rbDChgChg;
        private System.Windows.Forms.RadioButton rbChgDChg;
        private System.Windows.Forms.Label labTip;
        private System.Windows.Forms.GroupBox groupBoxExportSql;
        private System.Windows.Forms.Label labSqlPort;
        private CommonCtrl.LimitTextBox txtSqlPwd;
        private CommonCtrl.LimitTextBox txtSqlPort;
        private System.Windows.Forms.Label lblSqlUser;
        private System.Windows.Forms.Label lblSqlIP;
        private CommonCtrl.LimitTextBox txtSqlName;
        private CommonCtrl.LimitTextBox txtSqlIP;
        private System.Windows.Forms.CheckBox checkBoxShowPwd;
        private CommonCtrl.LimitTextBox txtSqlUser;
        private System.Windows.Forms.Label lblSqlName;
        private System.Windows.Forms.Label lblSqlPwd;
        /// <summary>
        /// Push-type combos, one per layer. RefreshLanguage fills all seven from DefaultExportType,
        /// while SetComboItem can append to a single combo from a list chosen by export data type.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxExportTypeRecord;
        private System.Windows.Forms.ComboBox comboBoxExportTypeStep;
        private System.Windows.Forms.ComboBox comboBoxExportTypeCycle;
        private System.Windows.Forms.ComboBox comboBoxExportTypeStepSet;
        private System.Windows.Forms.ComboBox comboBoxExportTypeChlStatus;
        private CommonCtrl.LimitTextBox txtRecord;
        private CommonCtrl.LimitTextBox txtStep;
        private CommonCtrl.LimitTextBox txtCycle;
        private CommonCtrl.LimitTextBox txtStepSet;
        private CommonCtrl.LimitTextBox txtChlStatus;
        private System.Windows.Forms.CheckBox checkBoxAutoCreateSqlTableColumn;
        private System.Windows.Forms.CheckBox checkBoxAutoCreateSqlTable;
        /// <summary>
        /// Table-type combos, one per layer. In RefreshLanguage the channel-status combo is the
        /// only one limited to the BY_JOB_ID entry.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxTableTypeRecord;
        private System.Windows.Forms.ComboBox comboBoxTableTypeStep;
        private System.Windows.Forms.ComboBox comboBoxTableTypeCycle;
        private System.Windows.Forms.ComboBox comboBoxTableTypeStepSet;
        private System.Windows.Forms.ComboBox comboBoxTableTypeChlStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMoveUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMoveDown;
        private System.Windows.Forms.ComboBox comboBoxSqlType;
        private System.Windows.Forms.Label lblSqlType;
        private System.Windows.Forms.GroupBox groupBoxLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Button btnUploadConf;
        private System.Windows.Forms.Label labCharacter;
        private CommonCtrl.LimitTextBox txtCharacter;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.CheckBox checkBoxStartUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExportInterfaceClass;
        private System.Windows.Forms.ComboBox comboBoxTableTypeLog;
        private CommonCtrl.LimitTextBox txtLog;
        private System.Windows.Forms.ComboBox comboBoxExportTypeLog;
        private CommonCtrl.LimitTextBox txtTableNameLog;
        private System.Windows.Forms.CheckBox checkBoxLog;
        private System.Windows.Forms.ComboBox comboBoxTableTypeDevInfo;
        private CommonCtrl.LimitTextBox txtDevInfo;
        private System.Windows.Forms.ComboBox comboBoxExportTypeDevInfo;
        private CommonCtrl.LimitTextBox txtTableNameDevInfo;
        private System.Windows.Forms.CheckBox checkBoxDevInfo;
        /// <summary>
        /// Seven tabs, one per layer. Each holds a DataGridViewNF grid whose columns follow the
        /// same pattern.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageChlStatus;
        private CommonCtrl.DataGridViewNF dataGridViewChlStatus;
        private System.Windows.Forms.TabPage tabPageStepSet;
        private CommonCtrl.DataGridViewNF dataGridViewStepSet;
        /// <summary>
        /// In each grid, the check column is a checkbox column and the parameter, unit and
        /// data-type columns are plain text columns. The decimal-point and custom field-name
        /// columns use DataGridViewLimitTextBoxColumn.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepSetCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepSetParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepSetUnit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colStepSetRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepSetDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colStepSetTitleCustom;
        private System.Windows.Forms.TabPage tabPageCycle;
        /// <summary>
        /// This box sits on the cycle tab. Its label caption comes from the AttRateCycleID
        /// resource, which RefreshLanguage sets after the combos are rebuilt.
        /// </summary>
        private CommonCtrl.LimitTextBox txtCycleCapFadingRate;
        private System.Windows.Forms.Label lblCycleCapFadingRate;
        private System.Windows.Forms.Panel panelCycleParam;
        private CommonCtrl.DataGridViewNF dataGridViewCycle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCycleTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycleTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycleUnit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCycleRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCycleDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colCycleTitleCustom;
        private System.Windows.Forms.GroupBox groupBoxCycleRange;
        /// <summary>
        /// Cycle range bounds for the cycle tab. The record tab has its own separate pair,
        /// txtCycleFromDetail and txtCycleToDetail.
        /// </summary>
        private CommonCtrl.LimitTextBox txtCycleRangeTo;
        private System.Windows.Forms.Label lblCycleRangeTo;
        private CommonCtrl.LimitTextBox txtCycleRangeFrom;
        private System.Windows.Forms.RadioButton rbCycleRangeFrom;
        private System.Windows.Forms.RadioButton rbCycleRangeAll;
        private System.Windows.Forms.TabPage tabPageStep;
        private System.Windows.Forms.GroupBox groupBoxStepType;
        private System.Windows.Forms.CheckBox cbDChgStep;
        private System.Windows.Forms.CheckBox cbChgStep;
        private System.Windows.Forms.RadioButton rbSomeStepType;
        private System.Windows.Forms.RadioButton rbAllStepType;
        private System.Windows.Forms.GroupBox groupBoxStepRange;
        /// <summary>
        /// Step range bounds for the step tab. The record tab has its own separate pair,
        /// txtStepFromDetail and txtStepToDetail.
        /// </summary>
        private CommonCtrl.LimitTextBox txtStepTo;
        private System.Windows.Forms.Label lblStepTo;
        private CommonCtrl.LimitTextBox txtStepFrom;
        private System.Windows.Forms.RadioButton rbStepFrom;
        private System.Windows.Forms.RadioButton rbAllStep;
        private System.Windows.Forms.Panel panelStepParam;
        private CommonCtrl.DataGridViewNF dataGridViewStep;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStepTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepUnit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colStepRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colStepTitleCustom;
        private System.Windows.Forms.TabPage tabPageRecord;
        private System.Windows.Forms.GroupBox groupBoxStepTypeDetail;
        private System.Windows.Forms.CheckBox cbDChgStepDetail;
        private System.Windows.Forms.CheckBox cbChgStepDetail;
        private System.Windows.Forms.RadioButton rbSomeStepTypeDetail;
        private System.Windows.Forms.RadioButton rbAllStepTypeDetail;
        private System.Windows.Forms.GroupBox groupBoxStepRangeDetail;
        private CommonCtrl.LimitTextBox txtStepToDetail;
        private System.Windows.Forms.Label lblStepToDetail;
        private CommonCtrl.LimitTextBox txtStepFromDetail;
        private System.Windows.Forms.RadioButton rbStepFromDetail;
        private System.Windows.Forms.RadioButton rbAllStepDetail;
        private System.Windows.Forms.GroupBox groupBoxCycleRangeDetail;
        private CommonCtrl.LimitTextBox txtCycleToDetail;
        private System.Windows.Forms.Label lblCycleToDetail;
        private CommonCtrl.LimitTextBox txtCycleFromDetail;
        private System.Windows.Forms.RadioButton rbCycleFromDetail;
        private System.Windows.Forms.RadioButton rbAllCycleDetail;
        private System.Windows.Forms.Panel panelDetailParam;
        private CommonCtrl.DataGridViewNF dataGridViewRecord;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRecordTitleCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordTitleParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordUnit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRecordRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRecordTitleCustom;
        private System.Windows.Forms.TabPage tabPageLog;
        private CommonCtrl.DataGridViewNF dataGridViewLog;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colLogCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogUnit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colLogRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colLogTitleCustom;
        private System.Windows.Forms.TabPage tabPageDevInfo;
        private CommonCtrl.DataGridViewNF dataGridViewDevInfo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDevInfoCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevInfoParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevInfoUnit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDevInfoRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevInfoDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDevInfoTitleCustom;
        private System.Windows.Forms.CheckBox checkBoxOpenToolStartTest;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChlStatusCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlStatusParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlStatusUnit;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChlStatusRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlStatusDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChlStatusTitleCustom;
        /// <summary>
        /// The default-value column exists only on the channel-status grid, so no other layer's
        /// grid has a matching column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlStatus;
        private System.Windows.Forms.GroupBox groupBoxUpload;
        private System.Windows.Forms.GroupBox groupBoxSet;
        private CommonCtrl.LimitTextBox txtRepeatStartCount;
        private System.Windows.Forms.Label lblRepeatStartCount;
        /// <summary>
        /// Used for three tooltips, all set in RefreshLanguage: the two auto-create checkboxes and
        /// the repeat-count label.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
