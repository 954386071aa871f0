/*
 * Exports battery-test data and device information to a configured SQL Server, TDengine, MongoDB
 * or web-service target, and manages the threads and timer that drive it. StartExportThread runs a
 * background check of the connection, database and web service, then raises StartInitFinish with
 * the result. Run, RunTimer or RunHisData then starts the upload thread and the export threads,
 * whose running state the two ThreadIsRun methods report. The per-channel dictionaries and the
 * upload lists are shared state, reset at each start. The DevInfo export methods gather rows into
 * caller-owned buffers and hand them to the upload routines in batches of 500.
 */
using Common;
using Common.Nda.Curve;
using MongoDB.Bson;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// Each entry pairs export metadata with a head or table string and its pending rows.
        /// </summary>
        private List<Tuple<ExportDataInfo, string, List<string>>> _listUploadSql = new List<Tuple<ExportDataInfo, string, List<string>>>();      //批量上传Sql
        private List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> _listUploadSqlServer = new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();     //批量上传SqlServer


        private List<Tuple<ExportDataInfo, string, string, List<object>>> _listUploadMongo = new List<Tuple<ExportDataInfo, string, string, List<object>>>();    //批量上传Mongo
        private List<Tuple<ExportDataInfo, string, List<string>>> _listUploadSqlTDengine = new List<Tuple<ExportDataInfo, string, List<string>>>();      //批量上传TDengine
        private List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> _listUploadInterface = new List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>>();      //批量上传接口
        /// <summary>
        /// Lock object for the shared upload lists above.
        /// </summary>
        private object _lockUploadData = new object();
        /// <summary>
        /// Each history export task pairs a key string with the channel test data it covers; the
        /// list is replaced with an empty one at every environment check.
        /// </summary>
        private List<Tuple<string, List<ChlTestData>>> _listHisExportTask = new List<Tuple<string, List<ChlTestData>>>();   //历史导出任务
        #region 上传参数
        private SystemConfig _sysConfig = new SystemConfig();                  //系统配置文件
        private Common.SysConfigParam _sysConfigParm = new Common.SysConfigParam();     //系统内部配置

        /// <summary>
        /// Filled from Dns.GetHostName in the constructor and again at every environment check; the
        /// SqlServer temp table names below are built from it.
        /// </summary>
        string strHostName = String.Empty;      //设备名/主机名
        string strLocalIp = String.Empty;       //本机Ip
        #endregion

        /// <summary>
        /// Web service helpers keyed by an integer.
        /// </summary>
        private Dictionary<int, WebServiceHelper> _dicWebSrv = new Dictionary<int, WebServiceHelper>();
        #region 测试数据相关参数
        /// <summary>
        /// Replaced with empty dictionaries by RunThreadCheckStartEnvironment and by RunTimer, so
        /// channel progress is not carried from one run into the next.
        /// </summary>
        private Dictionary<string, ExportInfo> _dicTestDataChlInfo = new Dictionary<string, ExportInfo>();     //存储当前上传测试数据的通道过程信息 key: LocalDevice_LocalPort_DevId_ChlId_JobId_TestId  v时间
        private Dictionary<string, uint> _dicExportChlTestId = new Dictionary<string, uint>();                 //存储用于导出的通道对应的TestID key: localDev_LocalPort_DevId_ChlId   Value : TestId
        private Dictionary<string, ExportReq> _dicExportChlReqId = new Dictionary<string, ExportReq>();        //存储用于导出的最新测试对应的操作Key: LocalDevice_LocalPort_DevId_ChlId  v:.Req.RetReq.ReqID;
        private Dictionary<string, Tuple<uint, CycleParam>> _dicChlLastCycle = new Dictionary<string, Tuple<uint, CycleParam>>();    //记录通道最近的cycle信息
        private Dictionary<string, int> _dicChlModify = new Dictionary<string, int>();                        //记录Cycle修改状态的map :Key localDev_LocalPort_DevId_ChlId_TestId; Value State (0 初始化 1 修改 2 正在写入)
        #endregion
        #region 辅助通道导出字段数据  给添加字段用的
        /// <summary>
        /// For each export kind, one map gives the field names and one gives the data types. The
        /// DevInfo export methods fall back to String for a field missing from the type map, and to
        /// untyped values when the map is empty.
        /// </summary>
        private Dictionary<ExportEnum.ChlStatus, string> m_DicChlStatusExport = new Dictionary<ExportEnum.ChlStatus, string>();
        private Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes> m_DicChlStatusDataType = new Dictionary<ExportEnum.ChlStatus, ExportEnum.DataTypes>();

        private Dictionary<ExportEnum.StepSet, string> m_DicStepSetExport = new Dictionary<ExportEnum.StepSet, string>();
        private Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes> m_DicStepSetDataType = new Dictionary<ExportEnum.StepSet, ExportEnum.DataTypes>();

        private Dictionary<ExportEnum.DfType, string> m_DicCycleExport = new Dictionary<ExportEnum.DfType, string>();
        private Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> m_DicCycleDataType = new Dictionary<ExportEnum.DfType, ExportEnum.DataTypes>();
        private Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> m_DicCycleAuxDataType = new Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>>();

        private Dictionary<ExportEnum.DfType, string> m_DicStepExport = new Dictionary<ExportEnum.DfType, string>();
        private Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> m_DicStepDataType = new Dictionary<ExportEnum.DfType, ExportEnum.DataTypes>();
        private Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> m_DicStepAuxDataType = new Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>>();

        private Dictionary<ExportEnum.DfType, string> m_DicRecordExport = new Dictionary<ExportEnum.DfType, string>();
        private Dictionary<ExportEnum.DfType, ExportEnum.DataTypes> m_DicRecordDataType = new Dictionary<ExportEnum.DfType, ExportEnum.DataTypes>();
        private Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> m_DicRecordAuxDataType = new Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>>();

        private Dictionary<ExportEnum.Log, string> m_DicLogExport = new Dictionary<ExportEnum.Log, string>();
        private Dictionary<ExportEnum.Log, ExportEnum.DataTypes> m_DicLogDataType = new Dictionary<ExportEnum.Log, ExportEnum.DataTypes>();

        private Dictionary<ExportEnum.DevInfo, string> m_DicDevInfoExport = new Dictionary<ExportEnum.DevInfo, string>();
        private Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes> m_DicDevInfoDataType = new Dictionary<ExportEnum.DevInfo, ExportEnum.DataTypes>();

        private Dictionary<uint, ExportEnum.DevStatus> m_DicDevStatus = new Dictionary<uint, ExportEnum.DevStatus>();
        private Dictionary<uint, ExportEnum.UpdateDevInfoParam> m_DicDevInfoParam = new Dictionary<uint, ExportEnum.UpdateDevInfoParam>();

        /// <summary>
        /// Holds every aux data type with its calc types, for building headers.
        /// </summary>
        private Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>> m_DicAllAuxDataType = new Dictionary<ExportEnum.AuxDataType, List<ExportEnum.AuxDataCalcType>>();  //用于添加Header

        #endregion

        /// <summary>
        /// SysCofig and SysCofigParm give direct access to the objects passed to the constructor,
        /// not copies.
        /// </summary>
        public SystemConfig SysCofig { get => _sysConfig; set => _sysConfig = value; }
        public Common.SysConfigParam SysCofigParm { get => _sysConfigParm; set => _sysConfigParm = value; }
        public OutPut outPut { get => _outPut; set => _outPut = value; }

        private Dictionary<string, string> m_WebDicRequest = new Dictionary<string, string>();     //用于接口拼接上传请求的json

        /// <summary>
        /// Keyed by export data type, each entry holds a message string and a DateTime.
        /// </summary>
        private Dictionary<ExportEnum.ExportDataType, Tuple<string, DateTime>> _dicErrLog = new Dictionary<ExportEnum.ExportDataType, Tuple<string, DateTime>>();
        private Dictionary<string, string> dicEndTime = new Dictionary<string, string>();        //结束时间

        /// <summary>
        /// Flags for the two phases of a history export; RunHisData and the environment check set
        /// both to false before a new run.
        /// </summary>
        public bool IsGetHisDataFinish { get => _isGetHisDataFinish; set => _isGetHisDataFinish = value; }
        public bool IsUploadHisDataFinish { get => _isUploadHisDataFinish; set => _isUploadHisDataFinish = value; }

        #region SqlServer临时表名
        /// <summary>
        /// Each name appends the host name with every run of characters that are not letters or
        /// digits removed, so each machine gets its own table names. For example, a host named
        /// "LAB-PC 01" gives "TempChlStatus_LABPC01". The names are rebuilt on each read, so they
        /// follow any later change to strHostName.
        /// </summary>
        private string _sqlServerChlStatusTemp { get => "TempChlStatus_" + Regex.Replace(strHostName, "[^\\p{L}\\p{N}]+", ""); }
        private string _sqlServerCycleTemp { get => "TempCycle_" + Regex.Replace(strHostName, "[^\\p{L}\\p{N}]+", ""); }
        private string _sqlServerStepTemp { get => "TempStep_" + Regex.Replace(strHostName, "[^\\p{L}\\p{N}]+", ""); }
        private string _sqlServerRecordTemp { get => "TempRecord_" + Regex.Replace(strHostName, "[^\\p{L}\\p{N}]+", ""); }
        private string _sqlServerStepSetTemp { get => "TempStepSet_" + Regex.Replace(strHostName, "[^\\p{L}\\p{N}]+", ""); }
        private string _sqlServerLogTemp { get => "TempLog_" + Regex.Replace(strHostName, "[^\\p{L}\\p{N}]+", ""); }
        private string _sqlServerDevInfoTemp { get => "TempDevInfo_" + Regex.Replace(strHostName, "[^\\p{L}\\p{N}]+", ""); }
        #endregion

        /// <summary>
        /// bStartUp is kept in _isStartUp, which allows the two-minute retry delay when the
        /// environment check fails.
        /// </summary>
        public DataProcess(SystemConfig sysConf, OutPut item, Common.SysConfigParam sysConfigParam, bool bStartUp)
        {
            // Any exception here is only logged, so the object is still built, with whatever
            // fields were set before the failure.
            try
            {
                _sysConfig = sysConf;
                _sysConfigParm = sysConfigParam;
                _outPut = item;
                _dicErrLog = new Dictionary<ExportEnum.ExportDataType, Tuple<string, DateTime>>();

                _isStartUp = bStartUp;
                // These are static settings on the shared MySQL helper, so they apply to every
                // user of that helper in the process, not just to this instance.
                Common.MySqlHelper.DbName = "bts63";        //bts数据库名称:bts63
                Common.MySqlHelper.UserName = "BtsClient";   //bts数据库链接账号: BtsClient
                Common.MySqlHelper.Pwd = "<mysql-password>"; //bts数据库链接密码
                strHostName = Dns.GetHostName();
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        #region 外部可调函数
        /// <summary>
        /// 判断数据导出线程是否运行
        /// </summary>
        /// <returns></returns>
        public bool ExportDataThreadIsRun()
        {
            // The history thread counts only while the history export option is on; the live
            // export thread counts in every case.
            try
            {
                if((_sysConfig.IsExportHisData
                    && _threadExportHisData != null && _threadExportHisData.IsAlive))
                {
                    return true;
                }
                if((_threadExportData != null && _threadExportData.IsAlive))
                {
                    return true;
                }
                return false;
            }
            catch(Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 判断线程是否运行
        /// </summary>
        /// <returns></returns>
        public bool ExportThreadIsRun()
        {
            try
            {
                // The upload thread is not among these five, so this returns false while only the
                // upload thread is alive.
                if ((_threadExportData != null && _threadExportData.IsAlive)
                || (_threadExportChlStatus != null && _threadExportChlStatus.IsAlive)
                || (_threadExportDevInfo != null && _threadExportDevInfo.IsAlive)
                || (_threadCheckStart != null && _threadCheckStart.IsAlive)
                || (_threadExportHisData != null && _threadExportHisData.IsAlive))
                {
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 启动数据导出线程
        /// </summary>
        public void StartExportThread(int nRepeatIndex = 0)
        {
            try
            {
                // The check runs on its own background thread so the caller is not blocked, and
                // the thread does not keep the process alive on exit. nRepeatIndex is passed boxed
                // and unboxed again in RunThreadCheckStartEnvironment.
                _threadCheckStart = new Thread(new ParameterizedThreadStart(RunThreadCheckStartEnvironment));
                _threadCheckStart.IsBackground = true;
                _threadCheckStart.Start(nRepeatIndex);
            }
            catch (Exception exp )
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        #endregion

        #region 初始化变量
        /// <summary>
        /// 刷新语言 - 根据软件当前语言
        /// </summary>
        private void RefreshLanguage()
        {
            BTS.RefreshLanguage(_sysConfig.Language);
        }
        #endregion

        #region 启动流程
        /// <summary>
        /// 启动检查各项配置
        /// </summary>
        private void RunThreadCheckStartEnvironment(object obj)
        {
            // Sets the resource language before any tip text is read from the resources.
            RefreshLanguage();
            // Set to true only after all three checks pass; the finally block reports this value.
            bool bFlag = false;
            int nRepeatIndex = 0;        //重试次数
            try
            {
                // A null or non-int argument leaves the retry index at 0.
                if (obj != null && obj is int)
                {
                    nRepeatIndex = (int)obj;
                }
                strHostName = Dns.GetHostName();     //设备名/主机名
                // Per-run state is cleared before the checks so a restart begins with empty
                // channel progress and history task lists.
                _dicTestDataChlInfo = new Dictionary<string, ExportInfo>();     //存储当前上传测试数据的通道过程信息 key: LocalDevice_LocalPort_DevId_ChlId_JobId_TestId  v时间
                _dicExportChlReqId = new Dictionary<string, ExportReq>();
                _dicChlLastCycle = new Dictionary<string, Tuple<uint, CycleParam>>();
                _listHisExportTask = new List<Tuple<string, List<ChlTestData>>>();
                _isGetHisDataFinish = false;
                _isUploadHisDataFinish = false;
                // The three checks run in order, and each runs only if the one before it passed:
                // server connection, database environment, then web service.
                SendTip(Common.Resource.Resource.startexportdata);        //数据导出服务开始启动
                //1、 检查与数据库的连接
                if (!ConnectServer())
                {
                    // Returning here leaves bFlag false; the finally block still runs and reports
                    // the failure.
                    return;
                }
                //2、 检查数据库环境
                if (!CheckDatabaseEnvironment())
                {
                    return;
                }
                //3、 检查WebService接口
                if (!CheckWebService())
                {
                    return;
                }
                // The two diagnostic print options only raise warning tips here and do not stop
                // the start.
                if (_sysConfig.IsPrintUpload)
                {
                    SendTip(Common.Log.Leaver.info, Common.Resource.Resource.Warninginterface);      //请,谨在设置-->上传诊断中开启诊断设置，否则长期打开page导致文件大小不明增长，影响服务器稳定运行7天后记得关闭！
                }
                if (_sysConfig.IsPrintSql)
                {
                    SendTip(Common.Log.Leaver.info, Common.Resource.Resource.Warningdatabase);       //请,谨在设置-->上传诊断中开启诊断设置，否则长期打开page导致文件大小不明增长，影响服务器稳定运行7天后记得关闭！
                }
                bFlag = true;
                return;
            }
            catch (ThreadAbortException)
            {
                // An abort from StopExportThread lands here; the finally block still raises
                // StartInitFinish with false.
                SendTip(Common.Log.Leaver.info, string.Format(Common.Resource.Resource.endcheckthread));    //检查线程已停止
                return;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("RunThreadCheckStartEnvironment {0}", exp.ToString()));
                return;
            }
            finally
            {
                // The delay applies only to a failed check during a startup launch.
                if (!bFlag && _isStartUp)
                {
                    int nTryCount;
                    // A RepeatStartCount that is not a number parses to 0, which allows no delay.
                    int.TryParse(_sysConfig.RepeatStartCount, out nTryCount);
                    // With RepeatStartCount "3", indexes 0, 1 and 2 wait two minutes before
                    // reporting, and index 3 reports at once.
                    if (nTryCount > 0 && nRepeatIndex < nTryCount)
                    {
                        Thread.Sleep(120000); //间隔两分钟重试
                    }
                }
                // Raised on every path, success or failure, so a listener always learns the
                // outcome; on a delayed failure it fires after the sleep.
                StartInitFinish?.Invoke(bFlag, new EventArgs());

                // Cleared so the running checks above see the check thread as gone.
                _threadCheckStart = null;
            }
        }
        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <returns></returns>
        public bool InitRun()
        {            
            try
            {
                // The debug flag and local IP are read first. The report tables, timer and request
                // map are set up before any thread starts, so the threads see them ready.
                m_IsDebug = GetIsDebug();
                strLocalIp = GetLocalIp();           //获取本机IP
                GetReportExportTable();
                InitTimerExportData();            //初始化定时器
                InitWebDicRequest();            //与接口之前的交互，用于为table取别名              

                // Only for MongoDB are the port and credentials copied onto the static Mongo
                // helper.
                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                {
                    Common.MongoDbHelper.Port = _sysConfig.ExportSql.SqlPort;
                    Common.MongoDbHelper.UserName = _sysConfig.ExportSql.SqlUser;
                    Common.MongoDbHelper.Pwd = _sysConfig.ExportSql.SqlPwd;
                }
                //启动数据上传线程
                if (_uploadData == null || !_uploadData.IsAlive)
                {
                    // A new upload thread starts only when none is alive, so repeated calls do not
                    // run two uploaders on the same lists.
                    _uploadData = new Thread(new ThreadStart(RunThreadUploadData));
                    _uploadData.IsBackground = true;
                    _uploadData.Start();
                }

                // When channel status export is off, its finish flag is set true at once, since no
                // thread will ever set it.
                if (_sysConfig.ExportSql.HasChlStatus)
                {
                    _bUploadChlStatusFinish = false;
                    _threadExportChlStatus = new Thread(new ThreadStart(RunExportChlStatusThread));
                    _threadExportChlStatus.IsBackground = true;
                    _threadExportChlStatus.Start();
                }
                else
                {
                    _bUploadChlStatusFinish = true;
                }

                // Device info follows the same pattern as channel status: its own thread when
                // enabled, otherwise marked finished.
                if (_sysConfig.ExportSql.HasDevInfo)
                {
                    _bUploadDevInfoFinish = false;
                    _threadExportDevInfo = new Thread(new ThreadStart(RunExportDevInfoThread));
                    _threadExportDevInfo.IsBackground = true;
                    _threadExportDevInfo.Start();
                }
                else
                {
                    _bUploadDevInfoFinish = true;
                }

                // Returns true even when one of the setup calls above failed, because each of
                // those catches and logs its own exceptions.
                return true;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 初始化参数启动数据上传线程
        /// </summary>
        /// <returns></returns>
        public bool Run()
        {            
            try
            {
                // The result of InitRun is not checked, so the export thread below starts even if
                // setup failed.
                InitRun();
                //启动TestData导出线程
                if ((_sysConfig.ExportSql.HasStepSet || _sysConfig.ExportSql.HasCycle || _sysConfig.ExportSql.HasStep || _sysConfig.ExportSql.HasRecord || _sysConfig.ExportSql.HasLog || _sysConfig.ExportSql.HasDevInfo))
                {
                    // Unlike RunTimer, Run also starts the test data thread when device info is
                    // the only export option enabled.
                    _bUploadTestDataFinish = false;
                    _threadExportData = new Thread(new ThreadStart(RunExportDataThread));
                    _threadExportData.IsBackground = true;
                    _threadExportData.Start();
                }
                else
                {
                    _bUploadTestDataFinish = true;
                }
                return true;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 定时启动数据上传线程
        /// </summary>
        /// <returns></returns>
        public bool RunTimer()
        {
            try
            {
                // A timed run clears channel progress first, so each timed pass starts with empty
                // per-channel state.
                _dicTestDataChlInfo = new Dictionary<string, ExportInfo>();     //存储当前上传测试数据的通道过程信息 key: LocalDevice_LocalPort_DevId_ChlId_JobId_TestId  v时间
                _dicExportChlReqId = new Dictionary<string, ExportReq>();
                _dicChlLastCycle = new Dictionary<string, Tuple<uint, CycleParam>>();  //记录通道最近的cycle信息
                //启动TestData导出线程
                if (_sysConfig.ExportSql.HasStepSet || _sysConfig.ExportSql.HasCycle || _sysConfig.ExportSql.HasStep || _sysConfig.ExportSql.HasRecord || _sysConfig.ExportSql.HasLog)
                {
                    // Device info does not count here, so with only HasDevInfo enabled a timed run
                    // starts no thread and marks test data finished.
                    _bUploadTestDataFinish = false;
                    _threadExportData = new Thread(new ThreadStart(RunExportDataThread));
                    _threadExportData.IsBackground = true;
                    _threadExportData.Start();
                }
                else
                {
                    _bUploadTestDataFinish = true;
                }
                return true;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 导出历史数据
        /// </summary>
        /// <returns></returns>
        public bool RunHisData()
        {
            try
            {
                // History export repeats only part of InitRun: no timer, no channel status or
                // device info threads, and no report table setup.
                m_IsDebug = GetIsDebug();
                InitWebDicRequest();            //与接口之前的交互，用于为table取别名              
                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.MongoDB)
                {
                    Common.MongoDbHelper.Port = _sysConfig.ExportSql.SqlPort;
                    Common.MongoDbHelper.UserName = _sysConfig.ExportSql.SqlUser;
                    Common.MongoDbHelper.Pwd = _sysConfig.ExportSql.SqlPwd;
                }
                //启动数据上传线程
                if (_uploadData == null || !_uploadData.IsAlive)
                {
                    _uploadData = new Thread(new ThreadStart(RunThreadUploadData));
                    _uploadData.IsBackground = true;
                    _uploadData.Start();
                }
                //启动TestData导出线程
                if (_sysConfig.ExportSql.HasStepSet ||  _sysConfig.ExportSql.HasCycle || _sysConfig.ExportSql.HasStep || _sysConfig.ExportSql.HasRecord || _sysConfig.ExportSql.HasLog || _sysConfig.ExportSql.HasDevInfo)
                {
                    // All three history flags are reset before the thread starts, so a reader
                    // never sees a finished state left from an earlier run.
                    _isJudgeHisDataFinish = false;
                    _isGetHisDataFinish = false;
                    _isUploadHisDataFinish = false;
                    _threadExportHisData = new Thread(new ThreadStart(RunExportHisDataThread));
                    _threadExportHisData.IsBackground = true;
                    _threadExportHisData.Start();
                }
                else
                {
                    // With nothing to export, only the get-finished flag is set;
                    // _isUploadHisDataFinish keeps its old value.
                    _isGetHisDataFinish = true;
                }
                return true;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        #endregion

        #region 线程停止
        /// <summary>
        /// 导出数据服务停掉之前调用
        /// </summary>
        public void StopExportThread()
        {
            try
            {
                // Threads are aborted in order: the check thread first, then the exporters, then
                // the uploader. The uploader stops last among the threads.
                if (_threadCheckStart != null && _threadCheckStart.IsAlive)
                {
                    _threadCheckStart.Abort();
                }
                if (_threadExportData != null && _threadExportData.IsAlive)
                {
                    _threadExportData.Abort();
                }
                if(_threadExportHisData != null && _threadExportHisData.IsAlive)
                {
                    _threadExportHisData.Abort();
                }
                if (_threadExportChlStatus != null && _threadExportChlStatus.IsAlive)
                {
                    _threadExportChlStatus.Abort();
                }
                if (_threadExportDevInfo != null && _threadExportDevInfo.IsAlive)
                {
                    _threadExportDevInfo.Abort();
                }
                if (_uploadData != null && _uploadData.IsAlive)
                {
                    _uploadData.Abort();
                }
                // Stopping the timer ends the periodic upload flag, so no tick sets it after
                // shutdown.
                if (timerExportData != null)
                {
                    timerExportData.Stop();
                }
                // SqlServer temp tables are dropped only after every thread has been asked to
                // stop.
                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer)
                {
                    DropTempTable();
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 重新获取数据
        /// </summary>
        public void StopExportDataThread()
        {
            try
            {
                // Only the live and history export threads are stopped. The uploader, channel
                // status and device info threads keep running, so the data can be fetched again.
                if (_threadExportData != null && _threadExportData.IsAlive)
                {
                    _threadExportData.Abort();
                }
                if (_sysConfig.IsExportHisData && _threadExportHisData != null && _threadExportHisData.IsAlive)
                {
                    _threadExportHisData.Abort();
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        #endregion


        #region 定时器
        /// <summary>
        /// 定时器----每隔ntimer毫秒，上传一次数据
        /// </summary>
        private void InitTimerExportData()
        {
            try
            {
                // The timer is set up only when timed test data upload is enabled in the config.
                if (!_sysConfig.IsTestDataTimer)
                {
                    return;
                }
                // Set true at once so the first upload does not wait a full interval for the first
                // tick.
                _bUploadTestData = true;
                // The value is used as Timer.Interval, which is in milliseconds; 60000 fires once
                // a minute.
                int ntimer = _sysConfig.GetTestDataTimer();
                if (timerExportData == null)
                {
                    // An existing timer is reused, and only its settings are renewed.
                    timerExportData = new System.Timers.Timer();
                }

                timerExportData.Interval = ntimer;
                timerExportData.AutoReset = true;
                // AutoReset true makes the timer fire each interval rather than once.
                timerExportData.Enabled = true;
                // Each call adds another Elapsed handler to the same timer.
                timerExportData.Elapsed += new ElapsedEventHandler(TestDataTimerUp);
                timerExportData.Start();
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 定时器
        /// </summary>
        private void TestDataTimerUp(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Elapsed runs on a thread-pool thread, so the flag is set under _lockObj, the
                // same lock other threads can take to read it.
                lock (_lockObj)
                {
                    _bUploadTestData = true;
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        #endregion


        #region 功能函数
        /// <summary>
        /// 获取Debug是否开启
        /// </summary>
        /// <returns></returns>
        private bool GetIsDebug()
        {
            try
            {
                // The flag lives in DravoTor.ini under the shared config directory.
                string strConfigPath = Path.Combine(BTS.ConfigDir(), "DravoTor.ini");

                // A missing key reads as the default "0". Only the value 1 turns debug on, so 2 or
                // -1 leave it off.
                int nIntValue = Common.IniFile.ReadInt(strConfigPath, "PELVITO", "DEBUG", "0");
                if (nIntValue == 1)
                {
                    return true;
                }

                return false;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 获取相应参数是否开启
        /// </summary>
        /// <returns></returns>
        private bool GetIsIndex(string index)
        {
            try
            {
                // Reads the same file and section as GetIsDebug, but for any key the caller names.
                string strConfigPath = Path.Combine(BTS.ConfigDir(), "DravoTor.ini");

                // Any key in the PELVITO section counts as on only when its value is exactly 1.
                int nIntValue = Common.IniFile.ReadInt(strConfigPath, "PELVITO", index, "0");
                if (nIntValue == 1)
                {
                    return true;
                }

                return false;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 生成请求——统一用班级 序列号 输出端名称
        /// </summary>
        private void InitWebDicRequest()
        {
            try
            {
                // The map is rebuilt from scratch on each call, so parameters removed from the
                // config do not linger.
                m_WebDicRequest = new Dictionary<string, string>();
                // A null or empty request type list leaves the map empty.
                if (_sysConfig.ExportSql.ListRequestType != null && _sysConfig.ExportSql.ListRequestType.Count > 0)
                {
                    foreach (ExportEnum.RequestParamType requestParamType in _sysConfig.ExportSql.ListRequestType)
                    {
                        // Only parameters that have a non-blank configured value are included; a
                        // missing or blank one is left out of the request.
                        if (_sysConfig.ExportSql.DicRequestParam.ContainsKey(requestParamType) && !string.IsNullOrWhiteSpace(_sysConfig.ExportSql.DicRequestParam[requestParamType]))
                        {
                            // The key is the text form of the parameter type. If two listed types
                            // yield the same text, the later one overwrites the earlier.
                            m_WebDicRequest[ExportEnum.Text(requestParamType)] = _sysConfig.ExportSql.DicRequestParam[requestParamType];
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        #region 设备信息导出
        /// <summary>
        /// 设备信息导出到SqlServer，每500条或最后一条时批量上传
        /// </summary>
        public void ExportDevInfoSqlServer(Common.Device dev, int nIndex, int nCount, string strTableName, DataTable listExportSqlServer)
        {
            try
            {
                // Filled by GetDicValueDevInfoData but not used by the SqlServer path, which takes
                // all its values from the dictionary.
                long lTime;
                // Returns without adding a row when the device gives no values. For the last
                // index, that also skips the final flush, leaving rows in the buffer.
                Dictionary<ExportEnum.DevInfo, string> dicValue = GetDicValueDevInfoData(dev, out lTime, ExportEnum.ExportType.ExportSql);
                if (dicValue == null || dicValue.Count == 0)
                {
                    return;
                }
                List<object> listRow = new List<object>();
                // With no type map, the values go in as strings and the DataTable does the
                // conversion.
                if (m_DicDevInfoDataType == null || m_DicDevInfoDataType.Count <= 0)
                {
                    listRow.AddRange(dicValue.Values);
                }
                else
                {
                    foreach (KeyValuePair<ExportEnum.DevInfo, string> item in dicValue)
                    {
                        // Fields missing from the type map are treated as strings.
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (m_DicDevInfoDataType.ContainsKey(item.Key))
                        {
                            dataType = m_DicDevInfoDataType[item.Key];
                        }
                        // String values are kept as they are, DateTime values are parsed, and a
                        // blank value of any other type becomes 0.
                        if (dataType == ExportEnum.DataTypes.String)
                        {
                            listRow.Add(item.Value);
                        }
                        else if (dataType == ExportEnum.DataTypes.DateTime)
                        {
                            // An unparsable date throws, and the catch below logs it; no row is
                            // added for this device.
                            listRow.Add(DateTime.Parse(item.Value));
                        }
                        else if (string.IsNullOrWhiteSpace(item.Value))
                        {
                            // Example: an empty numeric field becomes the integer 0, not DBNull.
                            listRow.Add(0);
                        }
                        else
                        {
                            // The converter targets the CLR type mapped from the SqlServer type,
                            // so "12.5" for a float column becomes a number.
                            TypeConverter converter = TypeDescriptor.GetConverter(ExportEnum.ToSqlServerDTType(dataType));
                            if (converter.CanConvertFrom(item.Value.GetType()))
                            {
                                listRow.Add(converter.ConvertFrom(item.Value));
                            }
                        }
                    }
                }
                // Rows.Add fills columns by position, so the order of the dictionary values must
                // match the column order of the table.
                listExportSqlServer.Rows.Add(listRow.ToArray());
                // nIndex is zero-based. With nCount 1203 the flushes happen at indexes 499, 999
                // and 1202, giving batches of 500, 500 and 203 rows.
                if ((nIndex + 1) % 500 == 0 || nIndex == nCount - 1)
                {
                    // The rows are copied before the buffer is cleared, so the upload gets its own
                    // data while the caller's table keeps its schema for the next rows.
                    DataTable dtUpload = listExportSqlServer.Copy();
                    listExportSqlServer.Clear();
                    List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> listUpload = new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();
                    listUpload.Add(new Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>(new ExportDataInfo(), strTableName, dtUpload, ExportEnum.ExportDataType.DevInfo));
                    // Each batch is sent right away in a one-item list with empty export metadata,
                    // typed as DevInfo.
                    UploadDataToSqlSqlServer(listUpload, false);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 设备信息导出到TDengine，每500条或最后一条时批量上传
        /// </summary>
        public void ExportDevInfoTDengine(Common.Device dev, int nIndex, int nCount, string strSqlHead, Dictionary<string, List<string>> listExportTDengine)
        {
            try
            {
                // Here lTime becomes the first value in every tuple.
                long lTime;
                Dictionary<ExportEnum.DevInfo, string> dicValue = GetDicValueDevInfoData(dev, out lTime, ExportEnum.ExportType.ExportSql);
                if (dicValue == null || dicValue.Count == 0)
                {
                    return;
                }
                // These two fields are removed, so the tuple holds the time followed only by the
                // remaining fields.
                dicValue.Remove(ExportEnum.DevInfo.Device_Code);
                dicValue.Remove(ExportEnum.DevInfo.PC_Name);
                string strValues = string.Empty;
                // With no type map, every value is quoted and inner quotes are doubled, and a null
                // becomes ''. For example, time 5 with values O'Neil and A1 gives
                // 5,'O''Neil','A1'.
                if (m_DicDevInfoDataType == null || m_DicDevInfoDataType.Count <= 0)
                {
                    strValues = string.Format("{0},'{1}'", lTime, string.Join("','", dicValue.Values.Select(v => (v ?? string.Empty).Replace("'", "''")).ToList()));
                }
                else
                {
                    // With a type map, each field is formatted by its type. Order follows the
                    // dictionary, matching the column list in strSqlHead.
                    List<string> listValue = new List<string>();
                    listValue.Add(lTime.ToString());
                    foreach (KeyValuePair<ExportEnum.DevInfo, string> item in dicValue)
                    {
                        // Fields missing from the type map are treated as strings.
                        ExportEnum.DataTypes dataType = ExportEnum.DataTypes.String;
                        if (m_DicDevInfoDataType.ContainsKey(item.Key))
                        {
                            dataType = m_DicDevInfoDataType[item.Key];
                        }
                        if (dataType == ExportEnum.DataTypes.String)
                        {
                            string strValue = item.Value.Replace("'", "''");
                            listValue.Add("'" + strValue + "'");
                        }
                        else if (dataType == ExportEnum.DataTypes.DateTime)
                        {
                            // Dates are passed on as quoted text, not parsed, so TDengine reads
                            // the string.
                            listValue.Add("'" + (item.Value ?? string.Empty).Replace("'", "''") + "'");
                        }
                        else if (string.IsNullOrWhiteSpace(item.Value))
                        {
                            // A blank number is written as 0, not NULL.
                            listValue.Add("0");
                        }
                        else if (IsSqlNumber(item.Value))
                        {
                            // A number is written into the SQL text as it stands, with no
                            // quoting.
                            listValue.Add(item.Value);
                        }
                        else
                        {
                            // Text that is not a number is quoted as the string columns are.
                            listValue.Add("'" + item.Value.Replace("'", "''") + "'");
                        }
                    }
                    // Example: time 7, string "x" and number "3.5" give 7,'x',3.5.
                    strValues = string.Join(",", listValue);
                }
                // Rows are grouped by their head string, so each head can be sent with all of its
                // value tuples.
                if (!listExportTDengine.ContainsKey(strSqlHead))
                {
                    listExportTDengine[strSqlHead] = new List<string>();
                }
                // Each tuple is wrapped in parentheses so the group can be joined into one
                // multi-row VALUES list.
                listExportTDengine[strSqlHead].Add("(" + strValues + ")");
                // Uses the same batching rule as the SqlServer path, but every head's group is
                // flushed together.
                if ((nIndex + 1) % 500 == 0 || nIndex == nCount - 1)
                {
                    List<Tuple<ExportDataInfo, string, List<string>>> listUpload = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    foreach (KeyValuePair<string, List<string>> item in listExportTDengine)
                    {
                        string strHead = item.Key;
                        List<string> listSql = item.Value;
                        listUpload.Add(new Tuple<ExportDataInfo, string, List<string>>(new ExportDataInfo(), strHead, listSql));
                    }
                    // Clearing the dictionary drops only its entries; the lists already placed in
                    // listUpload stay intact for the upload.
                    listExportTDengine.Clear();
                    // The flush is sent right away, with empty export metadata for each head.
                    UploadDataToSqlTDengine(listUpload, false);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 上传TDengine剩余的设备信息
        /// </summary>
        public void ExportDevInfoTailDataTDengine(Dictionary<string, List<string>> listExportTDengine)
        {
            try
            {
                // Sends rows still buffered when the last device returned early and skipped its
                // flush; an empty buffer sends nothing.
                if (listExportTDengine.Count > 0)
                {
                    List<Tuple<ExportDataInfo, string, List<string>>> listUpload = new List<Tuple<ExportDataInfo, string, List<string>>>();
                    foreach (KeyValuePair<string, List<string>> item in listExportTDengine)
                    {
                        string strHead = item.Key;
                        List<string> listSql = item.Value;
                        listUpload.Add(new Tuple<ExportDataInfo, string, List<string>>(new ExportDataInfo(), strHead, listSql));
                    }
                    // Clears the buffer only after the groups are copied into listUpload, so the
                    // same rows are not sent again on a later call.
                    listExportTDengine.Clear();
                    UploadDataToSqlTDengine(listUpload, false);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        #endregion
    }
}
