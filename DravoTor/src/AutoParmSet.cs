/*
 * Shows an automatic parameter's parts as grid rows (type text, custom name, combining symbol)
 * beside its remark split settings. On OK, the edited rows and settings are written back into the
 * AutoParam the dialog was given, and strAutoParam gets the parts' type texts. Cancel closes the
 * dialog without changing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace DravoTor
{
    /// <summary>
    /// Edits an automatic parameter in place: the parts it is combined from (remark, custom name,
    /// barcode, start time), each followed by its combining symbol, and how the remark is split.
    /// strAutoParam is the parts' names, as the settings grid shows them.
    /// </summary>
    public class AutoParmSet : Form
    {
        private readonly ExportEnum.AutoParam _autoParam;
        private readonly DataGridView dataGridViewParts = new DataGridView();
        private readonly DataGridViewComboBoxColumn colType = new DataGridViewComboBoxColumn();
        private readonly CheckBox checkBoxRemarkSplit = new CheckBox();
        private readonly TextBox txtSplitSym = new TextBox();
        private readonly TextBox txtSplitData = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public string strAutoParam = string.Empty;

        public AutoParmSet(ExportEnum.AutoParam autoParam)
        {
            // With a null autoParam the dialog edits a fresh object, so the caller sees the result
            // only through strAutoParam.
            _autoParam = autoParam ?? new ExportEnum.AutoParam();
            InitializeComponent();
            Init();
        }

        private void InitializeComponent()
        {
            colType.HeaderText = Resource.dataType;
            colType.Items.AddRange(Enum.GetValues(typeof(ExportEnum.AutoCombinType)).Cast<ExportEnum.AutoCombinType>().Select(t => (object)ExportEnum.Text(t)).ToArray());
            dataGridViewParts.Columns.Add(colType);
            dataGridViewParts.Columns.Add("colParam", Resource.varCustom);
            dataGridViewParts.Columns.Add("colSym", Resource.Character);
            dataGridViewParts.SetBounds(8, 8, 420, 180);
            dataGridViewParts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            checkBoxRemarkSplit.Text = Resource.remark;
            checkBoxRemarkSplit.SetBounds(8, 196, 120, 24);
            txtSplitSym.SetBounds(136, 196, 60, 24);
            txtSplitData.SetBounds(204, 196, 224, 24);
            btnOK.Text = Resource.ok;
            btnOK.SetBounds(258, 230, 80, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = Resource.cancel;
            btnCancel.SetBounds(348, 230, 80, 26);
            btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.AddRange(new Control[] { dataGridViewParts, checkBoxRemarkSplit, txtSplitSym, txtSplitData, btnOK, btnCancel });
            ClientSize = new System.Drawing.Size(436, 264);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = Resource.customSet;
        }

        private void Init()
        {
            foreach (ExportEnum.AutoParmData data in _autoParam.autoParmDatas ?? new List<ExportEnum.AutoParmData>())
            {
                // Rows are added in list order, so the parts keep their order when saved.
                dataGridViewParts.Rows.Add(ExportEnum.Text(data.type), data.autoParm, data.combinSym);
            }
            checkBoxRemarkSplit.Checked = _autoParam.bRemarkSplit;
            txtSplitSym.Text = _autoParam.splitSym;
            txtSplitData.Text = _autoParam.splitData;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<ExportEnum.AutoParmData> listData = new List<ExportEnum.AutoParmData>();
                foreach (DataGridViewRow row in dataGridViewParts.Rows)
                {
                    // The grid's trailing new row and any row with no type chosen are dropped.
                    // Empty name or symbol cells become empty strings.
                    if (row.IsNewRow || row.Cells[0].Value == null)
                    {
                        continue;
                    }
                    listData.Add(new ExportEnum.AutoParmData
                    {
                        type = ExportEnum.GetAutoCombinType(row.Cells[0].Value.ToString()),
                        autoParm = row.Cells[1].Value?.ToString() ?? string.Empty,
                        combinSym = row.Cells[2].Value?.ToString() ?? string.Empty,
                    });
                }
                // The list and settings are assigned into the caller's own AutoParam object, so
                // the caller sees the edits in place.
                _autoParam.autoParmDatas = listData;
                _autoParam.bRemarkSplit = checkBoxRemarkSplit.Checked;
                _autoParam.splitSym = txtSplitSym.Text;
                _autoParam.splitData = txtSplitData.Text;
                // Two rows give the first row's type text, a comma, then the second row's type
                // text.
                strAutoParam = string.Join(",", listData.Select(p => ExportEnum.Text(p.type)));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // When an exception is caught, it is logged and the dialog stays open with no
                // DialogResult set.
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
