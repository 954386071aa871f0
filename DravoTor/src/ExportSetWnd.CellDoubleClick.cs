/*
 * Handles double-clicks on the step and channel-status grids of the export settings form. When the
 * click lands on the unit or radio column of a row whose parameter item is of the step-type kind,
 * it opens a StepNameType dialog built from the form's config and writes the chosen step name into
 * the clicked cell. It also copies a checkbox state into a field and disposes designer components.
 */
using System;
using Common;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;

namespace DravoTor
{
    public partial class ExportSetWnd : Form
    {
        #region

        private void dataGridViewStep_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the unit and radio columns react, and the parameter column of the row holds
                // its ExportEnum.DataItem.
                if (e.ColumnIndex == colStepUnit.Index || e.ColumnIndex == colStepRadio.Index)
                {
                    // A double-click on the column header gives RowIndex -1, so this indexer
                    // throws and the catch below logs it.
                    DataGridViewRow row = dataGridViewStep.Rows[e.RowIndex];
                    ExportEnum.DataItem item = (ExportEnum.DataItem)row.Cells[colStepTitleParam.Name].Value;
                    if (item == null)
                    {
                        return;
                    }

                    DataGridViewCell cell = row.Cells[e.ColumnIndex];

                    if (e.ColumnIndex == colStepRadio.Index || e.ColumnIndex == colStepUnit.Index)
                    {
                        // Only step-type items open the dialog, and cancelling it leaves the cell
                        // value unchanged.
                        if (item.T == ExportEnum.DfType.StepType)
                        {
                            StepNameType wnd = new StepNameType(this._sysCofig);
                            if (wnd.ShowDialog() == DialogResult.OK)
                            {
                                cell.Value = wnd.stepName;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed cast of the parameter cell value, is logged and
                // not rethrown.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Follows the same flow as the step grid, but reads an ExportEnum.ChlStatusItem and checks
        /// ChlStatus.StepType.
        /// </summary>
        private void dataGridViewChlStatus_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == colChlStatusUnit.Index || e.ColumnIndex == colChlStatusRadio.Index)
                {
                    DataGridViewRow row = dataGridViewChlStatus.Rows[e.RowIndex];
                    ExportEnum.ChlStatusItem item = (ExportEnum.ChlStatusItem)row.Cells[colChlStatusParam.Name].Value;
                    if (item == null)
                    {
                        return;
                    }

                    DataGridViewCell cell = row.Cells[e.ColumnIndex];

                    if (e.ColumnIndex == colChlStatusRadio.Index || e.ColumnIndex == colChlStatusUnit.Index)
                    {
                        if (item.T == ExportEnum.ChlStatus.StepType)
                        {
                            StepNameType wnd = new StepNameType(this._sysCofig);
                            if (wnd.ShowDialog() == DialogResult.OK)
                            {
                                cell.Value = wnd.stepName;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion


        private void checkBoxOpenToolStartTest_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checkbox state each time it changes.
            _bOpenToolStartTest = checkBoxOpenToolStartTest.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
