using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using DravoTor.ApiTypes;
using DravoTor.ExternalInteract;
using DravoTor.WndForm;

namespace DravoTor
{
    /// <summary>
    /// The main window: the log panel, the run state with its Start and Stop buttons, the settings
    /// (loaded when the window opens, saved when it closes) and the remote-control API listener.
    /// </summary>
    public partial class MainFrom : Form
    {
        private static volatile RunState _curState = RunState.Standby;
        private static readonly object _stateLock = new object();

        /// <summary>
        /// The run state, read by the API listener's threads.
        /// </summary>
        public static RunState CurState => _curState;

        private readonly string[] _args;
        private SystemConfig _sysConfig;
        private OutPut _outPut;

        private RichTextBox richTextBoxOutput;
        private ContextMenuStrip contextMenuOutput;
        private Button btnStart;
        private Button btnStop;
        private Button btnSettings;
        private Button btnTimePeriod;
        private Button btnApiSettings;
        private Button btnApiDebug;
        private Label lblState;
        private FlowLayoutPanel panelButtons;

        public MainFrom(string[] args)
        {
            _args = args ?? new string[0];
            InitializeComponent();
            Load += MainFrom_Load;
            FormClosing += MainFrom_FormClosing;
        }

        private void InitializeComponent()
        {
            richTextBoxOutput = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White, Name = "richTextBoxOutput" };
            contextMenuOutput = new ContextMenuStrip();
            btnStart = new Button { Text = "Start", AutoSize = true, Name = "btnStart" };
            btnStop = new Button { Text = "Stop", AutoSize = true, Name = "btnStop" };
            btnSettings = new Button { Text = Common.Resource.Resource.paramSet, AutoSize = true, Name = "btnSettings" };
            btnTimePeriod = new Button { Text = Common.Resource.Resource.addPeriod, AutoSize = true, Name = "btnTimePeriod" };
            btnApiSettings = new Button { Text = Common.Resource.Resource.ApiCallSettings, AutoSize = true, Name = "btnApiSettings" };
            btnApiDebug = new Button { Text = Common.Resource.Resource.PELVITOSimApiCallTool, AutoSize = true, Name = "btnApiDebug" };
            lblState = new Label { AutoSize = true, Name = "lblState", Padding = new Padding(0, 6, 0, 0) };
            panelButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Name = "panelButtons" };
            panelButtons.Controls.AddRange(new Control[] { btnStart, btnStop, btnSettings, btnTimePeriod, btnApiSettings, btnApiDebug, lblState });
            btnStart.Click += (s, e) => StartExport(new ErrorStateInfo());
            btnStop.Click += (s, e) => StopExport(false, new ErrorStateInfo());
            btnSettings.Click += btnSettings_Click;
            btnTimePeriod.Click += btnTimePeriod_Click;
            btnApiSettings.Click += btnApiSettings_Click;
            btnApiDebug.Click += (s, e) => new ReportApiDebugWnd().Show(this);

            Controls.Add(richTextBoxOutput);
            Controls.Add(panelButtons);
            richTextBoxOutput.ContextMenuStrip = contextMenuOutput;
            ClientSize = new Size(900, 560);
            Text = "DravoTor";
            Name = "MainFrom";
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void MainFrom_Load(object sender, EventArgs e)
        {
            _sysConfig = SystemConfig.LoadConfig();
            BTS.RefreshLanguage(_sysConfig.Language);

            // The flush thread of OutPut ends for good if the box has no handle yet, so it is made here.
            _outPut = new OutPut(richTextBoxOutput, "DravoTor");
            contextMenuOutput.Items.Add("Copy", null, _outPut.MenuItemOutputCopy_Click);
            contextMenuOutput.Items.Add("Clear", null, _outPut.MenuItemOutputClear_Click);
            contextMenuOutput.Items.Add("Save...", null, _outPut.StripMenuItemOutputSave_Click);
            contextMenuOutput.Items.Add("History log", null, _outPut.MenuItemViewHistoryLog_Click);

            _outPut.SendTip(Common.Log.Leaver.BussinessLogic, $"DravoTor started ({string.Join(" ", _args)})");
            ReportApiServer.StartListenServer(StartExport, StopExport, _outPut, _sysConfig);
            ShowState();
        }

