/*
 * A DataGridView column that filters keystrokes in its cells' editing TextBox and rejects an
 * unacceptable finished value on CellValidating. When the column is added to a grid, it hooks the
 * grid's events, and it moves them when the grid changes. Both checks use LimitTextBox.IsAllowed
 * with TextInputType. The final check adds the regex and the Min/Max range.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A text column whose cells take only what its TextInputType allows, as LimitTextBox does; a
    /// finished value must also match RegexValue (when set) and lie between Min and Max (when Max &gt; Min).
    /// </summary>
    public class DataGridViewLimitTextBoxColumn : DataGridViewTextBoxColumn
    {
        private DataGridView _grid;

        public LimitTextBox.InputType TextInputType { get; set; } = LimitTextBox.InputType.TextOnly;

        public double Max { get; set; }

        public double Min { get; set; }

        public string RegexValue { get; set; } = string.Empty;

        public override object Clone()
        {
            // base.Clone does not copy these added properties, so a cloned column would otherwise
            // lose its limits.
            DataGridViewLimitTextBoxColumn column = (DataGridViewLimitTextBoxColumn)base.Clone();
            column.TextInputType = TextInputType;
            column.Max = Max;
            column.Min = Min;
            column.RegexValue = RegexValue;
            return column;
        }

        /// <summary>
        /// Whether a finished cell value is accepted.
        /// </summary>
        public bool IsValidValue(string text)
        {
            // An empty cell is accepted, so a value can be cleared even when a range is set.
            if (string.IsNullOrEmpty(text))
            {
                return true;
            }
            if (!LimitTextBox.IsAllowed(TextInputType, text))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(RegexValue) && !Regex.IsMatch(text, RegexValue))
            {
                return false;
            }
            // With the default Min and Max of 0 no range applies. With Min 0 and Max 100, "12.5"
            // passes and "150" fails. Parsing uses the invariant culture, so "12,5" fails.
            if (Max > Min && TextInputType != LimitTextBox.InputType.TextOnly)
            {
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) && value >= Min && value <= Max;
            }
            return true;
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            // Unhooking the previous grid keeps no handlers on a grid the column has left; this
            // also runs when the column is removed and DataGridView becomes null.
            if (_grid != null)
            {
                _grid.EditingControlShowing -= Grid_EditingControlShowing;
                _grid.CellValidating -= Grid_CellValidating;
            }
            _grid = DataGridView;
            if (_grid != null)
            {
                _grid.EditingControlShowing += Grid_EditingControlShowing;
                _grid.CellValidating += Grid_CellValidating;
            }
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox textBox)
            {
                // One editing TextBox can serve several text columns. The handler is removed first
                // and re-added only for this column's cell, so the filter neither stays on other
                // columns nor gets attached twice.
                textBox.KeyPress -= TextBox_KeyPress;
                if (_grid.CurrentCell != null && _grid.CurrentCell.OwningColumn == this)
                {
                    textBox.KeyPress += TextBox_KeyPress;
                }
            }
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace always pass, so editing keys work.
            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            // The text the box would hold after the key is checked, not the key alone.
            e.Handled = !LimitTextBox.IsAllowed(TextInputType, LimitTextBox.TextAfterKey((TextBox)sender, e.KeyChar));
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The grid raises this event for every column, so only this column's cells are
            // checked. Cancelling keeps the cell in edit mode.
            if (e.ColumnIndex == Index && !IsValidValue(e.FormattedValue?.ToString()))
            {
                e.Cancel = true;
            }
        }
    }
}
