/*
 * Fills the step-set grid of the export settings form from a saved ExportSet, then stores four of
 * that config's settings in form fields. Rows are added in three passes: one row per primary-key
 * step field, then the default step fields in the order saved in ListAllStepSetDisplay, then the
 * default fields the saved order does not list. Saved order therefore comes first and the
 * remaining defaults follow. Each row is filled by column name: field item, check box, unit,
 * radio, data type and custom title. Fields whose options are summarised as text (record,
 * AuxRecord, AutoParam, AutoParam2, Name) get read-only text cells instead of editable unit and
 * data type items.
 */
#pragma warning disable 108

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using static DravoTor.ExportEnum;
using CommonCtrl;
using Newtonsoft.Json;

using Common;

namespace DravoTor
{
    public partial class ExportSetWnd : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clears dataGridViewStepSet and refills it from exportCof. disableColor paints cells the
        /// user cannot change, and it always paints the field-name cell. Calling this again with
        /// another config replaces the rows rather than adding to them.
        /// </summary>
        private void InitStepSetTable(ExportSet exportCof, Color disableColor, Color noticeColor)
        {
            // Everything sits in one try block, including the field assignments at the end. A
            // failure on any row stops the fill and leaves the rows added so far in the grid. It
            // also skips the AutoParam3, AutoParam4 and name-dictionary assignments, and the
            // exception is only written to the log.
            try
            {
                // Clearing first is what keeps repeated calls from stacking a second copy of every
                // row.
                this.dataGridViewStepSet.Rows.Clear();
                // First pass, one row per primary-key field in DefaultStepSetPrimaryKey order.
                // These rows differ from the later passes in one way: the check box depends on the
                // export type, not only on the saved selection.
                foreach (StepSet step_set in DefaultStepSetPrimaryKey)
                {
                    this.dataGridViewStepSet.Rows.Add();
                    // Cells are addressed through each column's Name rather than a numeric index,
                    // so this code does not depend on the column order set in the designer.
                    DataGridViewRow tmpRow = this.dataGridViewStepSet.Rows[this.dataGridViewStepSet.RowCount - 1];
                    // The field cell holds a StepSetItem object rather than plain text, and it is
                    // greyed with disableColor as a label column in all three passes.
                    tmpRow.Cells[this.colStepSetParam.Name].Value = new StepSetItem(step_set);
                    tmpRow.Cells[this.colStepSetParam.Name].Style.BackColor = disableColor;

                    // For SQL export every primary-key field is forced ticked and locked, so the
                    // user cannot drop it from the export. For interface upload the saved
                    // ListStepSetDisplay decides the tick and the user may change it. For any
                    // other export type the check cell keeps whatever state the grid gave the new
                    // row.
                    if (exportCof.StepSetExportType == ExportEnum.ExportType.ExportSql)
                    {
                        tmpRow.Cells[this.colStepSetCheck.Name].Value = true;
                        tmpRow.Cells[this.colStepSetCheck.Name].ReadOnly = true;
                        tmpRow.Cells[this.colStepSetCheck.Name].Style.BackColor = disableColor;
                    }
                    else if (exportCof.StepSetExportType == ExportEnum.ExportType.InterfaceUpload)
                    {
                        if (exportCof.ListStepSetDisplay.Contains(step_set))
                        {
                            tmpRow.Cells[this.colStepSetCheck.Name].Value = true;
                        }
                        else
                        {
                            tmpRow.Cells[this.colStepSetCheck.Name].Value = false;
                        }
                        tmpRow.Cells[this.colStepSetCheck.Name].ReadOnly = false;
                        // Color.Empty leaves the cell without its own background, so it takes the
                        // grid's inherited style and looks editable next to the greyed cells.
                        tmpRow.Cells[this.colStepSetCheck.Name].Style.BackColor = Color.Empty;
                    }

                    // The unit item is built from the field alone. HaveUnit and HaveRadio decide
                    // whether the unit and radio cells below are editable or locked and greyed.
                    StepSetUnitItem stepSetUnit = new StepSetUnitItem(step_set);
                    bool haveUnit = stepSetUnit.HaveUnit();
                    bool haveRadio = stepSetUnit.HaveRadio();
                    tmpRow.Cells[this.colStepSetUnit.Name].Value = stepSetUnit;
                    tmpRow.Cells[this.colStepSetUnit.Name].ReadOnly = !haveUnit;

                    // The saved unit has to be applied before the data type item below is built,
                    // because that item is constructed from stepSetUnit.CurrentUnit. Moving this
                    // step later would hand the data type item the unit the item started with
                    // instead of the saved one.
                    if (exportCof.DicStepSetUnit.ContainsKey(step_set))
                    {
                        stepSetUnit.CurrentUnit = exportCof.DicStepSetUnit[step_set];
                    }

                    // step_set_item
                    tmpRow.Cells[this.colStepSetRadio.Name].ReadOnly = !haveRadio;
                    // The radio cell only gets a value when the config has one saved for this
                    // field; otherwise it stays empty, though its ReadOnly flag is already set
                    // from HaveRadio.
                    if (exportCof.DicStepSetRadio.ContainsKey(step_set))
                    {
                        tmpRow.Cells[this.colStepSetRadio.Name].Value = exportCof.DicStepSetRadio[step_set];
                    }

                    StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set, stepSetUnit.CurrentUnit);
                    bool haveDateType = stepsetdatatypeitem.HaveDataType();

                    tmpRow.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                    tmpRow.Cells[this.colStepSetDataType.Name].ReadOnly = !haveDateType;
                    // A saved data type is restored only if it is one of this item's ListDataType
                    // options. An unknown saved value is ignored and the item keeps whatever
                    // CurrentDataType it was constructed with.
                    if (exportCof.DicStepSetDataType.ContainsKey(step_set))
                    {
                        if (stepsetdatatypeitem.ListDataType.Contains(exportCof.DicStepSetDataType[step_set]))
                            stepsetdatatypeitem.CurrentDataType = exportCof.DicStepSetDataType[step_set];
                    }
                    if (!haveDateType)
                        tmpRow.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;

                    /////集团oem的自定义献土
                    if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                        tmpRow.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                    // Unit and radio cells are greyed only when the field offers no unit or radio
                    // choice, which matches the ReadOnly flags set from the same two results
                    // above.
                    if (!haveUnit)
                    {
                        tmpRow.Cells[this.colStepSetUnit.Name].Style.BackColor = disableColor;
                    }
                    if (!haveRadio)
                    {
                        tmpRow.Cells[this.colStepSetRadio.Name].Style.BackColor = disableColor;
                    }
                }

                //先把表格中已经勾选的自动项加到下面，然后再从默认其他自动项中排除掉已经加到下面的项
                foreach (var step_set in exportCof.ListAllStepSetDisplay)
                {
                    // Second pass, walking the saved display order. An entry gets a row only if it
                    // is in DefaultStepSet and is not Chl, PC_Name, Test_ID or data_no; neither
                    // this pass nor the next ever adds those four. A field listed twice in the
                    // saved order produces two rows.
                    if (ExportEnum.DefaultStepSet.Contains(step_set) && step_set != StepSet.Chl && step_set != StepSet.PC_Name && step_set != StepSet.Test_ID && step_set != StepSet.data_no)
                    {
                        this.dataGridViewStepSet.Rows.Add();
                        DataGridViewRow item = this.dataGridViewStepSet.Rows[this.dataGridViewStepSet.RowCount - 1];
                        item.Cells[this.colStepSetParam.Name].Value = new StepSetItem(step_set);
                        item.Cells[this.colStepSetParam.Name].Style.BackColor = disableColor;

                        // Unlike the first pass, the tick here follows ListStepSetDisplay for
                        // every export type, and the check cell's ReadOnly flag is not set.
                        // ListAllStepSetDisplay decides which rows come first and in what order,
                        // while ListStepSetDisplay decides which rows are ticked.
                        if (exportCof.ListStepSetDisplay.Contains(step_set))
                        {
                            item.Cells[this.colStepSetCheck.Name].Value = true;
                        }
                        else
                        {
                            item.Cells[this.colStepSetCheck.Name].Value = false;
                        }

                        // record and the four special cases after it share one layout. The unit
                        // cell shows a comma-joined text summary, and the radio cell shows the
                        // doubleClickModify resource text. Unit, radio and data type cells are all
                        // locked, and the data type cell is greyed.
                        if (step_set == StepSet.record)
                        {
                            // GetRecordCndUnit turns the saved record condition units into display
                            // strings. When it returns none, the S, KeyEvent_Down_Data and Chl
                            // unit texts are used in that order, so the cell then reads as those
                            // three texts joined with commas.
                            List<string> temList = GetRecordCndUnit(exportCof.DicRecordCndUnit);
                            if (temList.Count == 0)
                            {
                                //平台和T2条件值不允许编辑,有默认值，默认最开始是s,keyEvent.Down_Data,
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.S));
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.KeyEvent_Down_Data));
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.Chl));
                            }
                            // The unit cell here holds a plain string rather than a
                            // StepSetUnitItem, so code reading this column must expect either type
                            // depending on the row's field.
                            item.Cells[this.colStepSetUnit.Name].Value = string.Join(",", temList);
                            item.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                item.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            item.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            item.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            // For these special rows the data type item is built from the field
                            // alone, with no unit, and the cell is locked and greyed whatever
                            // HaveDataType reports.
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();
                            item.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            item.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                            item.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;
                        }
                        else if (step_set == StepSet.AuxRecord)
                        {
                            // AuxRecord mirrors record but reads DicAuxRecordCndUnit. When nothing
                            // is saved it falls back to the same three default units.
                            List<string> temList = GetRecordCndUnit(exportCof.DicAuxRecordCndUnit);
                            if (temList.Count == 0)
                            {
                                //平台和T2条件值不允许编辑,有默认值，默认最开始是s,keyEvent.Down_Data,
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.S));
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.KeyEvent_Down_Data));
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.Chl));
                            }
                            item.Cells[this.colStepSetUnit.Name].Value = string.Join(",", temList);
                            item.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                item.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            item.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            item.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();
                            item.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            item.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                            item.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;

                        }
                        else if (step_set == StepSet.AutoParam)
                        {
                            // Lists the display text of each entry's type in
                            // AutoParamConfig3.autoParmDatas, in stored order. Two entries give
                            // the first entry's text, a comma, then the second's. An empty list
                            // leaves an empty string, with no defaults added.
                            List<string> temList = new List<string>();
                            foreach (var autoParam in exportCof.AutoParamConfig3.autoParmDatas)
                            {
                                temList.Add(ExportEnum.Text(autoParam.type));
                            }
                            item.Cells[this.colStepSetUnit.Name].Value = string.Join(",", temList);
                            item.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                item.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            item.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            item.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();
                            item.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            item.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                            item.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;

                        }
                        else if (step_set == StepSet.AutoParam2)
                        {
                            // AutoParam2 builds the same kind of summary, taken from
                            // AutoParamConfig4 instead of AutoParamConfig3.
                            List<string> temList = new List<string>();
                            foreach (var autoParam in exportCof.AutoParamConfig4.autoParmDatas)
                            {
                                temList.Add(ExportEnum.Text(autoParam.type));
                            }
                            item.Cells[this.colStepSetUnit.Name].Value = string.Join(",", temList);
                            item.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                item.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            item.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            item.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            {
                                StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                                bool haveDateType = stepsetdatatypeitem.HaveDataType();
                                item.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                                item.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                                item.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;
                            }
                        }
                        else if (step_set == StepSet.Name)
                        {
                            // Joining a one-element array yields just that element, so the cell
                            // shows only the display text of the config's StepSetStepName setting.
                            item.Cells[this.colStepSetUnit.Name].Value = string.Join(",",new string[] { ExportEnum.Text(exportCof.StepSetStepName) });
                            item.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                item.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            item.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            item.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();
                            item.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            item.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                            item.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;
                        }
                        else
                        {
                            // Any other default field gets the same editable unit, radio and data
                            // type handling as the primary-key rows. The same order rule applies:
                            // set the saved unit before building the data type item from
                            // CurrentUnit.
                            StepSetUnitItem stepSetUnit = new StepSetUnitItem(step_set);
                            bool haveUnit = stepSetUnit.HaveUnit();
                            bool haveRadio = stepSetUnit.HaveRadio();
                            item.Cells[this.colStepSetUnit.Name].Value = stepSetUnit;
                            item.Cells[this.colStepSetUnit.Name].ReadOnly = !haveUnit;
                            if (exportCof.DicStepSetUnit.ContainsKey(step_set))
                            {
                                stepSetUnit.CurrentUnit = exportCof.DicStepSetUnit[step_set];
                            }

                            // step_set_item
                            item.Cells[this.colStepSetRadio.Name].ReadOnly = !haveRadio;
                            if (exportCof.DicStepSetRadio.ContainsKey(step_set))
                            {
                                item.Cells[this.colStepSetRadio.Name].Value = exportCof.DicStepSetRadio[step_set];
                            }

                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set, stepSetUnit.CurrentUnit);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();

                            item.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            item.Cells[this.colStepSetDataType.Name].ReadOnly = !haveDateType;
                            // The saved data type is checked against the options the item built
                            // for the unit chosen just above.
                            if (exportCof.DicStepSetDataType.ContainsKey(step_set))
                            {
                                if (stepsetdatatypeitem.ListDataType.Contains(exportCof.DicStepSetDataType[step_set]))
                                    stepsetdatatypeitem.CurrentDataType = exportCof.DicStepSetDataType[step_set];
                            }
                            if (!haveDateType)
                                item.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;

                            /////集团oem的自定义献土
                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                item.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            if (!haveUnit)
                            {
                                item.Cells[this.colStepSetUnit.Name].Style.BackColor = disableColor;
                            }
                            if (!haveRadio)
                            {
                                item.Cells[this.colStepSetRadio.Name].Style.BackColor = disableColor;
                            }
                        }

                    }
                }


                //添加剩余的默认项
                foreach (StepSet step_set in ExportEnum.DefaultStepSet)
                {
                    // Third pass: add each default field the saved order did not list, in
                    // DefaultStepSet order, with the same four exclusions. With no duplicates in
                    // the saved list, these two passes give each remaining default field one row.
                    // For example, defaults A, B, C with saved order C, A yield rows C, A, then B.
                    if (step_set != StepSet.Chl && step_set != StepSet.PC_Name && step_set != StepSet.Test_ID && step_set != StepSet.data_no && !exportCof.ListAllStepSetDisplay.Contains(step_set))
                    {
                        this.dataGridViewStepSet.Rows.Add();
                        DataGridViewRow tmpRow = this.dataGridViewStepSet.Rows[this.dataGridViewStepSet.RowCount - 1];
                        tmpRow.Cells[this.colStepSetParam.Name].Value = new StepSetItem(step_set);
                        tmpRow.Cells[this.colStepSetParam.Name].Style.BackColor = disableColor;

                        // A field missing from ListAllStepSetDisplay still starts ticked if
                        // ListStepSetDisplay contains it, because the tick reads only the latter
                        // list.
                        if (exportCof.ListStepSetDisplay.Contains(step_set))
                        {
                            tmpRow.Cells[this.colStepSetCheck.Name].Value = true;
                        }
                        else
                        {
                            tmpRow.Cells[this.colStepSetCheck.Name].Value = false;
                        }

                        // These branches repeat the second pass case for case. A change to how one
                        // special field is shown has to be made in both places to keep saved-order
                        // rows and default rows alike.
                        if (step_set == StepSet.record)
                        {
                            List<string> temList = GetRecordCndUnit(exportCof.DicRecordCndUnit);
                            if (temList.Count == 0)
                            {
                                //平台和T2条件值不允许编辑,有默认值，默认最开始是s,keyEvent.Down_Data,
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.S));
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.KeyEvent_Down_Data));
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.Chl));
                            }
                            tmpRow.Cells[this.colStepSetUnit.Name].Value = string.Join(",", temList);
                            tmpRow.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                tmpRow.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            tmpRow.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();
                            tmpRow.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            tmpRow.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;

                        }
                        else if (step_set == StepSet.AuxRecord)
                        {
                            // Same AuxRecord handling as in the second pass: saved auxiliary
                            // condition units, or the three default units when none are saved.
                            List<string> temList = GetRecordCndUnit(exportCof.DicAuxRecordCndUnit);
                            if (temList.Count == 0)
                            {
                                //平台和T2条件值不允许编辑,有默认值，默认最开始是s,keyEvent.Down_Data,
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.S));
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.KeyEvent_Down_Data));
                                temList.Add(Unit.GetUnit(Unit.UnitIndex.Chl));
                            }
                            tmpRow.Cells[this.colStepSetUnit.Name].Value = string.Join(",", temList);
                            tmpRow.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                tmpRow.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            tmpRow.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();
                            tmpRow.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            tmpRow.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;
                        }
                        else if (step_set == StepSet.AutoParam)
                        {
                            // Same AutoParam summary as in the second pass, built from
                            // AutoParamConfig3 entry types in stored order.
                            List<string> temList = new List<string>();
                            foreach(var autoParam in exportCof.AutoParamConfig3.autoParmDatas)
                            {
                                temList.Add(ExportEnum.Text(autoParam.type));
                            }
                            tmpRow.Cells[this.colStepSetUnit.Name].Value = string.Join(",", temList);
                            tmpRow.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                tmpRow.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            tmpRow.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();
                            tmpRow.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            tmpRow.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;
                        }
                        else if (step_set == StepSet.AutoParam2)
                        {
                            // Same AutoParam2 summary as in the second pass, built from
                            // AutoParamConfig4.
                            List<string> temList = new List<string>();
                            foreach (var autoParam in exportCof.AutoParamConfig4.autoParmDatas)
                            {
                                temList.Add(ExportEnum.Text(autoParam.type));
                            }
                            tmpRow.Cells[this.colStepSetUnit.Name].Value = string.Join(",", temList);
                            tmpRow.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                tmpRow.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            tmpRow.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            {
                                StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                                bool haveDateType = stepsetdatatypeitem.HaveDataType();
                                tmpRow.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                                tmpRow.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                                tmpRow.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;
                            }
                        }
                        else if (step_set == StepSet.Name)
                        {
                            // As in the second pass, the Name row shows only the display text of
                            // StepSetStepName.
                            tmpRow.Cells[this.colStepSetUnit.Name].Value = string.Join(",", new string[] { ExportEnum.Text(exportCof.StepSetStepName) });
                            tmpRow.Cells[this.colStepSetRadio.Name].Value = Common.Resource.Resource.doubleClickModify;

                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                tmpRow.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            tmpRow.Cells[this.colStepSetUnit.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetRadio.Name].ReadOnly = true;
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();
                            tmpRow.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            tmpRow.Cells[this.colStepSetDataType.Name].ReadOnly = true;
                            tmpRow.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;
                        }
                        else
                        {
                            // Ordinary default fields are editable wherever HaveUnit, HaveRadio
                            // and HaveDataType allow, and greyed wherever they do not.
                            StepSetUnitItem stepSetUnit = new StepSetUnitItem(step_set);
                            bool haveUnit = stepSetUnit.HaveUnit();
                            bool haveRadio = stepSetUnit.HaveRadio();
                            tmpRow.Cells[this.colStepSetUnit.Name].Value = stepSetUnit;
                            tmpRow.Cells[this.colStepSetUnit.Name].ReadOnly = !haveUnit;
                            if (exportCof.DicStepSetUnit.ContainsKey(step_set))
                            {
                                stepSetUnit.CurrentUnit = exportCof.DicStepSetUnit[step_set];
                            }

                            // step_set_item
                            tmpRow.Cells[this.colStepSetRadio.Name].ReadOnly = !haveRadio;
                            if (exportCof.DicStepSetRadio.ContainsKey(step_set))
                            {
                                tmpRow.Cells[this.colStepSetRadio.Name].Value = exportCof.DicStepSetRadio[step_set];
                            }

                            // The unit passed here is the saved one whenever the config holds it,
                            // because it was applied just above.
                            StepSetDataTypeItem stepsetdatatypeitem = new StepSetDataTypeItem(step_set, stepSetUnit.CurrentUnit);
                            bool haveDateType = stepsetdatatypeitem.HaveDataType();

                            tmpRow.Cells[this.colStepSetDataType.Name].Value = stepsetdatatypeitem;
                            tmpRow.Cells[this.colStepSetDataType.Name].ReadOnly = !haveDateType;

                            // As in the earlier passes, a saved data type that is not in
                            // ListDataType is ignored.
                            if (exportCof.DicStepSetDataType.ContainsKey(step_set))
                            {
                                if (stepsetdatatypeitem.ListDataType.Contains(exportCof.DicStepSetDataType[step_set]))
                                    stepsetdatatypeitem.CurrentDataType = exportCof.DicStepSetDataType[step_set];
                            }
                            if (!haveDateType)
                                tmpRow.Cells[this.colStepSetDataType.Name].Style.BackColor = disableColor;

                            /////集团oem的自定义献土
                            if (exportCof.DicStepSetDisplayTitle.ContainsKey(step_set))
                                tmpRow.Cells[this.colStepSetTitleCustom.Name].Value = exportCof.DicStepSetDisplayTitle[step_set];

                            if (!haveUnit)
                            {
                                tmpRow.Cells[this.colStepSetUnit.Name].Style.BackColor = disableColor;
                            }
                            if (!haveRadio)
                            {
                                tmpRow.Cells[this.colStepSetRadio.Name].Style.BackColor = disableColor;
                            }
                        }

                    }
                }
                // These four assignments run only after every row is built. If any row throws,
                // AutoParam3, AutoParam4 and the two step-type name dictionaries keep the values
                // they had before this call.
                AutoParam3 = exportCof.AutoParamConfig3;
                AutoParam4 = exportCof.AutoParamConfig4;
                _dicStepTypeSimpleName = exportCof.DicStepTypeSimpleName;
                _dicStepTypeFullName = exportCof.DicStepTypeFullName;
            }
            catch (Exception ex)
            {
                // The exception's full text, including its stack trace, goes to the error log. The
                // caller receives no sign that the grid may be incomplete.
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
