/*
 * Lets the user choose whether uploaded step names use the short or the full form, and edit the
 * upload name for each of the nineteen step types. The constructor reads the mode and both name
 * dictionaries from the SystemConfig's ExportSql and fills any empty dictionary with defaults. It
 * then builds one grid row per step type, and the radio buttons swap the second column between the
 * two dictionaries. On OK the mode is written back and GetConfig rebuilds the chosen mode's
 * dictionary from the grid; Cancel skips that write-back. Throughout, the row index plus one
 * equals the step type's enum value.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DravoTor
{
    public partial class StepNameType : Form
    {
        /// <summary>
        /// 传输的工步名称
        /// </summary>
        public String stepName;

        /// <summary>
        /// 工步类型(工步全称/工步简称)
        /// </summary>
        private ExportEnum.StepNameType _type;

        /// <summary>
        /// 系统配置
        /// </summary>
        public SystemConfig _systemConfig;

        #region 工步全称

        /// <summary>
        /// 工步类型枚举
        /// </summary>
        public enum StepNameTypeAll
        {
            /// <summary>
            /// cc充电
            /// </summary>
            cc_chg = 1,

            /// <summary>
            /// cc放电
            /// </summary>
            cc_dchg = 2,

            /// <summary>
            /// cv充电
            /// </summary>
            cv_chg = 3,

            /// <summary>
            /// 静置
            /// </summary>
            rest = 4,

            /// <summary>
            /// 循环
            /// </summary>
            cycle = 5,

            /// <summary>
            /// 结束
            /// </summary>
            end = 6,

            /// <summary>
            /// cccv充电
            /// </summary>
            cccv_chg = 7,

            /// <summary>
            /// cp放电
            /// </summary>
            cp_dchg = 8,

            /// <summary>
            /// cp充电
            /// </summary>
            cp_chg = 9,

            /// <summary>
            /// cr放电
            /// </summary>
            cr_dchg = 10,

            /// <summary>
            /// cr充电
            /// </summary>
            cr_chg = 11,

            /// <summary>
            /// 暂停
            /// </summary>
            pause = 12,

            /// <summary>
            /// 脉冲
            /// </summary>
            pulse = 13,

            /// <summary>
            /// 模拟工况
            /// </summary>
            sim = 14,

            /// <summary>
            /// pcccv充电
            /// </summary>
            pcccv_chg = 15,

            /// <summary>
            /// cv放电
            /// </summary>
            cv_dchg = 16,

            /// <summary>
            /// cccv放电
            /// </summary>
            cccv_dchg = 17,

            /// <summary>
            /// 控制工步
            /// </summary>
            ctrl = 18,

            /// <summary>
            /// 多重引用
            /// </summary>
            follow = 19
        };

        /// <summary>
        /// 工步简称
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static String StepNameTypeSimpleText(StepNameTypeAll t)
        {
            // Returns the enum member's own identifier as the short name, e.g. rest (4) gives
            // "rest"; a value outside the enum matches no case and yields an empty string.
            String str = String.Empty;
            switch (t)
            {
                case StepNameTypeAll.cc_chg:
                    str = "cc_chg";
                    break;
                case StepNameTypeAll.cc_dchg:
                    str = "cc_dchg";
                    break;
                case StepNameTypeAll.cv_chg:
                    str = "cv_chg";
                    break;
                case StepNameTypeAll.rest:
                    str = "rest";
                    break;
                case StepNameTypeAll.cycle:
                    str = "cycle";
                    break;
                case StepNameTypeAll.end:
                    str = "end";
                    break;
                case StepNameTypeAll.cccv_chg:
                    str = "cccv_chg";
                    break;
                case StepNameTypeAll.cp_dchg:
                    str = "cp_dchg";
                    break;
                case StepNameTypeAll.cp_chg:
                    str = "cp_chg";
                    break;
                case StepNameTypeAll.cr_dchg:
                    str = "cr_dchg";
                    break;
                case StepNameTypeAll.cr_chg:
                    str = "cr_chg";
                    break;
                case StepNameTypeAll.pause:
                    str = "pause";
                    break;
                case StepNameTypeAll.pulse:
                    str = "pulse";
                    break;
                case StepNameTypeAll.sim:
                    str = "sim";
                    break;
                case StepNameTypeAll.pcccv_chg:
                    str = "pcccv_chg";
                    break;
                case StepNameTypeAll.cv_dchg:
                    str = "cv_dchg";
                    break;
                case StepNameTypeAll.cccv_dchg:
                    str = "cccv_dchg";
                    break;
                case StepNameTypeAll.ctrl:
                    str = "ctrl";
                    break;
                case StepNameTypeAll.follow:
                    str = "follow";
                    break;
            }
            return str;
        }

        /// <summary>
        /// 工步全称
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static String StepNameTypeFullNameText(StepNameTypeAll t)
        {
            // Takes the full name from the Common.Resource.Resource strings instead of the enum
            // identifier; as with the short form, an undefined value returns an empty string.
            String str = String.Empty;
            switch (t)
            {
                case StepNameTypeAll.cc_chg:
                    str = Common.Resource.Resource.CCChg;
                    break;
                case StepNameTypeAll.cc_dchg:
                    str = Common.Resource.Resource.CCDChg;
                    break;
                case StepNameTypeAll.cv_chg:
                    str = Common.Resource.Resource.CVChg;
                    break;
                case StepNameTypeAll.rest:
                    str = Common.Resource.Resource.Rest;
                    break;
                case StepNameTypeAll.cycle:
                    str = Common.Resource.Resource.Cycle;
                    break;
                case StepNameTypeAll.end:
                    str = Common.Resource.Resource.End;
                    break;
                case StepNameTypeAll.cccv_chg:
                    str = Common.Resource.Resource.CCCVChg;
                    break;
                case StepNameTypeAll.cp_dchg:
                    str = Common.Resource.Resource.CPDChg;
                    break;
                case StepNameTypeAll.cp_chg:
                    str = Common.Resource.Resource.CPChg;
                    break;
                case StepNameTypeAll.cr_dchg:
                    str = Common.Resource.Resource.CRDChg;
                    break;
                case StepNameTypeAll.cr_chg:
                    str = Common.Resource.Resource.CRChg;
                    break;
                case StepNameTypeAll.pause:
                    str = Common.Resource.Resource.pause;
                    break;
                case StepNameTypeAll.pulse:
                    str = Common.Resource.Resource.pulse;
                    break;
                case StepNameTypeAll.sim:
                    str = Common.Resource.Resource.SIM;
                    break;
                case StepNameTypeAll.pcccv_chg:
                    str = Common.Resource.Resource.PCCCVChg;
                    break;
                case StepNameTypeAll.cv_dchg:
                    str = Common.Resource.Resource.CVDChg;
                    break;
                case StepNameTypeAll.cccv_dchg:
                    str = Common.Resource.Resource.CCCVDChg;
                    break;
                case StepNameTypeAll.ctrl:
                    str = Common.Resource.Resource.Ctrl;
                    break;
                case StepNameTypeAll.follow:
                    str = Common.Resource.Resource.FollowSteps;
                    break;
            }
            return str;
        }

        #endregion

        #region 工步简称

        /// <summary>
        /// Short upload names keyed by StepNameTypeAll value (1 to 19); Init replaces this empty
        /// instance with the dictionary taken from the config.
        /// </summary>
        private Dictionary<int, string> _dicStepTypeSimpleName = new Dictionary<int, string>();

        /// <summary>
        /// Full upload names with the same keys; also replaced in Init by the config's dictionary.
        /// </summary>
        private Dictionary<int, string> _dicStepTypeFullName = new Dictionary<int, string>();

        #endregion

        /// <summary>
        /// _type and _systemConfig are set before Init runs, because Init reads both to pick the
        /// radio button and the grid contents.
        /// </summary>
        public StepNameType(SystemConfig config)
        {
            _type = config.ExportSql.StepSetStepName;
            _systemConfig = config;

            // The controls must exist before Init touches the radio buttons and the grid.
            InitializeComponent();
            Init();
        }

        #region 界面显示

        /// <summary>
        /// 刷新界面语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Overrides the texts set in InitializeComponent with resource strings; btnOK_Click
            // later copies a radio button's text into stepName, so that value is this resource
            // string, not the designer text.
            this.Text = Common.Resource.Resource.StepNameSet;
            btnCnnel.Text = Common.Resource.Resource.cancel;
            btnOK.Text = Common.Resource.Resource.ok;

            radioButtonStepFullName.Text = Common.Resource.Resource.stepName;
            radioButtonStepEngName.Text = Common.Resource.Resource.StepAbbreviat;
            colStepType.HeaderText = Common.Resource.Resource.stepType;
            colUploadStepName.HeaderText = Common.Resource.Resource.uploadname;
            grpUploadStepNameMode.Text = Common.Resource.Resource.UploadStepNameMode;
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        private void Init()
        {
            // Setting Checked here raises the CheckedChanged handlers, but the dictionaries are
            // fetched only after this block, so the handlers find the empty field-initializer
            // dictionaries and write nothing to the still-empty grid.
            if (_type == ExportEnum.StepNameType.StepFullName)
            {
                radioButtonStepFullName.Checked = true;
                radioButtonStepEngName.Checked = false;
            }
            else
            {
                radioButtonStepEngName.Checked = true;
                radioButtonStepFullName.Checked = false;
            }
            // An empty dictionary from the config means no names are stored yet, and it is filled
            // with one default entry per enum value.
            _dicStepTypeSimpleName = _systemConfig.ExportSql.DicStepTypeSimpleName;
            _dicStepTypeFullName = _systemConfig.ExportSql.DicStepTypeFullName;
            if (_dicStepTypeSimpleName.Count == 0)
            {
                // Enum.GetValues yields the members in ascending value order, so keys 1 through 19
                // are added; Add cannot hit a duplicate key here because the dictionary started
                // empty.
                foreach (StepNameTypeAll t in Enum.GetValues(typeof(StepNameTypeAll)))
                {
                    _dicStepTypeSimpleName.Add((int)t,StepNameTypeSimpleText(t));
                }
            }
            if (_dicStepTypeFullName.Count == 0)
            {
                foreach (StepNameTypeAll t in Enum.GetValues(typeof(StepNameTypeAll)))
                {
                    // Full-form defaults are the resource strings, e.g. key 4 maps to
                    // Resource.Rest.
                    _dicStepTypeFullName.Add((int)t, StepNameTypeFullNameText(t));
                }
            }

            // The grid is built only now that both dictionaries hold values.
            SetConfig();
        }

        /// <summary>
        /// config 获取工步名称类型及名称
        /// </summary>
        private void SetConfig()
        {
            // Rows are rebuilt from scratch so each call starts from an empty grid.
            dataGridViewStepTypeSet.Rows.Clear();
            foreach (StepNameTypeAll t in Enum.GetValues(typeof(StepNameTypeAll)))
            {
                dataGridViewStepTypeSet.Rows.Add();//增加行
                // Row (int)t - 1 is the row just added only because the enum values run from 1
                // without gaps and arrive in ascending order; e.g. cycle (5) is the fifth row
                // added, at index 4. The first column always shows the full name, whatever the
                // mode.
                dataGridViewStepTypeSet.Rows[((int)t) - 1].Cells["colStepType"].Value = StepNameTypeFullNameText(t);
            }
            // Only the dictionary for the saved mode is shown; key k fills row k - 1, so keys must
            // stay within 1 to 19 to match the rows.
            if (_type == ExportEnum.StepNameType.StepFullName)
            {
                foreach (var p in _dicStepTypeFullName)
                {
                    dataGridViewStepTypeSet.Rows[p.Key - 1].Cells["colUploadStepName"].Value = p.Value;
                }
            }
            else
            {
                foreach (var p in _dicStepTypeSimpleName)
                {
                    dataGridViewStepTypeSet.Rows[p.Key - 1].Cells["colUploadStepName"].Value = p.Value;
                }
            }

        }

        /// <summary>
        /// 记录选取的工步名称类型及名称到config
        /// </summary>
        private void GetConfig()
        {
            // Only the dictionary for the mode just chosen in btnOK_Click is cleared and rebuilt;
            // the other mode's stored names are left as they were.
            if (_type == ExportEnum.StepNameType.StepFullName)
            {
                _systemConfig.ExportSql.DicStepTypeFullName.Clear();
            }
            else
            {
                _systemConfig.ExportSql.DicStepTypeSimpleName.Clear();
            }
            foreach (DataGridViewRow row in dataGridViewStepTypeSet.Rows)
            {
                // A row is saved only if both cells hold non-blank text. A name of only spaces
                // passes the null check in btnOK_Click but is dropped here, so its key is missing
                // afterwards; e.g. if key 4 is dropped, Init on the next opening sees a non-empty
                // dictionary, skips the defaults, and row 3 shows no upload name.
                if (row != null && row.Cells["colStepType"].Value != null && row.Cells["colUploadStepName"].Value != null
                    && !string.IsNullOrWhiteSpace(row.Cells["colStepType"].Value.ToString()) && !string.IsNullOrWhiteSpace(row.Cells["colUploadStepName"].Value.ToString()))
                {
                    if (_type == ExportEnum.StepNameType.StepFullName)
                    {
                        // row.Index + 1 turns the row position back into the enum value, the
                        // inverse of SetConfig's k - 1.
                        _systemConfig.ExportSql.DicStepTypeFullName[row.Index + 1] = row.Cells["colUploadStepName"].Value.ToString();
                    }
                    else
                    {
                        _systemConfig.ExportSql.DicStepTypeSimpleName[row.Index + 1] = row.Cells["colUploadStepName"].Value.ToString();
                    }
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checked radio button decides the mode, and its displayed text goes into the
            // public stepName field.
            if (radioButtonStepEngName.Checked)
            {
                stepName = radioButtonStepEngName.Text;
                _type = ExportEnum.StepNameType.StepName;
            }
            else
            {
                stepName = radioButtonStepFullName.Text;
                _type = ExportEnum.StepNameType.StepFullName;
            }
            // The mode is stored in the config before the rows are checked, so it stays changed
            // even when the check below returns early and the dialog stays open.
            _systemConfig.ExportSql.StepSetStepName = _type;
            foreach (DataGridViewRow row in dataGridViewStepTypeSet.Rows)
            {
                // Cells[0] and Cells[1] are colStepType and colUploadStepName, in the order the
                // designer adds them; only null values stop the save here, while whitespace text
                // is filtered later in GetConfig.
                if (row == null || row.Cells[0].Value == null || row.Cells[1].Value == null)
                {
                    MessageBox.Show(Common.Resource.Resource.stepName + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // GetConfig runs after _type was updated above, so it writes into the dictionary of
            // the newly chosen mode.
            GetConfig();
            this.Close();
            // DialogResult OK marks that the grid's names were written into the config.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCnnel_Click(object sender, EventArgs e)
        {
            // Closes without calling GetConfig, so grid edits are not written to the config
            // dictionaries.
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Language strings are applied on Load, which runs before the form is first shown, so the
        /// user never sees the designer texts.
        /// </summary>
        private void StepNameType_Load(object sender, EventArgs e)
        {
            RefreshLanguage();
        }

        #endregion

        #region datagirdview填充


        private void dataGridViewStepTypeSet_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {

            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    var row = e.RowIndex;
                    var count = _dicStepTypeFullName.Count;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is written to the error log and
                // the exception goes no further.
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// When the mode changes, both handlers run, one for the button being unchecked; each acts
        /// only when its own button has become checked. Switching fills the upload column from the
        /// stored dictionary, so names typed in the grid before switching are replaced and not
        /// kept.
        /// </summary>
        private void radioButtonStepFullName_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonStepFullName.Checked)
            {
                foreach (var p in _dicStepTypeFullName)
                {
                    dataGridViewStepTypeSet.Rows[p.Key - 1].Cells["colUploadStepName"].Value = p.Value;
                }
            }
        }

        /// <summary>
        /// Same as the full-name handler but for the short form; key k again fills row k - 1.
        /// </summary>
        private void radioButtonStepEngName_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonStepEngName.Checked)
            {
                foreach (var p in _dicStepTypeSimpleName)
                {
                    dataGridViewStepTypeSet.Rows[p.Key - 1].Cells["colUploadStepName"].Value = p.Value;
                }
            }
        }
    }
}
