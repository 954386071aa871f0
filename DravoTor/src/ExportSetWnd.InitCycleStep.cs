/*
 * Fills the cycle and step grids of the export settings form from a saved ExportSet and sets the
 * range and filter controls next to each grid. Each grid is built in three passes: the primary-key
 * rows come first, then the layer parameters in the order saved in the settings, then any layer
 * parameters the saved list lacks. Each row holds a parameter item, a checkbox, a unit item, a
 * radio value, a data-type item and a custom title, all restored from the settings dictionaries.
 * Cells whose parameter has no unit, radio or data type are locked and painted with the caller's
 * disable colour. The ExportSet is only read and never changed.
 */
using Common;
using CommonCtrl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        /// <summary>
        /// Rebuilds dataGridViewCycle from the cycle part of exportCof and then sets the cycle
        /// range radio buttons and text boxes. Rows appear in this order: all DefaultDFPrimaryKey
        /// items, then the DefaultCycleLayer items in the saved ListAllCycleDisplay order, then the
        /// remaining DefaultCycleLayer items. disableColor marks cells the user cannot change, and
        /// noticeColor marks parameters listed in NoticeType.
        /// </summary>
        private void InitCycleTable(ExportSet exportCof, Color disableColor, Color noticeColor)
        {
            // Any exception is logged and swallowed, so the grid can be left with only the rows
            // added before the failure, and the range controls may keep their old values.
            try
            {
                // Clearing first means calling this again rebuilds the grid instead of appending a
                // second copy of every row.
                dataGridViewCycle.Rows.Clear();
                // First pass: the primary-key rows lead the grid, and their checkbox depends on
                // the export type instead of only on the saved selection.
                foreach (var item in ExportEnum.DefaultDFPrimaryKey)
                {
                    dataGridViewCycle.Rows.Add();
                    // Rows.Add() appends a row, and the new row is then read back as the last row.
                    DataGridViewRow row = dataGridViewCycle.Rows[dataGridViewCycle.RowCount - 1];

                    // The parameter cell holds the DataItem object itself, not plain text, and is
                    // painted with disableColor.
                    row.Cells[colCycleTitleParam.Name].Value = new ExportEnum.DataItem(item);
                    row.Cells[colCycleTitleParam.Name].Style.BackColor = disableColor;

                    // With SQL export every primary-key box is ticked, locked and greyed. With
                    // interface upload the saved ListCycleDisplay decides the tick and the cell
                    // becomes editable. For any other export type the check cell is not touched
                    // here.
                    if (exportCof.CycleExportType == ExportEnum.ExportType.ExportSql)
                    {
                        row.Cells[colCycleTitleCheck.Name].Value = true;
                        row.Cells[colCycleTitleCheck.Name].ReadOnly = true;
                        row.Cells[colCycleTitleCheck.Name].Style.BackColor = disableColor;
                    }
                    else if (exportCof.CycleExportType == ExportEnum.ExportType.InterfaceUpload)
                    {
                        if (exportCof.ListCycleDisplay.Contains(item))
                        {
                            row.Cells[colCycleTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colCycleTitleCheck.Name].Value = false;
                        }

                        row.Cells[colCycleTitleCheck.Name].ReadOnly = false;
                        // Color.Empty clears the cell's own background, so the column or grid
                        // default shows instead of a grey left over from an earlier style.
                        row.Cells[colCycleTitleCheck.Name].Style.BackColor = Color.Empty;
                    }

                    // HaveUnit and HaveRadio decide whether the unit and radio cells of this
                    // parameter are editable and whether they are greyed further down.
                    ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(item);
                    bool isUnit = unitItem.HaveUnit();
                    bool isRadio = unitItem.HaveRadio();
					
                    row.Cells[colCycleUnit.Name].Value = unitItem;
                    row.Cells[colCycleUnit.Name].ReadOnly = !isUnit;
                    // The saved unit is applied before the DataTypeItem is built below, because
                    // that constructor receives unitItem.CurrentUnit. Reversing the order would
                    // offer data types for the default unit instead of the saved one.
                    if (exportCof.DicCycleUnit.ContainsKey(item))
                    {
                        unitItem.CurrentUnit = exportCof.DicCycleUnit[item];
                    }

                    // The radio cell gets a value only when DicCycleRadio has an entry for this
                    // item. Otherwise it keeps the new row's empty value.
                    row.Cells[colCycleRadio.Name].ReadOnly = !isRadio;
                    if (exportCof.DicCycleRadio.ContainsKey(item))
                    {
                        row.Cells[colCycleRadio.Name].Value = exportCof.DicCycleRadio[item];
                    }

                    // The choice of data types depends on the parameter and on the unit currently
                    // selected for it.
                    ExportEnum.DataTypeItem dataTypeItem = new ExportEnum.DataTypeItem(item, unitItem.CurrentUnit);
                    bool isType = dataTypeItem.HaveDataType();
                    row.Cells[colCycleDataType.Name].Value = dataTypeItem;
                    row.Cells[colCycleDataType.Name].ReadOnly = !isType;
                    // A saved data type is restored only if it is still one of the types offered
                    // for this unit. For example, a saved type that is missing from ListDataType
                    // is ignored, and the item keeps whatever type its constructor picked.
                    if (exportCof.DicCycleDataType.ContainsKey(item) && dataTypeItem.ListDataType.Contains(exportCof.DicCycleDataType[item]))
                    {
                        dataTypeItem.CurrentDataType = exportCof.DicCycleDataType[item];
                    }
                    if (!isType)
                    {
                        row.Cells[colCycleDataType.Name].Style.BackColor = disableColor;
                    }

                    // A custom title appears only when one was saved. Otherwise the title cell
                    // stays empty.
                    if (exportCof.DicCycleDisplayTitle.ContainsKey(item))
                    {
                        row.Cells[colCycleTitleCustom.Name].Value = exportCof.DicCycleDisplayTitle[item];
                    }

                    // The unit and radio cells are greyed after all values are set. The ReadOnly
                    // flags above already lock them.
                    if (!isUnit)
                    {
                        row.Cells[colCycleUnit.Name].Style.BackColor = disableColor;
                    }
                    if (!isRadio)
                    {
                        row.Cells[colCycleRadio.Name].Style.BackColor = disableColor;
                    }
                }

				//---------------------------列表-----------------------
                foreach (var item in exportCof.ListAllCycleDisplay)
                {
                    // Second pass: this keeps the user's saved column order. Only items that are
                    // still in DefaultCycleLayer are shown, and Chl, PC_Name, Test_ID and seqID
                    // are left out of this list. Each occurrence in the saved list adds its own
                    // row.
                    if (ExportEnum.DefaultCycleLayer.Contains(item) && item != ExportEnum.DfType.Chl && item != ExportEnum.DfType.PC_Name
                        && item != ExportEnum.DfType.Test_ID && item != ExportEnum.DfType.seqID)
                    {
                        dataGridViewCycle.Rows.Add();
                        DataGridViewRow row = dataGridViewCycle.Rows[dataGridViewCycle.RowCount - 1];

                        row.Cells[colCycleTitleParam.Name].Value = new ExportEnum.DataItem(item);
                        row.Cells[colCycleTitleParam.Name].Style.BackColor = disableColor;
                        // Notice parameters swap the grey for noticeColor and get a tooltip built
                        // from the resource format string and the parameter's display text.
                        if (ExportEnum.NoticeType.Contains(item))
                        {
                            row.Cells[colCycleTitleParam.Name].Style.BackColor = noticeColor;
                            row.Cells[colCycleTitleParam.Name].ToolTipText =
                                string.Format(Common.Resource.Resource.testDataExportParamNoteTip, ExportEnum.Text(item));
                        }

                        // Unlike the primary-key rows, these check cells do not depend on the
                        // export type. Their ReadOnly flag is not set here, and the tick comes
                        // only from ListCycleDisplay.
                        if (exportCof.ListCycleDisplay.Contains(item))
                        {
                            row.Cells[colCycleTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colCycleTitleCheck.Name].Value = false; 
                        }

                        // The same unit, radio, data-type and title setup as the primary-key rows,
                        // with the same order rule: the unit is restored before the DataTypeItem
                        // is built.
                        ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(item);
                        bool isUnit = unitItem.HaveUnit();
                        bool isRadio = unitItem.HaveRadio();

                        row.Cells[colCycleUnit.Name].Value = unitItem;
                        row.Cells[colCycleUnit.Name].ReadOnly = !isUnit;
                        if (exportCof.DicCycleUnit.ContainsKey(item))
                        {
                            unitItem.CurrentUnit = exportCof.DicCycleUnit[item];
                        }

                        row.Cells[colCycleRadio.Name].ReadOnly = !isRadio;
                        if (exportCof.DicCycleRadio.ContainsKey(item))
                        {
                            row.Cells[colCycleRadio.Name].Value = exportCof.DicCycleRadio[item];
                        }

                        ExportEnum.DataTypeItem dataTypeItem = new ExportEnum.DataTypeItem(item, unitItem.CurrentUnit);
                        bool isType = dataTypeItem.HaveDataType();
                        row.Cells[colCycleDataType.Name].Value = dataTypeItem;
                        row.Cells[colCycleDataType.Name].ReadOnly = !isType;
                        // Stale saved data types are skipped in the same way as for the
                        // primary-key rows.
                        if (exportCof.DicCycleDataType.ContainsKey(item) && dataTypeItem.ListDataType.Contains(exportCof.DicCycleDataType[item]))
                        {
                            dataTypeItem.CurrentDataType = exportCof.DicCycleDataType[item];
                        }

                        if (!isType)
                        {
                            row.Cells[colCycleDataType.Name].Style.BackColor = disableColor;
                        }

                        if (exportCof.DicCycleDisplayTitle.ContainsKey(item))
                        {
                            row.Cells[colCycleTitleCustom.Name].Value = exportCof.DicCycleDisplayTitle[item];
                        }

                        if (!isUnit)
                        {
                            row.Cells[colCycleUnit.Name].Style.BackColor = disableColor;
                        }
                        if (!isRadio)
                        {
                            row.Cells[colCycleRadio.Name].Style.BackColor = disableColor;
                        }
                    }
                }

                // Third pass: layer parameters that are absent from the saved list are added at
                // the end. For example, if DefaultCycleLayer is A, B, C and ListAllCycleDisplay is
                // C, A, the rows after the primary keys are C, A, then B. Without this pass,
                // parameters added to the layer after the settings were saved would never show.
                foreach (var item in ExportEnum.DefaultCycleLayer)
                {
                    if (item != ExportEnum.DfType.Chl && item != ExportEnum.DfType.PC_Name
                         && item != ExportEnum.DfType.Test_ID && item != ExportEnum.DfType.seqID &&
                         !exportCof.ListAllCycleDisplay.Contains(item))
                    {
                        dataGridViewCycle.Rows.Add();
                        DataGridViewRow row = dataGridViewCycle.Rows[dataGridViewCycle.RowCount - 1];

                        row.Cells[colCycleTitleParam.Name].Value = new ExportEnum.DataItem(item);
                        row.Cells[colCycleTitleParam.Name].Style.BackColor = disableColor;
                        if (ExportEnum.NoticeType.Contains(item))
                        {
                            row.Cells[colCycleTitleParam.Name].Style.BackColor = noticeColor;
                            row.Cells[colCycleTitleParam.Name].ToolTipText =
                                string.Format(Common.Resource.Resource.testDataExportParamNoteTip, ExportEnum.Text(item));
                        }

                        // A parameter missing from ListAllCycleDisplay can still be ticked if
                        // ListCycleDisplay holds it, so the tick is looked up the same way as in
                        // the second pass.
                        if (exportCof.ListCycleDisplay.Contains(item))
                        {
                            row.Cells[colCycleTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colCycleTitleCheck.Name].Value = false; 
                        }
  
                        ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(item);
                        bool isUnit = unitItem.HaveUnit();
                        bool isRadio = unitItem.HaveRadio();

                        row.Cells[colCycleUnit.Name].Value = unitItem;
                        row.Cells[colCycleUnit.Name].ReadOnly = !isUnit;
                        if (exportCof.DicCycleUnit.ContainsKey(item))
                        {
                            unitItem.CurrentUnit = exportCof.DicCycleUnit[item];
                        }

                        row.Cells[colCycleRadio.Name].ReadOnly = !isRadio;
                        if (exportCof.DicCycleRadio.ContainsKey(item))
                        {
                            row.Cells[colCycleRadio.Name].Value = exportCof.DicCycleRadio[item];
                        }

                        // The DataTypeItem again takes the unit after the saved unit is applied.
                        ExportEnum.DataTypeItem dataTypeItem = new ExportEnum.DataTypeItem(item, unitItem.CurrentUnit);
                        bool isType = dataTypeItem.HaveDataType();
                        row.Cells[colCycleDataType.Name].Value = dataTypeItem;
                        row.Cells[colCycleDataType.Name].ReadOnly = !isType;
                        if (exportCof.DicCycleDataType.ContainsKey(item) && dataTypeItem.ListDataType.Contains(exportCof.DicCycleDataType[item]))
                        {
                            dataTypeItem.CurrentDataType = exportCof.DicCycleDataType[item];
                        }

                        if (!isType)
                        {
                            row.Cells[colCycleDataType.Name].Style.BackColor = disableColor;
                        }

                        if (exportCof.DicCycleDisplayTitle.ContainsKey(item))
                        {
                            row.Cells[colCycleTitleCustom.Name].Value = exportCof.DicCycleDisplayTitle[item];
                        }

                        if (!isUnit)
                        {
                            row.Cells[colCycleUnit.Name].Style.BackColor = disableColor;
                        }
                        if (!isRadio)
                        {
                            row.Cells[colCycleRadio.Name].Style.BackColor = disableColor;
                        }
                    }
                }


                // AllCycle picks which of the two range radio buttons is checked. The From/To text
                // boxes below are filled in either case, so the saved bounds are kept even when
                // all cycles are chosen.
                if (exportCof.AllCycle)
                {
                    rbCycleRangeAll.Checked = true;
                }
                else
                {
                    rbCycleRangeFrom.Checked = true;
                }
                // The bounds and the capacity fading rate are shown with the default ToString of
                // their values, so their number format follows the current culture.
                txtCycleRangeFrom.Text = exportCof.CycleFrom.ToString();
                txtCycleRangeTo.Text = exportCof.CycleTo.ToString();
                txtCycleCapFadingRate.Text = exportCof.CycleCapFadingRate.ToString();
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, goes to the error log, and
                // no message is shown to the user.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds dataGridViewStep from the step part of exportCof in the same three passes as
        /// the cycle grid, using DefaultStepLayer, ListAllStepDisplay and the Step dictionaries.
        /// The difference is the StepType parameter: its row shows the selected step names and an
        /// edit prompt instead of a unit item and radio value, and all its cells except the title
        /// are locked. Afterwards the step range, step-type radio buttons and charge/discharge
        /// checkboxes are set.
        /// </summary>
        private void InitStepTable(ExportSet exportCof, Color disableColor, Color noticeColor)
        {
            // As in the cycle method, a failure is only logged, so the grid may be partly filled.
            try
            {
                // Clearing first keeps repeated calls from doubling the rows.
                dataGridViewStep.Rows.Clear();
                foreach (var item in ExportEnum.DefaultDFPrimaryKey)
                {
                    dataGridViewStep.Rows.Add();
                    DataGridViewRow row = dataGridViewStep.Rows[dataGridViewStep.RowCount - 1];

                    row.Cells[colStepTitleParam.Name].Value = new ExportEnum.DataItem(item);
                    row.Cells[colStepTitleParam.Name].Style.BackColor = disableColor;

                    // The primary-key checkbox rule follows StepExportType: SQL export forces it
                    // ticked and locked, and interface upload makes it editable with the tick
                    // taken from ListStepDisplay. Other export types leave it untouched.
                    if (exportCof.StepExportType == ExportEnum.ExportType.ExportSql)
                    {
                        row.Cells[colStepTitleCheck.Name].Value = true;
                        row.Cells[colStepTitleCheck.Name].ReadOnly = true;
                        row.Cells[colStepTitleCheck.Name].Style.BackColor = disableColor;
                    }
                    else if (exportCof.StepExportType == ExportEnum.ExportType.InterfaceUpload)
                    {
                        if (exportCof.ListStepDisplay.Contains(item))
                        {
                            row.Cells[colStepTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colStepTitleCheck.Name].Value = false;
                        }

                        row.Cells[colStepTitleCheck.Name].ReadOnly = false;
                        row.Cells[colStepTitleCheck.Name].Style.BackColor = Color.Empty;
                    }

                    ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(item);
                    bool isUnit = unitItem.HaveUnit();
                    bool isRadio = unitItem.HaveRadio();

                    row.Cells[colStepUnit.Name].Value = unitItem;
                    row.Cells[colStepUnit.Name].ReadOnly = !isUnit;
                    // The saved step unit is restored before the DataTypeItem is built from
                    // unitItem.CurrentUnit.
                    if (exportCof.DicStepUnit.ContainsKey(item))
                    {
                        unitItem.CurrentUnit = exportCof.DicStepUnit[item];
                    }

                    row.Cells[colStepRadio.Name].ReadOnly = !isRadio;
                    if (exportCof.DicStepRadio.ContainsKey(item))
                    {
                        row.Cells[colStepRadio.Name].Value = exportCof.DicStepRadio[item];
                    }

                    ExportEnum.DataTypeItem dataTypeItem = new ExportEnum.DataTypeItem(item, unitItem.CurrentUnit);
                    bool isType = dataTypeItem.HaveDataType();
                    row.Cells[colStepDataType.Name].Value = dataTypeItem;
                    row.Cells[colStepDataType.Name].ReadOnly = !isType;
                    // A saved step data type is used only if the current unit still offers it.
                    if (exportCof.DicStepDataType.ContainsKey(item) && dataTypeItem.ListDataType.Contains(exportCof.DicStepDataType[item]))
                    {
                        dataTypeItem.CurrentDataType = exportCof.DicStepDataType[item];
                    }

                    if (!isType)
                    {
                        row.Cells[colStepDataType.Name].Style.BackColor = disableColor;
                    }

                    if (exportCof.DicStepDisplayTitle.ContainsKey(item))
                    {
                        row.Cells[colStepTitleCustom.Name].Value = exportCof.DicStepDisplayTitle[item];
                    }

                    if (!isUnit)
                    {
                        row.Cells[colStepUnit.Name].Style.BackColor = disableColor;
                    }
                    if (!isRadio)
                    {
                        row.Cells[colStepRadio.Name].Style.BackColor = disableColor;
                    }
                }

				//---------------------------列表-----------------------
                foreach (var item in exportCof.ListAllStepDisplay)
                {
                    // Saved order first, limited to items still in DefaultStepLayer, without Chl,
                    // PC_Name, Test_ID and seqID.
                    if (ExportEnum.DefaultStepLayer.Contains(item) && item != ExportEnum.DfType.Chl && item != ExportEnum.DfType.PC_Name
                        && item != ExportEnum.DfType.Test_ID && item != ExportEnum.DfType.seqID)
                    {
                        dataGridViewStep.Rows.Add();
                        DataGridViewRow row = dataGridViewStep.Rows[dataGridViewStep.RowCount - 1];

                        row.Cells[colStepTitleParam.Name].Value = new ExportEnum.DataItem(item);
                        row.Cells[colStepTitleParam.Name].Style.BackColor = disableColor;
                        // Notice parameters get noticeColor and a formatted tooltip instead of the
                        // plain grey.
                        if (ExportEnum.NoticeType.Contains(item))
                        {
                            row.Cells[colStepTitleParam.Name].Style.BackColor = noticeColor;
                            row.Cells[colStepTitleParam.Name].ToolTipText =
                                string.Format(Common.Resource.Resource.testDataExportParamNoteTip, ExportEnum.Text(item));
                        }

                        if (exportCof.ListStepDisplay.Contains(item))
                        {
                            row.Cells[colStepTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colStepTitleCheck.Name].Value = false; 
                        }

                        // StepType has its own row layout. The unit column shows which step names
                        // are selected, and the radio column holds a prompt text instead of a
                        // value.
                        if (item == ExportEnum.DfType.StepType)
                        {
                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(item);

                            // ExportEnum.Text converts the saved StepStepName selection to display
                            // text, and the result is joined with commas into the unit cell as a
                            // plain string, not a DataUnitItem.
                            row.Cells[colStepUnit.Name].Value = string.Join(",", ExportEnum.Text(exportCof.StepStepName));
                            // The radio cell shows the double-click prompt from the resources, so
                            // the selection is expected to change through a double-click and not
                            // by typing.
                            row.Cells[colStepRadio.Name].Value = Common.Resource.Resource.doubleClickModify;
							
                            // The custom title is the only StepType setting restored from the
                            // dictionaries. DicStepUnit, DicStepRadio and DicStepDataType are not
                            // read for this row.
                            if (exportCof.DicStepDisplayTitle.ContainsKey(item))
                            {
                                row.Cells[colStepTitleCustom.Name].Value = exportCof.DicStepDisplayTitle[item];
                            }

                            // Both cells are locked but, unlike in the generic path, they are not
                            // painted with disableColor.
                            row.Cells[colStepUnit.Name].ReadOnly = true;
                            row.Cells[colStepRadio.Name].ReadOnly = true;

                            // The DataTypeItem is built from a new unit item whose saved unit has
                            // not been applied. The HaveDataType result is not used, because the
                            // cell is locked and greyed no matter what it returns.
                            ExportEnum.DataTypeItem dataTypeItem = new ExportEnum.DataTypeItem(item, unitItem.CurrentUnit);
                            dataTypeItem.HaveDataType();

                            row.Cells[colStepDataType.Name].Value = dataTypeItem;
                            row.Cells[colStepDataType.Name].ReadOnly = true;
                            row.Cells[colStepDataType.Name].Style.BackColor = disableColor;
                            // continue skips the generic block below, which would otherwise
                            // replace the unit cell's text with a DataUnitItem.
                            continue;
                        }

                        {
                            // Generic path for every other step parameter. It matches the cycle
                            // logic but reads the Step dictionaries.
                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(item);
                            bool isUnit = unitItem.HaveUnit();
                            bool isRadio = unitItem.HaveRadio();

                            row.Cells[colStepUnit.Name].Value = unitItem;
                            row.Cells[colStepUnit.Name].ReadOnly = !isUnit;
                            // The unit is restored before the DataTypeItem below takes
                            // unitItem.CurrentUnit.
                            if (exportCof.DicStepUnit.ContainsKey(item))
                            {
                                unitItem.CurrentUnit = exportCof.DicStepUnit[item];
                            }

                            row.Cells[colStepRadio.Name].ReadOnly = !isRadio;
                            if (exportCof.DicStepRadio.ContainsKey(item))
                            {
                                row.Cells[colStepRadio.Name].Value = exportCof.DicStepRadio[item];
                            }

                            ExportEnum.DataTypeItem dataTypeItem = new ExportEnum.DataTypeItem(item, unitItem.CurrentUnit);
                            bool isType = dataTypeItem.HaveDataType();
                            row.Cells[colStepDataType.Name].Value = dataTypeItem;
                            row.Cells[colStepDataType.Name].ReadOnly = !isType;
                            // Saved data types that the current unit no longer offers are ignored.
                            if (exportCof.DicStepDataType.ContainsKey(item) && dataTypeItem.ListDataType.Contains(exportCof.DicStepDataType[item]))
                            {
                                dataTypeItem.CurrentDataType = exportCof.DicStepDataType[item];
                            }

                            if (!isType)
                            {
                                row.Cells[colStepDataType.Name].Style.BackColor = disableColor;
                            }

                            if (exportCof.DicStepDisplayTitle.ContainsKey(item))
                            {
                                row.Cells[colStepTitleCustom.Name].Value = exportCof.DicStepDisplayTitle[item];
                            }

                            if (!isUnit)
                            {
                                row.Cells[colStepUnit.Name].Style.BackColor = disableColor;
                            }
                            if (!isRadio)
                            {
                                row.Cells[colStepRadio.Name].Style.BackColor = disableColor;
                            }
                        }
                    }
                }

                // Third pass: step-layer parameters missing from the saved list are added after
                // the saved ones, so new parameters still appear.
                foreach (var item in ExportEnum.DefaultStepLayer)
                {
                    if (item != ExportEnum.DfType.Chl && item != ExportEnum.DfType.PC_Name
                        && item != ExportEnum.DfType.Test_ID && item != ExportEnum.DfType.seqID &&
                        !exportCof.ListAllStepDisplay.Contains(item))
                    {
                        dataGridViewStep.Rows.Add();
                        DataGridViewRow row = dataGridViewStep.Rows[dataGridViewStep.RowCount - 1];

                        row.Cells[colStepTitleParam.Name].Value = new ExportEnum.DataItem(item);
                        row.Cells[colStepTitleParam.Name].Style.BackColor = disableColor;
                        if (ExportEnum.NoticeType.Contains(item))
                        {
                            row.Cells[colStepTitleParam.Name].Style.BackColor = noticeColor;
                            row.Cells[colStepTitleParam.Name].ToolTipText =
                                string.Format(Common.Resource.Resource.testDataExportParamNoteTip, ExportEnum.Text(item));
                        }

                        if (exportCof.ListStepDisplay.Contains(item))
                        {
                            row.Cells[colStepTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colStepTitleCheck.Name].Value = false; 
                        }

                        // StepType gets the same special row here when it was not in the saved
                        // list. Its tick and custom title still come from the settings.
                        if (item == ExportEnum.DfType.StepType)
                        {
                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(item);

                            row.Cells[colStepUnit.Name].Value = string.Join(",", ExportEnum.Text(exportCof.StepStepName));
                            row.Cells[colStepRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepDisplayTitle.ContainsKey(item))
                            {
                                row.Cells[colStepTitleCustom.Name].Value = exportCof.DicStepDisplayTitle[item];
                            }

                            row.Cells[colStepUnit.Name].ReadOnly = true;
                            row.Cells[colStepRadio.Name].ReadOnly = true;

                            // As in the second pass, this DataTypeItem ignores any saved unit, and
                            // the cell is locked and greyed.
                            ExportEnum.DataTypeItem dataTypeItem = new ExportEnum.DataTypeItem(item, unitItem.CurrentUnit);
                            dataTypeItem.HaveDataType();

                            row.Cells[colStepDataType.Name].Value = dataTypeItem;
                            row.Cells[colStepDataType.Name].ReadOnly = true;
                            row.Cells[colStepDataType.Name].Style.BackColor = disableColor;
                            // This skips the generic block so the joined step-name text stays in
                            // the unit cell.
                            continue;
                        }

                        {
                            ExportEnum.DataUnitItem unitItem = new ExportEnum.DataUnitItem(item);
                            bool isUnit = unitItem.HaveUnit();
                            bool isRadio = unitItem.HaveRadio();

                            row.Cells[colStepUnit.Name].Value = unitItem;
                            row.Cells[colStepUnit.Name].ReadOnly = !isUnit;
                            // The saved unit is applied before the data types are worked out for
                            // it.
                            if (exportCof.DicStepUnit.ContainsKey(item))
                            {
                                unitItem.CurrentUnit = exportCof.DicStepUnit[item];
                            }

                            row.Cells[colStepRadio.Name].ReadOnly = !isRadio;
                            if (exportCof.DicStepRadio.ContainsKey(item))
                            {
                                row.Cells[colStepRadio.Name].Value = exportCof.DicStepRadio[item];
                            }

                            ExportEnum.DataTypeItem dataTypeItem = new ExportEnum.DataTypeItem(item, unitItem.CurrentUnit);
                            bool isType = dataTypeItem.HaveDataType();
                            row.Cells[colStepDataType.Name].Value = dataTypeItem;
                            row.Cells[colStepDataType.Name].ReadOnly = !isType;
                            // A saved data type is restored only if it is in the list offered for
                            // this unit.
                            if (exportCof.DicStepDataType.ContainsKey(item) && dataTypeItem.ListDataType.Contains(exportCof.DicStepDataType[item]))
                            {
                                dataTypeItem.CurrentDataType = exportCof.DicStepDataType[item];
                            }

                            if (!isType)
                            {
                                row.Cells[colStepDataType.Name].Style.BackColor = disableColor;
                            }

                            if (exportCof.DicStepDisplayTitle.ContainsKey(item))
                            {
                                row.Cells[colStepTitleCustom.Name].Value = exportCof.DicStepDisplayTitle[item];
                            }

                            if (!isUnit)
                            {
                                row.Cells[colStepUnit.Name].Style.BackColor = disableColor;
                            }
                            if (!isRadio)
                            {
                                row.Cells[colStepRadio.Name].Style.BackColor = disableColor;
                            }
                        }
                    }
                }

                // AllStep picks the all-steps or range radio button. The range text boxes are
                // filled either way.
                if (exportCof.AllStep)
                {
                    rbAllStep.Checked = true;
                }
                else
                {
                    rbStepFrom.Checked = true;
                }
                txtStepFrom.Text = exportCof.StepFrom.ToString();
                txtStepTo.Text = exportCof.StepTo.ToString();
                // AllStepType picks between exporting every step type and a chosen subset. The
                // charge and discharge checkboxes below are set from their own flags whichever
                // button is checked.
                if (exportCof.AllStepType)
                {
                    rbAllStepType.Checked = true;
                }
                else
                {
                    rbSomeStepType.Checked = true;
                }
                cbChgStep.Checked = exportCof.ChgStepType;
                cbDChgStep.Checked = exportCof.DChgStepType;
            }
            catch (Exception ex)
            {
                // The error is logged with its stack trace and nothing is shown to the user.
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
