/*
 * Fills the device-info grid from a saved ExportSet, and runs the right-click menu and check-box
 * handling shared by the export grids. The menu handlers do not hold a grid reference. Each one
 * finds the grid it acts on through the clicked item's Owner strip and that strip's SourceControl,
 * so one menu serves every grid. Opening the menu is refused while _enableEdit is false. Opening
 * also enables or hides the move and interface-class items for the grid under the cursor. Data
 * types listed in ExportEnum.NoticeType always need a Yes/No confirmation before their check box
 * stays ticked. This holds whether the box is ticked by the Select item or by a direct click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Newtonsoft.Json;

namespace DravoTor {
    public partial class ExportSetWnd : Form {
        /// <summary>
        /// Rebuilds dataGridViewDevInfo in three passes. The primary-key items come first. Next
        /// come the default items in the saved ListAllDevInfoDisplay order. Last come the default
        /// items that the saved order does not mention. Device_Code, PC_Name and Median_IP are left
        /// out of the second and third passes. Any exception is logged, and the grid keeps whatever
        /// rows were added before it.
        /// </summary>
        private void InitDevInfoTable(ExportSet exportCof, Color disableColor, Color noticeColor) {
            try {
                dataGridViewDevInfo.Rows.Clear();
                // Primary-key rows come first, and their name cell is always greyed. Whether their
                // check box can be edited depends on the section's export type.
                foreach (ExportEnum.DevInfo item in ExportEnum.DefaultDevInfoPrimaryKey) {
                    dataGridViewDevInfo.Rows.Add();
                    var row = dataGridViewDevInfo.Rows[dataGridViewDevInfo.RowCount - 1];
                    row.Cells[colDevInfoParam.Name].Value = new ExportEnum.DevInfoItem(item);
                    row.Cells[colDevInfoParam.Name].Style.BackColor = disableColor;
                    // For SQL export the primary-key columns are forced on: the box is ticked,
                    // locked and greyed. For interface upload the box follows the saved selection
                    // and stays editable. Any other export type leaves the check cell at the
                    // column default.
                    if (exportCof.DevInfoExportType == ExportEnum.ExportType.ExportSql) {
                        row.Cells[colDevInfoCheck.Name].Value = true;
                        row.Cells[colDevInfoCheck.Name].ReadOnly = true;
                        row.Cells[colDevInfoCheck.Name].Style.BackColor = disableColor;
                    }
                    else if (exportCof.DevInfoExportType == ExportEnum.ExportType.InterfaceUpload) {
                        if (exportCof.ListDevInfoDisplay.Contains(item)) {
                            row.Cells[colDevInfoCheck.Name].Value = true;
                        }
                        else {
                            row.Cells[colDevInfoCheck.Name].Value = false;
                        }
                        row.Cells[colDevInfoCheck.Name].ReadOnly = false;
                        row.Cells[colDevInfoCheck.Name].Style.BackColor = Color.Empty;
                    }
                    // The unit cell holds a DevInfoUnitItem. HaveUnit and HaveRadio decide whether
                    // the unit and radio cells accept input, and unsupported cells are also greyed
                    // further down.
                    ExportEnum.DevInfoUnitItem devInfoUnit = new ExportEnum.DevInfoUnitItem(item);
                    bool haveUnit = devInfoUnit.HaveUnit();
                    bool haveRadio = devInfoUnit.HaveRadio();
                    row.Cells[colDevInfoUnit.Name].Value = devInfoUnit;
                    row.Cells[colDevInfoUnit.Name].ReadOnly = !haveUnit;
                    // The saved unit is applied before the data-type item is built, because that
                    // item is created from devInfoUnit.CurrentUnit. Building it first would base
                    // the data-type choices on the default unit.
                    if (exportCof.DicDevInfoUnit.ContainsKey(item)) {
                        devInfoUnit.CurrentUnit = exportCof.DicDevInfoUnit[item];
                    }
                    row.Cells[colDevInfoRadio.Name].ReadOnly = !haveRadio;
                    if (exportCof.DicDevInfoRadio.ContainsKey(item)) {
                        row.Cells[colDevInfoRadio.Name].Value = exportCof.DicDevInfoRadio[item];
                    }

                    // The data-type choices can depend on the chosen unit. The saved data type is
                    // restored only when it is one of this item's ListDataType entries; otherwise
                    // the item keeps its own default.
                    ExportEnum.DevInfoDataTypeItem devInfoDataType = new ExportEnum.DevInfoDataTypeItem(item, devInfoUnit.CurrentUnit);
                    bool haveDataType = devInfoDataType.HaveDataType();
                    row.Cells[colDevInfoDataType.Name].Value = devInfoDataType;
                    row.Cells[colDevInfoDataType.Name].ReadOnly = !haveDataType;
                    if (exportCof.DicDevInfoDataType.ContainsKey(item) && devInfoDataType.ListDataType.Contains(exportCof.DicDevInfoDataType[item])) {
                        devInfoDataType.CurrentDataType = exportCof.DicDevInfoDataType[item];
                    }
                    if (!haveDataType) {
                        row.Cells[colDevInfoDataType.Name].Style.BackColor = disableColor;
                    }

                    // A saved custom title is shown as is. Without one, the custom-title cell is
                    // left empty.
                    if (exportCof.DicDevInfoDisplayTitle.ContainsKey(item)) {
                        row.Cells[colDevInfoTitleCustom.Name].Value = exportCof.DicDevInfoDisplayTitle[item];
                    }
                    if (!haveUnit) {
                        row.Cells[colDevInfoUnit.Name].Style.BackColor = disableColor;
                    }
                    if (!haveRadio) {
                        row.Cells[colDevInfoRadio.Name].Style.BackColor = disableColor;
                    }
                }
                // The second pass keeps the user's saved row order. Only items that are also in
                // DefaultDevInfo are shown, so saved entries outside that list are dropped. In
                // this pass and the third, the check box is never made read-only, so these rows
                // stay editable whatever the export type.
                foreach (ExportEnum.DevInfo item in exportCof.ListAllDevInfoDisplay) {
                    if (ExportEnum.DefaultDevInfo.Contains(item) && item != ExportEnum.DevInfo.Device_Code && item != ExportEnum.DevInfo.PC_Name && item != ExportEnum.DevInfo.Median_IP) {
                        dataGridViewDevInfo.Rows.Add();
                        var row = dataGridViewDevInfo.Rows[dataGridViewDevInfo.RowCount - 1];
                        row.Cells[colDevInfoParam.Name].Value = new ExportEnum.DevInfoItem(item);
                        row.Cells[colDevInfoParam.Name].Style.BackColor = disableColor;

                        if (exportCof.ListDevInfoDisplay.Contains(item)) {
                            row.Cells[colDevInfoCheck.Name].Value = true;
                        }
                        else {
                            row.Cells[colDevInfoCheck.Name].Value = false;
                        }

                        // Same unit, radio, data-type and title restoration as in the primary-key
                        // pass, for this row's item.
                        ExportEnum.DevInfoUnitItem devInfoUnit = new ExportEnum.DevInfoUnitItem(item);
                        bool haveUnit = devInfoUnit.HaveUnit();
                        bool haveRadio = devInfoUnit.HaveRadio();
                        row.Cells[colDevInfoUnit.Name].Value = devInfoUnit;
                        row.Cells[colDevInfoUnit.Name].ReadOnly = !haveUnit;
                        if (exportCof.DicDevInfoUnit.ContainsKey(item)) {
                            devInfoUnit.CurrentUnit = exportCof.DicDevInfoUnit[item];
                        }
                        row.Cells[colDevInfoRadio.Name].ReadOnly = !haveRadio;
                        if (exportCof.DicDevInfoRadio.ContainsKey(item)) {
                            row.Cells[colDevInfoRadio.Name].Value = exportCof.DicDevInfoRadio[item];
                        }

                        ExportEnum.DevInfoDataTypeItem devInfoDataType = new ExportEnum.DevInfoDataTypeItem(item, devInfoUnit.CurrentUnit);
                        bool haveDataType = devInfoDataType.HaveDataType();
                        row.Cells[colDevInfoDataType.Name].Value = devInfoDataType;
                        row.Cells[colDevInfoDataType.Name].ReadOnly = !haveDataType;
                        if (exportCof.DicDevInfoDataType.ContainsKey(item) && devInfoDataType.ListDataType.Contains(exportCof.DicDevInfoDataType[item])) {
                            devInfoDataType.CurrentDataType = exportCof.DicDevInfoDataType[item];
                        }
                        if (!haveDataType) {
                            row.Cells[colDevInfoDataType.Name].Style.BackColor = disableColor;
                        }

                        if (exportCof.DicDevInfoDisplayTitle.ContainsKey(item)) {
                            row.Cells[colDevInfoTitleCustom.Name].Value = exportCof.DicDevInfoDisplayTitle[item];
                        }
                        if (!haveUnit) {
                            row.Cells[colDevInfoUnit.Name].Style.BackColor = disableColor;
                        }
                        if (!haveRadio) {
                            row.Cells[colDevInfoRadio.Name].Style.BackColor = disableColor;
                        }
                    }
                }
                // The third pass appends default items absent from the saved order, so items not
                // in the saved configuration still appear, after the ordered ones. Their check
                // state still comes from ListDevInfoDisplay.
                foreach (ExportEnum.DevInfo item in ExportEnum.DefaultDevInfo) {
                    if (item != ExportEnum.DevInfo.Device_Code && item != ExportEnum.DevInfo.PC_Name && item != ExportEnum.DevInfo.Median_IP && !exportCof.ListAllDevInfoDisplay.Contains(item)) {
                        dataGridViewDevInfo.Rows.Add();
                        var row = dataGridViewDevInfo.Rows[dataGridViewDevInfo.RowCount - 1];
                        row.Cells[colDevInfoParam.Name].Value = new ExportEnum.DevInfoItem(item);
                        row.Cells[colDevInfoParam.Name].Style.BackColor = disableColor;

                        if (exportCof.ListDevInfoDisplay.Contains(item)) {
                            row.Cells[colDevInfoCheck.Name].Value = true;
                        }
                        else {
                            row.Cells[colDevInfoCheck.Name].Value = false;
                        }

                        // Same unit, radio, data-type and title restoration as in the first two
                        // passes.
                        ExportEnum.DevInfoUnitItem devInfoUnit = new ExportEnum.DevInfoUnitItem(item);
                        bool haveUnit = devInfoUnit.HaveUnit();
                        bool haveRadio = devInfoUnit.HaveRadio();
                        row.Cells[colDevInfoUnit.Name].Value = devInfoUnit;
                        row.Cells[colDevInfoUnit.Name].ReadOnly = !haveUnit;
                        if (exportCof.DicDevInfoUnit.ContainsKey(item)) {
                            devInfoUnit.CurrentUnit = exportCof.DicDevInfoUnit[item];
                        }
                        row.Cells[colDevInfoRadio.Name].ReadOnly = !haveRadio;
                        if (exportCof.DicDevInfoRadio.ContainsKey(item)) {
                            row.Cells[colDevInfoRadio.Name].Value = exportCof.DicDevInfoRadio[item];
                        }

                        ExportEnum.DevInfoDataTypeItem devInfoDataType = new ExportEnum.DevInfoDataTypeItem(item, devInfoUnit.CurrentUnit);
                        bool haveDataType = devInfoDataType.HaveDataType();
                        row.Cells[colDevInfoDataType.Name].Value = devInfoDataType;
                        row.Cells[colDevInfoDataType.Name].ReadOnly = !haveDataType;
                        if (exportCof.DicDevInfoDataType.ContainsKey(item) && devInfoDataType.ListDataType.Contains(exportCof.DicDevInfoDataType[item])) {
                            devInfoDataType.CurrentDataType = exportCof.DicDevInfoDataType[item];
                        }
                        if (!haveDataType) {
                            row.Cells[colDevInfoDataType.Name].Style.BackColor = disableColor;
                        }

                        if (exportCof.DicDevInfoDisplayTitle.ContainsKey(item)) {
                            row.Cells[colDevInfoTitleCustom.Name].Value = exportCof.DicDevInfoDisplayTitle[item];
                        }
                        if (!haveUnit) {
                            row.Cells[colDevInfoUnit.Name].Style.BackColor = disableColor;
                        }
                        if (!haveRadio) {
                            row.Cells[colDevInfoRadio.Name].Style.BackColor = disableColor;
                        }
                    }
                }

            }
            catch (Exception ex) {
                // A failure part way leaves the grid holding only the rows added so far.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns one unit string per dictionary entry, in the dictionary's enumeration order, each
        /// at its condition type's position, so a missing type leaves an empty field. A null
        /// dictionary gives an empty list. On an exception the entries collected so far are
        /// returned.
        /// </summary>
        public List<string> GetRecordCndUnit(Dictionary<ExportEnum.RecordCndType, Unit.UnitIndex> dicUnit) {
            // Padding works on 1-based key values: key n ends up at index n - 1. For example, keys
            // 1 and 4 in that order give [unit1, "", "", unit4]. A key smaller than the current
            // count gets no padding and is simply appended.
            List<string> listRet = new List<string>();
            try {
                if (dicUnit == null) {
                    return listRet;
                }

                // The position depends on the order in which the dictionary returns its entries.
                // Only entries that come in ascending key order land at their own index.
                foreach (KeyValuePair<ExportEnum.RecordCndType, Unit.UnitIndex> recordCndUnit in dicUnit) {
                    while (listRet.Count < (int)recordCndUnit.Key - 1) listRet.Add(string.Empty);
                    listRet.Add(Unit.GetUnit(recordCndUnit.Value));
                }

                return listRet;
            }
            catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
                return listRet;
            }
        }

        /// <summary>
        /// Runs before the shared context menu is shown. It decides whether the menu opens at all
        /// and which items are active for the grid that was right-clicked.
        /// </summary>
        private void contextMenuStripSelect_Opening(object sender, CancelEventArgs e) {
            // While editing is disabled, the menu is suppressed entirely rather than shown with
            // disabled items.
            if (!this._enableEdit) {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip menuStrip = sender as ContextMenuStrip;
            if (menuStrip == null) {
                return;
            }

            DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
            if (dataGridView == null) {
                return;
            }

            // The mouse position is converted to grid client coordinates. A right-click on the
            // column header band (Y smaller than ColumnHeadersHeight) cancels the menu.
            Point topPoint = dataGridView.PointToClient(Control.MousePosition);
            if (topPoint.Y < dataGridView.ColumnHeadersHeight) {
                e.Cancel = true;
                return;
            }

            // Moving is offered only for a single selected row. Up is disabled on the first row
            // and Down on the last, matching the guards in the move handlers. With zero or several
            // selected rows both are disabled.
            if (dataGridView.SelectedRows.Count == 1) {
                if (dataGridView.SelectedRows[0].Index == 0) {
                    this.MenuItemMoveUp.Enabled = false;
                }
                else {
                    this.MenuItemMoveUp.Enabled = true;
                }

                if (dataGridView.SelectedRows[0].Index == dataGridView.RowCount - 1) {
                    this.MenuItemMoveDown.Enabled = false;
                }
                else {
                    this.MenuItemMoveDown.Enabled = true;
                }
            }
            else {
                this.MenuItemMoveUp.Enabled = false;
                this.MenuItemMoveDown.Enabled = false;
            }

            // The interface-class export item and its separator are shown only when the grid's
            // section uses interface upload. The check reads that section's export-type combo box
            // text, not the saved configuration. A grid not listed here leaves showInterface
            // false.
            bool showInterface = false;
            if (dataGridView == this.dataGridViewChlStatus) {
                showInterface = ExportEnum.GetExportType(this.comboBoxExportTypeChlStatus.Text) == ExportEnum.ExportType.InterfaceUpload;
            }
            else if (dataGridView == this.dataGridViewStepSet) {
                showInterface = ExportEnum.GetExportType(this.comboBoxExportTypeStepSet.Text) == ExportEnum.ExportType.InterfaceUpload;
            }
            else if (dataGridView == this.dataGridViewCycle) {
                showInterface = ExportEnum.GetExportType(this.comboBoxExportTypeCycle.Text) == ExportEnum.ExportType.InterfaceUpload;
            }
            else if (dataGridView == this.dataGridViewStep) {
                showInterface = ExportEnum.GetExportType(this.comboBoxExportTypeStep.Text) == ExportEnum.ExportType.InterfaceUpload;
            }
            else if (dataGridView == this.dataGridViewRecord) {
                showInterface = ExportEnum.GetExportType(this.comboBoxExportTypeRecord.Text) == ExportEnum.ExportType.InterfaceUpload;
            }
            else if (dataGridView == this.dataGridViewLog) {
                showInterface = ExportEnum.GetExportType(this.comboBoxExportTypeLog.Text) == ExportEnum.ExportType.InterfaceUpload;
            }
            else if (dataGridView == this.dataGridViewDevInfo) {
                showInterface = ExportEnum.GetExportType(this.comboBoxExportTypeDevInfo.Text) == ExportEnum.ExportType.InterfaceUpload;
            }
            this.toolStripSeparator2.Visible = showInterface;
            this.MenuItemExportInterfaceClass.Visible = showInterface;
        }

        /// <summary>
        /// Ticks the check box in column 0 for every selected row that is not read-only. Rows
        /// holding a data type listed in NoticeType are held back for a single combined
        /// confirmation.
        /// </summary>
        private void MenuItemSelect_Click(object sender, EventArgs e) {
            try {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null) {
                    return;
                }

                ContextMenuStrip menuStrip = menuItem.Owner as ContextMenuStrip;
                if (menuStrip == null) {
                    return;
                }

                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null) {
                    return;
                }
                if (dataGridView.SelectedRows == null || dataGridView.SelectedRows.Count == 0) {
                    return;
                }
                
                List<Tuple<int, ExportEnum.DfType>> listDfType = new List<Tuple<int, ExportEnum.DfType>>();

                foreach (DataGridViewRow row in dataGridView.SelectedRows) {
                    // A read-only check cell marks a row whose selection is fixed, such as a SQL
                    // primary key, so it is skipped.
                    if (row.Cells[0].ReadOnly) {
                        continue;
                    }                    

                    // Column 1 is expected to hold the row's DataItem. Only rows whose type T is
                    // in NoticeType are deferred, and their row index is kept so they can be
                    // ticked after the prompt.
                    if (row.Cells[1].Value is ExportEnum.DataItem) {
                        ExportEnum.DataItem dataItem = row.Cells[1].Value as ExportEnum.DataItem;
                        if (dataItem != null && ExportEnum.NoticeType.Contains(dataItem.T)) {
                            listDfType.Add(new Tuple<int, ExportEnum.DfType>(row.Index, dataItem.T));
                            continue;
                        }
                    }

                    // Rows that need no confirmation are ticked at once. So if the user later
                    // answers No, these rows still stay ticked and only the deferred ones stay
                    // unticked.
                    row.Cells[0].Value = true;
                }

                int count = listDfType.Count;
                if (count > 0) {
                    // One dialog lists the display text of every deferred type, joined by commas.
                    // The default button is the second one (No), so pressing Enter declines.
                    if (MessageBox.Show(string.Format(Resource.testDataExportTip, string.Join(",", listDfType.Select((Tuple<int, ExportEnum.DfType> p) => ExportEnum.Text(p.Item2)))),
                        Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                        // RefreshEdit and Invalidate make a cell that is in edit mode, and the
                        // painted grid, show the values just written from code.
                        dataGridView.RefreshEdit();
                        dataGridView.Invalidate();
                        return;
                    }

                    // The deferred rows are ticked by the index recorded earlier. The selection
                    // loop does not reorder rows, so those indexes still point at the same rows.
                    for (int i = 0; i < count; i++) {
                        if (dataGridView.Rows.Count >= listDfType[i].Item1) {
                            dataGridView.Rows[listDfType[i].Item1].Cells[0].Value = true;
                        }
                    }
                }

                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
            }
            catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the check box in column 0 of each selected row, leaving read-only check cells
        /// unchanged. No confirmation is needed to untick.
        /// </summary>
        private void MenuItemCancel_Click(object sender, EventArgs e) {
            try {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null) {
                    return;
                }

                ContextMenuStrip menuStrip = menuItem.Owner as ContextMenuStrip;
                if (menuStrip == null) {
                    return;
                }

                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null) {
                    return;
                }
                if (dataGridView.SelectedRows == null || dataGridView.SelectedRows.Count == 0) {
                    return;
                }

                foreach (DataGridViewRow row in dataGridView.SelectedRows) {
                    if (!row.Cells[0].ReadOnly) {
                        row.Cells[0].Value = false;
                    }
                }
                dataGridView.RefreshEdit();
                dataGridView.Invalidate();
            }
            catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Moves the single selected row up one place by removing it and inserting the same row
        /// object again.
        /// </summary>
        private void MenuItemMoveUp_Click(object sender, EventArgs e) {
            try {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null) {
                    return;
                }

                ContextMenuStrip menuStrip = menuItem.Owner as ContextMenuStrip;
                if (menuStrip == null) {
                    return;
                }

                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null) {
                    return;
                }
                if (dataGridView.SelectedRows.Count != 1) {
                    return;
                }

                DataGridViewRow selectRow = dataGridView.SelectedRows[0];
                // The index is read before Remove, because removing the row takes it out of the
                // collection and changes its position.
                int index = selectRow.Index;
                if (index <= 0) {
                    return;
                }
                dataGridView.Rows.Remove(selectRow);
                // Example: rows A, B, C with C selected (index 2). Removing C gives A, B;
                // inserting at 1 gives A, C, B.
                dataGridView.Rows.Insert(index - 1, selectRow);
                // Setting CurrentCell keeps the moved row focused, so repeated moves keep acting
                // on the same row.
                dataGridView.CurrentCell = selectRow.Cells[0];
            }
            catch (Exception ex) {
                LogFile.LogErr("OnUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Moves the single selected row down one place. The last row is refused, matching the
        /// disabled menu item.
        /// </summary>
        private void MenuItemMoveDown_Click(object sender, EventArgs e) {
            try {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null) {
                    return;
                }

                ContextMenuStrip menuStrip = menuItem.Owner as ContextMenuStrip;
                if (menuStrip == null) {
                    return;
                }

                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null) {
                    return;
                }
                if (dataGridView.SelectedRows.Count != 1) {
                    return;
                }

                DataGridViewRow selectRow = dataGridView.SelectedRows[0];
                int index = selectRow.Index;
                if (index >= dataGridView.RowCount - 1) {
                    return;
                }
                dataGridView.Rows.Remove(selectRow);
                // After removal the former next row has moved into the old index. Inserting at
                // index + 1 therefore places the row just after it. Example: A, B, C with A
                // selected gives B, C, then B, A, C.
                dataGridView.Rows.Insert(index + 1, selectRow);
                dataGridView.CurrentCell = selectRow.Cells[0];
            }
            catch (Exception ex) {
                LogFile.LogErr("OnDown " + ex.ToString());
            }
        }

        /// <summary>
        /// Generates C# source for the right-clicked grid's section and saves it to a .cs file the
        /// user picks. The settings come from the current form state, not from the saved
        /// configuration.
        /// </summary>
        private void MenuItemExportInterfaceClass_Click(object sender, EventArgs e) {
            try {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem == null) {
                    return;
                }

                ContextMenuStrip menuStrip = menuItem.Owner as ContextMenuStrip;
                if (menuStrip == null) {
                    return;
                }

                DataGridView dataGridView = menuStrip.SourceControl as DataGridView;
                if (dataGridView == null) {
                    return;
                }

                // SaveConfig copies the form's current settings into a throwaway ExportSet. That
                // way validation and generation see unsaved edits, while the stored configuration
                // is left alone.
                ExportSet temp = new ExportSet();
                SaveConfig(temp);
                string strCSharp = string.Empty;
                string msg = string.Empty;
                ExportEnum.ExportDataType exportDataType = ExportEnum.ExportDataType.Undefine;

                // Each grid maps to one section: validate it, set the data-type tag used for the
                // default file name, then collect the export titles and data types. A failed check
                // shows its message and stops before the save dialog opens.
                if (dataGridView == this.dataGridViewChlStatus) {
                    if (!temp.CheckChlStatusParam(ref msg)) {
                        MessageBox.Show(msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    exportDataType = ExportEnum.ExportDataType.ChlStatus;
                    Dictionary<ExportEnum.ChlStatus, string> dicExport = temp.GetChlStatusExport();
                    Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes> dicDataType = temp.GetChlStatusDataType();
                    // Source is generated only when at least one item is exported. With none,
                    // strCSharp stays empty, and the dialog below still saves an empty file.
                    if (dicExport != null && dicExport.Count > 0) {
                        strCSharp = ExportEnum.CreateCSharpFileStr(this._softwareName, exportDataType, dicExport, dicDataType);
                    }
                }
                else if (dataGridView == this.dataGridViewStepSet) {
                    if (!temp.CheckStepSetParam(ref msg)) {
                        MessageBox.Show(msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    exportDataType = ExportEnum.ExportDataType.StepSet;
                    Dictionary<ExportEnum.StepSet, string> dicExport = temp.GetStepSetExport();
                    Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes> dicDataType = temp.GetStepSetDataType();
                    if (dicExport != null && dicExport.Count > 0) {
                        strCSharp = ExportEnum.CreateCSharpFileStr(this._softwareName, exportDataType, dicExport, dicDataType);
                    }
                }
                else if (dataGridView == this.dataGridViewCycle) {
                    if (!temp.CheckCycleParam(ref msg)) {
                        MessageBox.Show(msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    exportDataType = ExportEnum.ExportDataType.CycleLayer;
                    Dictionary<ExportEnum.DfType, string> dicExport = temp.GetCycleExport();
                    Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType = temp.GetCycleDataType();
                    if (dicExport != null && dicExport.Count > 0) {
                        strCSharp = ExportEnum.CreateCSharpFileStr(this._softwareName, exportDataType, dicExport, dicDataType);
                    }
                }
                else if (dataGridView == this.dataGridViewStep) {
                    if (!temp.CheckStepParam(ref msg)) {
                        MessageBox.Show(msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    exportDataType = ExportEnum.ExportDataType.StepLayer;
                    Dictionary<ExportEnum.DfType, string> dicExport = temp.GetStepExport();
                    Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType = temp.GetStepDataType();
                    if (dicExport != null && dicExport.Count > 0) {
                        strCSharp = ExportEnum.CreateCSharpFileStr(this._softwareName, exportDataType, dicExport, dicDataType);
                    }
                }
                else if (dataGridView == this.dataGridViewRecord) {
                    if (!temp.CheckRecordParam(ref msg)) {
                        MessageBox.Show(msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    exportDataType = ExportEnum.ExportDataType.RecordLayer;
                    Dictionary<ExportEnum.DfType, string> dicExport = temp.GetRecordExport();
                    Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> dicDataType = temp.GetRecordDataType();
                    if (dicExport != null && dicExport.Count > 0) {
                        strCSharp = ExportEnum.CreateCSharpFileStr(this._softwareName, exportDataType, dicExport, dicDataType);
                    }
                }
                else if (dataGridView == this.dataGridViewLog) {
                    if (!temp.CheckLogParam(ref msg)) {
                        MessageBox.Show(msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    exportDataType = ExportEnum.ExportDataType.Log;
                    Dictionary<ExportEnum.Log, string> dicExport = temp.GetLogExport();
                    Dictionary<ExportEnum.Log, ExportEnum.DataTypes> dicDataType = temp.GetLogDataType();
                    if (dicExport != null && dicExport.Count > 0) {
                        strCSharp = ExportEnum.CreateCSharpFileStr(this._softwareName, exportDataType, dicExport, dicDataType);
                    }
                }
                else if (dataGridView == this.dataGridViewDevInfo) {
                    if (!temp.CheckDevInfoParam(ref msg)) {
                        MessageBox.Show(msg, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    exportDataType = ExportEnum.ExportDataType.DevInfo;
                    Dictionary<ExportEnum.DevInfo, string> dicExport = temp.GetDevInfoExport();
                    Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes> dicDataType = temp.GetDevInfoDataType();
                    if (dicExport != null && dicExport.Count > 0) {
                        strCSharp = ExportEnum.CreateCSharpFileStr(this._softwareName, exportDataType, dicExport, dicDataType);
                    }
                }

                // The default file name is the section's ExportDataType name. For a grid that
                // matched no branch, that is Undefine, and the content is empty.
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Filter = "*.cs|*.cs";
                fileDialog.Title = Resource.save;
                fileDialog.FileName = exportDataType.ToString();
                if (fileDialog.ShowDialog() == DialogResult.OK) {
                    File.WriteAllText(fileDialog.FileName, strCSharp);
                }
            }
            catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shared check-box handler for several grids. It asks for confirmation when a NoticeType
        /// row is ticked by a direct click, and unticks the row if the user declines.
        /// </summary>
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                // The column is matched by the index of colCycleTitleCheck. In any grid using this
                // handler, only the check column at that same position is handled. Header clicks
                // (row -1) are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex != this.colCycleTitleCheck.Index) {
                    return;
                }

                DataGridView dataGridView = sender as DataGridView;
                if (dataGridView == null) {
                    return;
                }

                // The checkbox-column test keeps a text column that happens to share that index
                // from being handled.
                if (!(dataGridView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) {
                    return;
                }

                DataGridViewRow row = dataGridView.Rows[e.RowIndex];
                DataGridViewCell cell = row.Cells[e.ColumnIndex];
                ExportEnum.DataItem item = row.Cells[1].Value as ExportEnum.DataItem;
                if (item == null) {
                    return;
                }
                // EditedFormattedValue is read because during a content click the box's new state
                // has not yet been committed to Value. True here means the click just ticked the
                // box. Unticking never prompts.
                if (Convert.ToBoolean(cell.EditedFormattedValue) && ExportEnum.NoticeType.Contains(item.T)) {
                    if (MessageBox.Show(string.Format(Resource.testDataExportTip, ExportEnum.Text(item.T)), Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                        // Declining reverts the tick by writing false to Value, then refreshes the
                        // edit state and repaints so the box shows as cleared.
                        cell.Value = false;
                        dataGridView.RefreshEdit();
                        dataGridView.Invalidate();
                    }
                }
            }
            catch (Exception ex) {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
