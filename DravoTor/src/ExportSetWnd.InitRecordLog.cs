/*
 * Fills two settings grids from an ExportSet: the record grid (with its cycle, step and step-type
 * filter controls) and the log grid. Each grid is built in three passes: first the fixed
 * primary-key rows, then the configured display order (ListAllDetailDisplay or ListAllLogDisplay)
 * filtered to the default layer, then any remaining default columns not yet added. Every row holds
 * the item, a display check, a unit, a radio value, a data type and a custom title. Read-only
 * state and the disabled back colour of each cell follow whether the item reports a unit, radio or
 * data type. Any exception is logged and ends filling, leaving the rows added so far.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DBC.Net;


namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        #region Record CSV
        /// <summary>
        /// Rebuilds dataGridViewRecord and the record filter controls from exportCof, and stores
        /// its auto-parameter configs in the AutoParam and AutoParam2 fields; disableColor marks
        /// cells the user cannot change.
        /// </summary>
        private void InitRecordTable(ExportSet exportCof, Color disableColor, Color noticeColor)
        {
            // An exception anywhere below is only logged by the catch, so the grid keeps the rows
            // already added and the cycle, step and auto-parameter settings at the end are then
            // not applied.
            try
            {
                // Clearing first makes the method repeatable; without it, each call would append a
                // second full set of rows.
                dataGridViewRecord.Rows.Clear();
                //필수 항목 추가
                foreach (var recordCol in ExportEnum.DefaultRecordPrimaryKey)
                {
                    // Primary-key pass: these rows come first, in the order of
                    // DefaultRecordPrimaryKey, whatever the configured display order is.
                    dataGridViewRecord.Rows.Add();
                    DataGridViewRow row = dataGridViewRecord.Rows[dataGridViewRecord.RowCount - 1];

                    // The parameter cell holds an item object rather than text and is always
                    // painted with the disabled colour.
                    row.Cells[colRecordTitleParam.Name].Value = new ExportEnum.DataItem(recordCol);
                    row.Cells[colRecordTitleParam.Name].Style.BackColor = disableColor;

                    // For SQL export every key column is forced on and locked; for interface
                    // upload it follows ListRecordDisplay and stays editable. Any other export
                    // type leaves the check cell at its default value and editability.
                    if (exportCof.RecordExportType == ExportEnum.ExportType.ExportSql)
                    {
                        row.Cells[colRecordTitleCheck.Name].Value = true;
                        row.Cells[colRecordTitleCheck.Name].ReadOnly = true;
                        row.Cells[colRecordTitleCheck.Name].Style.BackColor = disableColor;
                    }
                    else if (exportCof.RecordExportType == ExportEnum.ExportType.InterfaceUpload)
                    {
                        if (exportCof.ListRecordDisplay.Contains(recordCol))
                        {
                            row.Cells[colRecordTitleCheck.Name].Value = true;

                        }
                        else
                        {
                            row.Cells[colRecordTitleCheck.Name].Value = false;
                        }
                        row.Cells[colRecordTitleCheck.Name].ReadOnly = false;
                        row.Cells[colRecordTitleCheck.Name].Style.BackColor = Color.Empty;
                    }

                    // haveUnit and haveRadio decide below both whether the unit and radio cells
                    // are read-only and whether they get the disabled colour.
                    ExportEnum.DataUnitItem unit = new ExportEnum.DataUnitItem(recordCol);
                    bool haveUnit = unit.HaveUnit();
                    bool haveRadio = unit.HaveRadio();

                    row.Cells[colRecordUnit.Name].Value = unit;
                    row.Cells[colRecordUnit.Name].ReadOnly = !haveUnit;
                    // The saved unit must be applied before the DataTypeItem is built, because
                    // that constructor takes unit.CurrentUnit; swapping the order would build the
                    // data-type choices from the default unit instead of the saved one.
                    if (exportCof.DicRecordUnit.ContainsKey(recordCol))
                    {
                        unit.CurrentUnit = exportCof.DicRecordUnit[recordCol];
                    }

                    // The radio cell keeps its default value unless DicRecordRadio has an entry
                    // for this column.
                    row.Cells[colRecordRadio.Name].ReadOnly = !haveRadio;
                    if (exportCof.DicRecordRadio.ContainsKey(recordCol))
                    {
                        row.Cells[colRecordRadio.Name].Value = exportCof.DicRecordRadio[recordCol];
                    }

                    // The data-type item depends on the current unit, so its choices follow the
                    // unit just restored.
                    ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unit.CurrentUnit);
                    bool haveDataType = dataType.HaveDataType();

                    row.Cells[colRecordDataType.Name].Value = dataType;
                    row.Cells[colRecordDataType.Name].ReadOnly = !haveDataType;
                    // A saved data type is applied only if it is in the list offered for the
                    // current unit; for example, a stored type that the restored unit does not
                    // list is ignored and the item keeps its own default.
                    if (exportCof.DicRecordDataType.ContainsKey(recordCol) && dataType.ListDataType.Contains(exportCof.DicRecordDataType[recordCol]))
                    {
                        dataType.CurrentDataType = exportCof.DicRecordDataType[recordCol];
                    }
                    if (!haveDataType)
                    {
                        row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                    }

                    // The custom title cell stays empty unless a display title was saved for this
                    // column.
                    if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                    {
                        row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                    }

                    if (!haveUnit)
                    {
                        row.Cells[colRecordUnit.Name].Style.BackColor = disableColor;
                    }
                    if (!haveRadio)
                    {
                        row.Cells[colRecordRadio.Name].Style.BackColor = disableColor;
                    }
                }

                // Second pass: adds columns in the saved display order. For example, with
                // ListAllDetailDisplay = [X, Y] and DefaultRecordLayer = [Y, Z, X, W], this pass
                // adds X then Y and the third pass adds Z then W. A value listed twice here gets
                // two rows.
                foreach (var recordCol in exportCof.ListAllDetailDisplay)
                {
                    // Saved entries outside DefaultRecordLayer are dropped, and Chl, PC_Name,
                    // Test_ID and RecordID are skipped in this pass and the next, so they can only
                    // appear through the primary-key pass.
                    if (ExportEnum.DefaultRecordLayer.Contains(recordCol) &&
                        recordCol != ExportEnum.DfType.Chl &&
                        recordCol != ExportEnum.DfType.PC_Name &&
                        recordCol != ExportEnum.DfType.Test_ID &&
                        recordCol != ExportEnum.DfType.RecordID)
                    {
                        dataGridViewRecord.Rows.Add();
                        DataGridViewRow row = dataGridViewRecord.Rows[dataGridViewRecord.RowCount - 1];
                        row.Cells[colRecordTitleParam.Name].Value = new ExportEnum.DataItem(recordCol);
                        row.Cells[colRecordTitleParam.Name].Style.BackColor = disableColor;
                        // Unlike the key rows, the check here always mirrors ListRecordDisplay,
                        // whatever the export type, and its editability is not touched.
                        if (exportCof.ListRecordDisplay.Contains(recordCol))
                        {
                            row.Cells[colRecordTitleCheck.Name].Value = true;

                        }
                        else
                        {
                            row.Cells[colRecordTitleCheck.Name].Value = false;

                        }

                        // The auto-parameter row shows a summary instead of unit and radio
                        // choices: the unit cell gets a comma-joined text and the radio cell gets
                        // the double-click prompt, and both are locked.
                        if (recordCol == ExportEnum.DfType.AutoParam)
                        {
                            // Keeps the config in the form field so the row's summary and the form
                            // share one object.
                            AutoParam = exportCof.AutoParamConfig;
                            List<string> autoparam = new List<string>();
                            // Each entry contributes ExportEnum.Text of its type; for entries of
                            // types A and B the unit cell reads "A,B", and with no entries it is
                            // an empty string.
                            foreach (var item in exportCof.AutoParamConfig.autoParmDatas)
                                autoparam.Add(ExportEnum.Text(item.type));

                            // unitItem is used only to supply a default unit to the DataTypeItem
                            // below; it is never put in a cell.
                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(recordCol);

                            row.Cells[colRecordUnit.Name].Value = string.Join(",", autoparam);
                            // The radio cell holds the localized double-click prompt text rather
                            // than a radio value, which is why it is made read-only below.
                            row.Cells[colRecordRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                            }
                            row.Cells[colRecordUnit.Name].ReadOnly = true;
                            row.Cells[colRecordRadio.Name].ReadOnly = true;

                            // The data-type cell is built from the default unit and is always
                            // locked and greyed for this row, so no saved data type is applied to
                            // it.
                            ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unitItem.CurrentUnit);
                            bool haveDataType = dataType.HaveDataType();

                            row.Cells[colRecordDataType.Name].Value = dataType;
                            row.Cells[colRecordDataType.Name].ReadOnly = true;
                            row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                        }
                        else if (recordCol == ExportEnum.DfType.AutoParam2)
                        {
                            // Same layout as the AutoParam row, but driven by the second
                            // auto-parameter config.
                            AutoParam2 = exportCof.AutoParamConfig2;

                            List<string> autoparam = new List<string>();
                            // Joined the same way as AutoParam: one ExportEnum.Text per entry,
                            // separated by commas.
                            foreach (var item in exportCof.AutoParamConfig2.autoParmDatas)
                                autoparam.Add(ExportEnum.Text(item.type));

                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(recordCol);

                            row.Cells[colRecordUnit.Name].Value = string.Join(",", autoparam);
                            row.Cells[colRecordRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                            }
                            row.Cells[colRecordUnit.Name].ReadOnly = true;
                            row.Cells[colRecordRadio.Name].ReadOnly = true;

                            ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unitItem.CurrentUnit);
                            bool haveDataType = dataType.HaveDataType();

                            row.Cells[colRecordDataType.Name].Value = dataType;
                            row.Cells[colRecordDataType.Name].ReadOnly = true;
                            row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                        }
                        else if (recordCol == ExportEnum.DfType.StepType)
                        {
                            // The step-type row shows the text of RecorStepName in the unit cell
                            // and the double-click prompt in the radio cell, both locked, with a
                            // greyed, locked data-type cell.
                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(recordCol);

                            // Only the name is shown here; the saved step selection itself lives
                            // in exportCof.RecorStepName.
                            row.Cells[colRecordUnit.Name].Value = ExportEnum.Text(exportCof.RecorStepName);
                            row.Cells[colRecordRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                            }
                            row.Cells[colRecordUnit.Name].ReadOnly = true;
                            row.Cells[colRecordRadio.Name].ReadOnly = true;

                            ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unitItem.CurrentUnit);
                            bool haveDataType = dataType.HaveDataType();

                            row.Cells[colRecordDataType.Name].Value = dataType;
                            row.Cells[colRecordDataType.Name].ReadOnly = true;
                            row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                        }
                        else
                        {
                            // Any other layer column is filled exactly like a primary-key row,
                            // except that its check cell was set from ListRecordDisplay above.
                            ExportEnum.DataUnitItem unit = new ExportEnum.DataUnitItem(recordCol);
                            bool haveUnit = unit.HaveUnit();
                            bool haveRadio = unit.HaveRadio();

                            row.Cells[colRecordUnit.Name].Value = unit;
                            row.Cells[colRecordUnit.Name].ReadOnly = !haveUnit;
                            if (exportCof.DicRecordUnit.ContainsKey(recordCol))
                            {
                                // Restored before the DataTypeItem below is built, for the same
                                // reason as in the primary-key pass.
                                unit.CurrentUnit = exportCof.DicRecordUnit[recordCol];
                            }

                            row.Cells[colRecordRadio.Name].ReadOnly = !haveRadio;
                            if (exportCof.DicRecordRadio.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordRadio.Name].Value = exportCof.DicRecordRadio[recordCol];
                            }

                            ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unit.CurrentUnit);
                            bool haveDataType = dataType.HaveDataType();

                            row.Cells[colRecordDataType.Name].Value = dataType;
                            row.Cells[colRecordDataType.Name].ReadOnly = !haveDataType;
                            // A saved data type not offered for the restored unit is skipped,
                            // leaving the item's own default.
                            if (exportCof.DicRecordDataType.ContainsKey(recordCol) && dataType.ListDataType.Contains(exportCof.DicRecordDataType[recordCol]))
                            {
                                dataType.CurrentDataType = exportCof.DicRecordDataType[recordCol];
                            }
                            if (!haveDataType)
                            {
                                row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                            }

                            if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                            }

                            if (!haveUnit)
                            {
                                row.Cells[colRecordUnit.Name].Style.BackColor = disableColor;
                            }
                            if (!haveRadio)
                            {
                                row.Cells[colRecordRadio.Name].Style.BackColor = disableColor;
                            }
                        }
                    }
                }

                // Third pass: appends, in DefaultRecordLayer order, every layer column not already
                // placed by the second pass, so each default column appears once even if the saved
                // order lacks it.
                foreach (var recordCol in ExportEnum.DefaultRecordLayer)
                {
                    // The Contains check on ListAllDetailDisplay is what prevents a second row for
                    // columns already added in the second pass.
                    if (recordCol != ExportEnum.DfType.Chl &&
                        recordCol != ExportEnum.DfType.PC_Name &&
                        recordCol != ExportEnum.DfType.Test_ID &&
                        recordCol != ExportEnum.DfType.RecordID &&
                        !exportCof.ListAllDetailDisplay.Contains(recordCol))
                    {
                        dataGridViewRecord.Rows.Add();
                        DataGridViewRow row = dataGridViewRecord.Rows[dataGridViewRecord.RowCount - 1];
                        row.Cells[colRecordTitleParam.Name].Value = new ExportEnum.DataItem(recordCol);
                        row.Cells[colRecordTitleParam.Name].Style.BackColor = disableColor;
                        // New columns missing from the saved display order still show checked if
                        // they are in ListRecordDisplay.
                        if (exportCof.ListRecordDisplay.Contains(recordCol))
                        {
                            row.Cells[colRecordTitleCheck.Name].Value = true;

                        }
                        else
                        {
                            row.Cells[colRecordTitleCheck.Name].Value = false;

                        }




                        // Same auto-parameter handling as in the second pass, reached when
                        // AutoParam is not in the saved display order.
                        if (recordCol == ExportEnum.DfType.AutoParam)
                        {
                            AutoParam = exportCof.AutoParamConfig;

                            List<string> autoparam = new List<string>();
                            foreach (var item in exportCof.AutoParamConfig.autoParmDatas)
                                autoparam.Add(ExportEnum.Text(item.type));

                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(recordCol);

                            row.Cells[colRecordUnit.Name].Value = string.Join(",", autoparam);
                            row.Cells[colRecordRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                            }
                            row.Cells[colRecordUnit.Name].ReadOnly = true;
                            row.Cells[colRecordRadio.Name].ReadOnly = true;

                            ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unitItem.CurrentUnit);
                            bool haveDataType = dataType.HaveDataType();

                            row.Cells[colRecordDataType.Name].Value = dataType;
                            row.Cells[colRecordDataType.Name].ReadOnly = true;
                            row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                        }
                        else if (recordCol == ExportEnum.DfType.AutoParam2)
                        {
                            // Same handling as the AutoParam2 branch of the second pass.
                            AutoParam2 = exportCof.AutoParamConfig2;

                            List<string> autoparam = new List<string>();
                            foreach (var item in exportCof.AutoParamConfig2.autoParmDatas)
                                autoparam.Add(ExportEnum.Text(item.type));

                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(recordCol);

                            row.Cells[colRecordUnit.Name].Value = string.Join(",", autoparam);
                            row.Cells[colRecordRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                            }
                            row.Cells[colRecordUnit.Name].ReadOnly = true;
                            row.Cells[colRecordRadio.Name].ReadOnly = true;

                            ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unitItem.CurrentUnit);
                            bool haveDataType = dataType.HaveDataType();

                            row.Cells[colRecordDataType.Name].Value = dataType;
                            row.Cells[colRecordDataType.Name].ReadOnly = true;
                            row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                        }
                        else if (recordCol == ExportEnum.DfType.StepType)
                        {
                            // Same handling as the StepType branch of the second pass.
                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(recordCol);

                            row.Cells[colRecordUnit.Name].Value = ExportEnum.Text(exportCof.RecorStepName);
                            row.Cells[colRecordRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                            }
                            row.Cells[colRecordUnit.Name].ReadOnly = true;
                            row.Cells[colRecordRadio.Name].ReadOnly = true;

                            ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unitItem.CurrentUnit);
                            bool haveDataType = dataType.HaveDataType();

                            row.Cells[colRecordDataType.Name].Value = dataType;
                            row.Cells[colRecordDataType.Name].ReadOnly = true;
                            row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                        }
                        else
                        {
                            // Generic column handling identical to the second pass.
                            ExportEnum.DataUnitItem unit = new ExportEnum.DataUnitItem(recordCol);
                            bool haveUnit = unit.HaveUnit();
                            bool haveRadio = unit.HaveRadio();

                            row.Cells[colRecordUnit.Name].Value = unit;
                            row.Cells[colRecordUnit.Name].ReadOnly = !haveUnit;
                            if (exportCof.DicRecordUnit.ContainsKey(recordCol))
                            {
                                // Restored before the DataTypeItem is built, so the data-type
                                // choices follow the saved unit.
                                unit.CurrentUnit = exportCof.DicRecordUnit[recordCol];
                            }

                            row.Cells[colRecordRadio.Name].ReadOnly = !haveRadio;
                            if (exportCof.DicRecordRadio.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordRadio.Name].Value = exportCof.DicRecordRadio[recordCol];
                            }

                            ExportEnum.DataTypeItem dataType = new ExportEnum.DataTypeItem(recordCol, unit.CurrentUnit);
                            bool haveDataType = dataType.HaveDataType();

                            row.Cells[colRecordDataType.Name].Value = dataType;
                            row.Cells[colRecordDataType.Name].ReadOnly = !haveDataType;
                            // Applies the saved data type only when the current unit offers it.
                            if (exportCof.DicRecordDataType.ContainsKey(recordCol) && dataType.ListDataType.Contains(exportCof.DicRecordDataType[recordCol]))
                            {
                                dataType.CurrentDataType = exportCof.DicRecordDataType[recordCol];
                            }
                            if (!haveDataType)
                            {
                                row.Cells[colRecordDataType.Name].Style.BackColor = disableColor;
                            }

                            if (exportCof.DicRecordDisplayTitle.ContainsKey(recordCol))
                            {
                                row.Cells[colRecordTitleCustom.Name].Value = exportCof.DicRecordDisplayTitle[recordCol];
                            }

                            if (!haveUnit)
                            {
                                row.Cells[colRecordUnit.Name].Style.BackColor = disableColor;
                            }
                            if (!haveRadio)
                            {
                                row.Cells[colRecordRadio.Name].Style.BackColor = disableColor;
                            }
                        }
                    }
                }

                // Exactly one cycle radio button is checked from AllCycleInRecord.
                if (exportCof.AllCycleInRecord)
                {
                    rbAllCycleDetail.Checked = true;
                }
                else
                {
                    rbCycleFromDetail.Checked = true;
                }

                // The range boxes are filled even when "all cycles" is chosen, so switching the
                // radio button later shows the saved range.
                txtCycleFromDetail.Text = exportCof.CycleFromInRecord.ToString();
                txtCycleToDetail.Text = exportCof.CycleToInRecord.ToString();


                // Step range follows the same pattern as the cycle range: radio choice from the
                // flag, both boxes filled regardless.
                if (exportCof.AllStepInRecord)
                {
                    rbAllStepDetail.Checked = true;
                }
                else
                {
                    rbStepFromDetail.Checked = true;
                }

                txtStepFromDetail.Text = exportCof.StepFromInRecord.ToString();
                txtStepToDetail.Text = exportCof.StepToInRecord.ToString();


                // Step-type choice: all step types or a chosen subset, with the charge and
                // discharge boxes set from the config in either case.
                if (exportCof.AllStepTypeInRecord)
                {
                    rbAllStepTypeDetail.Checked = true;
                }
                else
                {
                    rbSomeStepTypeDetail.Checked = true;
                }

                cbChgStepDetail.Checked = exportCof.ChgStepTypeInRecord;
                cbDChgStepDetail.Checked = exportCof.DChgStepTypeInRecord;

                // Assigned again here so the fields reflect the config even when neither
                // auto-parameter row was added.
                AutoParam2 = exportCof.AutoParamConfig2;
                AutoParam = exportCof.AutoParamConfig;
            }
            catch (Exception ee) { Common.LogFile.LogErr(ee.ToString()); }
        }
        #endregion

        #region Log CSV
        /// <summary>
        /// Rebuilds dataGridViewLog from exportCof with the same three-pass layout as the record
        /// grid, using LogItem, LogUnitItem and LogDataTypeItem and the log dictionaries; it has no
        /// special rows and no filter controls.
        /// </summary>
        private void InitLogTable(ExportSet exportCof, Color disableColor, Color noticeColor)
        {
            // Exceptions are logged by the catch, leaving any rows already added in the grid.
            try
            {
                // Clearing makes repeated calls replace rather than append the rows.
                dataGridViewLog.Rows.Clear();

                //필수 항목 추가
                foreach (var log in ExportEnum.DefaultLogPrimaryKey)
                {
                    // Primary-key rows come first, in DefaultLogPrimaryKey order.
                    dataGridViewLog.Rows.Add();
                    DataGridViewRow row = dataGridViewLog.Rows[dataGridViewLog.RowCount - 1];

                    row.Cells[colLogParam.Name].Value = new ExportEnum.LogItem(log);
                    row.Cells[colLogParam.Name].Style.BackColor = disableColor;

                    // SQL export locks every key column on; interface upload mirrors
                    // ListLogDisplay and leaves it editable; other export types leave the check
                    // cell at its default.
                    if (exportCof.LogExportType == ExportEnum.ExportType.ExportSql)
                    {
                        row.Cells[colLogCheck.Name].Value = true;
                        row.Cells[colLogCheck.Name].ReadOnly = true;
                        row.Cells[colLogCheck.Name].Style.BackColor = disableColor;
                    }
                    else if (exportCof.LogExportType == ExportEnum.ExportType.InterfaceUpload)
                    {
                        if (exportCof.ListLogDisplay.Contains(log))
                        {
                            row.Cells[colLogCheck.Name].Value = true;

                        }
                        else
                        {
                            row.Cells[colLogCheck.Name].Value = false;
                        }

                        row.Cells[colLogCheck.Name].ReadOnly = false;
                        row.Cells[colLogCheck.Name].Style.BackColor = Color.Empty;
                    }

                    // haveUnit and haveRadio set both read-only state and the disabled colour of
                    // the unit and radio cells.
                    ExportEnum.LogUnitItem unit = new ExportEnum.LogUnitItem(log);
                    bool haveUnit = unit.HaveUnit();
                    bool haveRadio = unit.HaveRadio();

                    row.Cells[colLogUnit.Name].Value = unit;
                    row.Cells[colLogUnit.Name].ReadOnly = !haveUnit;
                    // The saved unit is applied before LogDataTypeItem is built, because that
                    // constructor takes unit.CurrentUnit.
                    if (exportCof.DicLogUnit.ContainsKey(log))
                    {
                        unit.CurrentUnit = exportCof.DicLogUnit[log];
                    }

                    row.Cells[colLogRadio.Name].ReadOnly = !haveRadio;
                    // The radio cell keeps its default unless DicLogRadio has an entry for this
                    // column.
                    if (exportCof.DicLogRadio.ContainsKey(log))
                    {
                        row.Cells[colLogRadio.Name].Value = exportCof.DicLogRadio[log];
                    }

                    // The data-type choices are built from the unit just restored.
                    ExportEnum.LogDataTypeItem dataType = new ExportEnum.LogDataTypeItem(log, unit.CurrentUnit);
                    bool haveDataType = dataType.HaveDataType();

                    row.Cells[colLogDataType.Name].Value = dataType;
                    row.Cells[colLogDataType.Name].ReadOnly = !haveDataType;
                    // A saved data type is used only if the list for the current unit contains it;
                    // otherwise the item keeps its own default.
                    if (exportCof.DicLogDataType.ContainsKey(log) && dataType.ListDataType.Contains(exportCof.DicLogDataType[log]))
                    {
                        dataType.CurrentDataType = exportCof.DicLogDataType[log];
                    }
                    if (!haveDataType)
                    {
                        row.Cells[colLogDataType.Name].Style.BackColor = disableColor;
                    }

                    // The custom title is filled only when a display title was saved.
                    if (exportCof.DicLogDisplayTitle.ContainsKey(log))
                    {
                        row.Cells[colLogTitleCustom.Name].Value = exportCof.DicLogDisplayTitle[log];
                    }

                    if (!haveUnit)
                    {
                        row.Cells[colLogUnit.Name].Style.BackColor = disableColor;
                    }
                    if (!haveRadio)
                    {
                        row.Cells[colLogRadio.Name].Style.BackColor = disableColor;
                    }

                }

                // Second pass: adds log columns in the saved display order, skipping any not in
                // DefaultLog; a value listed twice gets two rows.
                foreach (var log in exportCof.ListAllLogDisplay)
                {
                    // Chl, PC_name, Test_ID and Data_No are skipped in this pass and the next, so
                    // they appear only through the primary-key pass.
                    if (ExportEnum.DefaultLog.Contains(log) &&
                        log != ExportEnum.Log.Chl &&
                        log != ExportEnum.Log.PC_name &&
                        log != ExportEnum.Log.Test_ID &&
                        log != ExportEnum.Log.Data_No)
                    {
                        dataGridViewLog.Rows.Add();
                        DataGridViewRow row = dataGridViewLog.Rows[dataGridViewLog.RowCount - 1];
                        row.Cells[colLogParam.Name].Value = new ExportEnum.LogItem(log);
                        row.Cells[colLogParam.Name].Style.BackColor = disableColor;
                        // The check always mirrors ListLogDisplay here, whatever the export type.
                        if (exportCof.ListLogDisplay.Contains(log))
                        {
                            row.Cells[colLogCheck.Name].Value = true;

                        }
                        else
                        {
                            row.Cells[colLogCheck.Name].Value = false;

                        }

                        // Every log column uses the generic unit, radio and data-type handling;
                        // there are no summary rows as in the record grid.
                        ExportEnum.LogUnitItem unit = new ExportEnum.LogUnitItem(log);
                        bool haveUnit = unit.HaveUnit();
                        bool haveRadio = unit.HaveRadio();

                        row.Cells[colLogUnit.Name].Value = unit;
                        row.Cells[colLogUnit.Name].ReadOnly = !haveUnit;
                        if (exportCof.DicLogUnit.ContainsKey(log))
                        {
                            // Restored before the data-type item is built so its choices follow
                            // the saved unit.
                            unit.CurrentUnit = exportCof.DicLogUnit[log];
                        }

                        row.Cells[colLogRadio.Name].ReadOnly = !haveRadio;
                        if (exportCof.DicLogRadio.ContainsKey(log))
                        {
                            row.Cells[colLogRadio.Name].Value = exportCof.DicLogRadio[log];
                        }

                        ExportEnum.LogDataTypeItem dataType = new ExportEnum.LogDataTypeItem(log, unit.CurrentUnit);
                        bool haveDataType = dataType.HaveDataType();

                        row.Cells[colLogDataType.Name].Value = dataType;
                        row.Cells[colLogDataType.Name].ReadOnly = !haveDataType;
                        // The saved data type is applied only when offered for the restored unit.
                        if (exportCof.DicLogDataType.ContainsKey(log) && dataType.ListDataType.Contains(exportCof.DicLogDataType[log]))
                        {
                            dataType.CurrentDataType = exportCof.DicLogDataType[log];
                        }
                        if (!haveDataType)
                        {
                            row.Cells[colLogDataType.Name].Style.BackColor = disableColor;
                        }

                        if (exportCof.DicLogDisplayTitle.ContainsKey(log))
                        {
                            row.Cells[colLogTitleCustom.Name].Value = exportCof.DicLogDisplayTitle[log];
                        }

                        if (!haveUnit)
                        {
                            row.Cells[colLogUnit.Name].Style.BackColor = disableColor;
                        }
                        if (!haveRadio)
                        {
                            row.Cells[colLogRadio.Name].Style.BackColor = disableColor;
                        }
                    }
                }

                // Third pass: appends the remaining DefaultLog columns in their default order, so
                // each default column appears once even if missing from the saved order.
                foreach (var log in ExportEnum.DefaultLog)
                {
                    // The Contains check on ListAllLogDisplay stops a second row for columns the
                    // second pass already added.
                    if (log != ExportEnum.Log.Chl &&
                        log != ExportEnum.Log.PC_name &&
                        log != ExportEnum.Log.Test_ID &&
                        log != ExportEnum.Log.Data_No &&
                        !exportCof.ListAllLogDisplay.Contains(log))
                    {
                        dataGridViewLog.Rows.Add();
                        DataGridViewRow row = dataGridViewLog.Rows[dataGridViewLog.RowCount - 1];
                        row.Cells[colLogParam.Name].Value = new ExportEnum.LogItem(log);
                        row.Cells[colLogParam.Name].Style.BackColor = disableColor;
                        if (exportCof.ListLogDisplay.Contains(log))
                        {
                            row.Cells[colLogCheck.Name].Value = true;

                        }
                        else
                        {
                            row.Cells[colLogCheck.Name].Value = false;

                        }

                        // Same cell setup as in the second pass.
                        ExportEnum.LogUnitItem unit = new ExportEnum.LogUnitItem(log);
                        bool haveUnit = unit.HaveUnit();
                        bool haveRadio = unit.HaveRadio();

                        row.Cells[colLogUnit.Name].Value = unit;
                        row.Cells[colLogUnit.Name].ReadOnly = !haveUnit;
                        if (exportCof.DicLogUnit.ContainsKey(log))
                        {
                            // Restored before LogDataTypeItem is built, as in the earlier passes.
                            unit.CurrentUnit = exportCof.DicLogUnit[log];
                        }

                        row.Cells[colLogRadio.Name].ReadOnly = !haveRadio;
                        if (exportCof.DicLogRadio.ContainsKey(log))
                        {
                            row.Cells[colLogRadio.Name].Value = exportCof.DicLogRadio[log];
                        }

                        // The data type follows the current unit, and the saved type is applied
                        // below only if it is offered for it.
                        ExportEnum.LogDataTypeItem dataType = new ExportEnum.LogDataTypeItem(log, unit.CurrentUnit);
                        bool haveDataType = dataType.HaveDataType();

                        row.Cells[colLogDataType.Name].Value = dataType;
                        row.Cells[colLogDataType.Name].ReadOnly = !haveDataType;
                        if (exportCof.DicLogDataType.ContainsKey(log) && dataType.ListDataType.Contains(exportCof.DicLogDataType[log]))
                        {
                            dataType.CurrentDataType = exportCof.DicLogDataType[log];
                        }
                        if (!haveDataType)
                        {
                            row.Cells[colLogDataType.Name].Style.BackColor = disableColor;
                        }

                        if (exportCof.DicLogDisplayTitle.ContainsKey(log))
                        {
                            row.Cells[colLogTitleCustom.Name].Value = exportCof.DicLogDisplayTitle[log];
                        }

                        if (!haveUnit)
                        {
                            row.Cells[colLogUnit.Name].Style.BackColor = disableColor;
                        }
                        if (!haveRadio)
                        {
                            row.Cells[colLogRadio.Name].Style.BackColor = disableColor;
                        }
                    }
                }
            }
            catch (Exception ee) { Common.LogFile.LogErr(ee.ToString()); }
        }
        #endregion
    }
}
