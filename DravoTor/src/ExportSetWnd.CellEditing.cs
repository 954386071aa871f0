/*
 * Handles editing in the export-settings form: its grids, its export-type pickers and its per-type
 * web address settings. Double-clicking a unit or radio cell in the step-set grid opens a dialog
 * chosen by the row's StepSet kind, and the dialog's result is written back into that cell. For
 * cells holding a unit or data-type item, EditingControlShowing swaps in a drop-down ComboBox and
 * keeps it and its cell in the shared _cellComboBox and _cellEdit fields.
 * cellComboBox_SelectedIndexChanged writes the picked value into the cell's item and adjusts the
 * two cells to its right, and CellEndEdit then releases that pair. Changing an export type locks
 * or unlocks the primary-key check cells of the matching grid and fills its name text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using System.Linq;
using System.Drawing;
using Common.Resource;

namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        //打开导出设置相关选择框
        private void dataGridViewStepSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception from a cell lookup, a cast or a dialog is written to the log and is
            // not passed on to the grid.
            try
            {
                // Only the unit and radio columns open dialogs. A double click anywhere else does
                // nothing.
                if (e.ColumnIndex != colStepSetUnit.Index && e.ColumnIndex != colStepSetRadio.Index)
                {
                    return;
                }
                DataGridViewRow row = dataGridViewStepSet.Rows[e.RowIndex];
                // The parameter column holds the row's StepSetItem, and its T kind picks the
                // dialog. The direct cast throws if the cell holds another type, and the catch
                // below logs that. A null item means there is nothing to edit.
                ExportEnum.StepSetItem item = (ExportEnum.StepSetItem)row.Cells[colStepSetParam.Name].Value;
                if (item == null)
                {
                    return;
                }
                DataGridViewCell _cellEdit = row.Cells[e.ColumnIndex];
                // The clicked cell's current text is the starting value for the record dialogs. It
                // is empty when the cell has no value.
                string strUnit = string.Empty;
                if (_cellEdit.Value != null)
                {
                    strUnit = _cellEdit.Value.ToString();
                }
                if (e.ColumnIndex == colStepSetUnit.Index)
                {
                    // Record and AuxRecord rows return straight after their dialog, so none of the
                    // later kind checks run for them.
                    if (item.T == ExportEnum.StepSet.record || item.T == ExportEnum.StepSet.AuxRecord)
                    {
                        // SysCofig is set before ShowDialog so the dialog has the configuration
                        // while it is open. _enableEdit is passed through unchanged.
                        RecordUnit frmUnit = new RecordUnit(item.T, strUnit, _enableEdit);
                        frmUnit.SysCofig = _sysCofig;
                        if (frmUnit.ShowDialog() == DialogResult.OK)
                        {
                            // Cancelling the dialog leaves the cell value as it was.
                            _cellEdit.Value = frmUnit.RecordCndUnit;
                        }
                        return;
                    }
                }
                if (e.ColumnIndex == colStepSetRadio.Index)
                {
                    if (item.T == ExportEnum.StepSet.record || item.T == ExportEnum.StepSet.AuxRecord)
                    {
                        RecordRadio record = new RecordRadio(item.T, strUnit, _enableEdit);
                        record.SysCofig = _sysCofig;
                        if (record.ShowDialog() == DialogResult.OK)
                        {
                            _cellEdit.Value = record.RecordCndRadio;
                        }
                        return;
                    }
                }
                // The remaining kinds open the same dialog from either column, so the result goes
                // into whichever of the two cells was clicked. T can match only one of the three
                // kinds below, so at most one dialog opens per double click.
                if (e.ColumnIndex == (colStepSetRadio.Index) || e.ColumnIndex == colStepSetUnit.Index)
                {
                    if (item.T == ExportEnum.StepSet.AutoParam)
                    {
                        // AutoParam rows edit AutoParamConfig3, and AutoParam2 rows below edit
                        // AutoParamConfig4. Both use the same dialog type.
                        AutoParmSet frmBClose = new AutoParmSet(_sysCofig.ExportSql.AutoParamConfig3);
                        if (frmBClose.ShowDialog() == DialogResult.OK)
                        {
                            _cellEdit.Value = frmBClose.strAutoParam;
                        }
                    }
                }
                if (e.ColumnIndex == (colStepSetRadio.Index) || e.ColumnIndex == colStepSetUnit.Index)
                {
                    if (item.T == ExportEnum.StepSet.AutoParam2)
                    {
                        AutoParmSet frmBClose = new AutoParmSet(_sysCofig.ExportSql.AutoParamConfig4);
                        if (frmBClose.ShowDialog() == DialogResult.OK)
                        {
                            _cellEdit.Value = frmBClose.strAutoParam;
                        }
                    }
                }
                //工步名称导出类型
                if (e.ColumnIndex == (colStepSetRadio.Index) || e.ColumnIndex == colStepSetUnit.Index)
                {
                    if (item.T == ExportEnum.StepSet.Name)
                    {
                        // Unlike the record dialogs, StepNameType gets no starting text. It
                        // receives only the whole configuration.
                        StepNameType frm = new StepNameType(_sysCofig);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            _cellEdit.Value = frm.stepName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // ToString on the exception records its type, message and stack trace.
                LogFile.LogErr(ex.ToString());
            }
        }

        #region 事件


        /// <summary>
        /// Commits a pending edit as soon as the current cell becomes dirty. This makes check-box
        /// and combo-box changes reach the cell's Value straight away, instead of waiting until the
        /// user leaves the cell.
        /// </summary>
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView.IsCurrentCellDirty)
                {
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the grid's own editor with a flat drop-down list. This happens only when the
        /// current cell holds a UnitItemBase that has units, or a DataTypeItemBase that has data
        /// types. Any other value keeps the default editor.
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                DataGridViewCell currCell = dataGridView.CurrentCell;
                if (currCell == null)
                {
                    return;
                }
                int iRow = currCell.RowIndex;
                int iCol = currCell.ColumnIndex;
                //单元格类型判断
                ExportEnum.UnitItemBase unitItem = currCell.Value as ExportEnum.UnitItemBase;
                // The unit check comes first, so a value that is a UnitItemBase never reaches the
                // data-type branch.
                if (unitItem != null)
                {
                    // Items with no units keep the default editor, and _cellEdit is left
                    // unchanged.
                    if (!unitItem.HaveUnit())
                    {
                        return;
                    }
                    _cellComboBox = new ComboBox();
                    // DropDownList allows only listed entries, so any text the selection handler
                    // sees comes from the list built below.
                    _cellComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    _cellComboBox.FlatStyle = FlatStyle.Flat;
                    _cellComboBox.Dock = DockStyle.Fill;
                    //生成下拉列表
                    foreach (var unit in unitItem.ListUnit)
                    {
                        // Each unit is shown as the text from Unit.GetUnit, and the selection
                        // handler maps it back with Unit.GetIndex. The two must stay inverse for
                        // the choice to be saved correctly.
                        _cellComboBox.Items.Add(Unit.GetUnit(unit));
                    }
                    // An Unknown unit leaves nothing preselected. Text is set before the handler
                    // is attached, so this preselection does not run
                    // cellComboBox_SelectedIndexChanged.
                    if (unitItem.CurrentUnit != Unit.UnitIndex.Unknown)
                    {
                        _cellComboBox.Text = unitItem.ToString();
                    }
                    //响应CellComboBox下拉列表值改变
                    _cellComboBox.SelectedIndexChanged += new EventHandler(cellComboBox_SelectedIndexChanged);
                    // Clearing the panel first removes the grid's own editing control, so only the
                    // new combo box is shown and takes input.
                    dataGridView.EditingPanel.Controls.Clear();
                    dataGridView.EditingPanel.Controls.Add(_cellComboBox);
                    // _cellEdit records which cell the combo box belongs to. The selection handler
                    // writes through it, and CellEndEdit clears it.
                    _cellEdit = currCell;
                }
                else
                {
                    //数据类型判断
                    ExportEnum.DataTypeItemBase dataTypeItem = currCell.Value as ExportEnum.DataTypeItemBase;
                    // A null value, a value of another type, or an item with no data types keeps
                    // the default editor.
                    if (dataTypeItem == null || !dataTypeItem.HaveDataType())
                    {
                        return;
                    }
                    _cellComboBox = new ComboBox();
                    _cellComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    _cellComboBox.FlatStyle = FlatStyle.Flat;
                    _cellComboBox.Dock = DockStyle.Fill;
                    //生成下拉列表
                    foreach (var dataType in dataTypeItem.ListDataType)
                    {
                        // ExportEnum.Text produces the display text, and the selection handler
                        // turns it back into a type with ExportEnum.GetDataTypes.
                        _cellComboBox.Items.Add(ExportEnum.Text(dataType));
                    }
                    // Unlike the unit branch, the current data type is always preselected, with no
                    // Unknown check.
                    _cellComboBox.Text = dataTypeItem.ToString();
                    //响应CellComboBox下拉列表值改变
                    _cellComboBox.SelectedIndexChanged += new EventHandler(cellComboBox_SelectedIndexChanged);
                    dataGridView.EditingPanel.Controls.Clear();
                    dataGridView.EditingPanel.Controls.Add(_cellComboBox);
                    _cellEdit = currCell;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Undoes the work of EditingControlShowing when editing ends. It unhooks the handler,
        /// disposes the combo box, clears both shared fields and empties the editing panel. When no
        /// combo box was created, the panel is left untouched.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                //释放cellComboBox资源
                if (_cellComboBox != null)
                {
                    // Removing the handler with a new delegate instance works because delegates
                    // compare equal when their target and method match.
                    _cellComboBox.SelectedIndexChanged -= new EventHandler(cellComboBox_SelectedIndexChanged);
                    _cellComboBox.Dispose();
                    _cellComboBox = null;
                    _cellEdit = null;
                    // The panel is cleared so no disposed control stays inside it.
                    if (dataGridView.EditingPanel != null)
                    {
                        dataGridView.EditingPanel.Controls.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Applies a drop-down choice by changing the item object stored in _cellEdit.Value. The
        /// cell's Value reference itself is never replaced.
        /// </summary>
        void cellComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                // Nothing happens when no custom editor is active or no entry is selected (the
                // text is blank).
                if (_cellEdit != null && !string.IsNullOrWhiteSpace(comboBox.Text))
                {
                    // A unit item takes this branch, and any other value is treated as a data-type
                    // item in the else branch.
                    ExportEnum.UnitItemBase unitItem = _cellEdit.Value as ExportEnum.UnitItemBase;
                    if (unitItem != null)
                    {
                        //修正当前单位
                        unitItem.CurrentUnit = Unit.GetIndex(comboBox.Text);
                        // Only unit lists that offer Time or DateTime affect the neighbouring
                        // cells. For other lists, the unit is updated and the handler stops.
                        if (!unitItem.ListUnit.Contains(Unit.UnitIndex.Time) && !unitItem.ListUnit.Contains(Unit.UnitIndex.DateTime))
                        {
                            return;
                        }
                        //修改单位选择
                        if (unitItem.CurrentUnit == Unit.UnitIndex.Time || unitItem.CurrentUnit == Unit.UnitIndex.DateTime)
                        {
                            // An absolute time leaves both neighbouring cells exactly as they are.
                            if (unitItem.IsAbsTime)
                            {
                                return;
                            }
                            //改变后面连接的类型为空，且为不可编辑状态
                            _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 1].Value = string.Empty;
                            _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 1].ReadOnly = true;
                            _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 1].Style.BackColor = System.Drawing.SystemColors.Control;
                            // The data-type cell is re-enabled only when it holds a
                            // DataTypeItemBase. It takes its back colour from the edited cell.
                            ExportEnum.DataTypeItemBase dataTypeItem = _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 2].Value as ExportEnum.DataTypeItemBase;
                            if (dataTypeItem != null)
                            {
                                _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 2].ReadOnly = false;
                                _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 2].Style.BackColor = _cellEdit.Style.BackColor;
                                // A relative time gets the date-time data type choices. If the
                                // current type is not among them, it falls back to String.
                                dataTypeItem.SetDefaultDateTimeDataType();
                                if (!dataTypeItem.ListDataType.Contains(dataTypeItem.CurrentDataType))
                                {
                                    dataTypeItem.CurrentDataType = ExportEnum.DataTypes.String;
                                }
                            }
                        }
                        else
                        {
                            // Choosing a non-time unit unlocks the next cell and restores its
                            // colour. Its value is not restored, so it stays empty if an earlier
                            // time choice cleared it.
                            _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 1].ReadOnly = false;
                            _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 1].Style.BackColor = _cellEdit.Style.BackColor;
                            ExportEnum.DataTypeItemBase dataTypeItem = _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 2].Value as ExportEnum.DataTypeItemBase;
                            if (dataTypeItem != null)
                            {
                                _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 2].ReadOnly = false;
                                _cellEdit.OwningRow.Cells[_cellEdit.ColumnIndex + 2].Style.BackColor = _cellEdit.Style.BackColor;
                                // The data-type list switches to the integer defaults, with the
                                // same fallback. For example, a date-time type chosen earlier that
                                // is not in the integer list becomes String.
                                dataTypeItem.SetDefaultIntDataType();
                                if (!dataTypeItem.ListDataType.Contains(dataTypeItem.CurrentDataType))
                                {
                                    dataTypeItem.CurrentDataType = ExportEnum.DataTypes.String;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Data-type cells map the chosen text back to a DataTypes value. The
                        // neighbouring cells are left untouched.
                        ExportEnum.DataTypeItemBase dataTypeItem = _cellEdit.Value as ExportEnum.DataTypeItemBase;
                        if (dataTypeItem != null)
                        {
                            dataTypeItem.CurrentDataType = ExportEnum.GetDataTypes(comboBox.Text);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Every check box wired to this handler re-runs RefreshEnable, which holds the rules for
        /// enabling controls.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            RefreshEnable();
        }

        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            // A PasswordChar of zero shows the password as plain text, and '*' masks each
            // character.
            if (checkBoxShowPwd.Checked)
            {
                txtSqlPwd.PasswordChar = (char)0;
            }
            else
            {
                txtSqlPwd.PasswordChar = '*';
            }
        }

        /// <summary>
        /// One handler serves all seven export-type combo boxes. The sender decides which name text
        /// box and which grid change.
        /// </summary>
        private void comboBoxExportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBox = sender as ComboBox;
                if (comboBox == null)
                {
                    return;
                }
                // The two lists are parallel: the combo box at position i pairs with the text box
                // at position i. Any new export type must be added at the same position in both.
                List<ComboBox> lstExportType = new List<ComboBox>();
                lstExportType.Add(comboBoxExportTypeChlStatus);
                lstExportType.Add(comboBoxExportTypeStepSet);
                lstExportType.Add(comboBoxExportTypeCycle);
                lstExportType.Add(comboBoxExportTypeStep);
                lstExportType.Add(comboBoxExportTypeRecord);
                lstExportType.Add(comboBoxExportTypeLog);
                lstExportType.Add(comboBoxExportTypeDevInfo);

                List<TextBox> lstTxtName = new List<TextBox>();
                lstTxtName.Add(txtChlStatus);
                lstTxtName.Add(txtStepSet);
                lstTxtName.Add(txtCycle);
                lstTxtName.Add(txtStep);
                lstTxtName.Add(txtRecord);
                lstTxtName.Add(txtLog);
                lstTxtName.Add(txtDevInfo);

                int index = lstExportType.IndexOf(comboBox);
                // A sender that is not one of the seven combo boxes is ignored.
                if (index == -1 || lstTxtName.Count <= index)
                {
                    return;
                }
                TextBox textBoxName = lstTxtName[index];
                // For SQL export, the name box becomes read-only and shows a double-click prompt.
                // The check cells of the first N grid rows are then forced on, made read-only and
                // greyed, where N is the size of that grid's default primary-key list. For
                // example, a key list of 3 locks rows 0, 1 and 2 and leaves the rest unchanged.
                if (ExportEnum.GetExportType(comboBox.Text) == ExportEnum.ExportType.ExportSql)
                {
                    textBoxName.ReadOnly = true;
                    textBoxName.Text = Resource.doubleClickToexport;
                    if (comboBox == comboBoxExportTypeChlStatus)
                    {
                        foreach (DataGridViewRow dgvr in dataGridViewChlStatus.Rows)
                        {
                            // Rows past the key count are skipped, so the key rows must sit at the
                            // top of the grid.
                            if (dgvr.Index >= ExportEnum.DefaultChlStatusPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colChlStatusCheck.Name].Value = true;
                            dgvr.Cells[colChlStatusCheck.Name].ReadOnly = true;
                            dgvr.Cells[colChlStatusCheck.Name].Style.BackColor = SystemColors.Control;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeStepSet)
                    {
                        foreach (DataGridViewRow dgvr in dataGridViewStepSet.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultStepSetPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colStepSetCheck.Name].Value = true;
                            dgvr.Cells[colStepSetCheck.Name].ReadOnly = true;
                            dgvr.Cells[colStepSetCheck.Name].Style.BackColor = SystemColors.Control;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeCycle)
                    {
                        foreach (DataGridViewRow dgvr in dataGridViewCycle.Rows)
                        {
                            // The cycle and step grids both size their key rows from
                            // DefaultDFPrimaryKey.
                            if (dgvr.Index >= ExportEnum.DefaultDFPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colCycleTitleCheck.Name].Value = true;
                            dgvr.Cells[colCycleTitleCheck.Name].ReadOnly = true;
                            dgvr.Cells[colCycleTitleCheck.Name].Style.BackColor = SystemColors.Control;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeStep)
                    {
                        foreach (DataGridViewRow dgvr in dataGridViewStep.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultDFPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colStepTitleCheck.Name].Value = true;
                            dgvr.Cells[colStepTitleCheck.Name].ReadOnly = true;
                            dgvr.Cells[colStepTitleCheck.Name].Style.BackColor = SystemColors.Control;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeRecord)
                    {
                        foreach (DataGridViewRow dgvr in dataGridViewRecord.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultRecordPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colRecordTitleCheck.Name].Value = true;
                            dgvr.Cells[colRecordTitleCheck.Name].ReadOnly = true;
                            dgvr.Cells[colRecordTitleCheck.Name].Style.BackColor = SystemColors.Control;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeLog)
                    {
                        foreach (DataGridViewRow dgvr in dataGridViewLog.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultLogPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colLogCheck.Name].Value = true;
                            dgvr.Cells[colLogCheck.Name].ReadOnly = true;
                            dgvr.Cells[colLogCheck.Name].Style.BackColor = SystemColors.Control;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeDevInfo)
                    {
                        foreach (DataGridViewRow dgvr in dataGridViewDevInfo.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultDevInfoPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colDevInfoCheck.Name].Value = true;
                            dgvr.Cells[colDevInfoCheck.Name].ReadOnly = true;
                            dgvr.Cells[colDevInfoCheck.Name].Style.BackColor = SystemColors.Control;
                        }
                    }
                }
                else
                {
                    // For other export types, the name box is also read-only. It shows the saved
                    // URL for that type, or an input prompt when no URL is saved.
                    textBoxName.ReadOnly = true;
                    textBoxName.Text = Resource.InputURL;
                    if (comboBox == comboBoxExportTypeChlStatus)
                    {
                        if (!string.IsNullOrWhiteSpace(_sysCofig.ExportSql.ChlStatusUrl))
                        {
                            textBoxName.Text = _sysCofig.ExportSql.ChlStatusUrl;
                        }
                        foreach (DataGridViewRow dgvr in dataGridViewChlStatus.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultChlStatusPrimaryKey.Count())
                            {
                                continue;
                            }
                            // Unlocking makes the key cells editable and resets their colour to
                            // Color.Empty so the grid's style applies. Their checked values are
                            // left as they were.
                            dgvr.Cells[colChlStatusCheck.Name].ReadOnly = false;
                            dgvr.Cells[colChlStatusCheck.Name].Style.BackColor = Color.Empty;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeStepSet)
                    {
                        if (!string.IsNullOrWhiteSpace(_sysCofig.ExportSql.StepSetUrl))
                        {
                            textBoxName.Text = _sysCofig.ExportSql.StepSetUrl;
                        }
                        foreach (DataGridViewRow dgvr in dataGridViewStepSet.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultStepSetPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colStepSetCheck.Name].ReadOnly = false;
                            dgvr.Cells[colStepSetCheck.Name].Style.BackColor = Color.Empty;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeCycle)
                    {
                        if (!string.IsNullOrWhiteSpace(_sysCofig.ExportSql.CycleUrl))
                        {
                            textBoxName.Text = _sysCofig.ExportSql.CycleUrl;
                        }
                        foreach (DataGridViewRow dgvr in dataGridViewCycle.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultDFPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colCycleTitleCheck.Name].ReadOnly = false;
                            dgvr.Cells[colCycleTitleCheck.Name].Style.BackColor = Color.Empty;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeStep)
                    {
                        if (!string.IsNullOrWhiteSpace(_sysCofig.ExportSql.StepUrl))
                        {
                            textBoxName.Text = _sysCofig.ExportSql.StepUrl;
                        }
                        foreach (DataGridViewRow dgvr in dataGridViewStep.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultDFPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colStepTitleCheck.Name].ReadOnly = false;
                            dgvr.Cells[colStepTitleCheck.Name].Style.BackColor = Color.Empty;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeRecord)
                    {
                        if (!string.IsNullOrWhiteSpace(_sysCofig.ExportSql.RecordUrl))
                        {
                            textBoxName.Text = _sysCofig.ExportSql.RecordUrl;
                        }
                        foreach (DataGridViewRow dgvr in dataGridViewRecord.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultDFPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colRecordTitleCheck.Name].ReadOnly = false;
                            dgvr.Cells[colRecordTitleCheck.Name].Style.BackColor = Color.Empty;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeLog)
                    {
                        if (!string.IsNullOrWhiteSpace(_sysCofig.ExportSql.LogUrl))
                        {
                            textBoxName.Text = _sysCofig.ExportSql.LogUrl;
                        }
                        foreach (DataGridViewRow dgvr in dataGridViewLog.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultLogPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colLogCheck.Name].ReadOnly = false;
                            dgvr.Cells[colLogCheck.Name].Style.BackColor = Color.Empty;
                        }
                    }
                    else if (comboBox == comboBoxExportTypeDevInfo)
                    {
                        if (!string.IsNullOrWhiteSpace(_sysCofig.ExportSql.DevInfoUrl))
                        {
                            textBoxName.Text = _sysCofig.ExportSql.DevInfoUrl;
                        }
                        foreach (DataGridViewRow dgvr in dataGridViewDevInfo.Rows)
                        {
                            if (dgvr.Index >= ExportEnum.DefaultDevInfoPrimaryKey.Count())
                            {
                                continue;
                            }
                            dgvr.Cells[colDevInfoCheck.Name].ReadOnly = false;
                            dgvr.Cells[colDevInfoCheck.Name].Style.BackColor = Color.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        //配置webserver链接函数
        private void GetWebServerConfig(ExportEnum.ExportDataType type, LimitTextBox limitText)
        {
            // Opens the web address dialog. When dicWebServer has an entry for the type, the
            // dialog starts from that entry's URL, flag and method. Otherwise it starts from the
            // text box's URL.
            WebAddressConfig frmWebAddress = new WebAddressConfig();
            if (dicWebServer.ContainsKey(type))
            {
                frmWebAddress.strUrl = dicWebServer[type].strUrl;
                frmWebAddress.bWebServer = dicWebServer[type].bWebserver;
                frmWebAddress.strMethod = dicWebServer[type].methodName;
            }
            else
            {
                //url为空，先填入url
                frmWebAddress.strUrl = limitText.Text;
            }
            // Cancel leaves both the text box and the dictionary unchanged.
            if (frmWebAddress.ShowDialog() == DialogResult.OK)
            {
                limitText.Text = frmWebAddress.strUrl;
                // The indexer adds the entry or replaces it, so each export type keeps at most one
                // web server setting. A fresh object is stored, not a change to the old one.
                dicWebServer[type] = new ExportEnum.WebServer();
                dicWebServer[type].strUrl = frmWebAddress.strUrl;
                dicWebServer[type].bWebserver = frmWebAddress.bWebServer;
                dicWebServer[type].methodName = frmWebAddress.strMethod;
            }
        }
        #endregion

    }
}
