/*
 * Edits the report API server IP and port held in a ReportApiConfig, and exports generated C#
 * source for the request and response packet types. The constructor stores the config and enables
 * OK only when editing is allowed. Load localizes the texts and fills the IP and port boxes from
 * the config. OK validates both values, writes them into the config object passed in, offers to
 * restart the listen server, then closes. Selecting the export tab rebuilds the grid rows and the
 * name-to-code dictionary, which the grid's export button reads to write a .cs file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DravoTor.CommonModule;
using DravoTor.ApiTypes;
using DravoTor.ExternalInteract;

namespace DravoTor.WndForm
{
    public partial class ReportApiCallSettings : Form
    {

        #region 属性

        /// <summary>
        /// btnOk_Click sets properties on this object directly, so the caller's config receives the
        /// new IP and port; the form keeps no separate copy.
        /// </summary>
        private ReportApiConfig CurSettings { get; }

        /// <summary>
        /// Keys are the packet names shown in the grid, with the generic arity suffix removed. It
        /// is filled only when the export tab is selected and read by the export button click.
        /// </summary>
        private Dictionary<string, string> DataPackCSharpCodeMapping { get; } = new Dictionary<string, string>();

        #endregion

        #region 构造函数

        public ReportApiCallSettings(ReportApiConfig config, bool allowEdit = true)
        {
            // Must run before SetEdit, because btnOk does not exist until the designer code
            // creates it.
            InitializeComponent();
            CurSettings = config;
            this.SetEdit(allowEdit);
        }

        #endregion

        #region 方法

        #region 私有方法

        private void ReportApiCallSettings_Load(object sender, EventArgs e)
        {
            this.RefreshLanguage();
            this.txtServerIP.Text = CurSettings.ServerIpAddrStr;
            this.txtServerPort.Text = CurSettings.ServerPort.ToString();
        }

        // 确定
        private void btnOk_Click(object sender, EventArgs e)
        {
            string ip = txtServerIP.Text.Trim();
            int port;
            IPAddress ipAddr;
            // IPAddress.TryParse accepts IPv4 or IPv6 text. On failure the dialog stays open and
            // the config is unchanged.
            if (!IPAddress.TryParse(ip, out ipAddr))
            {
                MessageBox.Show(Common.Resource.Resource.ipFormatErr);
                return;
            }

            // A port must parse and lie in 1024..49151 inclusive. For example, "80" and "50000"
            // are rejected and "9002" passes.
            if (!int.TryParse(txtServerPort.Text.Trim(), out port) || port < 1024 || port > 49151)
            {
                MessageBox.Show(Common.Resource.Resource.portOverRange);
                return;
            }
            // The config is written only after both checks pass, so a rejected entry never leaves
            // it half updated.
            CurSettings.ServerIpAddrStr = ip;
            CurSettings.ServerPort = port;
            // The restart is optional. Choosing Cancel still keeps the new values and still
            // returns OK.
            if (MessageBox.Show(Common.Resource.Resource.askRestartListenServer, this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ReportApiServer.RestartListenServer();
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

		private void btnCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it; the config
            // is not touched.
            this.DialogResult = DialogResult.Cancel;
        }

        private void dgvExportDemoClass_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks outside the export button column and on the header row, whose
            // RowIndex is -1.
            if (e.ColumnIndex != dgvColDataPackExportBtn.Index || e.RowIndex < 0) return;
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() != DialogResult.OK) return;
            int curRowIndex = e.RowIndex;
            // The name cell holds the same key that tcSettings_SelectedIndexChanged stored in
            // DataPackCSharpCodeMapping.
            string dataPackName = dgvExportDemoClass.Rows[curRowIndex].Cells[dgvColDataPackName.Index].Value.ToString();
            string code = DataPackCSharpCodeMapping[dataPackName];
            // Writes <name>.cs into the chosen folder, replacing any existing file with that name.
            System.IO.File.WriteAllText(System.IO.Path.Combine(dlg.SelectedPath, dataPackName + ".cs"), code);
            MessageBox.Show(Common.Resource.Resource.exportSuccess);
        }
        #endregion

        // 刷新语言
        private void RefreshLanguage()
        {
            // Replaces the designer's fixed texts with localized resource strings.
            this.Text = Common.Resource.Resource.ApiCallSettings;
            this.tpServerSetting.Text = Common.Resource.Resource.svrConfig;
            this.tpExportDemoClass.Text = Common.Resource.Resource.ExportInterfaceTestCase;

            lblServerIP.Text = Common.Resource.Resource.svrIP;
            lblServerPort.Text = Common.Resource.Resource.ServerPort;
            lblServerName.Text = Common.Resource.Resource.ServerName;
            lblServerUser.Text = Common.Resource.Resource.ServerUsername;
            lblServerPwd.Text = Common.Resource.Resource.ServerPasswd;
            btnOk.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;

            this.dgvColDataPackName.HeaderText = Common.Resource.Resource.datapackname;
            this.dgvColDataPackRemark.HeaderText = Common.Resource.Resource.datapackremark;
        }

        // 根据权限设置控件
        private void SetEdit(bool allowEdit)
        {
            // 不允许修改时将控制传禁止
            btnOk.Enabled = allowEdit;
        }

        private void tcSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is rebuilt each time this tab is selected. It is cleared below before rows
            // are added, so repeated visits do not duplicate rows.
            if (tcSettings.SelectedTab == this.tpExportDemoClass)
            {
                // 首先组装dgv控件所需的dictionary
                var apiDictClassList = new Dictionary<Type, string>();
                var apiDictCodeStr = new Dictionary<Type, string>();
                // 添加一个请求报文
                var requestClass = new ReportApiCallRequest<string>();
                var requestClassType = requestClass.GetType();
                // The type must carry a DescriptionAttribute declared on itself (inherit is
                // false). Its text becomes the remark column.
                var requestClassDescAttr = (DescriptionAttribute)requestClassType.GetCustomAttribute(typeof(DescriptionAttribute), false);
                var requestClassRemark = requestClassDescAttr.Description;
                // The first dictionary gives the generator the concrete type for the generic
                // CallArg. The second attaches the remark built from ReportApiCallType to
                // CallType.
                var requestClassCode = ExportEnum.CreateCSharpFileStr(requestClassType, new Dictionary<string, Type>()
                {
                    { nameof(requestClass.CallArg), typeof(string) }
                }, new Dictionary<string, string>
                {
                    { nameof(requestClass.CallType), ExportEnum.CreateXmlEnumValRemark(typeof(ReportApiCallType)) }
                });
                apiDictClassList[requestClassType] = requestClassRemark;
                apiDictCodeStr[requestClassType] = requestClassCode;
                // 添加一个响应报文
                var responseClass = new ReportApiCallResponse<string>();
                var responseClassType = responseClass.GetType();
                var responseClassDescAttr = (DescriptionAttribute)responseClassType.GetCustomAttribute(typeof(DescriptionAttribute), false);
                var responseClassRemark = responseClassDescAttr.Description;
                var responseClassCode = ExportEnum.CreateCSharpFileStr(responseClassType, new Dictionary<string, Type>()
                {
                    { nameof(responseClass.ExecResultData), typeof(string) }
                }, new Dictionary<string, string>
                {
                    { nameof(responseClass.ExecResultCode), ExportEnum.CreateXmlEnumValRemark(typeof(ErrorStateInfo.ErrorCode)) }
                });
                apiDictClassList[responseClassType] = responseClassRemark;
                apiDictCodeStr[responseClassType] = responseClassCode;

                this.dgvExportDemoClass.Rows.Clear();
                this.DataPackCSharpCodeMapping.Clear();
                foreach (var v in apiDictClassList)
                {
                    // Rows.Add() with no arguments appends an empty row and returns its index,
                    // which is used to fill the cells.
                    var rowIndex = this.dgvExportDemoClass.Rows.Add();
                    // Type.Name of a closed generic keeps the arity suffix, as in
                    // "ReportApiCallResponse`1". Removing "`1" yields "ReportApiCallResponse",
                    // which serves as both the grid text and the file name.
                    var dataPackName = v.Key.Name.Replace("`1", "");
                    var dataPackRemark = v.Value;
                    var code = apiDictCodeStr[v.Key];
                    this.DataPackCSharpCodeMapping[dataPackName] = code;
                    this.dgvExportDemoClass.Rows[rowIndex].Cells[dgvColDataPackName.Index].Value = dataPackName;
                    this.dgvExportDemoClass.Rows[rowIndex].Cells[dgvColDataPackRemark.Index].Value = dataPackRemark;
                    this.dgvExportDemoClass.Rows[rowIndex].Cells[dgvColDataPackExportBtn.Index].Value = Common.Resource.Resource.export;
                }
            }
        }

        #endregion
    }
}
