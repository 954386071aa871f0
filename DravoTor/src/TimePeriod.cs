/*
 * Lets the user edit a list of daily time periods as rows of from/to time pickers in a five-column
 * table, then checks them on confirm and leaves them sorted in PeriodList. A caller may fill
 * PeriodList before showing the form. On load, the text is localized, the edit state is applied,
 * and the list is laid out as rows, each extra row cloned from the designer's first row. The table
 * keeps one empty last row, so it holds RowCount - 1 period rows. Each row's delete button carries
 * its row index in Tag, and deletion renumbers these.
 */
namespace DravoTor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Common;
    using Common.Resource;

    /// <summary>
    /// 设置时间段窗体
    /// </summary>
    public partial class TimePeriod : Form
    {
        /// <summary>
        /// 24-hour pattern used only to format times inside the error messages shown by
        /// btnOK_Click.
        /// </summary>
        public const string TimeFormat = "HH:mm:ss";

        /// <summary>
        /// Initializes a new instance of the <see cref="TimePeriod" /> class.
        /// </summary>
        /// <param name="sysConfig">系统配置</param>
        /// <param name="enableEdit">时间是否可以修改</param>
        public TimePeriod(SystemConfig sysConfig, bool enableEdit = true)
        {
            // Must run before anything touches the designer controls that the handlers below read
            // and clone.
            this.InitializeComponent();
            this.SysCofig = sysConfig;
            this.EnableEdit = enableEdit;
        }

        /// <summary>
        /// 系统配置
        /// </summary>
        public SystemConfig SysCofig { get; }

        /// <summary>
        /// 时间页面是否可编辑
        /// </summary>
        public bool EnableEdit { get; } = true;

        /// <summary>
        /// 获取时间段
        /// </summary>
        public List<Tuple<DateTime, DateTime>> PeriodList { get; } = new List<Tuple<DateTime, DateTime>>();

        /// <summary>
        /// 刷新语言文本
        /// </summary>
        private void RefreshLanguage()
        {
            // Runs before InitTimePeriod, so rows added on load copy the already localized label
            // text from lblFrom and lblTo.
            this.Text = Resource.addPeriod;
            lblFrom.Text = Resource.from;
            lblTo.Text = Resource.to;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
            btnAddRow.Text = Resource.add;
            btnDelRow.Text = "-";
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender">发起对象</param>
        /// <param name="e">参数</param>
        private void TimePeriod_Load(object sender, System.EventArgs e)
        {
            // Order matters: btnAddRow_Click copies Text and Enabled from the first-row template
            // controls, so texts and the edit state must be set before InitTimePeriod adds rows.
            this.RefreshLanguage();
            this.UiEditStatusChange(this.EnableEdit);
            this.InitTimePeriod();
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender">发起对象</param>
        /// <param name="e">参数</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Reads every row, writes the sorted order back to the screen, then validates. Any
            // validation failure returns early, and finally restores the edit state.
            try
            {
                // Locks the inputs while validating; the finally block sets them back to
                // EnableEdit on every exit path.
                this.UiEditStatusChange(false);
                this.PeriodList.Clear();
                int colCount = this.tlpTimePeriodLayout.ColumnCount;
                // RowCount - 1 skips the empty last row. Picker positions are taken from the
                // Controls collection, five per row in column order, so index i*5+1 is a row's
                // from picker and i*5+3 its to picker.
                for (int i = 0; i < this.tlpTimePeriodLayout.RowCount - 1; i++) // 读取用户填写的起始时间
                {
                    DateTimePicker dtBegin = this.tlpTimePeriodLayout.Controls[(i * colCount) + 1] as DateTimePicker;
                    DateTimePicker dtEnd = this.tlpTimePeriodLayout.Controls[(i * colCount) + 3] as DateTimePicker;
                    this.PeriodList.Add(new Tuple<DateTime, DateTime>(dtBegin.Value, dtEnd.Value));
                }

                // PeriodList is filled and sorted here, before validation, so it keeps these
                // unsplit periods even when a check below rejects them.
                this.PeriodList.Sort(TimePeriodComparison); // 按时间段起始时间先后排序
                var sortedTimePeriods = this.PeriodList.ToArray();
                for (int i = 0; i < this.tlpTimePeriodLayout.RowCount - 1; i++) // 刷新屏幕数据
                {
                    DateTimePicker dtBegin = this.tlpTimePeriodLayout.Controls[(i * colCount) + 1] as DateTimePicker;
                    DateTimePicker dtEnd = this.tlpTimePeriodLayout.Controls[(i * colCount) + 3] as DateTimePicker;
                    dtBegin.Value = sortedTimePeriods[i].Item1;
                    dtEnd.Value = sortedTimePeriods[i].Item2;
                }

                var periodList = new List<Tuple<DateTime, DateTime>>();
                foreach (var timePeriod in sortedTimePeriods)
                {
                    // A zero-length period such as 08:00 to 08:00 is rejected, and nothing is
                    // closed.
                    if (timePeriod.Item1 == timePeriod.Item2)
                    {
                        _ = MessageBox.Show(string.Format(Resource2.beginTimeEqualEndTimeErrTip, timePeriod.Item1.ToString(TimeFormat), timePeriod.Item2.ToString(TimeFormat)), Resource.error);
                        return;
                    }

                    if (timePeriod.Item1 < timePeriod.Item2)
                    {
                        periodList.Add(timePeriod);
                    }
                    else // 时间段跨天，拆分
                    {
                        // Splits at midnight of the start's date. With both on date D, 22:00 to
                        // 02:00 becomes D 22:00 to D+1 00:00 and D 00:00 to D 02:00. The end keeps
                        // its own date, so this assumes both pickers share one date.
                        var dividerTime = timePeriod.Item1.Date;
                        periodList.Add(new Tuple<DateTime, DateTime>(timePeriod.Item1, dividerTime.AddDays(1)));
                        periodList.Add(new Tuple<DateTime, DateTime>(dividerTime, timePeriod.Item2));
                    }
                }

                // Sorting the split pieces by start lets overlap be found by comparing neighbours
                // only.
                periodList.Sort(TimePeriodComparison);
                var timePeriodArr = periodList.ToArray();
                for (int i = 0; i < timePeriodArr.Length - 1; i++)
                {
                    var container = timePeriodArr[i];
                    var container2 = timePeriodArr[i + 1];
                    // Uses <=, so touching periods also count as overlapping: 08:00-09:00 followed
                    // by 09:00-10:00 is rejected. Two identical periods sort next to each other
                    // and fail here too.
                    if (container2.Item1 <= container.Item2)
                    {
                        _ = MessageBox.Show(string.Format(ResourceN.timePeriodCoincidesFormatTip, container.Item1.ToString(TimeFormat), container.Item2.ToString(TimeFormat), container2.Item1.ToString(TimeFormat), container2.Item2.ToString(TimeFormat)), Resource.error);
                        return;
                    }
                }

                _ = MessageBox.Show(Resource.success, Resource.tip);
                // DialogResult is set after Close, so a caller reads OK only once this handler
                // returns.
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Unexpected errors are only logged; the user gets no message and the form stays
                // open.
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                this.UiEditStatusChange(this.EnableEdit);
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender">发起对象</param>
        /// <param name="e">参数</param>
        private void btnCnnel_Click(object sender, System.EventArgs e)
        {
            // Leaves PeriodList as it was; the caller tells the outcome by DialogResult.Cancel.
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 增加时间段按钮事件
        /// </summary>
        /// <param name="sender">发起对象</param>
        /// <param name="e">参数</param>
        private void btnAddRow_Click(object sender, System.EventArgs e)
        {
            try
            {
                // One new control per table column, cloned from the designer's first-row controls.
                // The locals shadow the fields of the same name, which is why the templates are
                // read through this.
                var uiItems = new Control[this.tlpTimePeriodLayout.ColumnCount];
                int curHeight = 0;
                var lblFrom = new Label();
                lblFrom.Size = this.lblFrom.Size;
                lblFrom.Dock = this.lblFrom.Dock;
                lblFrom.Anchor = this.lblFrom.Anchor;
                lblFrom.Text = this.lblFrom.Text;
                lblFrom.TextAlign = this.lblFrom.TextAlign;
                // curHeight ends as the tallest control in the row. With the designer sizes
                // (labels 30, pickers 21, button 24) it is 30, and the window grows by that
                // amount.
                curHeight = Math.Max(curHeight, lblFrom.Size.Height);
                uiItems[0] = lblFrom;

                DateTimePicker dateFrom = new DateTimePicker();
                dateFrom.Size = this.dateFrom.Size;
                dateFrom.Anchor = this.dateFrom.Anchor;
                dateFrom.Dock = this.dateFrom.Dock;
                dateFrom.ShowCheckBox = this.dateFrom.ShowCheckBox;
                dateFrom.ShowUpDown = this.dateFrom.ShowUpDown;
                dateFrom.Enabled = this.dateFrom.Enabled;
                // Starts at the next whole hour after the first row's end time, not after the
                // previous row's. A first-row end of 10:45 gives 11:00 on the same date. An end
                // hour of 23 gives 00:00 on the next date.
                dateFrom.Value = this.dateTo.Value.Date.AddHours(this.dateTo.Value.Hour + 1); // 时间段以上一个时间段的结束时间开始
                dateFrom.Format = this.dateFrom.Format;
                curHeight = Math.Max(curHeight, dateFrom.Size.Height);
                uiItems[1] = dateFrom;

                var lblTo = new Label();
                lblTo.Size = this.lblTo.Size;
                lblTo.Dock = this.lblTo.Dock;
                lblTo.Anchor = this.lblTo.Anchor;
                lblTo.Text = this.lblTo.Text;
                lblTo.TextAlign = this.lblTo.TextAlign;
                curHeight = Math.Max(curHeight, lblTo.Size.Height);
                uiItems[2] = lblTo;

                var dateTo = new DateTimePicker();
                dateTo.Size = this.dateTo.Size;
                dateTo.Anchor = this.dateTo.Anchor;
                dateTo.Dock = this.dateTo.Dock;
                dateTo.ShowCheckBox = this.dateTo.ShowCheckBox;
                dateTo.ShowUpDown = this.dateTo.ShowUpDown;
                dateTo.Enabled = this.dateTo.Enabled;
                // With the 11:00 start above, the new row ends at 12:00.
                dateTo.Value = dateFrom.Value.AddHours(1); // 默认时间段为一小时
                dateTo.Format = this.dateTo.Format;
                curHeight = Math.Max(curHeight, dateTo.Size.Height);
                uiItems[3] = dateTo;

                var btnDelRow = new Button();
                btnDelRow.Size = this.btnDelRow.Size;
                btnDelRow.Anchor = this.btnDelRow.Anchor;
                btnDelRow.Dock = this.btnDelRow.Dock;
                btnDelRow.Enabled = this.btnDelRow.Enabled;
                btnDelRow.Text = this.btnDelRow.Text;
                // The row this button deletes. With RowCount 2 the Tag is 1, which is where the
                // row goes below.
                btnDelRow.Tag = this.tlpTimePeriodLayout.RowCount - 1;
                btnDelRow.Click += this.btnDelRow_Click;
                curHeight = Math.Max(curHeight, btnDelRow.Size.Height);
                uiItems[4] = btnDelRow;

                // Adds a fresh empty last row and turns the former empty row (RowCount - 2) into
                // an auto-sized row for the new controls. This keeps one empty filler row at the
                // bottom.
                this.tlpTimePeriodLayout.RowCount += 1;
                this.tlpTimePeriodLayout.RowStyles.Add(new RowStyle(SizeType.Percent));
                int rowIndex = this.tlpTimePeriodLayout.RowCount - 2;
                this.tlpTimePeriodLayout.RowStyles[rowIndex] = new RowStyle(SizeType.AutoSize);
                for (int i = 0; i < uiItems.Length; i++)
                {
                    this.tlpTimePeriodLayout.Controls.Add(uiItems[i], i, rowIndex);
                }

                // Grows the window by one row height once the period rows fill all but 100 pixels
                // of the form height. Below that, the rows fit without resizing.
                if ((this.Height - 100) <= ((this.tlpTimePeriodLayout.RowCount - 1) * curHeight))
                {
                    this.Height += curHeight;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format(Resource1.addTimePeriodErrFormat, err.Message), Resource.error);
                LogFile.LogErr(string.Format("类{0}添加时间段发生异常: {1}", nameof(TimePeriod), err));
            }
        }

        /// <summary>
        /// 删除时间段按钮事件
        /// </summary>
        /// <param name="sender">发起对象</param>
        /// <param name="e">参数</param>
        private void btnDelRow_Click(object sender, System.EventArgs e)
        {
            try
            {
                // RowCount 2 means a single period row plus the filler row, and that last period
                // cannot be removed.
                if (this.tlpTimePeriodLayout.RowCount <= 2)
                {
                    _ = MessageBox.Show(Resource.forbidDelOnlyTimePeriod);
                    return;
                }

                // The Tag is an int set in the designer or in btnAddRow_Click.
                int rowIndex = (int)(sender as Button).Tag;
                // Works column by column: it removes the deleted row's control, then moves each
                // control below it up one row. The j loop stops before RowCount - 1, so the empty
                // filler row is left alone.
                for (int i = 0; i < this.tlpTimePeriodLayout.ColumnCount; i++)
                {
                    Control item = this.tlpTimePeriodLayout.GetControlFromPosition(i, rowIndex);
                    this.tlpTimePeriodLayout.Controls.Remove(item);
                    // Only when a period row lies below the deleted one. Deleting the last period
                    // row moves nothing.
                    if (rowIndex < (this.tlpTimePeriodLayout.RowCount - 2))
                    {
                        for (int j = rowIndex + 1; j < this.tlpTimePeriodLayout.RowCount - 1; j++)
                        {
                            var tmp = this.tlpTimePeriodLayout.GetControlFromPosition(i, j);
                            this.tlpTimePeriodLayout.SetCellPosition(tmp, new TableLayoutPanelCellPosition(i, j - 1));
                            if (tmp is Button btn)
                            {
                                // Keeps each delete button's Tag equal to its row. With three
                                // period rows, deleting row 0 moves rows 1 and 2 up to 0 and 1,
                                // and their Tags become 0 and 1.
                                btn.Tag = j - 1;
                            }
                        }
                    }
                }

                // Drops the deleted row's style and shrinks the table, so the former filler row
                // stays last.
                this.tlpTimePeriodLayout.RowStyles.RemoveAt(rowIndex);
                this.tlpTimePeriodLayout.RowCount -= 1; // 行数递减
            }
            catch (Exception err)
            {
                MessageBox.Show(string.Format(Resource1.delTimePeriodErrFormat, err.Message), Resource.error);
                LogFile.LogErr(string.Format("类{0}删除时间段发生异常: {1}", nameof(TimePeriod), err));
            }
        }

        /// <summary>
        /// 初始化时间段
        /// </summary>
        private void InitTimePeriod()
        {
            try
            {
                // An empty list keeps the designer's single row with its default times.
                if (this.PeriodList.Count != 0)
                {
                    this.PeriodList.Sort(TimePeriodComparison); // 按时间段起始时间先后排序
                    var sortedTimePeries = this.PeriodList.ToArray();
                    // The earliest period goes into the designer row. Each later one gets a row
                    // added by btnAddRow_Click, whose default times are then overwritten.
                    this.dateFrom.Value = sortedTimePeries[0].Item1;
                    this.dateTo.Value = sortedTimePeries[0].Item2;
                    for (int i = 1; i < sortedTimePeries.Length; i++)
                    {
                        this.btnAddRow_Click(this, null);
                        // The new row sits at RowCount - 2, just above the empty filler row.
                        int rowIdx = this.tlpTimePeriodLayout.RowCount - 2;
                        var tmpFrom = this.tlpTimePeriodLayout.GetControlFromPosition(1, rowIdx) as DateTimePicker;
                        var tmpTo = this.tlpTimePeriodLayout.GetControlFromPosition(3, rowIdx) as DateTimePicker;
                        tmpFrom.Value = sortedTimePeries[i].Item1;
                        tmpTo.Value = sortedTimePeries[i].Item2;
                    }
                }
            }
            catch (Exception err)
            {
                // An error stops the filling partway and is only logged, so the rows already added
                // stay on screen.
                LogFile.LogErr(string.Format("类{0}方法{1}发生异常: {2}", nameof(TimePeriod), nameof(this.InitTimePeriod), err));
            }
        }

        /// <summary>
        /// 时间页面组件可用状态
        /// </summary>
        /// <param name="enable">-</param>
        private void UiEditStatusChange(bool enable)
        {
            // Touches only the designer's first-row controls and the add and OK buttons. Added
            // rows take their Enabled state when they are created, and Cancel is never disabled.
            this.dateFrom.Enabled = enable;
            this.dateTo.Enabled = enable;
            this.btnAddRow.Enabled = enable;
            this.btnDelRow.Enabled = enable;
            this.btnOK.Enabled = enable;
        }

        /// <summary>
        /// 时间段排序比较方法
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <returns>小于零：左边小于右边，等于零：相等;大于零：左边大于右边</returns>
        public static int TimePeriodComparison(Tuple<DateTime, DateTime> left, Tuple<DateTime, DateTime> right)
        {
            // Orders by start time, then by end time for equal starts. It returns 0 only when both
            // are equal, so List.Sort gives the chronological order the overlap check relies on.
            if (left.Item1 > right.Item1)
            {
                return 1;
            }
            else if (left.Item1 < right.Item1)
            {
                return -1;
            }
            else
            {
                if (left.Item2 > right.Item2)
                {
                    return 1;
                }
                else if (left.Item2 < right.Item2)
                {
                    return -1;
                }

                return 0;
            }
        }
    }
}