        private void MainFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReportApiServer.StopListenServer();
            SystemConfig.SaveConfig(_sysConfig);
        }

        /// <summary>
        /// The export settings, behind the password; they can be changed only in Standby. The result
        /// is copied into the one settings object that the API also holds.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            UserLogin login = new UserLogin { SysCofig = _sysConfig };
            if (login.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            ExportSetWnd wnd = new ExportSetWnd { SysCofig = _sysConfig.Clone(), EnableEdit = CurState == RunState.Standby, SoftwareName = "DravoTor" };
            if (wnd.ShowDialog(this) == DialogResult.OK || wnd.IsImport)
            {
                wnd.SysCofig.Clone(_sysConfig);
                SystemConfig.SaveConfig(_sysConfig);
            }
        }

        private void btnTimePeriod_Click(object sender, EventArgs e)
        {
            TimePeriod dlg = new TimePeriod(_sysConfig, CurState == RunState.Standby);
            dlg.PeriodList.AddRange(_sysConfig.ExportTimePeriod);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _sysConfig.ExportTimePeriod = new List<Tuple<DateTime, DateTime>>(dlg.PeriodList);
                SystemConfig.SaveConfig(_sysConfig);
            }
        }

        private void btnApiSettings_Click(object sender, EventArgs e)
        {
            if (new ReportApiCallSettings(_sysConfig.ReportApiSettings, CurState == RunState.Standby).ShowDialog(this) == DialogResult.OK)
            {
                SystemConfig.SaveConfig(_sysConfig);
            }
        }

        /// <summary>
        /// Starts the export; only from Standby. The API calls it on a pool thread.
        /// </summary>
        private bool StartExport(ErrorStateInfo errInfo)
        {
            try
            {
                lock (_stateLock)
                {
                    if (_curState != RunState.Standby)
                    {
                        errInfo.ErrorState = ErrorStateInfo.ErrorCode.StateNotAllowStart;
                        return false;
                    }
                    _curState = RunState.Starting;
                }
                ShowState();
                SystemConfig.SaveConfigByini(_sysConfig, Path.Combine(BTS.ConfigDir(), "DravoTor.iconf"), errInfo);
                if (errInfo.ErrorState != ErrorStateInfo.ErrorCode.None)
                {
                    errInfo.ErrorState = ErrorStateInfo.ErrorCode.StartExportSaveConfFail;
                    SetState(RunState.Standby);
                    return false;
                }
                SetState(RunState.Running);
                return true;
            }
            catch (Exception ex)
            {
                errInfo.ErrorState = ErrorStateInfo.ErrorCode.StartExportExcept;
                LogFile.LogErr(ex.ToString());
                SetState(RunState.Standby);
                return false;
            }
        }

        /// <summary>
        /// Stops the export; only from Running. bRemote is true when the API asks.
        /// </summary>
        private bool StopExport(bool bRemote, ErrorStateInfo errInfo)
        {
            try
            {
                lock (_stateLock)
                {
                    if (_curState != RunState.Running)
                    {
                        errInfo.ErrorState = ErrorStateInfo.ErrorCode.StateNotAllowStop;
                        return false;
                    }
                    _curState = RunState.Standby;
                }
                ShowState();
                return true;
            }
            catch (Exception ex)
            {
                errInfo.ErrorState = ErrorStateInfo.ErrorCode.StopExportExcept;
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        private void SetState(RunState state)
        {
            _curState = state;
            ShowState();
        }

        /// <summary>
        /// Shows the state in the window and the log; callable from any thread.
        /// </summary>
        private void ShowState()
        {
            RunState state = _curState;
            _outPut?.SendTip(Common.Log.Leaver.BussinessLogic, $"{Common.Resource.Resource.sysState}: {state}");
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            BeginInvoke(new Action(() =>
            {
                lblState.Text = $"{Common.Resource.Resource.sysState}: {state}";
                btnStart.Enabled = state == RunState.Standby;
                btnStop.Enabled = state == RunState.Running;
            }));
        }
    }
}
