using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A double-buffered (no flicker) grid with a few display switches.
    /// </summary>
    public class DataGridViewNF : DataGridView
    {
        private bool _bIntervalColor;
        private DataGridViewTriState _bWhetherWrap = DataGridViewTriState.NotSet;
        private bool _reDrawHead;

        public DataGridViewNF()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Commits an edited cell at once, so CellValueChanged follows each change of a check box or
        /// combo cell instead of waiting until the cell is left.
        /// </summary>
        public bool EnableCellValueChanged { get; set; }

        /// <summary>
        /// Keeps the column headers in their own colours when a cell of their column is selected.
        /// </summary>
        public bool ReDrawHead
        {
            get => _reDrawHead;
            set
            {
                _reDrawHead = value;
                foreach (DataGridViewColumn column in Columns)
                {
                    KeepHeaderColours(column);
                }
            }
        }

        /// <summary>
        /// Gives every other row a light background.
        /// </summary>
        public bool bIntervalColor
        {
            get => _bIntervalColor;
            set
            {
                _bIntervalColor = value;
                AlternatingRowsDefaultCellStyle.BackColor = value ? Color.FromArgb(240, 245, 250) : Color.Empty;
            }
        }

        /// <summary>
        /// Shows read-only cells in grey.
        /// </summary>
        public bool bNeedDisableGray { get; set; }

        /// <summary>
        /// Whether cell text wraps.
        /// </summary>
        public DataGridViewTriState bWhetherWrap
        {
            get => _bWhetherWrap;
            set
            {
                _bWhetherWrap = value;
                DefaultCellStyle.WrapMode = value;
            }
        }

        protected override void OnCurrentCellDirtyStateChanged(System.EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);
            if (EnableCellValueChanged && IsCurrentCellDirty)
            {
                CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (bNeedDisableGray && e.RowIndex >= 0 && e.ColumnIndex >= 0 && Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                e.CellStyle.ForeColor = Color.Gray;
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            KeepHeaderColours(e.Column);
        }

        private void KeepHeaderColours(DataGridViewColumn column)
        {
            column.HeaderCell.Style.SelectionBackColor = _reDrawHead ? ColumnHeadersDefaultCellStyle.BackColor : Color.Empty;
            column.HeaderCell.Style.SelectionForeColor = _reDrawHead ? ColumnHeadersDefaultCellStyle.ForeColor : Color.Empty;
        }
    }
}
