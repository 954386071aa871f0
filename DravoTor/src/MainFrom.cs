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
        private volatile DataProcess _dataProcess;
        private readonly bool _bStartUp;
        private int _nRepeatIndex;
        private bool _bWindowOpen;
        private readonly Timer _timerWindow = new Timer { Interval = 1000 };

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
            // Started with Windows (IsStartUp): DataProcess then waits between retries of a failed start.
            _bStartUp = Array.Exists(_args, a => string.Equals(a, "StartUp", StringComparison.OrdinalIgnoreCase));
            InitializeComponent();
            _timerWindow.Tick += TimerWindow_Tick;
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
            _timerWindow.Start();
            if (_sysConfig.IsOpenToolStartTest || _bStartUp)
            {
                StartExport(new ErrorStateInfo());
            }
        }

        private void MainFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            _timerWindow.Stop();
            _dataProcess?.StopExportThread();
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
        /// Starts the export; only from Standby. The API calls it on a pool thread. The settings
        /// are saved, a new DataProcess checks the environment on its own thread and reports
        /// through StartInitFinish; the state is Starting until then.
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
                _nRepeatIndex = 0;
                _bWindowOpen = false;
                DataProcess dataProcess = new DataProcess(_sysConfig, _outPut, new Common.SysConfigParam(), _bStartUp);
                dataProcess.StartInitFinish += (s, e) => BeginInvokeForm(() => DataProcess_StartInitFinish(dataProcess, s is bool b && b));
                dataProcess.ExportFinish += (s, e) => BeginInvokeForm(() => DataProcess_ExportFinish(dataProcess));
                dataProcess.ExportHisFinish += (s, e) => BeginInvokeForm(() => DataProcess_ExportHisFinish(dataProcess));
                _dataProcess = dataProcess;
                dataProcess.StartExportThread(0);
                return true;
            }
            catch (Exception ex)
            {
                errInfo.ErrorState = ErrorStateInfo.ErrorCode.StartExportExcept;
                LogFile.LogErr(ex.ToString());
                _dataProcess = null;
                SetState(RunState.Standby);
                return false;
            }
        }

        /// <summary>
        /// The environment check is done: on success the export runs (history first when asked),
        /// on failure it is tried again up to RepeatStartCount times, then the state goes back to
        /// Standby.
        /// </summary>
        private void DataProcess_StartInitFinish(DataProcess dataProcess, bool bSuccess)
        {
            if (dataProcess != _dataProcess || _curState != RunState.Starting)
            {
                return;
            }
            if (!bSuccess)
            {
                int.TryParse(_sysConfig.RepeatStartCount, out int nRepeatCount);
                if (_nRepeatIndex < nRepeatCount)
                {
                    _nRepeatIndex++;
                    _outPut.SendTip(Common.Log.Leaver.Warning, $"{Common.Resource.Resource.startexportdata} ({_nRepeatIndex}/{nRepeatCount})");
                    dataProcess.StartExportThread(_nRepeatIndex);
                    return;
                }
                _outPut.SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.StartExportExcept);
                dataProcess.StopExportThread();
                _dataProcess = null;
                SetState(RunState.Standby);
                return;
            }
            if (_sysConfig.IsExportHisData)
            {
                dataProcess.RunHisData();
                if (_sysConfig.ExecuteType == ExportEnum.ExecuteTypes.HisCurr)
                {
                    RunLive(dataProcess);
                }
            }
            else
            {
                RunLive(dataProcess);
            }
            SetState(RunState.Running);
        }

        /// <summary>
        /// The live export: everything at once, or, with a daily window or time periods, the
        /// channel status, device info and upload at once and the test data only inside them
        /// (the window timer opens and closes it).
        /// </summary>
        private void RunLive(DataProcess dataProcess)
        {
            if (!HasExportWindow())
            {
                dataProcess.Run();
                return;
            }
            dataProcess.InitRun();
            _bWindowOpen = IsInExportWindow(DateTime.Now);
            if (_bWindowOpen)
            {
                dataProcess.RunTimer();
            }
            LogWindow();
        }

        /// <summary>
        /// All producers are done and the queues empty (or the history-only export is done).
        /// </summary>
        private void DataProcess_ExportFinish(DataProcess dataProcess)
        {
            if (dataProcess != _dataProcess)
            {
                return;
            }
            dataProcess.StopExportThread();
            _dataProcess = null;
            SetState(RunState.Standby);
        }

        /// <summary>
        /// The history of a history-and-live export is uploaded; the live part goes on.
        /// </summary>
        private void DataProcess_ExportHisFinish(DataProcess dataProcess)
        {
            if (dataProcess == _dataProcess)
            {
                _outPut.SendTip(Common.Log.Leaver.Normal, Common.Resource.Resource.ExportHisTestDataFinish);
            }
        }

        /// <summary>
        /// Whether the test-data export is limited to the daily window (IsTimeRangeStart, StartTime
        /// to StopTime) or to the time periods (ExportTimePeriod).
        /// </summary>
        private bool HasExportWindow()
        {
            return (_sysConfig.IsTimeRangeStart && _sysConfig.GetAwaitRunTime() > 0)
                || (_sysConfig.ExportTimePeriod != null && _sysConfig.ExportTimePeriod.Count > 0);
        }

        /// <summary>
        /// Whether a time of day lies in the daily window (GetAwaitRunTime seconds from StartTime,
        /// across midnight when StopTime is earlier) or in one of the time periods.
        /// </summary>
        private bool IsInExportWindow(DateTime now)
        {
            TimeSpan time = now.TimeOfDay;
            if (_sysConfig.IsTimeRangeStart && DateTime.TryParse(_sysConfig.StartTime, out DateTime start))
            {
                double dSinceStart = (time - start.TimeOfDay).TotalSeconds;
                if (dSinceStart < 0)
                {
                    dSinceStart += 24 * 60 * 60;
                }
                if (dSinceStart < _sysConfig.GetAwaitRunTime())
                {
                    return true;
                }
            }
            foreach (Tuple<DateTime, DateTime> period in _sysConfig.ExportTimePeriod ?? new List<Tuple<DateTime, DateTime>>())
            {
                TimeSpan from = period.Item1.TimeOfDay;
                TimeSpan to = period.Item2.TimeOfDay;
                bool bIn = from <= to ? time >= from && time < to : time >= from || time < to;
                if (bIn)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Once a second while Running with a window: the test-data export starts when a window
        /// opens (RunTimer) and stops when it closes (StopExportDataThread).
        /// </summary>
        private void TimerWindow_Tick(object sender, EventArgs e)
        {
            DataProcess dataProcess = _dataProcess;
            if (dataProcess == null || _curState != RunState.Running || !HasExportWindow())
            {
                return;
            }
            bool bOpen = IsInExportWindow(DateTime.Now);
            if (bOpen == _bWindowOpen)
            {
                return;
            }
            _bWindowOpen = bOpen;
            if (bOpen)
            {
                dataProcess.RunTimer();
            }
            else
            {
                dataProcess.StopExportDataThread();
            }
            LogWindow();
        }

        private void LogWindow()
        {
            string strWindow = _bWindowOpen
                ? $"test data export window open ({_sysConfig.GetAwaitRunTime()} s a day)"
                : $"test data export window closed ({_sysConfig.GetAwaitFreeTime()} s a day)";
            _outPut.SendTip(Common.Log.Leaver.BussinessLogic, strWindow);
        }

        /// <summary>
        /// Stops the export; only from Starting or Running. bRemote is true when the API asks.
        /// </summary>
        private bool StopExport(bool bRemote, ErrorStateInfo errInfo)
        {
            try
            {
                lock (_stateLock)
                {
                    if (_curState != RunState.Running && (bRemote || _curState != RunState.Starting))
                    {
                        errInfo.ErrorState = ErrorStateInfo.ErrorCode.StateNotAllowStop;
                        return false;
                    }
                    _curState = RunState.Standby;
                }
                DataProcess dataProcess = _dataProcess;
                _dataProcess = null;
                dataProcess?.StopExportThread();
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

        /// <summary>
        /// Runs an action on the window's thread; the export's events come on its worker threads.
        /// </summary>
        private void BeginInvokeForm(Action action)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            BeginInvoke(action);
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
                btnStop.Enabled = state == RunState.Running || state == RunState.Starting;
            }));
        }
    }
}
