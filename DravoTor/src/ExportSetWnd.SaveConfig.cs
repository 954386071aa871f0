/*
 * Copies the export-settings window's controls into an ExportSet and uses it in two ways. The OK
 * button fills a new ExportSet through SaveConfig, validates it with CheckParam and stores it on
 * _sysCofig. Double-clicking a read-only data box fills a throwaway ExportSet, checks that one
 * data kind and writes its MySQL, SQL Server or TDengine create-table script to a .sql file, or
 * hands off to GetWebServerConfig when that kind uploads to an interface. SaveConfig reads the
 * radio buttons, check boxes, combo boxes and text boxes, then calls one saver per grid, and those
 * savers turn rows into the ExportSet's lists and dictionaries. The window state it reads includes
 * dicWebServer, the request and response collections and the step-name dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MongoDB.Bson;
using System.Collections.Concurrent;
using System.IO;
using System.Security.Cryptography;
using Network;
using CommonCtrl;
using Newtonsoft.Json;

namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        /// <summary>
        /// Builds the create-table script for the data kind whose box was double-clicked and offers
        /// to save it. A full ExportSet is built first so the per-kind check and the SQL builders
        /// see the same settings the OK button would store. Any exception, including one passed on
        /// by SaveConfig, is logged by the outer catch and the user sees no message.
        /// </summary>
        private void txtCreateTableSql_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only read-only, enabled LimitTextBox senders act, so a box the user can type
                // into, or a disabled one, ignores the double-click.
                LimitTextBox textBox = sender as LimitTextBox;
                if( textBox == null )return;
                if (textBox.ReadOnly == false)return;
                if (textBox.Enabled == false)return;

                // The temporary set is discarded after the script is written, so a double-click
                // never changes _sysCofig.
                ExportSet exportSetTemp = new ExportSet();
                SaveConfig(exportSetTemp);

                string tableName = string.Empty;
                string createTableSql = string.Empty;
                string strError=string.Empty;

                // No script is made for MongoDB. This check reads the channel-status export-type
                // combo together with the database-type combo, whatever box was double-clicked.
                if (ExportEnum.GetExportType(comboBoxExportTypeChlStatus.Text) == ExportEnum.ExportType.ExportSql
                    && ExportEnum.GetDataBaseType(comboBoxSqlType.Text) == ExportEnum.DataBaseType.MongoDB)
                {
                    return;
                }

                // Each branch compares the sender with one box and follows the same pattern:
                // interface upload goes to GetWebServerConfig, otherwise validate, then build the
                // SQL from the kind's column map and data-type map.
                if (textBox == txtChlStatus)
                {
                    if (ExportEnum.GetExportType(comboBoxExportTypeChlStatus.Text) == ExportEnum.ExportType.InterfaceUpload)
                    {
                        // In interface-upload mode the box opens the web-server settings for this
                        // data kind instead of making a script, and nothing is saved to a file.
                        GetWebServerConfig(ExportEnum.ExportDataType.ChlStatus, txtChlStatus);
                        return;
                    }

                    // CheckChlStatusParam reports its problem through strError. On failure the
                    // message is shown with a hand icon and no file dialog opens.
                    if (!exportSetTemp.CheckChlStatusParam(ref strError))
                    {
                        MessageBox.Show(strError, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }

                    tableName = exportSetTemp.ChlStatusTableName;
                    Dictionary<ExportEnum.ChlStatus, string> exportMatch = exportSetTemp.GetChlStatusExport();
                    Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes> dicExportDataType = exportSetTemp.GetChlStatusDataType();
                    // A null or empty column map leaves createTableSql as an empty string. The
                    // save dialog below still opens and would write an empty file.
                    if (exportMatch != null && exportMatch.Count > 0)
                    {
                        // SqlType was set by SaveConfig from comboBoxSqlType. A database type
                        // other than these three leaves the script empty.
                        if (exportSetTemp.SqlType == ExportEnum.DataBaseType.MySql)
                        {
                            createTableSql = ExportEnum.CreateTableSql(tableName, exportMatch, dicExportDataType);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            // The SQL Server builder also returns a list of string pairs through
                            // modifyList. Here it is discarded, because only the script text is
                            // saved.
                            List<Tuple<string, string>> modifyList;
                            createTableSql = ExportEnum.CreateTableSqlSqlServer(tableName, exportMatch, dicExportDataType, out modifyList);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            createTableSql = ExportEnum.CreateTableSqlTDengine(tableName, exportMatch, dicExportDataType);
                        }
                    }
                }
                else if (textBox == txtStepSet)
                {
                    // Step-set branch. It works like the channel-status branch but uses the
                    // step-set combo, check and maps.
                    if (ExportEnum.GetExportType(comboBoxExportTypeStepSet.Text) == ExportEnum.ExportType.InterfaceUpload)
                    {
                        GetWebServerConfig(ExportEnum.ExportDataType.StepSet, txtStepSet);
                        return;
                    }

                    if (!exportSetTemp.CheckStepSetParam(ref strError))
                    {
                        MessageBox.Show(strError, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }

                    tableName = exportSetTemp.StepSetTableName;
                    Dictionary<ExportEnum.StepSet, string> exportMatch = exportSetTemp.GetStepSetExport();
                    Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes> dicExportDataType = exportSetTemp.GetStepSetDataType();
                    if (exportMatch != null && exportMatch.Count > 0)
                    {
                        if (exportSetTemp.SqlType == ExportEnum.DataBaseType.MySql)
                        {
                            createTableSql = ExportEnum.CreateTableSql(tableName, exportMatch, dicExportDataType);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            List<Tuple<string, string>> modifyList;
                            createTableSql = ExportEnum.CreateTableSqlSqlServer(tableName, exportMatch, dicExportDataType, out modifyList);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            createTableSql = ExportEnum.CreateTableSqlTDengine(tableName, exportMatch, dicExportDataType);
                        }
                    }
                }
                else if (textBox == txtCycle)
                {
                    // Cycle branch. Its export-type check reads the cycle combo, so cycle can be
                    // in upload mode while other kinds export SQL.
                    if (ExportEnum.GetExportType(comboBoxExportTypeCycle.Text) == ExportEnum.ExportType.InterfaceUpload)
                    {
                        GetWebServerConfig(ExportEnum.ExportDataType.CycleLayer, txtCycle);
                        return;
                    }

                    if (!exportSetTemp.CheckCycleParam(ref strError))
                    {
                        MessageBox.Show(strError, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }

                    tableName = exportSetTemp.CycleTableName;
                    Dictionary<ExportEnum.DfType, string> exportMatch = exportSetTemp.GetCycleExport();
                    Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicExportDataType = exportSetTemp.GetCycleDataType();
                    if (exportMatch != null && exportMatch.Count > 0)
                    {
                        if (exportSetTemp.SqlType == ExportEnum.DataBaseType.MySql)
                        {
                            // The cycle and step builders pass false as the extra argument and the
                            // record builders pass true. The channel-status, step-set, log and
                            // dev-info calls leave that argument out.
                            createTableSql = ExportEnum.CreateTableSql(tableName, exportMatch, dicExportDataType,false);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            List<Tuple<string, string>> modifyList;
                            createTableSql = ExportEnum.CreateTableSqlSqlServer(tableName, exportMatch, dicExportDataType, out modifyList,false);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            createTableSql = ExportEnum.CreateTableSqlTDengine(tableName, exportMatch, dicExportDataType, false);
                        }
                    }
                }
                else if (textBox == txtStep)
                {
                    // Step branch. It uses the step table name and the same DfType-keyed maps as
                    // cycle and record.
                    if (ExportEnum.GetExportType(comboBoxExportTypeStep.Text) == ExportEnum.ExportType.InterfaceUpload)
                    {
                        GetWebServerConfig(ExportEnum.ExportDataType.StepLayer, txtStep);
                        return;
                    }

                    if (!exportSetTemp.CheckStepParam(ref strError))
                    {
                        MessageBox.Show(strError, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }

                    tableName = exportSetTemp.StepTableName;
                    Dictionary<ExportEnum.DfType, string> exportMatch = exportSetTemp.GetStepExport();
                    Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicExportDataType = exportSetTemp.GetStepDataType();
                    if (exportMatch != null && exportMatch.Count > 0)
                    {
                        if (exportSetTemp.SqlType == ExportEnum.DataBaseType.MySql)
                        {
                            createTableSql = ExportEnum.CreateTableSql(tableName, exportMatch,dicExportDataType,false);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            List<Tuple<string, string>> modifyList;
                            createTableSql = ExportEnum.CreateTableSqlSqlServer(tableName, exportMatch,dicExportDataType, out modifyList,false);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            createTableSql = ExportEnum.CreateTableSqlTDengine(tableName, exportMatch, dicExportDataType, false);
                        }
                    }
                }
                else if (textBox == txtRecord)
                {
                    // Record branch. It is the only kind that passes true as the extra builder
                    // argument for all three databases.
                    if (ExportEnum.GetExportType(comboBoxExportTypeRecord.Text) == ExportEnum.ExportType.InterfaceUpload)
                    {
                        GetWebServerConfig(ExportEnum.ExportDataType.RecordLayer, txtRecord);
                        return;
                    }

                    if (!exportSetTemp.CheckRecordParam(ref strError))
                    {
                        MessageBox.Show(strError, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }

                    tableName = exportSetTemp.RecordTableName;
                    Dictionary<ExportEnum.DfType, string> exportMatch = exportSetTemp.GetRecordExport();
                    Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicExportDataType = exportSetTemp.GetRecordDataType();
                    if (exportMatch != null && exportMatch.Count > 0)
                    {
                        if (exportSetTemp.SqlType == ExportEnum.DataBaseType.MySql)
                        {
                            createTableSql = ExportEnum.CreateTableSql(tableName, exportMatch, dicExportDataType,true);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            List<Tuple<string, string>> modifyList;
                            createTableSql = ExportEnum.CreateTableSqlSqlServer(tableName, exportMatch, dicExportDataType,out modifyList,true);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            createTableSql = ExportEnum.CreateTableSqlTDengine(tableName, exportMatch, dicExportDataType, true);
                        }
                    }
                }
                else if (textBox == txtLog)
                {
                    // Log branch. It is keyed by ExportEnum.Log and uses the builders' default
                    // extra argument.
                    if (ExportEnum.GetExportType(comboBoxExportTypeLog.Text) == ExportEnum.ExportType.InterfaceUpload)
                    {
                        GetWebServerConfig(ExportEnum.ExportDataType.Log, txtLog);
                        return;
                    }

                    if (!exportSetTemp.CheckLogParam(ref strError))
                    {
                        MessageBox.Show(strError, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }

                    tableName = exportSetTemp.LogTableName;
                    Dictionary<ExportEnum.Log, string> exportMatch = exportSetTemp.GetLogExport();
                    Dictionary<ExportEnum.Log, ExportEnum.DataTypes> dicExportDataType = exportSetTemp.GetLogDataType();
                    if (exportMatch != null && exportMatch.Count > 0)
                    {
                        if (exportSetTemp.SqlType == ExportEnum.DataBaseType.MySql)
                        {
                            createTableSql = ExportEnum.CreateTableSql(tableName, exportMatch, dicExportDataType);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            List<Tuple<string, string>> modifyList;
                            createTableSql = ExportEnum.CreateTableSqlSqlServer(tableName, exportMatch, dicExportDataType, out modifyList);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            createTableSql = ExportEnum.CreateTableSqlTDengine(tableName, exportMatch, dicExportDataType);
                        }
                    }
                }
                else if(textBox==txtDevInfo)
                {
                    // Device-info branch. It follows the same upload, validate and build steps as
                    // the branches above.
                    if (ExportEnum.GetExportType(comboBoxExportTypeDevInfo.Text) == ExportEnum.ExportType.InterfaceUpload)
                    {
                        GetWebServerConfig(ExportEnum.ExportDataType.DevInfo, txtDevInfo);
                        return;
                    }

                    if (!exportSetTemp.CheckDevInfoParam(ref strError))
                    {
                        MessageBox.Show(strError, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }

                    tableName = exportSetTemp.DevInfoTableName;
                    Dictionary<ExportEnum.DevInfo, string> exportMatch = exportSetTemp.GetDevInfoExport();
                    Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes> dicExportDataType = exportSetTemp.GetDevInfoDataType();
                    if (exportMatch != null && exportMatch.Count > 0)
                    {
                        if (exportSetTemp.SqlType == ExportEnum.DataBaseType.MySql)
                        {
                            createTableSql = ExportEnum.CreateTableSql(tableName, exportMatch, dicExportDataType);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.SqlServer)
                        {
                            List<Tuple<string, string>> modifyList;
                            createTableSql = ExportEnum.CreateTableSqlSqlServer(tableName, exportMatch, dicExportDataType,out modifyList);
                        }
                        else if (exportSetTemp.SqlType == ExportEnum.DataBaseType.TDengine)
                        {
                            createTableSql = ExportEnum.CreateTableSqlTDengine(tableName, exportMatch, dicExportDataType);
                        }
                    }
                }

                // The dialog also opens when the sender matched none of the seven boxes. In that
                // case both tableName and createTableSql are empty.
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "*.sql|*.sql";
                dlg.Title = Common.Resource.Resource.save;
                // The proposed file name is the table name typed in the settings. The filter adds
                // the .sql extension.
                dlg.FileName = tableName;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // WriteAllText replaces any existing file at the chosen path with the script.
                    File.WriteAllText(dlg.FileName, createTableSql);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the window's settings into _sysCofig and closes. When editing is disabled it only
        /// closes, and DialogResult is not set to OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                // These system settings are copied to _sysCofig before the export settings are
                // built and checked. They stay set even when a return below keeps the window open.
                _repeatStartCount = txtRepeatStartCount.Text;
                _sysCofig.Language = _language;
                _sysCofig.IsStartUp = _bStartUp;
                _sysCofig.IsOpenToolStartTest = _bOpenToolStartTest;
                _sysCofig.RepeatStartCount = _repeatStartCount;

                ExportSet exportCof = new ExportSet();
                // SaveConfig logs and rethrows. Catching here shows the exception text and
                // returns, so the window stays open and _sysCofig.ExportSql keeps its previous
                // value.
                try
                {
                    SaveConfig(exportCof);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                string strError = string.Empty;
                // CheckParam validates the whole set across all data kinds. Only when it passes
                // does the new ExportSet replace _sysCofig.ExportSql.
                if (!exportCof.CheckParam(ref strError))
                {
                    MessageBox.Show(strError, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                _sysCofig.ExportSql = exportCof;

                // DialogResult is set only on the success path, so the opener can tell a stored
                // configuration from a plain close.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //保存列表中的设置
        public void SaveConfig(ExportSet exportCof)
        {
            // Fills exportCof from the current control values. Setting any field not shown here is
            // left to the ExportSet constructor.
            try
            {
                // Clearing each grid's current cell ends any cell edit still in progress. This
                // puts the typed value into the row before the savers read it. If a pending value
                // cannot be committed, the exception reaches the catch below.
                dataGridViewChlStatus.CurrentCell = null;
                dataGridViewStepSet.CurrentCell = null;
                dataGridViewCycle.CurrentCell = null;
                dataGridViewStep.CurrentCell = null;
                dataGridViewRecord.CurrentCell = null;
                dataGridViewLog.CurrentCell = null;
                dataGridViewDevInfo.CurrentCell = null;

                // The three radio buttons map to three cycle modes. When neither of the first two
                // is checked, the mode falls through to DC_CC.
                if (rbDefault.Checked)
                {
                    exportCof.CycleModee = ExportEnum.CycleMode.Normal;
                }
                else if (rbChgDChg.Checked)
                {
                    exportCof.CycleModee = ExportEnum.CycleMode.CC_DC;
                }
                else
                {
                    exportCof.CycleModee = ExportEnum.CycleMode.DC_CC;
                }

                #region 其他设置
                // For each of the seven kinds, the include flag, table name, export type and table
                // type come from their own controls.
                exportCof.HasChlStatus = checkBoxChlStatus.Checked;
                exportCof.HasStepSet = checkBoxStepSet.Checked;
                exportCof.HasCycle = checkBoxCycle.Checked;
                exportCof.HasStep = checkBoxStep.Checked;
                exportCof.HasRecord = checkBoxRecord.Checked;
                exportCof.HasLog = checkBoxLog.Checked;
                exportCof.HasDevInfo = checkBoxDevInfo.Checked;
                exportCof.ChlStatusTableName = txtTableNameChlStatus.Text;
                exportCof.StepSetTableName = txtTableNameStepSet.Text;
                exportCof.CycleTableName = txtTableNameCycle.Text;
                exportCof.StepTableName = txtTableNameStep.Text;
                exportCof.RecordTableName = txtTableNameRecord.Text;
                exportCof.LogTableName = txtTableNameLog.Text;
                exportCof.DevInfoTableName = txtTableNameDevInfo.Text;


                // GetExportType turns each combo's displayed text into an ExportType. The upload
                // checks below use the values stored here.
                exportCof.ChlStatusExportType = ExportEnum.GetExportType(comboBoxExportTypeChlStatus.Text);
                exportCof.StepSetExportType = ExportEnum.GetExportType(comboBoxExportTypeStepSet.Text);
                exportCof.CycleExportType = ExportEnum.GetExportType(comboBoxExportTypeCycle.Text);
                exportCof.StepExportType = ExportEnum.GetExportType(comboBoxExportTypeStep.Text);
                exportCof.RecordExportType = ExportEnum.GetExportType(comboBoxExportTypeRecord.Text);
                exportCof.LogExportType = ExportEnum.GetExportType(comboBoxExportTypeLog.Text);
                exportCof.DevInfoExportType = ExportEnum.GetExportType(comboBoxExportTypeDevInfo.Text);
                // The web-server details are copied only when the kind is in interface-upload mode
                // and dicWebServer already holds an entry for it. That entry is expected to come
                // from GetWebServerConfig via a double-click.
                if (exportCof.ChlStatusExportType == ExportEnum.ExportType.InterfaceUpload
                    && dicWebServer.ContainsKey(ExportEnum.ExportDataType.ChlStatus))
                {
                    exportCof.ChlStatusUrl = dicWebServer[ExportEnum.ExportDataType.ChlStatus].strUrl;
                    exportCof.bChlStatusWebserver = dicWebServer[ExportEnum.ExportDataType.ChlStatus].bWebserver;
                    exportCof.ChlStatuMethodName = dicWebServer[ExportEnum.ExportDataType.ChlStatus].methodName;
                }
                else
                {
                    // Only the URL is cleared when the kind does not upload or has no entry. The
                    // web-server flag and method name keep whatever value exportCof already had.
                    exportCof.ChlStatusUrl = string.Empty;
                }
                if (exportCof.StepSetExportType == ExportEnum.ExportType.InterfaceUpload
                    && dicWebServer.ContainsKey(ExportEnum.ExportDataType.StepSet))
                {
                    // Step-set web-server details come from the StepSet entry of dicWebServer.
                    exportCof.StepSetUrl = dicWebServer[ExportEnum.ExportDataType.StepSet].strUrl;
                    exportCof.bStepSetWebserver = dicWebServer[ExportEnum.ExportDataType.StepSet].bWebserver;
                    exportCof.StepSetMethodName = dicWebServer[ExportEnum.ExportDataType.StepSet].methodName;
                }
                else
                {
                    exportCof.StepSetUrl = string.Empty;
                }
                if (exportCof.CycleExportType == ExportEnum.ExportType.InterfaceUpload
                    && dicWebServer.ContainsKey(ExportEnum.ExportDataType.CycleLayer))
                {
                    // Cycle uses the CycleLayer key, which is the same key the cycle box passes to
                    // GetWebServerConfig.
                    exportCof.CycleUrl = dicWebServer[ExportEnum.ExportDataType.CycleLayer].strUrl;
                    exportCof.bCycleWebserver = dicWebServer[ExportEnum.ExportDataType.CycleLayer].bWebserver;
                    exportCof.CycleMethodName = dicWebServer[ExportEnum.ExportDataType.CycleLayer].methodName;
                }
                else
                {
                    exportCof.CycleUrl = string.Empty;
                }
                if (exportCof.StepExportType == ExportEnum.ExportType.InterfaceUpload
                    && dicWebServer.ContainsKey(ExportEnum.ExportDataType.StepLayer))
                {
                    // Step uses the StepLayer key.
                    exportCof.StepUrl = dicWebServer[ExportEnum.ExportDataType.StepLayer].strUrl;
                    exportCof.bStepWebserver = dicWebServer[ExportEnum.ExportDataType.StepLayer].bWebserver;
                    exportCof.StepMethodName = dicWebServer[ExportEnum.ExportDataType.StepLayer].methodName;
                }
                else
                {
                    exportCof.StepUrl = string.Empty;
                }
                if (exportCof.RecordExportType == ExportEnum.ExportType.InterfaceUpload
                    && dicWebServer.ContainsKey(ExportEnum.ExportDataType.RecordLayer))
                {
                    // Record uses the RecordLayer key.
                    exportCof.RecordUrl = dicWebServer[ExportEnum.ExportDataType.RecordLayer].strUrl;
                    exportCof.bRecordWebserver = dicWebServer[ExportEnum.ExportDataType.RecordLayer].bWebserver;
                    exportCof.RecordMethodName = dicWebServer[ExportEnum.ExportDataType.RecordLayer].methodName;
                }
                else
                {
                    exportCof.RecordUrl = string.Empty;
                }
                if (exportCof.LogExportType == ExportEnum.ExportType.InterfaceUpload
                    && dicWebServer.ContainsKey(ExportEnum.ExportDataType.Log))
                {
                    // Log uses the Log key.
                    exportCof.LogUrl = dicWebServer[ExportEnum.ExportDataType.Log].strUrl;
                    exportCof.bLogWebserver = dicWebServer[ExportEnum.ExportDataType.Log].bWebserver;
                    exportCof.LogMethodName = dicWebServer[ExportEnum.ExportDataType.Log].methodName;
                }
                else
                {
                    exportCof.LogUrl = string.Empty;
                }
                if (exportCof.DevInfoExportType == ExportEnum.ExportType.InterfaceUpload
                    && dicWebServer.ContainsKey(ExportEnum.ExportDataType.DevInfo))
                {
                    // Device info uses the DevInfo key.
                    exportCof.DevInfoUrl = dicWebServer[ExportEnum.ExportDataType.DevInfo].strUrl;
                    exportCof.bDevInfoWebserver = dicWebServer[ExportEnum.ExportDataType.DevInfo].bWebserver;
                    exportCof.DevInfoMethodName = dicWebServer[ExportEnum.ExportDataType.DevInfo].methodName;
                }
                else
                {
                    exportCof.DevInfoUrl = string.Empty;
                }
                // GetTableType maps each table-type combo's text to the kind's table type.
                exportCof.ChlStatusTableType = ExportEnum.GetTableType(comboBoxTableTypeChlStatus.Text);
                exportCof.StepSetTableType = ExportEnum.GetTableType(comboBoxTableTypeStepSet.Text);
                exportCof.CycleTableType = ExportEnum.GetTableType(comboBoxTableTypeCycle.Text);
                exportCof.StepTableType = ExportEnum.GetTableType(comboBoxTableTypeStep.Text);
                exportCof.RecordTableType = ExportEnum.GetTableType(comboBoxTableTypeRecord.Text);
                exportCof.LogTableType = ExportEnum.GetTableType(comboBoxTableTypeLog.Text);
                exportCof.DevInfoTableType = ExportEnum.GetTableType(comboBoxTableTypeDevInfo.Text);

                #endregion

                // Each table saver has its own try/catch. The cycle, step and record savers pass
                // their errors on, so a failed parse stops the save.
                SaveChlStatusTable(exportCof);
                // The savers run in a fixed order, one per grid. Each writes only its own kind's
                // collections, except that the step-set saver also fills the record-condition unit
                // and ratio dictionaries.
                SaveStepSetTable(exportCof);
                SaveCycleTable(exportCof);
                SaveStepTable(exportCof);
                SaveRecordTable(exportCof);
                SaveLogTable(exportCof);
                SaveDevInfoTable(exportCof);

                #region 导出sql配置
                // The database connection fields are copied as typed, with no trimming. The port
                // stays a string.
                exportCof.SqlIP = txtSqlIP.Text;
                exportCof.SqlName = txtSqlName.Text;
                exportCof.SqlUser = txtSqlUser.Text;
                exportCof.SqlPwd = txtSqlPwd.Text;
                exportCof.SqlPort = txtSqlPort.Text;
                exportCof.SqlCharacter = txtCharacter.Text;
                exportCof.AutoCreateTable = checkBoxAutoCreateSqlTable.Checked;
                exportCof.AutoCreateTableColumn = checkBoxAutoCreateSqlTableColumn.Checked;
                // SqlType is set after the table savers. The double-click handler reads it only
                // after SaveConfig returns, so it sees this value.
                exportCof.SqlType = ExportEnum.GetDataBaseType(comboBoxSqlType.Text);
                #endregion

                #region InterfaceUpload
                // The request and response settings are assigned from the window's own fields, not
                // rebuilt from controls.
                exportCof.ListRequestType = _listRequestType;
                exportCof.ListAllRequestType = _listAllRequestType;
                exportCof.DicRequestParam = _dicRequestParam;
                exportCof.ListResponseSuccessType = _listResponseSuccessType;
                exportCof.DicResponseSuccessParam = _dicResponseSuccessParam;
                #endregion

                #region 用户步名字
                // The step-name tables are the ones loaded into the window, which the step-name
                // dialog edits. They are filled only when they are empty. The key is the integer
                // value of each StepNameTypeAll member.
                exportCof.DicStepTypeSimpleName = _dicStepTypeSimpleName;
                exportCof.DicStepTypeFullName = _dicStepTypeFullName;
                if (exportCof.DicStepTypeSimpleName.Count==0)
                {
                    // A new dictionary replaces the shared one here. The window's
                    // _dicStepTypeSimpleName stays empty, and only this ExportSet gets the default
                    // short names.
                    exportCof.DicStepTypeSimpleName = new Dictionary<int, string>();
                    foreach (StepNameType.StepNameTypeAll item in Enum.GetValues(typeof(StepNameType.StepNameTypeAll)))
                    {
                        // Keys follow the order of Enum.GetValues. Two StepNameTypeAll members
                        // with the same integer value would make Add throw.
                        exportCof.DicStepTypeSimpleName.Add((int)item, StepNameType.StepNameTypeSimpleText(item));
                    }
                }
                if (exportCof.DicStepTypeFullName.Count == 0)
                {
                    // The same rule applies to full names. An empty window dictionary is swapped
                    // for a new one filled with StepNameTypeFullNameText for every member.
                    exportCof.DicStepTypeFullName = new Dictionary<int, string>();
                    foreach (StepNameType.StepNameTypeAll item in Enum.GetValues(typeof(StepNameType.StepNameTypeAll)))
                    {
                        exportCof.DicStepTypeFullName.Add((int)item, StepNameType.StepNameTypeFullNameText(item));
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception here leaves exportCof partly filled. It is logged and passed on, so
                // callers do not validate and store a partial configuration.
                Common.LogFile.LogErr(ex.ToString());
                // A bare throw keeps the original stack trace for the callers' handlers.
                throw;
            }
        }

        //保存通道状态设置
        private void SaveChlStatusTable(ExportSet exportCof)
        {
            // Rebuilds all channel-status lists and dictionaries from the grid rows. Errors are
            // logged and not passed on, so SaveConfig carries on with whatever rows were read
            // before the failure.
            try
            {
                // Clearing first makes the rebuild safe to repeat on the same ExportSet. Without
                // it, ListAllChlStatus would collect duplicates.
                exportCof.ListChlStatus.Clear();
                exportCof.ListAllChlStatus.Clear();
                exportCof.DicChlStatusUnit.Clear();
                exportCof.DicChlStatusTitle.Clear();
                exportCof.DicChlStatusRadio.Clear();
                exportCof.DicChlStatusDataType.Clear();
                exportCof.DicChlStatusDefault.Clear();

                // Rows are read in grid order, so ListAllChlStatus and ListChlStatus keep the
                // order the user sees.
                foreach (DataGridViewRow row in dataGridViewChlStatus.Rows)
                {
                    // The parameter cell holds a ChlStatusItem object, not text. Its T field is
                    // the key for every dictionary filled below.
                    ExportEnum.ChlStatusItem item = (ExportEnum.ChlStatusItem)row.Cells[colChlStatusParam.Name].Value;
                    // The check cell is unboxed directly, so a row whose check value is null
                    // throws and ends the loop. Checked rows form ListChlStatus, the exported
                    // subset.
                    if ((bool)row.Cells[colChlStatusCheck.Name].Value)
                    {
                        exportCof.ListChlStatus.Add(item.T);
                    }

                    DataGridViewCell cell;
                    string strValue = string.Empty;
                    // The step-type row uses its unit column for a step-name style.
                    // GetStepNameType parses that text instead of a unit being stored.
                    if (item.T == ExportEnum.ChlStatus.StepType)
                    {
                        cell = row.Cells[colChlStatusUnit.Name];
                        if (cell.Value != null)
                        {
                            strValue = cell.Value.ToString();
                        }
                        exportCof.ChlStatusStepName = ExportEnum.GetStepNameType(strValue);
                    }
                    else
                    {
                        // Other rows hold a ChlStatusUnitItem in the unit cell. A unit of NA sets
                        // no key, so DicChlStatusUnit lists only rows with a real unit.
                        ExportEnum.ChlStatusUnitItem unitItem = (ExportEnum.ChlStatusUnitItem)row.Cells[colChlStatusUnit.Name].Value;
                        if (unitItem.CurrentUnit != Common.Unit.UnitIndex.NA)
                        {
                            exportCof.DicChlStatusUnit[item.T] = unitItem.CurrentUnit;
                        }

                        cell = row.Cells[colChlStatusRadio.Name];
                        strValue = string.Empty;
                        if (cell.Value != null)
                        {
                            strValue = cell.Value.ToString();
                        }
                        // The ratio text is stored trimmed, and an empty cell stores "". The
                        // step-type row gets no ratio entry.
                        exportCof.DicChlStatusRadio[item.T] = strValue.Trim();
                    }

                    // A data type is stored only when the cell's item exists, supports a data type
                    // and has one chosen other than NA. Otherwise the key is absent.
                    ExportEnum.ChlStatusDataTypeItem dataTypeItem = (ExportEnum.ChlStatusDataTypeItem)row.Cells[colChlStatusDataType.Name].Value;
                    if (dataTypeItem != null && dataTypeItem.HaveDataType()
                        && dataTypeItem.CurrentDataType != ExportEnum.DataTypes.NA)
                    {
                        exportCof.DicChlStatusDataType[item.T] = dataTypeItem.CurrentDataType;
                    }


                    cell = row.Cells[colChlStatusTitleCustom.Name];
                    strValue = string.Empty;
                    if (cell.Value != null)
                    {
                        strValue = cell.Value.ToString();
                    }
                    // Every row gets a title entry, even an empty one, and is added to
                    // ListAllChlStatus whether checked or not.
                    exportCof.DicChlStatusTitle[item.T] = strValue.Trim();
                    exportCof.ListAllChlStatus.Add(item.T);

                    cell = row.Cells[colChlStatus.Name];
                    strValue = string.Empty;
                    if (cell.Value != null)
                    {
                        strValue = cell.Value.ToString();
                    }
                    // The default value is stored untrimmed, unlike the title and ratio.
                    exportCof.DicChlStatusDefault[item.T] = strValue;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        //保存工步设置设置
        private void SaveStepSetTable(ExportSet exportCof)
        {
            // Rebuilds the step-set collections from the grid. Like the channel-status saver, it
            // logs errors without passing them on.
            try
            {
                // Only these six collections are cleared. The record and aux-record condition
                // dictionaries are overwritten key by key, so a shorter list leaves keys from an
                // earlier fill on the same ExportSet.
                exportCof.ListStepSetDisplay.Clear();
                exportCof.ListAllStepSetDisplay.Clear();
                exportCof.DicStepSetUnit.Clear();
                exportCof.DicStepSetRadio.Clear();
                exportCof.DicStepSetDataType.Clear();
                exportCof.DicStepSetDisplayTitle.Clear();

                foreach (DataGridViewRow row in dataGridViewStepSet.Rows)
                {
                    // Each row's parameter cell holds a StepSetItem, and T selects which branch
                    // below reads the unit and ratio columns.
                    ExportEnum.StepSetItem item = (ExportEnum.StepSetItem)row.Cells[colStepSetParam.Name].Value;
                    // The check cell is unboxed directly. A null value throws and stops the rest
                    // of the rows being read.
                    if ((bool)row.Cells[colStepSetCheck.Name].Value)
                    {
                        exportCof.ListStepSetDisplay.Add(item.T);
                    }

                    DataGridViewCell cell = null;
                    string strValue = string.Empty;
                    // The record row keeps comma-separated units and ratios in its unit and ratio
                    // cells, one entry per record condition.
                    if (item.T == ExportEnum.StepSet.record)
                    {
                        cell = row.Cells[colStepSetUnit.Name];
                        if (cell.Value != null)
                        {
                            strValue = cell.Value.ToString();
                        }
                        // Units are stored in the order they appear. With "A,V,mAh", the first
                        // entry goes to RecordCndType 1, the second to 2 and the third to 3. Empty
                        // entries keep their positions and set no key, so ",V" gives only key 2.
                        List<string> values = strValue.Split(new String[] { "," }, StringSplitOptions.None).ToList();
                        // Entries are not trimmed, so "A, V" passes " V" with its leading space to
                        // GetIndex. An enum cast does not check range, so more entries than
                        // defined RecordCndType members still produce keys.
                        for (int i = 0; i < values.Count; i++)
                        {
                            if (string.IsNullOrEmpty(values[i])) continue;
                            exportCof.DicRecordCndUnit[(ExportEnum.RecordCndType)(i + 1)] = Common.Unit.GetIndex(values[i]);
                        }

                        cell = row.Cells[colStepSetRadio.Name];
                        if (cell.Value != null)
                        {
                            strValue = cell.Value.ToString();
                        }
                        // Ratio entries map by position like the units, but empty entries are not
                        // skipped. For example, ",2" stores "" under key 1 and "2" under key 2.
                        List<string> strRadios = strValue.Split(new String[] { "," }, StringSplitOptions.None).ToList();
                        for (int i = 0; i < strRadios.Count; i++)
                        {
                            exportCof.DicRecordCndRadio[(ExportEnum.RecordCndType)(i + 1)] = strRadios[i];
                        }
                    }
                    else if (item.T == ExportEnum.StepSet.AuxRecord)
                    {
                        // The aux-record row reads its units and ratios the same way as the record
                        // row and fills the aux dictionaries.
                        if (item.T == ExportEnum.StepSet.record || item.T == ExportEnum.StepSet.AuxRecord)
                        {
                            cell = row.Cells[colStepSetUnit.Name];
                            if (cell.Value != null)
                            {
                                strValue = cell.Value.ToString();
                            }
                            // Same position-to-key mapping as the record row, but written to the
                            // aux dictionaries. Empty unit entries keep their positions and set no key.
                            List<string> values = strValue.Split(new String[] { "," }, StringSplitOptions.None).ToList();
                            for (int i = 0; i < values.Count; i++)
                            {
                                if (string.IsNullOrEmpty(values[i])) continue;
                                exportCof.DicAuxRecordCndUnit[(ExportEnum.RecordCndType)(i + 1)] = Common.Unit.GetIndex(values[i]);
                            }

                            cell = row.Cells[colStepSetRadio.Name];
                            if (cell.Value != null)
                            {
                                strValue = cell.Value.ToString();
                            }
                            // Aux ratios also keep empty entries. "1,,3" stores "1", "" and "3"
                            // under keys 1, 2 and 3.
                            List<string> strRadios = strValue.Split(new String[] { "," }, StringSplitOptions.None).ToList();
                            for (int i = 0; i < strRadios.Count; i++)
                            {
                                exportCof.DicAuxRecordCndRadio[(ExportEnum.RecordCndType)(i + 1)] = strRadios[i];
                            }
                        }
                    }
                    else if(item.T==ExportEnum.StepSet.AutoParam)
                    {
                        // The auto-parameter rows take no unit or ratio from their cells. Their
                        // settings come from the window's AutoParam3 and AutoParam4 values.
                        exportCof.AutoParamConfig3 = AutoParam3;
                    }
                    else if (item.T == ExportEnum.StepSet.AutoParam2)
                    {
                        exportCof.AutoParamConfig4 = AutoParam4;
                    }
                    else if (item.T == ExportEnum.StepSet.Name)
                    {
                        // The name row's unit column holds a step-name style, parsed by
                        // GetStepNameType into StepSetStepName.
                        cell = row.Cells[colStepSetUnit.Name];
                        if (cell.Value != null)
                        {
                            strValue = cell.Value.ToString();
                        }
                        exportCof.StepSetStepName = ExportEnum.GetStepNameType(strValue);
                    }
                    else
                    {
                        // All other rows hold a StepSetUnitItem. As with channel status, an NA
                        // unit stores no key, and the ratio is stored trimmed.
                        ExportEnum.StepSetUnitItem unitItem = (ExportEnum.StepSetUnitItem)row.Cells[colStepSetUnit.Name].Value;
                        if (unitItem.CurrentUnit != Common.Unit.UnitIndex.NA)
                        {
                            exportCof.DicStepSetUnit[item.T] = unitItem.CurrentUnit;
                        }

                        cell = row.Cells[colStepSetRadio.Name];
                        strValue = string.Empty;
                        if (cell.Value != null)
                        {
                            strValue = cell.Value.ToString();
                        }
                        exportCof.DicStepSetRadio[item.T] = strValue.Trim();
                    }

                    // Every row, including the record, auto-parameter and name rows, can record a
                    // data type, but only one other than NA.
                    ExportEnum.StepSetDataTypeItem dataTypeItem = (ExportEnum.StepSetDataTypeItem)row.Cells[colStepSetDataType.Name].Value;
                    if (dataTypeItem != null && dataTypeItem.HaveDataType()
                        && dataTypeItem.CurrentDataType != ExportEnum.DataTypes.NA)
                    {
                        exportCof.DicStepSetDataType[item.T] = dataTypeItem.CurrentDataType;
                    }

                    cell = row.Cells[colStepSetTitleCustom.Name];
                    strValue = string.Empty;
                    if (cell.Value != null)
                    {
                        strValue = cell.Value.ToString();
                    }
                    // Each row gets a display title, possibly "", and joins ListAllStepSetDisplay
                    // in grid order, whether checked or not.
                    exportCof.DicStepSetDisplayTitle[item.T] = strValue.Trim();

                    exportCof.ListAllStepSetDisplay.Add(item.T);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. Collections already cleared stay partly
                // filled, and SaveConfig continues with the next saver.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
