/*
 * Builds a test request and posts it as JSON over HTTP to a server at a user-entered IP and port,
 * then logs the reply with a timestamp. On load, RefreshLanguage fills the texts and the call-type
 * combo, then InitView registers the request types. Each combo's SelectedIndex assignment raises
 * its change handler, which switches the tab or rebuilds the grid from the type's described
 * properties. On send, the body is either a request object built by reflection from grid values or
 * the raw JSON text, and the post runs on a background task that is given 2.5 seconds.
 */
using DravoTor.ApiTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DravoTor.WndForm
{
    /// <summary>
    /// DBWB调试工具 - 模拟Api调用发送与接收数据功能类
    /// </summary>
    public partial class ReportApiDebugWnd : Form
    {
        /// <summary>
        /// 汇报服务器程序api模拟调用类型
        /// </summary>
        private enum ApiSimCallType
        {
            /// <summary>
            /// 未知
            /// </summary>
            Unknown,

            /// <summary>
            /// 发送汇报数据包
            /// </summary>
            SendDataPack,

            /// <summary>
            /// 发送Json数据
            /// </summary>
            SendJsonData,
        }

        /// <summary>
        /// 获取api模拟调用类型的字段名
        /// </summary>
        /// <param name="callType"></param>
        /// <returns></returns>
        private string GetText(ApiSimCallType callType)
        {
            string fieldName;
            // The display text here must match the strings GetSimCallType compares against,
            // because the combo stores only text and the enum is recovered from it.
            switch (callType)
            {
                case ApiSimCallType.SendDataPack:
                    fieldName = Common.Resource.Resource.SendApiData;
                    break;
                case ApiSimCallType.SendJsonData:
                    fieldName = Common.Resource.Resource.SendJsonData;
                    break;
                // Unknown lands here, but RefreshLanguage skips Unknown, so the combo never offers
                // this text.
                default:
                    fieldName = Common.Resource.Resource.statusUnknow;
                    break;
            }

            return fieldName;
        }

        /// <summary>
        /// 获取api模拟调用类型
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private ApiSimCallType GetSimCallType(string text)
        {
            ApiSimCallType simCallType;
            // Plain string equality against the current resource text; if both resources resolved
            // to the same text, every selection would map to SendDataPack because it is tested
            // first.
            if (text == Common.Resource.Resource.SendApiData)
            {
                simCallType = ApiSimCallType.SendDataPack;
            }
            else if(text == Common.Resource.Resource.SendJsonData)
            {
                simCallType = ApiSimCallType.SendJsonData;
            }
            else
            {
                // Any unmatched text, including the unknown-status text, yields Unknown, which
                // both handlers treat as an error case.
                simCallType = ApiSimCallType.Unknown;
            }

            return simCallType;
        }

        /// <summary>
        /// 调用的数据包类型列表
        /// </summary>
        private List<Type> CallDataPackList { get; } = new List<Type>();

        public ReportApiDebugWnd()
        {
            InitializeComponent();
        }

        private void ReportApiDebugWnd_Load(object sender, EventArgs e)
        {
            // RefreshLanguage runs first so the call-type combo is filled and selected, making the
            // data-pack combo visible, before InitView selects a data-pack type and fills the
            // grid.
            RefreshLanguage();
            InitView();
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitView()
        {
            CallDataPackList.Clear();
            // A closed generic type is registered, so its Name carries the arity suffix, giving
            // "ReportApiCallRequest`1".
            CallDataPackList.Add(typeof(ReportApiCallRequest<string>));

            dgvApiDataPackView.Rows.Clear();
            cbApiDataPackType.Items.Clear();
            foreach (Type item in CallDataPackList)
            {
                // The "`1" suffix is stripped for display; GetSelectedDataPackType applies the
                // same strip to find the type again.
                cbApiDataPackType.Items.Add(item.Name.Replace("`1", ""));
            }

            // Setting index 0 raises cbApiDataPackType_SelectedIndexChanged, which fills the grid;
            // with an empty list this assignment would throw.
            cbApiDataPackType.SelectedIndex = 0;
        }

        /// <summary>
        /// 刷新语言包改变的界面显示
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.PELVITOSimApiCallTool;
            gbServerConfig.Text = Common.Resource.Resource.svrConfig;
            lblServerIP.Text = Common.Resource.Resource.svrIP;
            lblServerPort.Text = Common.Resource.Resource.ServerPort;

            tpSendApiData.Text = Common.Resource.Resource.SendApiData;
            tpSendJsonData.Text = Common.Resource.Resource.SendJsonData;
            tpReceiveData.Text = Common.Resource.Resource.ReceiveData;

            dgvColFieldName.HeaderText = Common.Resource.Resource.fieldname;
            dgvColFieldType.HeaderText = Common.Resource.Resource.fieldtype;
            dgvColFieldRemark.HeaderText = Common.Resource.Resource.fieldremark;
            dgvColFieldVal.HeaderText = Common.Resource.Resource.fieldval;

            btnSend.Text = Common.Resource.Resource.Send;
            lbSimApiCallType.Text = Common.Resource.Resource.PELVITOApiSimCallType;

            cbSimApiCallType.Items.Clear();
            // Enum.GetValues returns values in numeric order, so after skipping Unknown the items
            // are SendDataPack then SendJsonData.
            foreach (ApiSimCallType v in Enum.GetValues(typeof(ApiSimCallType)))
            {
                if (v == ApiSimCallType.Unknown) continue;

                string fieldName = GetText(v);
                cbSimApiCallType.Items.Add(fieldName);
            }

            // Index 0 is SendDataPack; the assignment raises
            // cbSimApiCallType_SelectedIndexChanged, which shows the data-pack combo and the API
            // data tab.
            cbSimApiCallType.SelectedIndex = 0;
        }

        /// <summary>
        /// 调试器主窗体发送按钮按下回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                string ip = txtServerIP.Text.Trim();
                bool isIpValide = IPAddress.TryParse(ip, out _);
                if (!isIpValide)
                {
                    MessageBox.Show(Common.Resource.Resource.ipFormatErr);
                    return;
                }

                var isPortValide = int.TryParse(txtServerPort.Text.Trim(), out int port);
                // Only ports 1024 to 49151 inclusive pass, so the default 9002 is accepted while
                // 80 or 8 would be rejected.
                if (!isPortValide || port < 1024 || port > 49151)
                {
                    MessageBox.Show(Common.Resource.Resource.portOverRange);
                    return;
                }

                string serverUrl = GetServerUrl(ip, port);

                string postData = string.Empty;
                // The mode comes from the call-type combo, not from the visible tab, so switching
                // tabs by hand does not change what is sent.
                var callType = GetSimCallType(cbSimApiCallType.SelectedItem.ToString());
                switch (callType)
                {
                    case ApiSimCallType.SendDataPack:
                        var dataPackType = GetSelectedDataPackType();
                        // Creates the request through its assembly by full name, which relies on
                        // the type having a public parameterless constructor.
                        var dataPackInstance = dataPackType.Assembly.CreateInstance(dataPackType.FullName);
                        // Each row was added by AppendDataPackToDgv for one described public
                        // property, so the name cell identifies the property to set.
                        foreach (DataGridViewRow row in dgvApiDataPackView.Rows)
                        {
                            var filedName = row.Cells[dgvColFieldName.Index].Value.ToString();
                            var fieldVal = row.Cells[dgvColFieldVal.Index].Value as string;

                            var prop = dataPackType.GetProperty(filedName);
                            object realVal = fieldVal;
                            // A blank value cell becomes the type's default, for example 0 for
                            // Int32, or null for a reference type such as String.
                            if (string.IsNullOrWhiteSpace(fieldVal))
                            {
                                if (prop.PropertyType.IsValueType)
                                {
                                    realVal = Activator.CreateInstance(prop.PropertyType);
                                }
                                else
                                {
                                    realVal = null;
                                }
                            }
                            else
                            {
                                // Non-blank text is converted to the property type, so "12"
                                // becomes 12 for an Int32; text that cannot convert throws and
                                // ends in the catch below.
                                realVal = Convert.ChangeType(fieldVal, prop.PropertyType);
                            }

                            prop.SetValue(dataPackInstance, realVal);
                        }

                        // Newtonsoft serializes every public property of the instance, so the JSON
                        // body holds defaults for fields left blank.
                        postData = Newtonsoft.Json.JsonConvert.SerializeObject(dataPackInstance);
                        break;
                    case ApiSimCallType.SendJsonData:
                        // The typed text is posted as is after trimming; it is not parsed or
                        // checked as JSON here.
                        postData = rtbSendJsonData.Text.Trim();
                        break;
                    default:
                        // The method does not return here, so an empty body is still posted after
                        // the message.
                        postData = string.Empty;
                        MessageBox.Show(string.Format(Common.Resource.Resource1.datapackTypeNotExist, cbSimApiCallType.SelectedText));
                        Common.LogFile.LogErr(string.Format("DBWB调试工具模拟api数据遇到意外调用类型: {0}", callType));
                        break;
                }

                string receiveData = string.Empty;
                var asyncReceiveTask = new Task(() =>
                {
                    // The closure writes receiveData on a pool thread; the UI reads it only after
                    // this task has completed.
                    receiveData = Common.Helper.HttpHelper.HttpPostToJsWeb(serverUrl, postData, "application/json");
                });
                asyncReceiveTask.Start();

                // On timeout only the notice is shown; the post keeps running and its later result
                // is never displayed. A post that fails within the wait is awaited again so its
                // exception reaches the catch below.
                if (await Task.WhenAny(asyncReceiveTask, Task.Delay(2500)) != asyncReceiveTask)
                {
                    AppendReceiveText(Common.Resource.Resource.waitTimeoutNoResult);
                }
                else
                {
                    await asyncReceiveTask;
                    // The await rethrows a failure from the post, and only a completed post has
                    // its reply appended.
                    AppendReceiveText(receiveData);
                }
            }
            catch(Exception ex)
            {
                // The user sees only the message text, while the log gets the whole exception,
                // including its stack trace.
                MessageBox.Show(string.Format(Common.Resource.Resource1.happenErrFormatTip, ex.Message));
                Common.LogFile.LogErr(string.Format("DBWB调试工具模拟api数据发送异常: {0}", ex));
            }
        }

        /// <summary>
        /// 用例调用类型下拉框选择改变回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSimApiCallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only SendDataPack shows the data-pack combo, since that choice applies only when a
            // request object is built from the grid.
            var callType = GetSimCallType(cbSimApiCallType.SelectedItem.ToString());
            switch (callType)
            {
                case ApiSimCallType.SendDataPack:
                    cbApiDataPackType.Visible = true;
                    tcSendData.SelectedTab = tpSendApiData;
                    break;
                case ApiSimCallType.SendJsonData:
                    cbApiDataPackType.Visible = false;
                    tcSendData.SelectedTab = tpSendJsonData;
                    break;
                default:
                    cbApiDataPackType.Visible = false;
                    MessageBox.Show(string.Format(Common.Resource.Resource1.DonotExist, cbSimApiCallType.SelectedText));
                    Common.LogFile.LogErr(string.Format("DBWB调试工具模拟api数据遇到意外调用类型: {0}", callType));
                    break;
            }
        }

        /// <summary>
        /// 数据包类型下拉框改变回调方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbApiDataPackType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var packType = GetSelectedDataPackType();
            // Null means no registered type's stripped name matches the selected text, so the grid
            // is left unchanged.
            if (packType == null)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.datapackTypeNotExist, cbApiDataPackType.SelectedItem));
                return;
            }

            // Clearing first means the grid only holds the current type's fields, and any values
            // already typed are discarded.
            dgvApiDataPackView.Rows.Clear();
            AppendDataPackToDgv(packType);
        }

        /// <summary>
        /// 将数据包类型中带描述的公共属性添加到表格
        /// </summary>
        /// <param name="packType"></param>
        private void AppendDataPackToDgv(Type packType)
        {
            // Only public instance properties carrying a DescriptionAttribute declared on them get
            // a row; the attribute lookup does not search inherited declarations.
            foreach (PropertyInfo prop in packType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                var descAttr = prop.GetCustomAttribute(typeof(DescriptionAttribute), false) as DescriptionAttribute;
                if (descAttr == null) continue;

                string fieldName = prop.Name;
                // PropertyType.Name gives the short CLR name, such as "String" or "Int32".
                string fieldType = prop.PropertyType.Name;
                string fieldRemark = descAttr.Description;

                int rowIndex = dgvApiDataPackView.Rows.Add();
                dgvApiDataPackView.Rows[rowIndex].Cells[dgvColFieldName.Index].Value = fieldName;
                dgvApiDataPackView.Rows[rowIndex].Cells[dgvColFieldType.Index].Value = fieldType;
                // The value cell is left empty, so an untouched row is sent as the property's
                // default.
                dgvApiDataPackView.Rows[rowIndex].Cells[dgvColFieldRemark.Index].Value = fieldRemark;
            }
        }

        /// <summary>
        /// 添加接收到的数据
        /// </summary>
        /// <param name="text"></param>
        private void AppendReceiveText(string text, bool autoScroll = true)
        {
            // A newline is added only between entries, so the box never starts with a blank line.
            if (!string.IsNullOrEmpty(rtbReceiveData.Text))
            {
                rtbReceiveData.Text += Environment.NewLine;
            }
            // Each entry is prefixed with the local time in year/month/day hour:minute:second
            // form, and the whole Text is reassigned on every append.
            rtbReceiveData.Text += string.Format("[{0:yyyy/MM/dd HH:mm:ss}] {1}", DateTime.Now, text);
            if (autoScroll)
            {
                // Moving the caret to the end before ScrollToCaret keeps the newest entry in view.
                rtbReceiveData.SelectionStart = rtbReceiveData.Text.Length;
                rtbReceiveData.ScrollToCaret();
            }
        }

        /// <summary>
        /// 获取服务器Url
        /// </summary>
        /// <returns></returns>
        private string GetServerUrl(string ip, int port)
        {
            return string.Format("http://{0}:{1}/", ip, port);
        }

        /// <summary>
        /// 获取当前选择的数据包类型
        /// </summary>
        /// <returns></returns>
        private Type GetSelectedDataPackType()
        {
            Type instance = null;
            foreach (Type item in CallDataPackList)
            {
                // Linear search with the same "`1" strip as InitView; the first match wins and
                // null is returned when none matches.
                if (item.Name.Replace("`1", "") == cbApiDataPackType.SelectedItem.ToString())
                {
                    instance = item;
                    break;
                }
            }

            return instance;
        }
    }
}
