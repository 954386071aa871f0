/*
 * Loads a saved export configuration and the system settings into the export settings form. Init
 * copies start-up and request/response settings into form fields, selects the cycle-order radio
 * button, and fills each export-type, table-type and database-type combo box before setting its
 * text. It records per-data-type web service settings through InitWebServerSet and builds each
 * parameter grid through the Init…Table helpers, the channel-status one being InitChlStatusTable.
 * An error in any step is logged and skips the steps after it, but Init always clears _isLoading
 * and calls RefreshEnable at the end.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using CommonCtrl;

namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        private void SaveConfig(SysConfigParam.Language_Tpye language)
        {
            try
            {
                string strFilePath = BTS.ConfigDir() + "\\SysConfigParam.iconf";

            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Fills the form from exportCof and the system configuration. Combo boxes are cleared and
        /// refilled before their Text is set, so the saved value can match an entry and a repeated
        /// call does not stack duplicate items.
        /// </summary>
        private void Init(ExportSet exportCof)
        {
            try
            {
                // Start-up and request/response settings are held in form fields for later use.
                // The request and response lists and dictionaries are taken from
                // SysCofig.ExportSql as they are.
                _language = _sysCofig.Language;
                _bStartUp = _sysCofig.IsStartUp;
                _bOpenToolStartTest = _sysCofig.IsOpenToolStartTest;
                _repeatStartCount = _sysCofig.RepeatStartCount;
                _listRequestType = SysCofig.ExportSql.ListRequestType;
                _listAllRequestType = SysCofig.ExportSql.ListAllRequestType;
                _dicRequestParam = SysCofig.ExportSql.DicRequestParam;
                _listResponseSuccessType = SysCofig.ExportSql.ListResponseSuccessType;
                _dicResponseSuccessParam = SysCofig.ExportSql.DicResponseSuccessParam;

                // clrDisable paints read-only grid cells with the system control colour. Both
                // colours are handed to every table initializer below.
                Color clrDisable = SystemColors.Control;
                Color clrNoticeChange = Color.FromArgb(250, 249, 195);

                // Only CC_DC and DC_CC have their own radio buttons, so any other cycle mode
                // selects rbDefault.
                switch (exportCof.CycleModee)
                {
                    case ExportEnum.CycleMode.CC_DC:
                        rbChgDChg.Checked = true;
                        break;
                    case ExportEnum.CycleMode.DC_CC:
                        rbDChgChg.Checked = true;
                        break;
                    default:
                        rbDefault.Checked = true;
                        break;
                }

                // Each Has* flag sets whether that data kind's check box starts ticked, and the
                // matching table name is shown just below.
                checkBoxChlStatus.Checked = exportCof.HasChlStatus;
                checkBoxStepSet.Checked = exportCof.HasStepSet;
                checkBoxCycle.Checked = exportCof.HasCycle;
                checkBoxStep.Checked = exportCof.HasStep;
                checkBoxRecord.Checked = exportCof.HasRecord;
                checkBoxLog.Checked = exportCof.HasLog;
                checkBoxDevInfo.Checked = exportCof.HasDevInfo;

                txtTableNameChlStatus.Text = exportCof.ChlStatusTableName;
                txtTableNameStepSet.Text = exportCof.StepSetTableName;
                txtTableNameCycle.Text = exportCof.CycleTableName;
                txtTableNameStep.Text = exportCof.StepTableName;
                txtTableNameRecord.Text = exportCof.RecordTableName;
                txtTableNameLog.Text = exportCof.LogTableName;
                txtTableNameDevInfo.Text = exportCof.DevInfoTableName;

                comboBoxLanguage.Items.Clear();
                // The Text assigned further down must equal one of these two strings to select it.
                comboBoxLanguage.Items.Add("简体中文");
                comboBoxLanguage.Items.Add("English");

                comboBoxSqlType.Items.Clear();

                comboBoxExportTypeChlStatus.Items.Clear();
                comboBoxExportTypeStepSet.Items.Clear();
                comboBoxExportTypeCycle.Items.Clear();
                comboBoxExportTypeStep.Items.Clear();
                comboBoxExportTypeRecord.Items.Clear();
                comboBoxExportTypeLog.Items.Clear();
                comboBoxExportTypeDevInfo.Items.Clear();
                // Every export-type combo box gets the same entries, in the order of
                // ExportEnum.DefaultExportType.
                foreach (ExportEnum.ExportType exportType in ExportEnum.DefaultExportType)
                {
                    string strExportType = ExportEnum.Text(exportType);

                    comboBoxExportTypeChlStatus.Items.Add(strExportType);
                    comboBoxExportTypeStepSet.Items.Add(strExportType);
                    comboBoxExportTypeCycle.Items.Add(strExportType);
                    comboBoxExportTypeStep.Items.Add(strExportType);
                    comboBoxExportTypeRecord.Items.Add(strExportType);
                    comboBoxExportTypeLog.Items.Add(strExportType);
                    comboBoxExportTypeDevInfo.Items.Add(strExportType);
                }

                comboBoxTableTypeChlStatus.Items.Clear();
                comboBoxTableTypeStepSet.Items.Clear();
                comboBoxTableTypeCycle.Items.Clear();
                comboBoxTableTypeStep.Items.Clear();
                comboBoxTableTypeRecord.Items.Clear();
                comboBoxTableTypeLog.Items.Clear();
                comboBoxTableTypeDevInfo.Items.Clear();
                // The channel-status table-type combo box receives only the Undefine entry, while
                // the six other combo boxes receive every table type.
                foreach (ExportEnum.TableType tableType in ExportEnum.DefaultTableType)
                {
                    string strTableType = ExportEnum.Text(tableType);
                    if (tableType == ExportEnum.TableType.Undefine)
                    {
                        comboBoxTableTypeChlStatus.Items.Add(strTableType);
                    }
                    comboBoxTableTypeStepSet.Items.Add(strTableType);
                    comboBoxTableTypeCycle.Items.Add(strTableType);
                    comboBoxTableTypeStep.Items.Add(strTableType);
                    comboBoxTableTypeRecord.Items.Add(strTableType);
                    comboBoxTableTypeLog.Items.Add(strTableType);
                    comboBoxTableTypeDevInfo.Items.Add(strTableType);
                }

                // This is set after the items exist, so each saved export type shows as one of the
                // list entries.
                comboBoxExportTypeChlStatus.Text = ExportEnum.Text(exportCof.ChlStatusExportType);
                comboBoxExportTypeStepSet.Text = ExportEnum.Text(exportCof.StepSetExportType);
                comboBoxExportTypeCycle.Text = ExportEnum.Text(exportCof.CycleExportType);
                comboBoxExportTypeStep.Text = ExportEnum.Text(exportCof.StepExportType);
                comboBoxExportTypeRecord.Text = ExportEnum.Text(exportCof.RecordExportType);
                comboBoxExportTypeLog.Text = ExportEnum.Text(exportCof.LogExportType);
                comboBoxExportTypeDevInfo.Text = ExportEnum.Text(exportCof.DevInfoExportType);

                // A language other than ZH or EN leaves the language combo box text unchanged.
                if (_language == SysConfigParam.Language_Tpye.ZH)
                {
                    comboBoxLanguage.Text = "简体中文";
                }
                else if (_language == SysConfigParam.Language_Tpye.EN)
                {
                    comboBoxLanguage.Text = "English";
                }

                // The channel-status list holds only Undefine, so a saved table type other than
                // Undefine is not found and the Undefine text is shown instead.
                if (comboBoxTableTypeChlStatus.Items.Contains(ExportEnum.Text(exportCof.ChlStatusTableType)))
                {
                    comboBoxTableTypeChlStatus.Text = ExportEnum.Text(exportCof.ChlStatusTableType);
                }
                else
                {
                    comboBoxTableTypeChlStatus.Text = ExportEnum.Text(ExportEnum.TableType.Undefine);
                }

                // These combo boxes hold every default table type, so their saved values are set
                // without a membership check.
                comboBoxTableTypeStepSet.Text = ExportEnum.Text(exportCof.StepSetTableType);
                comboBoxTableTypeCycle.Text = ExportEnum.Text(exportCof.CycleTableType);
                comboBoxTableTypeStep.Text = ExportEnum.Text(exportCof.StepTableType);
                comboBoxTableTypeRecord.Text = ExportEnum.Text(exportCof.RecordTableType);
                comboBoxTableTypeLog.Text = ExportEnum.Text(exportCof.LogTableType);
                comboBoxTableTypeDevInfo.Text = ExportEnum.Text(exportCof.DevInfoTableType);

                // Each data kind exported by InterfaceUpload gets its URL box filled and an entry
                // in dicWebServer. For any other export type, both the URL box and dicWebServer
                // are left as they were.
                if (exportCof.ChlStatusExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    txtChlStatus.Text = exportCof.ChlStatusUrl;

                    InitWebServerSet(ExportEnum.ExportDataType.ChlStatus, exportCof);
                }
                if (exportCof.StepSetExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    txtStepSet.Text = exportCof.StepSetUrl;

                    InitWebServerSet(ExportEnum.ExportDataType.StepSet, exportCof);
                }
                if (exportCof.CycleExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    txtCycle.Text = exportCof.CycleUrl;

                    InitWebServerSet(ExportEnum.ExportDataType.CycleLayer, exportCof);
                }
                if (exportCof.StepExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    txtStep.Text = exportCof.StepUrl;

                    InitWebServerSet(ExportEnum.ExportDataType.StepLayer, exportCof);
                }
                if (exportCof.RecordExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    txtRecord.Text = exportCof.RecordUrl;

                    InitWebServerSet(ExportEnum.ExportDataType.RecordLayer, exportCof);
                }
                if (exportCof.LogExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    txtLog.Text = exportCof.LogUrl;

                    InitWebServerSet(ExportEnum.ExportDataType.Log, exportCof);
                }
                if (exportCof.DevInfoExportType == ExportEnum.ExportType.InterfaceUpload)
                {
                    txtDevInfo.Text = exportCof.DevInfoUrl;

                    InitWebServerSet(ExportEnum.ExportDataType.DevInfo, exportCof);
                }

                //64位可以使用TDengine
                foreach (ExportEnum.DataBaseType exportType in ExportEnum.DefaultDataBaseType)
                {
                    // TDengine is listed only in a 64-bit process, while every other default
                    // database type is always listed.
                    if (exportType != ExportEnum.DataBaseType.TDengine || System.Environment.Is64BitProcess)
                    {
                        string strSqlType = ExportEnum.Text(exportType);
                        comboBoxSqlType.Items.Add(strSqlType);
                    }
                }

                // A saved TDengine choice has no entry in a 32-bit process, so MySql is shown
                // instead. For example, SqlType TDengine with Is64BitProcess false displays the
                // MySql text.
                if (exportCof.SqlType == ExportEnum.DataBaseType.TDengine &&
                    !System.Environment.Is64BitProcess)
                {
                    comboBoxSqlType.Text = ExportEnum.Text(ExportEnum.DataBaseType.MySql);
                }
                else
                {
                    comboBoxSqlType.Text = ExportEnum.Text(exportCof.SqlType);
                }

                // Each grid initializer rebuilds its rows from exportCof and receives both the
                // read-only colour and the notice colour.
                InitChlStatusTable(exportCof, clrDisable, clrNoticeChange);

                InitStepSetTable(exportCof, clrDisable, clrNoticeChange);

                InitCycleTable(exportCof, clrDisable, clrNoticeChange);

                InitStepTable(exportCof, clrDisable, clrNoticeChange);

                InitRecordTable(exportCof, clrDisable, clrNoticeChange);

                InitLogTable(exportCof, clrDisable, clrNoticeChange);

                InitDevInfoTable(exportCof, clrDisable, clrNoticeChange);

                // Connection settings are shown exactly as stored strings, including the port and
                // the password.
                txtSqlIP.Text = exportCof.SqlIP;
                txtSqlName.Text = exportCof.SqlName;
                txtSqlUser.Text = exportCof.SqlUser;
                txtSqlPwd.Text = exportCof.SqlPwd;
                txtSqlPort.Text = exportCof.SqlPort;

                txtCharacter.Text = exportCof.SqlCharacter;

                checkBoxAutoCreateSqlTable.Checked = exportCof.AutoCreateTable;
                checkBoxAutoCreateSqlTableColumn.Checked = exportCof.AutoCreateTableColumn;

                checkBoxStartUp.Checked = _bStartUp;

                checkBoxOpenToolStartTest.Checked = _bOpenToolStartTest;

                // The repeat-count box is editable only when editing is allowed and start-up is
                // checked. With _enableEdit false it stays disabled whatever the check box shows,
                // and SetEnabled(false) below then applies to the whole form.
                txtRepeatStartCount.Enabled = _enableEdit ? checkBoxStartUp.Checked : false;
                txtRepeatStartCount.Text = _repeatStartCount;

                if (!_enableEdit)
                {
                    SetEnabled(false);
                }
            }
            catch (Exception err)
            {
                // A failure is logged and the remaining steps are skipped, so the form can be left
                // partly filled.
                LogFile.LogErr(err.ToString());
            }
            finally
            {
                // This runs whether or not an exception occurred, so the form always leaves the
                // loading state and RefreshEnable is called with whatever values the controls
                // ended up holding.
                _isLoading = false;
                RefreshEnable();
            }
        }

        /// <summary>
        /// 初始化WebServer方式选项
        /// </summary>
        private void InitWebServerSet(ExportEnum.ExportDataType type, ExportSet exportCof)
        {
            // These are the defaults used when type matches none of the seven branches: an empty
            // URL and method name, with webServer set to false.
            string url = string.Empty;
            bool webServer = false;
            string methodName = string.Empty;

            if (type == ExportEnum.ExportDataType.ChlStatus)
            {
                url = exportCof.ChlStatusUrl;
                webServer = exportCof.bChlStatusWebserver;
                methodName = exportCof.ChlStatuMethodName;
            }
            else if (type == ExportEnum.ExportDataType.StepSet)
            {
                url = exportCof.StepSetUrl;
                webServer = exportCof.bStepSetWebserver;
                methodName = exportCof.StepSetMethodName;
            }
            else if (type == ExportEnum.ExportDataType.CycleLayer)
            {
                url = exportCof.CycleUrl;
                webServer = exportCof.bCycleWebserver;
                methodName = exportCof.CycleMethodName;
            }
            else if (type == ExportEnum.ExportDataType.StepLayer)
            {
                url = exportCof.StepUrl;
                webServer = exportCof.bStepWebserver;
                methodName = exportCof.StepMethodName;
            }
            else if (type == ExportEnum.ExportDataType.RecordLayer)
            {
                url = exportCof.RecordUrl;
                webServer = exportCof.bRecordWebserver;
                methodName = exportCof.RecordMethodName;
            }
            else if (type == ExportEnum.ExportDataType.Log)
            {
                url = exportCof.LogUrl;
                webServer = exportCof.bLogWebserver;
                methodName = exportCof.LogMethodName;
            }
            else if (type == ExportEnum.ExportDataType.DevInfo)
            {
                url = exportCof.DevInfoUrl;
                webServer = exportCof.bDevInfoWebserver;
                methodName = exportCof.DevInfoMethodName;
            }

            // The indexer assignment adds the entry or replaces an earlier one for the same type,
            // so calling this again for one data type keeps only the latest values.
            dicWebServer[type] = new ExportEnum.WebServer();
            dicWebServer[type].strUrl = url;
            dicWebServer[type].bWebserver = webServer;
            dicWebServer[type].methodName = methodName;
        }

        /// <summary>
        /// Builds the channel-status grid in three passes. Primary-key parameters come first, then
        /// channel-info parameters in the saved ListAllChlStatus order, then channel-info
        /// parameters that were never saved. DevId, UnitId, ChlId and PC_Name are kept out of the
        /// second and third passes. For example, with ListAllChlStatus [Supplier, DevId, Area] and
        /// DefaultChlInfo holding DevId, Area, Laboratory and Supplier, pass two adds Supplier then
        /// Area, and pass three adds Laboratory.
        /// </summary>
        private void InitChlStatusTable(ExportSet exportCof, Color disableColor, Color noticeColor)
        {
            try
            {
                // Clearing first means every call rebuilds the grid from scratch rather than
                // appending to old rows.
                dataGridViewChlStatus.Rows.Clear();

                foreach (ExportEnum.ChlStatus currChlParam in ExportEnum.DefaultChlStatusPrimaryKey)
                {
                    dataGridViewChlStatus.Rows.Add();
                    // The row just appended is read back as the last row before its cells are
                    // filled.
                    DataGridViewRow row = dataGridViewChlStatus.Rows[dataGridViewChlStatus.RowCount - 1];
                    row.Cells[colChlStatusParam.Name].Value = new ExportEnum.ChlStatusItem(currChlParam);
                    row.Cells[colChlStatusParam.Name].Style.BackColor = disableColor;

                    // Under ExportSql every primary-key row is exported, so its check box is
                    // forced on and locked. Under InterfaceUpload it follows ListChlStatus and
                    // stays editable. Any other export type leaves the check cell unset.
                    if (exportCof.ChlStatusExportType == ExportEnum.ExportType.ExportSql)
                    {
                        row.Cells[colChlStatusCheck.Name].Value = true;
                        row.Cells[colChlStatusCheck.Name].ReadOnly = true;
                        row.Cells[colChlStatusCheck.Name].Style.BackColor = disableColor;
                    }
                    else if (exportCof.ChlStatusExportType == ExportEnum.ExportType.InterfaceUpload)
                    {
                        if (exportCof.ListChlStatus.Contains(currChlParam))
                        {
                            row.Cells[colChlStatusCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colChlStatusCheck.Name].Value = false;
                        }
                        row.Cells[colChlStatusCheck.Name].ReadOnly = false;
                        // Color.Empty removes the cell's own back colour, so the editable check
                        // cell shows the grid's normal style.
                        row.Cells[colChlStatusCheck.Name].Style.BackColor = Color.Empty;
                    }

                    // Primary-key rows never accept a value in the status column.
                    row.Cells[colChlStatus.Name].ReadOnly = true;
                    row.Cells[colChlStatus.Name].Style.BackColor = disableColor;


                    // HaveUnit and HaveRadio decide whether the unit and radio cells are editable.
                    // Cells that cannot be edited are also painted with disableColor further down.
                    ExportEnum.ChlStatusUnitItem unit = new ExportEnum.ChlStatusUnitItem(currChlParam);
                    bool haveUnit = unit.HaveUnit();
                    bool haveRadio = unit.HaveRadio();

                    row.Cells[colChlStatusUnit.Name].Value = unit;
                    row.Cells[colChlStatusUnit.Name].ReadOnly = !haveUnit;
                    // The saved unit is applied before the data-type item is built, because
                    // ChlStatusDataTypeItem receives unit.CurrentUnit. Built earlier, its list
                    // would come from the unit item's default unit instead.
                    if (exportCof.DicChlStatusUnit.ContainsKey(currChlParam))
                    {
                        unit.CurrentUnit = exportCof.DicChlStatusUnit[currChlParam];
                    }
                    row.Cells[colChlStatusRadio.Name].ReadOnly = !haveRadio;
                    if (exportCof.DicChlStatusRadio.ContainsKey(currChlParam))
                    {
                        row.Cells[colChlStatusRadio.Name].Value = exportCof.DicChlStatusRadio[currChlParam];
                    }

                    //初始化字段类型
                    ExportEnum.ChlStatusDataTypeItem datatype = new ExportEnum.ChlStatusDataTypeItem(currChlParam, unit.CurrentUnit);
                    bool haveType = datatype.HaveDataType();
                    row.Cells[colChlStatusDataType.Name].Value = datatype;
                    row.Cells[colChlStatusDataType.Name].ReadOnly = !haveType;
                    // A saved data type is restored only if the list offered for the current unit
                    // still contains it. Otherwise the item keeps the data type it was built with.
                    if (exportCof.DicChlStatusDataType.ContainsKey(currChlParam) && datatype.ListDataType.Contains(exportCof.DicChlStatusDataType[currChlParam]))
                    {
                        datatype.CurrentDataType = exportCof.DicChlStatusDataType[currChlParam];
                    }
                    if (!haveType)
                    {
                        row.Cells[colChlStatusDataType.Name].Style.BackColor = disableColor;
                    }
                    // A custom title or default value is shown only when exportCof holds one for
                    // this parameter. Otherwise those cells stay empty.
                    if (exportCof.DicChlStatusTitle.ContainsKey(currChlParam))
                    {
                        row.Cells[colChlStatusTitleCustom.Name].Value = exportCof.DicChlStatusTitle[currChlParam];
                    }

                    if (!haveUnit)
                    {
                        row.Cells[colChlStatusUnit.Name].Style.BackColor = disableColor;
                    }
                    if (!haveRadio)
                    {
                        row.Cells[colChlStatusRadio.Name].Style.BackColor = disableColor;
                    }
                    if (exportCof.DicChlStatusDefault.ContainsKey(currChlParam))
                    {
                        row.Cells[colChlStatus.Name].Value = exportCof.DicChlStatusDefault[currChlParam];
                    }
                }

                // Saved parameters keep their saved order, but only those still in DefaultChlInfo
                // and not among the four identity parameters get a row.
                foreach (ExportEnum.ChlStatus currChlParam in exportCof.ListAllChlStatus)
                {
                    if (ExportEnum.DefaultChlInfo.Contains(currChlParam) && currChlParam != ExportEnum.ChlStatus.DevId && currChlParam != ExportEnum.ChlStatus.UnitId
                        && currChlParam != ExportEnum.ChlStatus.ChlId && currChlParam != ExportEnum.ChlStatus.PC_Name)
                    {
                        dataGridViewChlStatus.Rows.Add();
                        DataGridViewRow row = dataGridViewChlStatus.Rows[dataGridViewChlStatus.RowCount - 1];
                        row.Cells[colChlStatusParam.Name].Value = new ExportEnum.ChlStatusItem(currChlParam);
                        row.Cells[colChlStatusParam.Name].Style.BackColor = disableColor;
                        // Here the check state follows ListChlStatus for every export type, unlike
                        // the primary-key rows.
                        if (exportCof.ListChlStatus.Contains(currChlParam))
                        {
                            row.Cells[colChlStatusCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colChlStatusCheck.Name].Value = false;
                        }

                        // Only Area, Laboratory and Supplier keep an editable status value. Every
                        // other parameter's value cell is locked and greyed.
                        if (currChlParam != ExportEnum.ChlStatus.Area && currChlParam != ExportEnum.ChlStatus.Laboratory
                            && currChlParam != ExportEnum.ChlStatus.Supplier)
                        {
                            row.Cells[colChlStatus.Name].ReadOnly = true;
                            row.Cells[colChlStatus.Name].Style.BackColor = disableColor;
                        }

                        // This uses the same unit, radio and data-type setup as the primary-key
                        // pass, again applying the saved unit before the data-type item is built
                        // from it.
                        ExportEnum.ChlStatusUnitItem unit = new ExportEnum.ChlStatusUnitItem(currChlParam);
                        bool haveUnit = unit.HaveUnit();
                        bool haveRadio = unit.HaveRadio();

                        row.Cells[colChlStatusUnit.Name].Value = unit;
                        row.Cells[colChlStatusUnit.Name].ReadOnly = !haveUnit;
                        if (exportCof.DicChlStatusUnit.ContainsKey(currChlParam))
                        {
                            unit.CurrentUnit = exportCof.DicChlStatusUnit[currChlParam];
                        }
                        row.Cells[colChlStatusRadio.Name].ReadOnly = !haveRadio;
                        if (exportCof.DicChlStatusRadio.ContainsKey(currChlParam))
                        {
                            row.Cells[colChlStatusRadio.Name].Value = exportCof.DicChlStatusRadio[currChlParam];
                        }

                        //初始化字段类型
                        ExportEnum.ChlStatusDataTypeItem datatype = new ExportEnum.ChlStatusDataTypeItem(currChlParam, unit.CurrentUnit);
                        bool haveType = datatype.HaveDataType();
                        row.Cells[colChlStatusDataType.Name].Value = datatype;
                        row.Cells[colChlStatusDataType.Name].ReadOnly = !haveType;
                        if (exportCof.DicChlStatusDataType.ContainsKey(currChlParam) && datatype.ListDataType.Contains(exportCof.DicChlStatusDataType[currChlParam]))
                        {
                            datatype.CurrentDataType = exportCof.DicChlStatusDataType[currChlParam];
                        }
                        if (!haveType)
                        {
                            row.Cells[colChlStatusDataType.Name].Style.BackColor = disableColor;
                        }
                        row.Cells[colChlStatusRadio.Name].ReadOnly = !haveRadio;
                        if (exportCof.DicChlStatusTitle.ContainsKey(currChlParam))
                        {
                            row.Cells[colChlStatusTitleCustom.Name].Value = exportCof.DicChlStatusTitle[currChlParam];
                        }

                        if (!haveUnit)
                        {
                            row.Cells[colChlStatusUnit.Name].Style.BackColor = disableColor;
                        }
                        if (!haveRadio)
                        {
                            row.Cells[colChlStatusRadio.Name].Style.BackColor = disableColor;
                        }
                        if (exportCof.DicChlStatusDefault.ContainsKey(currChlParam))
                        {
                            row.Cells[colChlStatus.Name].Value = exportCof.DicChlStatusDefault[currChlParam];
                        }

                        // For StepType, the unit cell's item is replaced by the step-name text and
                        // the radio cell gets the doubleClickModify resource text, overwriting
                        // what was set above.
                        if (currChlParam == ExportEnum.ChlStatus.StepType)
                        {
                            row.Cells[colChlStatusUnit.Name].Value = ExportEnum.Text(exportCof.ChlStatusStepName);
                            row.Cells[colChlStatusRadio.Name].Value = Common.Resource.Resource.doubleClickModify;
                        }
                    }
                }

                // Channel-info parameters missing from the saved list are appended after the saved
                // ones, with their check state still taken from ListChlStatus.
                foreach (ExportEnum.ChlStatus currChlParam in ExportEnum.DefaultChlInfo)
                {
                    if (currChlParam != ExportEnum.ChlStatus.DevId && currChlParam != ExportEnum.ChlStatus.UnitId
                        && currChlParam != ExportEnum.ChlStatus.ChlId && currChlParam != ExportEnum.ChlStatus.PC_Name
                        && !exportCof.ListAllChlStatus.Contains(currChlParam))
                    {
                        dataGridViewChlStatus.Rows.Add();
                        DataGridViewRow row = dataGridViewChlStatus.Rows[dataGridViewChlStatus.RowCount - 1];
                        row.Cells[colChlStatusParam.Name].Value = new ExportEnum.ChlStatusItem(currChlParam);
                        row.Cells[colChlStatusParam.Name].Style.BackColor = disableColor;
                        if (exportCof.ListChlStatus.Contains(currChlParam))
                        {
                            row.Cells[colChlStatusCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colChlStatusCheck.Name].Value = false;
                        }

                        // As in the second pass, only Area, Laboratory and Supplier leave the
                        // status value editable.
                        if (currChlParam != ExportEnum.ChlStatus.Area && currChlParam != ExportEnum.ChlStatus.Laboratory
                            && currChlParam != ExportEnum.ChlStatus.Supplier)
                        {
                            row.Cells[colChlStatus.Name].ReadOnly = true;
                            row.Cells[colChlStatus.Name].Style.BackColor = disableColor;
                        }

                        // The saved unit is again applied before the data-type item is created, so
                        // the offered data types match that unit.
                        ExportEnum.ChlStatusUnitItem unit = new ExportEnum.ChlStatusUnitItem(currChlParam);
                        bool haveUnit = unit.HaveUnit();
                        bool haveRadio = unit.HaveRadio();

                        row.Cells[colChlStatusUnit.Name].Value = unit;
                        row.Cells[colChlStatusUnit.Name].ReadOnly = !haveUnit;
                        if (exportCof.DicChlStatusUnit.ContainsKey(currChlParam))
                        {
                            unit.CurrentUnit = exportCof.DicChlStatusUnit[currChlParam];
                        }
                        row.Cells[colChlStatusRadio.Name].ReadOnly = !haveRadio;
                        if (exportCof.DicChlStatusRadio.ContainsKey(currChlParam))
                        {
                            row.Cells[colChlStatusRadio.Name].Value = exportCof.DicChlStatusRadio[currChlParam];
                        }

                        //初始化字段类型
                        ExportEnum.ChlStatusDataTypeItem datatype = new ExportEnum.ChlStatusDataTypeItem(currChlParam, unit.CurrentUnit);
                        bool haveType = datatype.HaveDataType();
                        row.Cells[colChlStatusDataType.Name].Value = datatype;
                        row.Cells[colChlStatusDataType.Name].ReadOnly = !haveType;
                        if (exportCof.DicChlStatusDataType.ContainsKey(currChlParam) && datatype.ListDataType.Contains(exportCof.DicChlStatusDataType[currChlParam]))
                        {
                            datatype.CurrentDataType = exportCof.DicChlStatusDataType[currChlParam];
                        }
                        if (!haveType)
                        {
                            row.Cells[colChlStatusDataType.Name].Style.BackColor = disableColor;
                        }
                        if (exportCof.DicChlStatusTitle.ContainsKey(currChlParam))
                        {
                            row.Cells[colChlStatusTitleCustom.Name].Value = exportCof.DicChlStatusTitle[currChlParam];
                        }

                        if (!haveUnit)
                        {
                            row.Cells[colChlStatusUnit.Name].Style.BackColor = disableColor;
                        }
                        if (!haveRadio)
                        {
                            row.Cells[colChlStatusRadio.Name].Style.BackColor = disableColor;
                        }
                        if (exportCof.DicChlStatusDefault.ContainsKey(currChlParam))
                        {
                            row.Cells[colChlStatus.Name].Value = exportCof.DicChlStatusDefault[currChlParam];
                        }

                        // StepType gets the same step-name text and double-click prompt as in the
                        // second pass.
                        if (currChlParam == ExportEnum.ChlStatus.StepType)
                        {
                            row.Cells[colChlStatusUnit.Name].Value = ExportEnum.Text(exportCof.ChlStatusStepName);
                            row.Cells[colChlStatusRadio.Name].Value = Common.Resource.Resource.doubleClickModify;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // An error is logged, leaving the grid with whatever rows were added before the
                // failure. Init then continues with the next table.
                LogFile.LogErr(err.ToString());
            }
        }
    }
}
