/*
 * Copies the export settings window's grids and range controls into an ExportSet, and handles the
 * window's locking, language, database type, config import/export and upload-config events. Each
 * Save*Table method clears its own group of lists and dictionaries on the given ExportSet, walks
 * one grid once, and keys every entry by the row's parameter item T; the cycle, step and record
 * versions then also read their range radio buttons and text boxes. RefreshConfig copies window
 * fields into _sysCofig, calls SaveConfig on its ExportSql and then CheckParam, and
 * btnExport_Click writes a file only when that returns true. SetEnabled and the static Enable*
 * helpers walk child controls only one level down and skip labels. Import replaces _sysCofig and
 * re-runs Init with the loaded ExportSql.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static DravoTor.ExportEnum;
using DataType = DravoTor.ExportEnum.DataTypes;
namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        /// <summary>
        /// Rebuilds every cycle-related list and dictionary in exportCof from the cycle grid and
        /// the range controls. Any exception is logged and passed on to the caller, because a
        /// failure part way leaves exportCof partly rebuilt.
        /// </summary>
        private void SaveCycleTable(ExportSet exportCof)
        {
            try
            {
                // All six collections are emptied before the walk, so afterwards they hold only
                // keys from the grid's current rows and nothing from an earlier save survives.
                exportCof.ListCycleDisplay.Clear();
                exportCof.ListAllCycleDisplay.Clear();
                exportCof.DicCycleUnit.Clear();
                exportCof.DicCycleRadio.Clear();
                exportCof.DicCycleDataType.Clear();
                exportCof.DicCycleDisplayTitle.Clear();
                //循环记录表格
                foreach (DataGridViewRow row in this.dataGridViewCycle.Rows)
                {
                    // The parameter cell must hold a DataItem, and its T is the key for every
                    // entry this row writes. A null value throws at info.T; the exception is
                    // logged and rethrown below.
                    DataItem info = (DataItem)row.Cells[colCycleTitleParam.Name].Value;
                    // The check cell is unboxed straight to bool, so it must hold a bool, not
                    // null. Only ticked rows go into ListCycleDisplay, while every row is added to
                    // ListAllCycleDisplay at the end of the loop.
                    if ((bool)row.Cells[colCycleTitleCheck.Name].Value == true)
                    {
                        exportCof.ListCycleDisplay.Add(info.T);
                    }

                    ////仅写单位，否则用户无法查看数据库导出内容
                    DataUnitItem unitItem = (DataUnitItem)row.Cells[colCycleUnit.Name].Value;
                    // A unit of None writes no entry, so DicCycleUnit only has keys for rows with
                    // an explicit unit. A missing key therefore stands for None.
                    if (unitItem.CurrentUnit != Common.Unit.UnitIndex.None)
                    {
                        exportCof.DicCycleUnit[info.T] = unitItem.CurrentUnit;
                    }

                    ///misc
                    DataGridViewCell cell = row.Cells[colCycleRadio.Name];
                    // A null radio cell becomes an empty string, and the text is trimmed, so " 2 "
                    // is stored as "2". Every row gets a radio entry, unlike the unit dictionary.
                    string value = string.Empty;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToString();
                    }
                    exportCof.DicCycleRadio[info.T] = value.Trim();

                    ///数据类型
                    DataTypeItem typeItem = (DataTypeItem)row.Cells[colCycleDataType.Name].Value;
                    // Nothing is written when the type item is null, has no data type, or is
                    // Instant. After the loop DicCycleDataType holds only non-Instant types, and
                    // an absent key covers all three cases.
                    if ((typeItem != null) && (typeItem.HaveDataType()))
                    {
                        if (typeItem.CurrentDataType != DataType.Instant)
                        {
                            exportCof.DicCycleDataType[info.T] = typeItem.CurrentDataType;
                        }
                    }

                    ///显示标题
                    cell = row.Cells[colCycleTitleCustom.Name];
                    // value still holds the radio text at this point. Without this reset, a null
                    // title cell would store the radio value as the display title.
                    value = string.Empty;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToString();
                    }
                    // Every row gets a title entry, which is empty when the cell is null or all
                    // whitespace.
                    exportCof.DicCycleDisplayTitle[info.T] = value.Trim();

                    // The Contains check keeps ListAllCycleDisplay free of repeats if two rows
                    // share a T. For such rows the dictionaries keep the values of the last row.
                    if (!exportCof.ListAllCycleDisplay.Contains(info.T))
                    {
                        exportCof.ListAllCycleDisplay.Add(info.T);
                    }
                }

                // AllCycle simply mirrors the "all" radio button, whatever the From/To boxes
                // contain.
                if (this.rbCycleRangeAll.Checked)
                {
                    exportCof.AllCycle = true;
                }
                else
                {
                    exportCof.AllCycle = false;
                }

                // The From/To boxes are read only when the "from" radio is checked, and an empty
                // box leaves its bound at its previous value. int.Parse throws FormatException on
                // text such as "1a" or "2.5", and that exception reaches the catch block.
                if (this.rbCycleRangeFrom.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(this.txtCycleRangeFrom.Text))
                    {
                        exportCof.CycleFrom = int.Parse(this.txtCycleRangeFrom.Text);
                    }
                    if (!string.IsNullOrWhiteSpace(this.txtCycleRangeTo.Text))
                    {
                        exportCof.CycleTo = int.Parse(this.txtCycleRangeTo.Text);
                    }
                    // The bounds are swapped so that From <= To, for example From 50, To 10
                    // becomes From 10, To 50. The comparison uses the merged values, so a newly
                    // typed From of 80 with an unchanged old To of 20 is swapped too.
                    if (exportCof.CycleFrom > exportCof.CycleTo)
                    {
                        int temp = exportCof.CycleFrom;
                        exportCof.CycleFrom = exportCof.CycleTo;
                        exportCof.CycleTo = temp;
                    }
                }
                // The fading rate is read whatever the range radio buttons say, and an empty box
                // keeps the previous rate. It is parsed as an int, so "1.5" throws.
                if (!string.IsNullOrWhiteSpace(this.txtCycleCapFadingRate.Text))
                {
                    exportCof.CycleCapFadingRate = int.Parse(this.txtCycleCapFadingRate.Text);
                }

            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception with its original stack trace after
                // it has been logged.
                Common.LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the step collections from the step grid in the same way as SaveCycleTable. The
        /// StepType row is different: its unit column is read as text, passed through
        /// GetStepNameType into StepStepName, and writes no unit or radio entry. Exceptions are
        /// logged and rethrown, so the caller sees the failure.
        /// </summary>
        private void SaveStepTable(ExportSet exportCof)
        {
            try
            {
                exportCof.ListStepDisplay.Clear();
                exportCof.ListAllStepDisplay.Clear();
                exportCof.DicStepUnit.Clear();
                exportCof.DicStepRadio.Clear();
                exportCof.DicStepDataType.Clear();
                exportCof.DicStepDisplayTitle.Clear();
                foreach (DataGridViewRow row in this.dataGridViewStep.Rows)
                {
                    DataItem info = (DataItem)row.Cells[colStepTitleParam.Name].Value;
                    if ((bool)row.Cells[colStepTitleCheck.Name].Value == true)
                    {
                        exportCof.ListStepDisplay.Add(info.T);
                    }

                    ////仅写单位，否则用户无法查看数据库导出内容
                    ///misc
                    DataGridViewCell cell = row.Cells[colStepRadio.Name];
                    // cell starts as the radio cell. Only the StepType branch points it at the
                    // unit cell instead.
                    string value = string.Empty;
                    // For StepType the unit cell is read through ToString instead of being cast to
                    // DataUnitItem. A null cell passes an empty string to GetStepNameType, and
                    // this text is not trimmed.
                    if (info.T == DfType.StepType)
                    {
                        cell = row.Cells[colStepUnit.Name];
                        if (cell.Value != null)
                        {
                            value = cell.Value.ToString();
                        }
                        exportCof.StepStepName = GetStepNameType(value);
                    }
                    else
                    {
                        // Every other row casts the unit cell to DataUnitItem, so that cell must
                        // hold one; as in the cycle table, None writes no entry.
                        DataUnitItem unitItem = (DataUnitItem)row.Cells[colStepUnit.Name].Value;
                        if (unitItem.CurrentUnit != Common.Unit.UnitIndex.None)
                        {
                            exportCof.DicStepUnit[info.T] = unitItem.CurrentUnit;
                        }


                        // cell still refers to the radio cell here, because it was set before the
                        // branch.
                        if (cell.Value != null)
                        {
                            value = cell.Value.ToString();
                        }
                        exportCof.DicStepRadio[info.T] = value.Trim();
                    }
                    ///数据类型
                    DataTypeItem typeItem = (DataTypeItem)row.Cells[colStepDataType.Name].Value;
                    // Only non-Instant data types are recorded, following the same rule as the
                    // cycle table.
                    if ((typeItem != null) && (typeItem.HaveDataType()))
                    {
                        if (typeItem.CurrentDataType != DataType.Instant)
                        {
                            exportCof.DicStepDataType[info.T] = typeItem.CurrentDataType;
                        }
                    }

                    ///显示标题
                    cell = row.Cells[colStepTitleCustom.Name];
                    // The reset stops the radio or step-name text from leaking into the title when
                    // the title cell is null.
                    value = string.Empty;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToString();
                    }
                    exportCof.DicStepDisplayTitle[info.T] = value.Trim();

                    // The Contains check keeps ListAllStepDisplay free of repeats if the same T
                    // appears on two rows.
                    if (!exportCof.ListAllStepDisplay.Contains(info.T))
                    {
                        exportCof.ListAllStepDisplay.Add(info.T);
                    }
                }
                // AllStep mirrors the "all steps" radio button.
                if (this.rbAllStep.Checked)
                {
                    exportCof.AllStep = true;
                }
                else
                {
                    exportCof.AllStep = false;
                }

                // The step bounds are read only with the "from" radio checked, and empty boxes
                // keep their old values; non-numeric text throws from int.Parse.
                if (this.rbStepFrom.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(this.txtStepFrom.Text))
                    {
                        exportCof.StepFrom = int.Parse(this.txtStepFrom.Text);
                    }
                    if (!string.IsNullOrWhiteSpace(this.txtStepTo.Text))
                    {
                        exportCof.StepTo = int.Parse(this.txtStepTo.Text);
                    }
                    // The bounds are swapped to keep StepFrom <= StepTo, so From 9, To 3 becomes
                    // From 3, To 9.
                    if (exportCof.StepFrom > exportCof.StepTo)
                    {
                        int temp = exportCof.StepFrom;
                        exportCof.StepFrom = exportCof.StepTo;
                        exportCof.StepTo = temp;
                    }
                }
                // AllStepType mirrors the "all step types" radio button.
                if (rbAllStepType.Checked)
                {
                    exportCof.AllStepType = true;
                }
                else
                {
                    exportCof.AllStepType = false;
                }
                // The charge and discharge flags are copied even when AllStepType is true;
                // RefreshEnable only greys the boxes out and does not clear them.
                exportCof.ChgStepType = cbChgStep.Checked;
                exportCof.DChgStepType = cbDChgStep.Checked;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, which leaves the step collections partly
                // rebuilt.
                Common.LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the record collections from the record grid, using ListAllDetailDisplay as the
        /// list of all rows. AutoParam and AutoParam2 rows copy this window's AutoParam and
        /// AutoParam2 into the config and write no unit or radio entry. The StepType row fills
        /// RecorStepName from its unit column. The method then reads the cycle range, step range
        /// and step-type choices used within records, and rethrows after logging.
        /// </summary>
        private void SaveRecordTable(ExportSet exportCof)
        {
            try
            {
                exportCof.ListRecordDisplay.Clear();
                exportCof.ListAllDetailDisplay.Clear();
                exportCof.DicRecordUnit.Clear();
                exportCof.DicRecordRadio.Clear();
                exportCof.DicRecordDataType.Clear();
                exportCof.DicRecordDisplayTitle.Clear();
                foreach (DataGridViewRow row in this.dataGridViewRecord.Rows)
                {
                    DataItem info = (DataItem)row.Cells[colRecordTitleParam.Name].Value;
                    if ((bool)row.Cells[colRecordTitleCheck.Name].Value == true)
                    {
                        exportCof.ListRecordDisplay.Add(info.T);
                    }

                    ////仅写单位，否则用户无法查看数据库导出内容
                    ///misc
                    DataGridViewCell cell = row.Cells[colRecordRadio.Name];
                    string value = string.Empty;
                    // For the two AutoParam rows the value comes from the window's AutoParam
                    // properties, and the row's cells are not read here.
                    if (info.T == DfType.AutoParam)
                    {
                        exportCof.AutoParamConfig = this.AutoParam;
                    }
                    else if (info.T == DfType.AutoParam2)
                    {
                        exportCof.AutoParamConfig2 = this.AutoParam2;
                    }
                    else if (info.T == DfType.StepType)
                    {
                        // As in the step table, the StepType name is read as text from the unit
                        // column and converted by GetStepNameType.
                        cell = row.Cells[colRecordUnit.Name];
                        if (cell.Value != null)
                        {
                            value = cell.Value.ToString();
                        }
                        exportCof.RecorStepName = GetStepNameType(value);
                    }
                    else
                    {
                        DataUnitItem unitItem = (DataUnitItem)row.Cells[colRecordUnit.Name].Value;
                        if (unitItem.CurrentUnit != Common.Unit.UnitIndex.None)
                        {
                            exportCof.DicRecordUnit[info.T] = unitItem.CurrentUnit;
                        }

                        // cell is still the radio cell that was set before the branch.
                        if (cell.Value != null)
                        {
                            value = cell.Value.ToString();
                        }
                        exportCof.DicRecordRadio[info.T] = value.Trim();
                    }
                    ///数据类型
                    DataTypeItem typeItem = (DataTypeItem)row.Cells[colRecordDataType.Name].Value;
                    // Only non-Instant data types are recorded. A null item, or one without a
                    // type, writes nothing.
                    if ((typeItem != null) && (typeItem.HaveDataType()))
                    {
                        if (typeItem.CurrentDataType != DataType.Instant)
                        {
                            exportCof.DicRecordDataType[info.T] = typeItem.CurrentDataType;
                        }
                    }

                    ///显示标题
                    cell = row.Cells[colRecordTitleCustom.Name];
                    // The reset stops earlier text from reaching the title when the title cell is
                    // null.
                    value = string.Empty;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToString();
                    }
                    exportCof.DicRecordDisplayTitle[info.T] = value.Trim();
                    // The Contains check avoids repeated keys in ListAllDetailDisplay when two
                    // rows share a T.
                    if (!exportCof.ListAllDetailDisplay.Contains(info.T))
                    {
                        exportCof.ListAllDetailDisplay.Add(info.T);
                    }
                }
                // AllCycleInRecord mirrors the radio button for all cycles in records.
                if (this.rbAllCycleDetail.Checked)
                {
                    exportCof.AllCycleInRecord = true;
                }
                else
                {
                    exportCof.AllCycleInRecord = false;
                }

                // The cycle bounds within records are read only with the "from" radio checked, and
                // empty boxes keep their old values.
                if (this.rbCycleFromDetail.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(this.txtCycleFromDetail.Text))
                    {
                        exportCof.CycleFromInRecord = int.Parse(this.txtCycleFromDetail.Text);
                    }
                    if (!string.IsNullOrWhiteSpace(this.txtCycleToDetail.Text))
                    {
                        exportCof.CycleToInRecord = int.Parse(this.txtCycleToDetail.Text);
                    }
                    // The bounds are swapped to keep From <= To, for example 30 and 5 become 5 and
                    // 30.
                    if (exportCof.CycleFromInRecord > exportCof.CycleToInRecord)
                    {
                        int temp = exportCof.CycleFromInRecord;
                        exportCof.CycleFromInRecord = exportCof.CycleToInRecord;
                        exportCof.CycleToInRecord = temp;
                    }
                }
                // AllStepInRecord mirrors the radio button for all steps in records.
                if (this.rbAllStepDetail.Checked)
                {
                    exportCof.AllStepInRecord = true;
                }
                else
                {
                    exportCof.AllStepInRecord = false;
                }

                // The step bounds within records follow the same rules: they are read only with
                // the "from" radio checked, and non-numeric text throws.
                if (this.rbStepFromDetail.Checked)
                {
                    if (!string.IsNullOrWhiteSpace(this.txtStepFromDetail.Text))
                    {
                        exportCof.StepFromInRecord = int.Parse(this.txtStepFromDetail.Text);
                    }
                    if (!string.IsNullOrWhiteSpace(this.txtStepToDetail.Text))
                    {
                        exportCof.StepToInRecord = int.Parse(this.txtStepToDetail.Text);
                    }
                    // The bounds are swapped so that StepFromInRecord <= StepToInRecord.
                    if (exportCof.StepFromInRecord > exportCof.StepToInRecord)
                    {
                        int temp = exportCof.StepFromInRecord;
                        exportCof.StepFromInRecord = exportCof.StepToInRecord;
                        exportCof.StepToInRecord = temp;
                    }
                }
                // AllStepTypeInRecord mirrors its radio button.
                if (rbAllStepTypeDetail.Checked)
                {
                    exportCof.AllStepTypeInRecord = true;
                }
                else
                {
                    exportCof.AllStepTypeInRecord = false;
                }
                // The two checkboxes are copied whether or not the "all types" radio is checked.
                exportCof.ChgStepTypeInRecord = cbChgStepDetail.Checked;
                exportCof.DChgStepTypeInRecord = cbDChgStepDetail.Checked;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown to the caller.
                Common.LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Rebuilds the log collections from the log grid. It uses LogItem, LogUnitItem and
        /// LogDataTypeItem cells and has no range controls. An exception is only logged, not
        /// rethrown, so the caller carries on with whatever part of the log collections was
        /// rebuilt.
        /// </summary>
        private void SaveLogTable(ExportSet exportCof)
        {
            try
            {
                exportCof.ListLogDisplay.Clear();
                exportCof.ListAllLogDisplay.Clear();
                exportCof.DicLogUnit.Clear();
                exportCof.DicLogRadio.Clear();
                exportCof.DicLogDataType.Clear();
                exportCof.DicLogDisplayTitle.Clear();
                foreach (DataGridViewRow row in this.dataGridViewLog.Rows)
                {
                    // The parameter cell must hold a LogItem, and its T keys every entry for this
                    // row.
                    LogItem info = (LogItem)row.Cells[colLogParam.Name].Value;
                    if ((bool)row.Cells[colLogCheck.Name].Value == true)
                    {
                        exportCof.ListLogDisplay.Add(info.T);
                    }

                    ////仅写单位，否则用户无法查看数据库导出内容
                    LogUnitItem unitItem = (LogUnitItem)row.Cells[colLogUnit.Name].Value;
                    // A None unit writes no entry, so only explicit units appear in DicLogUnit.
                    if (unitItem.CurrentUnit != Common.Unit.UnitIndex.None)
                    {
                        exportCof.DicLogUnit[info.T] = unitItem.CurrentUnit;
                    }

                    ///misc
                    DataGridViewCell cell = row.Cells[colLogRadio.Name];
                    // A null radio cell is stored as an empty string. Every row gets an entry,
                    // trimmed.
                    string value = string.Empty;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToString();
                    }
                    exportCof.DicLogRadio[info.T] = value.Trim();

                    ///数据类型
                    LogDataTypeItem typeItem = (LogDataTypeItem)row.Cells[colLogDataType.Name].Value;
                    // As in the other tables, nothing is written for a null item, a missing type
                    // or Instant.
                    if ((typeItem != null) && (typeItem.HaveDataType()))
                    {
                        if (typeItem.CurrentDataType != DataType.Instant)
                        {
                            exportCof.DicLogDataType[info.T] = typeItem.CurrentDataType;
                        }
                    }

                    ///显示标题
                    cell = row.Cells[colLogTitleCustom.Name];
                    // The reset keeps the radio text out of the title when the title cell is null.
                    value = string.Empty;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToString();
                    }
                    exportCof.DicLogDisplayTitle[info.T] = value.Trim();

                    // There is no Contains check here, so two rows with the same T add that key to
                    // ListAllLogDisplay twice.
                    exportCof.ListAllLogDisplay.Add(info.T);
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, and the method returns normally.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the device-info collections from the device-info grid in the same way as
        /// SaveLogTable. Every row is added to ListAllDevInfoDisplay without a duplicate check, and
        /// exceptions are only logged.
        /// </summary>
        private void SaveDevInfoTable(ExportSet exportCof)
        {
            try
            {
                exportCof.ListDevInfoDisplay.Clear();
                exportCof.ListAllDevInfoDisplay.Clear();
                exportCof.DicDevInfoUnit.Clear();
                exportCof.DicDevInfoRadio.Clear();
                exportCof.DicDevInfoDataType.Clear();
                exportCof.DicDevInfoDisplayTitle.Clear();
                foreach (DataGridViewRow row in this.dataGridViewDevInfo.Rows)
                {
                    // The parameter cell must hold a DevInfoItem, and the check cell a bool.
                    DevInfoItem info = (DevInfoItem)row.Cells[colDevInfoParam.Name].Value;
                    if ((bool)row.Cells[colDevInfoCheck.Name].Value == true)
                    {
                        exportCof.ListDevInfoDisplay.Add(info.T);
                    }
                    ////仅写单位，否则用户无法查看数据库导出内容
                    DevInfoUnitItem unitItem = (DevInfoUnitItem)row.Cells[colDevInfoUnit.Name].Value;
                    // A None unit is left out of DicDevInfoUnit.
                    if (unitItem.CurrentUnit != Common.Unit.UnitIndex.None)
                    {
                        exportCof.DicDevInfoUnit[info.T] = unitItem.CurrentUnit;
                    }

                    ///misc
                    DataGridViewCell cell = row.Cells[colDevInfoRadio.Name];
                    // The radio text is trimmed, and a null cell is stored as an empty string.
                    string value = string.Empty;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToString();
                    }
                    exportCof.DicDevInfoRadio[info.T] = value.Trim();

                    ///数据类型
                    DevInfoDataTypeItem typeItem = (DevInfoDataTypeItem)row.Cells[colDevInfoDataType.Name].Value;
                    // Only non-Instant data types are recorded.
                    if ((typeItem != null) && (typeItem.HaveDataType()))
                    {
                        if (typeItem.CurrentDataType != DataType.Instant)
                        {
                            exportCof.DicDevInfoDataType[info.T] = typeItem.CurrentDataType;
                        }
                    }


                    ///显示标题
                    cell = row.Cells[colDevInfoTitleCustom.Name];
                    // The reset stops the radio text from becoming the title when the title cell
                    // is null.
                    value = string.Empty;
                    if (cell.Value != null)
                    {
                        value = cell.Value.ToString();
                    }
                    exportCof.DicDevInfoDisplayTitle[info.T] = value.Trim();

                    // This is appended without a duplicate check, like the log table.
                    exportCof.ListAllDevInfoDisplay.Add(info.T);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The default is false, so SetEnabled() with no argument locks the window. OK, upload,
        /// import, export and Cancel all follow the flag, so with false the Cancel button is
        /// disabled as well.
        /// </summary>
        private void SetEnabled(bool bEnabled = false)
        {
            // Only the group boxes' direct children change, except labels; the group boxes
            // themselves stay enabled.
            EnableGroupBox(this.groupBoxSqlTabSet, bEnabled);
            EnableGroupBox(this.groupBoxExportSql, bEnabled);
            EnableGroupBox(this.gpCycleMode, bEnabled);
            EnableGroupBox(this.groupBoxLanguage, bEnabled);
            // Tab pages are handled by EnableTabControl, which sets grids to read-only instead of
            // disabling them.
            EnableTabControl(this.tabControl, bEnabled);
            this.btnOK.Enabled = bEnabled;
            this.btnUploadConf.Enabled = bEnabled;
            btnImport.Enabled = bEnabled;
            btnExport.Enabled = bEnabled;
            btnCancel.Enabled = bEnabled;
            checkBoxStartUp.Enabled = bEnabled;
            this.checkBoxOpenToolStartTest.Enabled = bEnabled;
        }

        /// <summary>
        /// 启用TabControl
        /// </summary>
        /// <param name="tabCtr"></param>
        /// <param name="bEnabled"></param>
        public static void EnableTabControl(TabControl tabCtr, bool bEnabled)
        {
            try
            {
                // For a TabControl, the Controls collection holds its pages, and the is check
                // skips anything that is not a TabPage.
                foreach (Control TabCtr_Item in tabCtr.Controls)
                {
                    if (TabCtr_Item is TabPage)
                    {
                        TabPage TabCtr_Page = TabCtr_Item as TabPage;
                        if (TabCtr_Page != null)
                        {
                            // Only direct children of each page are handled here. Grids get
                            // ReadOnly = !bEnabled instead of Enabled, so they stay enabled and
                            // can still scroll and select while cell edits are blocked.
                            foreach (Control TabPage_Item in TabCtr_Page.Controls)
                            {
                                // Labels are left as they are, so their Enabled state never
                                // changes here.
                                if (TabPage_Item is Label)
                                {
                                    continue;
                                }
                                else if (TabPage_Item is GroupBox)
                                {
                                    // A group box recurses one level into its children, and the
                                    // box's own Enabled state is left unchanged.
                                    EnableGroupBox(TabPage_Item as GroupBox, bEnabled);
                                }
                                else if (TabPage_Item is DataGridView)
                                {
                                    (TabPage_Item as DataGridView).ReadOnly = !bEnabled;
                                }
                                else if (TabPage_Item is Panel)
                                {
                                    // A panel recurses one level through EnablePanel, which also
                                    // treats grids as read-only.
                                    EnablePanel(TabPage_Item as Panel, bEnabled);
                                }
                                else
                                {
                                    // Any other control, including a nested container, has Enabled
                                    // toggled directly. In WinForms a disabled parent also
                                    // disables its children.
                                    TabPage_Item.Enabled = bEnabled;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part way leaves some pages changed and others not; it is only logged.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 启用GroupBox
        /// </summary>
        /// <param name="groupBox"></param>
        /// <param name="bEnabled"></param>
        public static void EnableGroupBox(GroupBox groupBox, bool bEnabled)
        {
            try
            {
                // A null group box returns without action and without throwing.
                if (groupBox == null)
                {
                    return;
                }
                // Only direct children change; nested controls follow their parent's Enabled
                // state.
                foreach (Control TabPage_Item in groupBox.Controls)
                {
                    if (TabPage_Item is Label)
                    {
                        continue;
                    }
                    else
                    {
                        TabPage_Item.Enabled = bEnabled;
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 启用Panel
        /// </summary>
        /// <param name="panelItem"></param>
        /// <param name="bEnabled"></param>
        public static void EnablePanel(Panel panelItem, bool bEnabled)
        {
            // The same walk as EnableGroupBox, except that a grid directly inside the panel is set
            // to read-only instead of disabled.
            try
            {
                // A null panel is ignored.
                if (panelItem == null)
                {
                    return;
                }
                foreach (Control PanelItem in panelItem.Controls)
                {
                    if (PanelItem is Label)
                    {
                        continue;
                    }
                    else if (PanelItem is DataGridView)
                    {
                        (PanelItem as DataGridView).ReadOnly = !bEnabled;
                    }
                    else
                    {
                        PanelItem.Enabled = bEnabled;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the Enabled state of the range text boxes and step-type checkboxes from the radio
        /// buttons for "all". The boxes are enabled whenever the "all" radio is unchecked.
        /// </summary>
        private void RefreshEnable()
        {
            // While _isLoading is set the method returns at once, so the controls keep their
            // previous state until it is called again after loading.
            if (_isLoading)
            {
                return;
            }

            // The cycle range boxes are disabled exactly when "all cycles" is checked.
            if (this.rbCycleRangeAll.Checked)
            {
                this.txtCycleRangeFrom.Enabled = false;
                this.txtCycleRangeTo.Enabled = false;
            }
            else
            {
                this.txtCycleRangeFrom.Enabled = true;
                this.txtCycleRangeTo.Enabled = true;
            }
            // The step range boxes are disabled when "all steps" is checked.
            if (this.rbAllStep.Checked)
            {
                this.txtStepFrom.Enabled = false;
                this.txtStepTo.Enabled = false;
            }
            else
            {
                this.txtStepFrom.Enabled = true;
                this.txtStepTo.Enabled = true;
            }
            // The charge and discharge checkboxes are disabled when "all step types" is checked,
            // but their values are kept.
            if (rbAllStepType.Checked)
            {
                cbChgStep.Enabled = false;
                cbDChgStep.Enabled = false;
            }
            else
            {
                cbChgStep.Enabled = true;
                cbDChgStep.Enabled = true;
            }
            //详细记录
            if (this.rbAllCycleDetail.Checked)
            {
                // The same three rules are applied to the controls for records.
                this.txtCycleFromDetail.Enabled = false;
                this.txtCycleToDetail.Enabled = false;
            }
            else
            {
                this.txtCycleFromDetail.Enabled = true;
                this.txtCycleToDetail.Enabled = true;
            }
            if (this.rbAllStepDetail.Checked)
            {
                this.txtStepFromDetail.Enabled = false;
                this.txtStepToDetail.Enabled = false;
            }
            else
            {
                this.txtStepFromDetail.Enabled = true;
                this.txtStepToDetail.Enabled = true;
            }
            if (rbAllStepTypeDetail.Checked)
            {
                cbChgStepDetail.Enabled = false;
                cbDChgStepDetail.Enabled = false;
            }
            else
            {
                cbChgStepDetail.Enabled = true;
                cbDChgStepDetail.Enabled = true;
            }
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The combo text is compared with two fixed labels. Any other text leaves
                // _language unchanged, and RefreshLanguage is not called.
                string value = comboBoxLanguage.Text;
                if (value == "简体中文")
                {
                    _language = Common.SysConfigParam.Language_Tpye.SC;
                    RefreshLanguage();
                }
                else if (value == "English")
                {
                    _language = Common.SysConfigParam.Language_Tpye.EN;
                    RefreshLanguage();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnUploadConf_Click(object sender, EventArgs e)
        {
            try
            {
                // The window's request and response collections are handed to UploadConfigWnd, and
                // its results are copied back only on OK. On any other result these fields keep
                // the references they already had.
                UploadConfigWnd config = new UploadConfigWnd();
                config.EnableEdit = this._enableEdit;
                config.ListRequestType = _listRequestType;
                config.ListAllRequestType = this._listAllRequestType;
                config.DicRequestParam = _dicRequestParam;
                config.ListResponseSuccessType = _listResponseSuccessType;
                config.DicResponseSuccessParam = _dicResponseSuccessParam;
                if (config.ShowDialog() == DialogResult.OK)
                {
                    this._listRequestType = config.ListRequestType;
                    this._listAllRequestType = config.ListAllRequestType;
                    this._dicRequestParam = config.DicRequestParam;
                    this._listResponseSuccessType = config.ListResponseSuccessType;
                    this._dicResponseSuccessParam = config.DicResponseSuccessParam;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The charset box and its label are shown only for MySql. The custom-title columns get
        /// TextOnly input for SqlServer and MySql input for every other database type.
        /// </summary>
        private void comboBoxSqlType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                var dataBaseType = GetDataBaseType(comboBoxSqlType.Text);
                bool bVisible = false;
                if (dataBaseType == DataBaseType.MySql)
                {
                    bVisible = true;
                }
                this.txtCharacter.Visible = bVisible;
                this.labCharacter.Visible = bVisible;

                // The seven title columns always receive the same input type, so a column left out
                // here would keep the earlier setting after the database type changes.
                if (dataBaseType == DataBaseType.SqlServer)
                {
                    this.colCycleTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.TextOnly;
                    this.colChlStatusTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.TextOnly;
                    this.colStepSetTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.TextOnly;
                    this.colStepTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.TextOnly;
                    this.colRecordTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.TextOnly;
                    this.colLogTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.TextOnly;
                    this.colDevInfoTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.TextOnly;
                }
                else
                {
                    this.colCycleTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.MySql;
                    this.colChlStatusTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.MySql;
                    this.colStepSetTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.MySql;
                    this.colStepTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.MySql;
                    this.colRecordTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.MySql;
                    this.colLogTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.MySql;
                    this.colDevInfoTitleCustom.TextInputType = CommonCtrl.LimitTextBox.InputType.MySql;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnImport_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                // The open dialog lists only .iconf files.
                dlg.Filter = "*.iconf|*.iconf";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // A null result from LoadConfigByIni shows the load-failed message and leaves
                    // the window and _sysCofig unchanged.
                    SystemConfig cofig = SystemConfig.LoadConfigByIni(dlg.FileName);
                    if (cofig!=null)
                    {
                        // The language, start-up flags and repeat count are copied into the
                        // window's fields first. Then cofig.Init(false) and Init(cofig.ExportSql)
                        // run, and only after that is _sysCofig replaced and IsImport set.
                        _language = cofig.Language;
                        _bOpenToolStartTest = cofig.IsOpenToolStartTest;
                        _bStartUp = cofig.IsStartUp;
                        _repeatStartCount = cofig.RepeatStartCount;
                        cofig.Init(false);
                        Init(cofig.ExportSql);
                        _sysCofig = cofig;
                        IsImport = true;
                        // Successful imports and cancelled imports are both written through
                        // LogErr.
                        Common.LogFile.LogErr(string.Format("手动导入配置文件:{0}", dlg.FileName));
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.loadFailed);
                        Common.LogFile.LogErr(Common.Resource.Resource.loadFailed);
                    }
                }
                else
                {
                    Common.LogFile.LogErr("取消手动导入配置文件");
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and its message is shown, and the window stays open.
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            try
            {
                string errMsg;
                // RefreshConfig runs before the save dialog opens, so only settings that pass
                // CheckParam reach a file. It writes the window state into _sysCofig even when the
                // check fails.
                if (!RefreshConfig(out errMsg))
                {
                    System.Windows.Forms.MessageBox.Show(errMsg, Common.Resource.Resource.error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "*.iconf|*.iconf";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // _sysCofig is written to the chosen path, which by then holds the state
                    // copied in by RefreshConfig.
                    SystemConfig.SaveConfigByini(_sysCofig, dlg.FileName);
                    Common.LogFile.LogErr(string.Format("手动导出配置文件:{0}", dlg.FileName));
                }
                else
                {
                    Common.LogFile.LogErr("取消手动导出配置文件");
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the save dialog or from SaveConfigByini are logged and shown,
                // and nothing else changes.
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Copies the window state into _sysCofig and then validates the export settings. It
        /// returns false with errMsg set when the check fails or an exception is thrown.
        /// </summary>
        private bool RefreshConfig(out string errMsg)
        {
            // errMsg is set first so that an out value exists on every path, even when CheckParam
            // leaves it alone.
            errMsg = string.Empty;
            try
            {
                this._sysCofig.Language = this._language;
                _sysCofig.IsStartUp = _bStartUp;
                _sysCofig.IsOpenToolStartTest = this._bOpenToolStartTest;
                _sysCofig.RepeatStartCount = this._repeatStartCount;
                // CheckParam runs after SaveConfig, so it checks the ExportSql as that call left
                // it.
                SaveConfig(this.SysCofig.ExportSql);
                return this.SysCofig.ExportSql.CheckParam(ref errMsg);

            }
            catch (Exception ex)
            {
                // The log line uses the shared format with the method name and the exception, and
                // errMsg carries the exception message back to the caller.
                Common.LogFile.LogErr(string.Format(Common.Resource.Resource2.MethodExceptMsgFormat, "RefreshConfig", ex));
                errMsg = ex.Message;
                return false;
            }
        }

        private void checkBoxStartUp_CheckedChanged(object sender, System.EventArgs e)
        {
            // The repeat-count box is enabled only when editing is allowed and start-up is
            // checked. With _enableEdit false it stays disabled whatever the checkbox says.
            this._bStartUp = this.checkBoxStartUp.Checked;
            this.txtRepeatStartCount.Enabled = this._enableEdit ? this._bStartUp : false;
        }

        /// <summary>
        /// A double-click on the record grid's unit or radio column of an AutoParam, AutoParam2 or
        /// StepType row opens an editor dialog. On OK the dialog's result is written into the cell
        /// that was clicked. Clicks on other columns or rows do nothing.
        /// </summary>
        private void dataGridViewRecord_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != colRecordUnit.Index && e.ColumnIndex != colRecordRadio.Index)
                {
                    return;
                }
                DataGridViewRow row = this.dataGridViewRecord.Rows[e.RowIndex];
                DataItem info = (DataItem)row.Cells[colRecordTitleParam.Name].Value;
                // A row without a DataItem in its parameter cell is ignored.
                if (info == null)
                {
                    return;
                }
                DataGridViewCell cell = row.Cells[e.ColumnIndex];
                string value = string.Empty;
                if (cell.Value != null)
                {
                    value = cell.Value.ToString();
                }
                if ((e.ColumnIndex == colRecordRadio.Index || e.ColumnIndex == colRecordUnit.Index) && info.T == DfType.AutoParam)
                {
                    // The dialog starts from the config's current AutoParamConfig, not from the
                    // cell text. SaveRecordTable takes the value from the window's AutoParam
                    // property, not from this cell.
                    AutoParmSet dlg = new AutoParmSet(_sysCofig.ExportSql.AutoParamConfig);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        cell.Value = dlg.strAutoParam;
                    }
                }
                else if ((e.ColumnIndex == colRecordRadio.Index || e.ColumnIndex == colRecordUnit.Index) && info.T == DfType.AutoParam2)
                {
                    // AutoParam2 is handled the same way, seeded from AutoParamConfig2.
                    AutoParmSet dlg = new AutoParmSet(_sysCofig.ExportSql.AutoParamConfig2);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        cell.Value = dlg.strAutoParam;
                    }
                }
                else if ((e.ColumnIndex == colRecordRadio.Index || e.ColumnIndex == colRecordUnit.Index) && info.T == DfType.StepType)
                {
                    // The StepNameType dialog receives the whole _sysCofig. SaveRecordTable reads
                    // the StepType name from the unit column only, so a name written into the
                    // radio column is not read there.
                    StepNameType dlg = new StepNameType(_sysCofig);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        cell.Value = dlg.stepName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures, including those from the dialogs, are logged and not shown to the
                // user.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
