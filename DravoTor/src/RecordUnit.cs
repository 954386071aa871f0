/*
 * Shows a dialog for picking record-condition units for time, voltage and current in a single grid
 * row. The constructor parses a comma-separated unit string into up to three slots, fills each
 * combo column's choices from Unit.GetUnit, and preselects the parsed units. OK joins the three
 * cells back in the same time, voltage, current order into RecordCndUnit and sets DialogResult.
 * Caption and headers are replaced from resources on Load. When editing is disabled the grid
 * becomes read-only and OK is disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;

namespace DravoTor
{
    public partial class RecordUnit : Form
    {
        ExportEnum.StepSet _cellType;
        bool _enableEdit = true;
        SystemConfig _sysCofig = new SystemConfig();
        public SystemConfig SysCofig
        {
            get { return _sysCofig; }
            set { _sysCofig = value; }
        }
        public string RecordCndUnit { get; set; } = string.Empty;
        public RecordUnit(ExportEnum.StepSet t, string strValue, bool bEdit)
        {
            InitializeComponent();
            _enableEdit = bEdit;
            _cellType = t;
            Init(strValue);
        }

        void RefreshLanguage()
        {
            // This caption is always replaced just below by one of the two set-captions chosen by
            // cell type.
            this.Text = Resource.recordunit;
            btnCnnel.Text = Resource.cancel;
            btnOK.Text = Resource.ok;
            colTime.HeaderText = Resource.time;
            colVolt.HeaderText = Resource.volt;
            colCurr.HeaderText = Resource.curr;
            if(_cellType == ExportEnum.StepSet.AuxRecord)
            {
                this.Text = Resource.auxRecordunitset;
            }
            else
            {
                this.Text = Resource.recordunitset;
            }
        }

        void Init(string strValue)
        {
            try
            {
                Dictionary<ExportEnum.RecordCndType, Unit.UnitIndex> unit = new Dictionary<ExportEnum.RecordCndType, Unit.UnitIndex> ();

                // Empty fields keep their positions and are left unset, so "a,,b" puts b in the
                // third slot. A null input throws here and is only logged.
                List<string> ls = strValue.Split(new string[] { "," }, StringSplitOptions.None).ToList();
                for (int i =0; i < ls.Count; i++)
                {
                    if(i < 3 && !string.IsNullOrEmpty(ls[i]))
                    {
                        // Slot i is stored under RecordCndType value i + 1, so the first three
                        // fields land on the keys read back as Time, Volt and Curr; any fourth or
                        // later field is ignored.
                        unit[(ExportEnum.RecordCndType)(i + 1)] = Unit.GetIndex(ls[i]);
                    }
                }

                // 时间
                colTime.Items.AddRange(Unit.GetUnit(Unit.UnitIndex.Second));
                colTime.Items.AddRange(Unit.GetUnit(Unit.UnitIndex.Minute));

                // 电压
                for (int i = 17; i < 31; i++)
                {
                    // Indices 17 through 30 are scanned, and indices with no unit string are
                    // skipped so only real entries reach the list.
                    string str = Unit.GetUnit((Unit.UnitIndex)i);
                    if (!string.IsNullOrEmpty(str))
                    {
                        colVolt.Items.AddRange(str);
                    }
                }

                // 电流
                for (int i = 33; i < 47; i++)
                {
                    // Same scan as voltage over indices 33 through 46.
                    string str = Unit.GetUnit((Unit.UnitIndex)i);
                    if (!string.IsNullOrEmpty(str))
                    {
                        colCurr.Items.AddRange(str);
                    }
                }

                // The grid holds exactly this one row, since users cannot add rows; btnOK_Click
                // reads Rows[0].
                dataGridViewRecordCnd.RowCount = 1;
                DataGridViewRow row = dataGridViewRecordCnd.Rows[0];
                if (unit.ContainsKey(ExportEnum.RecordCndType.Time))
                {
                    // A unit string that is not among the column's items is reported through
                    // DataError, whose handler is empty.
                    row.Cells[colTime.Index].Value = Unit.GetUnit(unit[ExportEnum.RecordCndType.Time]);
                }
                if (unit.ContainsKey(ExportEnum.RecordCndType.Volt))
                {
                    row.Cells[colVolt.Index].Value = Unit.GetUnit(unit[ExportEnum.RecordCndType.Volt]);
                }
                if (unit.ContainsKey(ExportEnum.RecordCndType.Curr))
                {
                    row.Cells[colCurr.Index].Value = Unit.GetUnit(unit[ExportEnum.RecordCndType.Curr]);
                }

                // The parsed values stay visible; only changes and confirming are blocked.
                if(!_enableEdit)
                {
                    dataGridViewRecordCnd.ReadOnly = true;
                    btnOK.Enabled = false;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> ls = new List<string>();
                // Unset cells become empty strings so each unit keeps its position, e.g. time
                // unset, voltage "a", current unset gives ",a,", which Init parses back to voltage
                // only.
                DataGridViewRow row = dataGridViewRecordCnd.Rows[0];
                string str = string.Empty;
                if(row.Cells[colTime.Index].Value != null)
                {
                    str = row.Cells[colTime.Index].Value.ToString();
                }
                ls.Add(str);
                str = string.Empty;
                if (row.Cells[colVolt.Index].Value != null)
                {
                    str = row.Cells[colVolt.Index].Value.ToString();
                }
                ls.Add(str);

                str = string.Empty;
                if (row.Cells[colCurr.Index].Value != null)
                {
                    str = row.Cells[colCurr.Index].Value.ToString();
                }
                ls.Add(str);
                RecordCndUnit =  string.Join(",", ls);
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// RecordCndUnit is left as it was, empty unless set by the caller.
        /// </summary>
        private void btnCnnel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handling the event with no body keeps the grid from showing its default error dialog for
        /// invalid cell values.
        /// </summary>
        private void dataGridViewRecordCnd_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void RecordUnit_Load(object sender, EventArgs e)
        {
            RefreshLanguage();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
