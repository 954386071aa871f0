using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace DravoTor
{
    /// <summary>
    /// Edits the ratios of the record conditions (time, voltage, current) of a record or aux record
    /// row, kept as "time,volt,curr" with empty places kept; the companion of RecordUnit.
    /// </summary>
    public class RecordRadio : Form
    {
        private readonly bool _enableEdit;
        private readonly ExportEnum.StepSet _cellType;
        private readonly DataGridView dataGridViewRecordCnd = new DataGridView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public SystemConfig SysCofig { get; set; } = new SystemConfig();

        public string RecordCndRadio { get; set; } = string.Empty;

        public RecordRadio(ExportEnum.StepSet t, string strValue, bool bEdit)
        {
            _cellType = t;
            _enableEdit = bEdit;
            InitializeComponent();
            Init(strValue);
        }

        private void InitializeComponent()
        {
            dataGridViewRecordCnd.Dock = DockStyle.Top;
            dataGridViewRecordCnd.Height = 60;
            dataGridViewRecordCnd.AllowUserToAddRows = false;
            dataGridViewRecordCnd.RowHeadersVisible = false;
            dataGridViewRecordCnd.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewRecordCnd.Columns.Add("colTime", Resource.time);
            dataGridViewRecordCnd.Columns.Add("colVolt", Resource.volt);
            dataGridViewRecordCnd.Columns.Add("colCurr", Resource.curr);
            btnOK.Text = Resource.ok;
            btnOK.SetBounds(150, 70, 80, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = Resource.cancel;
            btnCancel.SetBounds(240, 70, 80, 26);
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(dataGridViewRecordCnd);
            ClientSize = new System.Drawing.Size(330, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = Resource.ratio + " - " + (_cellType == ExportEnum.StepSet.AuxRecord ? Resource.auxRecord : Resource.record);
        }

        private void Init(string strValue)
        {
            dataGridViewRecordCnd.RowCount = 1;
            // StringSplitOptions.None keeps empty places, so ",5," gives three fields with only
            // the voltage set. A field past the third is dropped, and a string with fewer fields
            // leaves the later cells empty.
            List<string> ls = (strValue ?? string.Empty).Split(new[] { "," }, StringSplitOptions.None).ToList();
            for (int i = 0; i < 3 && i < ls.Count; i++)
            {
                dataGridViewRecordCnd.Rows[0].Cells[i].Value = ls[i];
            }
            // Read-only and a disabled OK go together: when editing is off, RecordCndRadio keeps
            // its initial value and the dialog can only be cancelled.
            dataGridViewRecordCnd.ReadOnly = !_enableEdit;
            btnOK.Enabled = _enableEdit;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> ls = new List<string>();
                // Cells are read in column order (time, volt, curr), and empty cells are kept as
                // empty places. So "", "2", "" is joined back to ",2,", the same layout Init
                // reads.
                foreach (DataGridViewCell cell in dataGridViewRecordCnd.Rows[0].Cells)
                {
                    string str = cell.Value?.ToString().Trim() ?? string.Empty;
                    // Only non-empty text is checked. The current culture's number format decides
                    // what passes.
                    if (str.Length > 0 && !double.TryParse(str, out _))
                    {
                        MessageBox.Show(Resource.ratio + ": " + str, Resource.error);
                        // Returns with the dialog still open so the value can be corrected;
                        // RecordCndRadio is left unchanged.
                        return;
                    }
                    ls.Add(str);
                }
                RecordCndRadio = string.Join(",", ls);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
