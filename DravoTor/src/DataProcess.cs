/*
 * Reads the device list from the network client, records each device's add, update or delete state
 * and its latest parameters, and exports one device-info record per device to the configured
 * target. RunExportDevInfoThread runs the loop: GetDevStatus fills m_DicDevStatus and
 * m_DicDevInfoParam, and then ExportDevInfoData writes the rows. ExportDevInfoData builds the
 * table name and statement head once, turns each device into a row for MySQL, MongoDB, SQL Server,
 * TDengine or an interface upload, and finally flushes what is left. Rows collect in lists owned
 * by one ExportDevInfoData call; the MySQL and MongoDB paths flush every 500 devices, and the tail
 * methods send the remainder. GetDicValueDevInfoData reads m_DicDevInfoParam by device uid, so a
 * device has to pass through GetDevStatus before it is exported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Timers;
using Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Channel = Common.Channel;
using Device = Common.Device;
using DevType = Common.DevType;
using LogFile = Common.LogFile;
using Resource = Common.Resource.Resource;
using Task = System.Threading.Tasks.Task;
using System.Linq;
using System.Threading.Tasks;
using MongoDB.Bson;
using Newtonsoft.Json.Linq;
using static Common.Unit;

namespace DravoTor
{
    using static ExportEnum;

    /// <summary>
    /// 逻辑处理类
    /// </summary>
    public partial class DataProcess
    {
        private OutPut _outPut;
        #region 线程
        /// <summary>
        /// Client that supplies both the device list and each device's channel list; the export
        /// loop and GetDevStatus query it on every pass.
        /// </summary>
        private Network.Client _client;

        private Thread _threadCheckStart;        //检查启动线程
        private Thread _threadExportData;          //导出数据线程
        private Thread _threadExportChlStatus;     //导出数据线程
        /// <summary>
        /// Holds the device-info export thread; RunExportDevInfoThread resets it to null in its
        /// finally block, whether it ends normally, by abort or by exception.
        /// </summary>
        private Thread _threadExportDevInfo;
        private Thread _uploadData;
        private Thread _threadExportHisData;
        public EventHandler ExportFinish;
        public EventHandler StartInitFinish;
        public EventHandler ExportHisFinish;
        private bool _bUploadTestData;                         //开始上传数据    
        private System.Timers.Timer timerExportData;
        private bool _bUploadChlStatusFinish;          //测试数据上传完成标志       
        /// <summary>
        /// Set to true only when RunExportDevInfoThread leaves its loop through the single-pass
        /// break; early returns, aborts and exceptions leave it as it was.
        /// </summary>
        private bool _bUploadDevInfoFinish;
        private bool _bUploadTestDataFinish;          //测试数据上传完成标志 
        /// <summary>
        ///  是否包含周循环辅助信息
        /// </summary>
        private bool m_HasCycleAux = false;
        /// <summary>
        /// 是否包含工步辅助信息
        /// </summary>
        private bool m_HasStepAux = false;
        bool _ndcEnableTmpBuf = false;  // 是否启用ndc temp buf:  在查询回调中，如果需数据库查询和上传，需先将fun中unsafe先存到tmpbuf中 
        private bool m_IsDebug = false;       // 是否debug模式
        private bool _isGetHisDataFinish;//获取历史数据是否完成
        private bool _isJudgeHisDataFinish;//判断历史数据是否有效完成
        private bool _isUploadHisDataFinish;//判断历史数据是否有效完成

        private const int ErrLogInterval = 5;
        private bool _isStartUp;
        #endregion

        #region 设备信息post
        /// <summary>
        /// Body of the device-info thread: it loads the field and type maps once, then runs passes
        /// of GetDevStatus followed by ExportDevInfoData. With IsDevInfoTimer off it runs exactly
        /// one successful pass; otherwise it repeats passes at the configured interval until the
        /// thread is aborted.
        /// </summary>
        private void RunExportDevInfoThread()
        {
            RefreshLanguage();
            try
            {
                // With no device-info fields configured there is nothing to export; this return
                // and the one below skip the finish flag.
                if (_sysConfig.ExportSql.ListDevInfoDisplay.Count == 0)
                    return;
                // The field map (DevInfo to output column name) and the type map are read once,
                // before the loop, so every pass uses the same columns and types.
                m_DicDevInfoExport = GetDevInfoExport();

                if (m_DicDevInfoExport == null || m_DicDevInfoExport.Count == 0)
                    return;
                m_DicDevInfoDataType = GetDevInfoDataType();
                // Pass interval in milliseconds; it is compared below with the elapsed
                // milliseconds of a pass.
                int nTimerCount = _sysConfig.GetDevInfoTimer();
                SendTip(Common.Resource.Resource.startExportDevInfoThread);
                while (true)
                {
                    DateTime dtStart = DateTime.Now;
                    // The device list is read again on every pass, so each pass exports the
                    // devices the client knows at that moment.
                    List<Device> listDev = _client.LookForAllDev(DevType.type.Undefine);
                    // An empty list or a blank first IP is treated as "not ready": the pass is
                    // retried after one second and nothing is exported.
                    if (listDev.Count == 0 || string.IsNullOrWhiteSpace(listDev[0].IP))
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    bool bUploadData = true;
                    //那有时候会有设备的IP查询不到
                    foreach (var item in listDev)
                    {
                        if (string.IsNullOrWhiteSpace(item.IP))
                        {
                            bUploadData = false;
                            LogFile.LogErr(string.Format("设备号:{0} 获取到的IP为空,延迟{1}s后重新查询所有设备", item.DevUid, 1));
                            break;
                        }
                    }
                    if (!bUploadData)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    // Order matters: GetDevStatus must fill m_DicDevStatus and m_DicDevInfoParam
                    // before ExportDevInfoData reads them for the same devices.
                    GetDevStatus(listDev);
                    ExportDevInfoData(listDev);

                    if (!_sysConfig.IsDevInfoTimer)//如果不循环查询的话，直接break
                        break;
                    // The time a pass took is subtracted from the interval, so passes start about
                    // nTimerCount apart. With an interval of 5000 and a pass of 1200 ms the thread
                    // sleeps 3800 ms; a pass of 6000 ms starts the next pass at once.
                    int nTimeSpan = (int)(DateTime.Now - dtStart).TotalMilliseconds;
                    if (nTimeSpan < nTimerCount)//如果执行时间大于查询间隔，那就直接进行下一次查询。
                        Thread.Sleep(nTimerCount - nTimeSpan);
                }
                _bUploadDevInfoFinish = true;
            }
            catch (ThreadAbortException)//中途停止上传线程
            {
                // Raised when the thread is aborted during a pass or a sleep; it only reports that
                // the thread ended.
                SendTip(Common.Log.Leaver.Warn, string.Format(Resource.endExportDevInfothread));
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("RunExportDevInfoThread  {0}", e.ToString()));
            }
            finally
            {
                _threadExportDevInfo = null;
            }
        }
        /// <summary>
        /// 检测出哪些设备新增、删除、更新，并更新查询dev info 的参数
        /// </summary>
        /// <param name="listDev"></param>
        public void GetDevStatus(List<Device> listDev)
        {
            try {
                foreach (var dev in listDev) {
                    uint uDevUid = dev.DevUid;
                    // Channel count comes from a separate client query per device, so it reflects
                    // the channels known at this pass.
                    int nChlCount = _client.LookForChls(dev.DevType, dev.DevID).Count();
                    if (m_DicDevStatus.ContainsKey(dev.DevUid)) {
                        if (dev.DevStatus == 2) {      //如果是删除状态，则更新为删除                 

                            m_DicDevStatus[uDevUid] = DevStatus.Delete;
                        } else {
                            m_DicDevStatus[uDevUid] = DevStatus.Update;
                        }
                    } else {
                        m_DicDevStatus[uDevUid] = DevStatus.Add;
                    }

                    // For a known uid a field is overwritten only when the new value is non-zero
                    // or non-blank, so a pass that briefly reports an empty IP, version, id or
                    // channel count keeps the last good value. DevType is always taken as
                    // reported.
                    if (m_DicDevInfoParam.ContainsKey(dev.DevUid)) {
                        if (dev.DevID != 0 && dev.DevID != m_DicDevInfoParam[uDevUid].DevID) {
                            m_DicDevInfoParam[uDevUid].DevID = dev.DevID;
                        }

                        if (dev.DevType != m_DicDevInfoParam[uDevUid].DevType) {
                            m_DicDevInfoParam[uDevUid].DevType = dev.DevType;
                        }

                        if (!string.IsNullOrWhiteSpace(dev.IP) && dev.IP != m_DicDevInfoParam[uDevUid].IP) {
                            m_DicDevInfoParam[uDevUid].IP = dev.IP;
                        }

                        if (!string.IsNullOrWhiteSpace(dev.ZwjVer) && dev.ZwjVer != m_DicDevInfoParam[uDevUid].ZwjVer) {
                            m_DicDevInfoParam[uDevUid].ZwjVer = dev.ZwjVer;
                        }

                        if (nChlCount != 0 && nChlCount != m_DicDevInfoParam[uDevUid].ChlNums) {
                            m_DicDevInfoParam[uDevUid].ChlNums = nChlCount;
                        }
                    } else {
                        // First sighting of a uid: every value is stored as reported, including
                        // blank or zero ones.
                        UpdateDevInfoParam param = new UpdateDevInfoParam();
                        param.DevID = dev.DevID;
                        param.DevType = dev.DevType;
                        param.IP = dev.IP;
                        param.ZwjVer = dev.ZwjVer;
                        param.ChlNums = nChlCount;
                        m_DicDevInfoParam[uDevUid] = param;
                    }
                }
            } catch (Exception e) {
                LogFile.LogErr(string.Format("GetDevStatus  {0}", e.ToString()));
            }
        }
        /// <summary>
        /// 导出设备的信息
        /// </summary>
        /// <param name="listDev"></param>
        public void ExportDevInfoData(List<Device> listDev)
        {
            try
            {
                if (!_sysConfig.ExportSql.HasDevInfo) return;
                if (!_sysConfig.IsDevInfoTimer) SendTip(Resource.uploadDevInfoFinished);
                List<Dictionary<string, object>> listExportBy4G = new List<Dictionary<string, object>>();
                List<string> listExportMysql = new List<string>();
                List<object> listExportMongoDB = new List<object>();
                DataTable listExportSqlServer = new DataTable();
                Dictionary<string, List<string>> listExportTDengine = new Dictionary<string, List<string>>();
                string strHead = string.Empty;
                string strTableName = string.Empty;

                Dictionary<string, object> dicMongoDbHead = new Dictionary<string, object>();
                GetDevInfoTableNameAndHead(dicMongoDbHead, ref strTableName, ref strHead);

                // The SQL Server DataTable gets its columns from the field and type maps before
                // any row is added; it is created just above, so this runs on every call.
                if (_sysConfig.ExportSql.SqlType == DataBaseType.SqlServer && listExportSqlServer.Columns.Count == 0)
                {
                    ExportEnum.DataTableAddColumns(listExportSqlServer, m_DicDevInfoExport, m_DicDevInfoDataType);

                }
                int nCount = listDev.Count;
                for (int i = 0; i < nCount; i++)
                {
                    var item = listDev[i];
                    // TDengine needs a head per device because it is built from the device id; for
                    // other targets this call leaves strHead unchanged.
                    GetDevInfoHeadTDengine(item, strTableName, ref strHead);
                    ExportDevInfoData(item, i, nCount, strHead, dicMongoDbHead, strTableName, listExportMysql, listExportMongoDB, listExportSqlServer, listExportTDengine, listExportBy4G);
                }

                // Sends rows the per-device methods have not yet flushed; when a target's list is
                // already empty the tail method does nothing for it.
                ExportDevInfoTailData(strHead, strTableName, listExportMysql, listExportMongoDB, listExportSqlServer, listExportTDengine, listExportBy4G);
                if (!_sysConfig.IsDevInfoTimer) SendTip(Resource.uploadDevInfoFinished);
                else SendTip(Resource.ThisUploadDevInfoFinished);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }        
        /// <summary>
        /// Fills strTableName and strHead for SQL exports and the fixed MongoDB fields, and checks
        /// the target table first. For InterfaceUpload nothing is set and both strings stay empty.
        /// </summary>
        public void GetDevInfoTableNameAndHead(Dictionary<string, object> dicMongoDbHead, ref string strTableName, ref string strHead)
        {
            try
            {
                if (_sysConfig.ExportSql.DevInfoExportType == ExportType.ExportSql)
                {
                    strTableName = _sysConfig.ExportSql.DevInfoTableName;
                    // With AutoCreateTable and a table type other than Undefine, a date string
                    // from DateTimeToStr is appended to the configured name, so each period writes
                    // to its own table.
                    if (_sysConfig.ExportSql.AutoCreateTable)
                    {
                        if (_sysConfig.ExportSql.DevInfoTableType != ExportEnum.TableType.Undefine)
                            strTableName = string.Format("{0}{1}", _sysConfig.ExportSql.DevInfoTableName, ExportEnum.DateTimeToStr(DateTime.Now, _sysConfig.ExportSql.DevInfoTableType));
                    }
                    if (_sysConfig.ExportSql.SqlType == DataBaseType.MySql)
                    {
                        List<string> dicHead = new List<string>();
                        dicHead.AddRange(m_DicDevInfoExport.Values.ToList());
                        // The MySQL head lists columns in m_DicDevInfoExport order.
                        // GetDicValueDevInfoData adds its values by walking the same map, so each
                        // VALUES tuple matches this column list. With columns A and B the head is
                        // "replace into T (A,B)  VALUES ".
                        CheckSqlTable(m_DicDevInfoExport, m_DicDevInfoDataType, strTableName, string.Empty, ExportDataType.DevInfo, _sysConfig.ExportSql.AutoCreateTable);
                        StringBuilder sb = new StringBuilder("replace into ");
                        sb.Append(strTableName);
                        sb.Append(string.Format(" ({0}) ", string.Join(",", dicHead)));
                        sb.Append(" VALUES ");
                        strHead = sb.ToString();
                    }
                    else if (_sysConfig.ExportSql.SqlType == DataBaseType.MongoDB)
                    {

                        // The titles for device code, PC name and median IP are passed when the
                        // MongoDB collection is checked; each exported field that GetIsIndex
                        // selects then gets its own index.
                        List<string> listExport = new List<string>();
                        listExport.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[DevInfo.Device_Code]);
                        listExport.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[DevInfo.PC_Name]);
                        listExport.Add(_sysConfig.ExportSql.DicDevInfoDisplayTitle[DevInfo.Median_IP]);
                        CheckTableMongo(strTableName, listExport);
                        foreach (var item in m_DicDevInfoExport)
                        {
                            string strValue = item.Value;
                            if (GetIsIndex(strValue))
                                CreateOneIndexMongo(strTableName, strValue);
                        }

                        // The PC name field, set to this host's name, is copied into
                        // dicMongoDbHead; the caller passes that dictionary with every document
                        // built in ExportDevInfoMongoDB.
                        Dictionary<string, object> dicMongoValue1 = new Dictionary<string, object>();
                        dicMongoValue1[_sysConfig.ExportSql.DicDevInfoDisplayTitle[DevInfo.PC_Name]] = strHostName;
                        foreach (var item in dicMongoValue1)
                        {
                            dicMongoDbHead[item.Key] = item.Value;
                        }
                    }
                    else if (_sysConfig.ExportSql.SqlType == DataBaseType.SqlServer)
                    {
                        List<string> dicHead = new List<string>();
                        dicHead.AddRange(m_DicDevInfoExport.Values.ToList());
                        CheckSqlTableSqlServer(m_DicDevInfoExport, m_DicDevInfoDataType, strTableName, string.Empty, ExportDataType.DevInfo, _sysConfig.ExportSql.AutoCreateTable, false);
                        // SQL Server identifiers are bracket-quoted. With columns A and B the head
                        // is "insert into [T] ([A],[B])  VALUES ".
                        StringBuilder sb = new StringBuilder("insert into [");
                        sb.Append(strTableName);
                        sb.Append(string.Format("] ([{0}]) ", string.Join("],[", dicHead)));
                        sb.Append(" VALUES ");
                        strHead = sb.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Only for a SQL export to TDengine; it builds the head from the field map, the per-call
        /// table name, the configured base table name and the device id.
        /// </summary>
        public void GetDevInfoHeadTDengine(Device item, string strtablename, ref string strHead)
        {
            try
            {
                if (_sysConfig.ExportSql.DevInfoExportType != ExportType.ExportSql || _sysConfig.ExportSql.SqlType != DataBaseType.TDengine)
                    return;
                strHead = GetSqlStrHeadTDengine(m_DicDevInfoExport, strtablename, _sysConfig.ExportSql.DevInfoTableName, null, null, item.DevID.ToString());
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// 导出设备数据
        /// </summary>
        /// <param name="dev">设备数据</param>
        /// <param name="nIndex">设备编号</param>
        /// <param name="nCount">导出设备的数据</param>
        private void ExportDevInfoData(Device dev, int nIndex, int nCount, string strHead, Dictionary<string, object> dicMongoDbHead, string strTableName, List<string> listExportMysql, List<object> listExportMongoDB, DataTable listExportSqlServer, Dictionary<string, List<string>> listExportTDengine, List<Dictionary<string, object>> listExpotInterface)
        {
            try
            {
                if (_sysConfig.ExportSql.DevInfoExportType == ExportType.ExportSql)
                {
                    if (_sysConfig.ExportSql.SqlType == DataBaseType.MySql)
                        ExportDevInfoMysql(dev, nIndex, nCount, strHead, listExportMysql);
                    else if (_sysConfig.ExportSql.SqlType == DataBaseType.MongoDB)
                        ExportDevInfoMongoDB(dev, nIndex, nCount, dicMongoDbHead, strTableName, listExportMongoDB);
                    else if (_sysConfig.ExportSql.SqlType == DataBaseType.SqlServer)
                        ExportDevInfoSqlServer(dev, nIndex, nCount, strTableName, listExportSqlServer);
                    else if (_sysConfig.ExportSql.SqlType == DataBaseType.TDengine)
                        ExportDevInfoTDengine(dev, nIndex, nCount, strHead, listExportTDengine);
                }
                else if (_sysConfig.ExportSql.DevInfoExportType == ExportType.InterfaceUpload)
                {
                    ExportDevInfoInterfaceUpload(dev, listExpotInterface);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Flushes the remaining rows of the pass to the same target that ExportDevInfoData chose,
        /// using the head or table name prepared at the start of the pass.
        /// </summary>
        private void ExportDevInfoTailData(string strHead, string strTableName, List<string> listExportMysql, List<object> listExportMongoDB, DataTable listSqlServer, Dictionary<string, List<string>> listExportTDengine, List<Dictionary<string, object>> listExpotInterface)
        {
            try
            {
                if (_sysConfig.ExportSql.DevInfoExportType == ExportType.ExportSql)
                {
                    if (_sysConfig.ExportSql.SqlType == DataBaseType.MySql)
                        ExportDevInfoTailDataMysql(strHead, listExportMysql);
                    else if (_sysConfig.ExportSql.SqlType == DataBaseType.MongoDB)
                        ExportDevInfoTailDataMongoDB(strTableName, listExportMongoDB);
                    else if (_sysConfig.ExportSql.SqlType == DataBaseType.SqlServer)
                        ExportDevInfoTailDataSqlServer(strTableName, listSqlServer);
                    else if (_sysConfig.ExportSql.SqlType == DataBaseType.TDengine)
                        ExportDevInfoTailDataTDengine(listExportTDengine);
                }
                else if (_sysConfig.ExportSql.DevInfoExportType == ExportType.InterfaceUpload)
                {
                    ExportDevInfoTailDataInterfaceUpload(listExpotInterface);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// 获得dev信息的字典，字典的key值为枚举类型
        /// </summary>
        /// <param name="dev"></param>
        /// <param name="timeStamp"></param>
        /// <param name="exportType"></param>
        /// <returns></returns>
        public Dictionary<DevInfo, string> GetDicValueDevInfoData(Device dev, out long timeStamp, ExportType exportType = ExportType.InterfaceUpload)
        {
            Dictionary<DevInfo, string> dicValue = new Dictionary<DevInfo, string>();
            timeStamp = 0;
            try
            {
                timeStamp = TaosHelper.GetDateTimeToLong(TaosHelper.GetLongToDateTime(0L).AddYears(292));
                int nChlCount = _client.LookForChls(dev.DevType, dev.DevID).Count();

                uint uDevUid = dev.DevUid;

                // A device with no recorded state is reported with the "new item" text rather than
                // an empty status.
                string strDevStatus = Resource.newItem;
                if (m_DicDevStatus.ContainsKey(uDevUid))
                {
                    strDevStatus = ExportEnum.Text(m_DicDevStatus[uDevUid]);
                }
                foreach (var item in m_DicDevInfoExport)
                {
                    var type = item.Key;
                    switch (type)
                    {
                        case DevInfo.PC_Name:
                            dicValue[type] = strHostName;
                            break;
                        case DevInfo.Status:
                            dicValue[type] = strDevStatus;
                            break;
                        case DevInfo.AppId:
                            dicValue[type] = Resource.dalbenor;
                            break;
                        case DevInfo.Upper_IP:
                            dicValue[type] = strLocalIp;
                            break;
                        case DevInfo.Median_IP:
                            dicValue[type] = m_DicDevInfoParam[uDevUid].IP;
                            break;
                        case DevInfo.Median_Version:
                            dicValue[type] = m_DicDevInfoParam[uDevUid].ZwjVer;
                            break;
                        case DevInfo.Device_Code:
                            dicValue[type] = m_DicDevInfoParam[uDevUid].DevID.ToString();
                            break;
                        case DevInfo.Device_Specif:
                            dicValue[type] = DevType.Text(m_DicDevInfoParam[uDevUid].DevType);
                            break;
                        case DevInfo.Channel:
                            dicValue[type] = m_DicDevInfoParam[uDevUid].ChlNums.ToString();
                            break;
                        case DevInfo.Updated_Time:
                            // Updated_Time is the current time, formatted with the unit configured
                            // for that field.
                            dicValue[type] = GetAbsTimeStr(type, DateTime.Now);
                            break;
                        default:
                            dicValue[type] = string.Empty;
                            break;
                    }
                }
                return dicValue;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return dicValue;
            }
        }
        /// <summary>
        /// Formats a time with the unit configured for the given field; a field with no unit entry
        /// uses UnitIndex.Unknown.
        /// </summary>
        public string GetAbsTimeStr(DevInfo t, DateTime dt)
        {
            UnitIndex index = UnitIndex.Unknown;
            if (_sysConfig.ExportSql.DicDevInfoUnit.ContainsKey(t))
            {
                index = _sysConfig.ExportSql.DicDevInfoUnit[t];
            }
            return ToAbsTimeStr(dt, index);
        }






        /// <summary>
        /// 导出设备信息By4G
        /// </summary>
        public void ExportDevInfoInterfaceUpload(Device dev, List<Dictionary<string, object>> listChlData)
        {
            try
            {
                Dictionary<DevInfo, string> dicValue = GetDicValueDevInfoData(dev, out long timeStamp, ExportType.InterfaceUpload);
                if (dicValue == null || dicValue.Count == 0) return;

                Dictionary<string, object> dicChlInfo = new Dictionary<string, object>();
                foreach (var paramItem in dicValue)
                {
                    if (m_DicDevInfoExport.ContainsKey(paramItem.Key))
                    {
                        string field = m_DicDevInfoExport[paramItem.Key];
                        if (!string.IsNullOrWhiteSpace(field))
                        {
                            if (m_DicDevInfoDataType.Count <= 0)
                            {
                                dicChlInfo[field] = paramItem.Value;
                            }
                            else
                            {
                                DataTypes t = DataTypes.String;
                                if (m_DicDevInfoDataType.ContainsKey(paramItem.Key))
                                    t = m_DicDevInfoDataType[paramItem.Key];
                                ExportEnum.TryParse(t, paramItem.Value, out object value);
                                dicChlInfo[field] = value;
                            }
                        }
                    }
                }
                listChlData.Add(dicChlInfo);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// 导出设备信息,尾部数据
        /// </summary>
        public void ExportDevInfoTailDataInterfaceUpload(List<Dictionary<string, object>> listChlData)
        {
            try
            {
                // DateTime values that the type conversion produced are written in "yyyy-MM-dd
                // HH:mm:ss" form. The whole list goes out as one JSON array, and an empty list is
                // still sent, as "[]".
                var timeConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };
                string strPostJsonMain = JsonConvert.SerializeObject(listChlData, new JsonConverter[] { timeConverter });
                ExportUpload(strPostJsonMain, ExportDataType.DevInfo);

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }



        /// <summary>
        /// Sends the MySQL tuples still collected under the head built for the pass. The list is
        /// copied and cleared first, so the upload gets its own list and the caller's accumulator
        /// starts empty.
        /// </summary>
        public void ExportDevInfoTailDataMysql(string strSqlHead, List<string> listExportMysql)
        {
            try
            {
                if (listExportMysql.Count > 0)
                {
                    var listValue = new List<string>();
                    listValue.AddRange(listExportMysql);
                    listExportMysql.Clear();
                    var listValueMysql = new List<Tuple<ExportDataInfo, string, List<string>>>
                        {
                            new Tuple<ExportDataInfo, string, List<string>>(
                                new ExportDataInfo(), strSqlHead, listValue)
                        };
                    UploadDataToSql(listValueMysql, false);

                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Whether a value of a numeric export column can go into the SQL text unquoted: a number
        /// in the invariant culture. Other text is quoted as the string columns are.
        /// </summary>
        private static bool IsSqlNumber(string value)
        {
            // NumberStyles.Float with the invariant culture accepts a sign, one '.', an exponent
            // and surrounding spaces: "12.5", "-3" and "1e3" pass, while "12,5" and "1,000" fail.
            return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _);
        }
        private static string EscapeDevInfoSqlValue(string value)
        {
            // Doubles backslashes and single quotes so a value stays inside its quotes: a'b\c
            // becomes a''b\\c, and null becomes an empty value.
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Appends one VALUES tuple for the device and uploads the collected tuples after every
        /// 500th device and after the last one. With 1200 devices the uploads happen at indexes
        /// 499, 999 and 1199. After the last device the list is empty, so the tail step finds
        /// nothing to send.
        /// </summary>
        public void ExportDevInfoMysql(Device dev, int nIndex, int nCount, string strSqlHead, List<string> listExportMysql)
        {
            try
            {
                Dictionary<DevInfo, string> dicValue = GetDicValueDevInfoData(dev, out long timeStamp, ExportType.ExportSql);
                if (dicValue == null || dicValue.Count == 0) return;

                string str = string.Empty;
                if (m_DicDevInfoDataType == null || m_DicDevInfoDataType.Count <= 0)
                {
                    str = string.Format("'{0}'", string.Join("','", dicValue.Values.Select(EscapeDevInfoSqlValue).ToList()));
                }
                else
                {
                    List<string> l = new List<string>();
                    foreach (var v in dicValue)
                    {
                        // Fields missing from the type map are treated as String; DateTime values
                        // are quoted strings as well.
                        DataTypes t = DataTypes.String;
                        if (m_DicDevInfoDataType.ContainsKey(v.Key))
                            t = m_DicDevInfoDataType[v.Key];
                        if (t == DataTypes.String)
                        {
                            string strDicStr = EscapeDevInfoSqlValue(v.Value);
                            l.Add("'" + strDicStr + "'");
                        }
                        else if (t == DataTypes.DateTime)
                        {
                            l.Add("'" + EscapeDevInfoSqlValue(v.Value) + "'");
                        }
                        else
                        {
                            // A blank numeric value is written as 0 so the VALUES tuple keeps its
                            // column count; a number is inserted without quotes, exactly as it is,
                            // and other text is quoted as the string columns are.
                            if (string.IsNullOrWhiteSpace(v.Value))
                                l.Add("0");
                            else if (IsSqlNumber(v.Value))
                                l.Add(v.Value);
                            else
                                l.Add("'" + EscapeDevInfoSqlValue(v.Value) + "'");
                        }
                    }
                    str = string.Join(",", l);
                }
                // The parentheses are added here; UploadDataToSql receives the head and the list
                // of tuples separately.
                listExportMysql.Add(string.Format("({0})", str));
                if ((nIndex + 1) % 500 == 0 || nIndex == nCount - 1)
                {
                    var listValue = new List<string>();
                    listValue.AddRange(listExportMysql);
                    listExportMysql.Clear();
                    var listValueMysql = new List<Tuple<ExportDataInfo, string, List<string>>>
                        {
                            new Tuple<ExportDataInfo, string, List<string>>(
                                new ExportDataInfo(), strSqlHead, listValue)
                        };
                    UploadDataToSql(listValueMysql, false);

                }

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Sends the MongoDB documents still collected to the pass's table with the "replace" mode.
        /// As with MySQL, the list is copied and cleared before the upload.
        /// </summary>
        public void ExportDevInfoTailDataMongoDB(string strTableName, List<object> listMongoValue)
        {
            try
            {
                if (listMongoValue.Count > 0)
                {
                    var listDic = new List<object>();
                    listDic.AddRange(listMongoValue);
                    listMongoValue.Clear();

                    var listValueMongoDb = new List<Tuple<ExportDataInfo, string, string, List<object>>>
                        {
                            new Tuple<ExportDataInfo, string, string, List<object>>(
                                new ExportDataInfo(), strTableName, "replace", listDic)
                        };
                    UploadDataToMongoDb(listValueMongoDb, false);

                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Builds one MongoDB document from the fixed head fields and the device's typed field
        /// values. A null result is skipped. Documents are uploaded after every 500th device and
        /// after the last one.
        /// </summary>
        public void ExportDevInfoMongoDB(Device dev, int nIndex, int nCount, Dictionary<string, object> dicHead, string strTableName, List<object> listExportMongoDB)
        {
            try
            {
                Dictionary<DevInfo, string> dicValue = GetDicValueDevInfoData(dev, out long timeStamp, ExportType.ExportSql);
                // This first call only serves as an empty check; GetDicDevInfoData below builds
                // the values again for the document.
                if (dicValue == null || dicValue.Count == 0) return;
                Dictionary<string, object> dicData = GetDicDevInfoData(dev);
                object obj = GetObjectDicData(dicHead, dicData);
                if (obj != null)
                    listExportMongoDB.Add(obj);
                if ((nIndex + 1) % 500 == 0 || nIndex == nCount - 1)
                {
                    var listDic = new List<object>();
                    listDic.AddRange(listExportMongoDB);
                    listExportMongoDB.Clear();

                    var listValueMongoDb = new List<Tuple<ExportDataInfo, string, string, List<object>>>
                        {
                            new Tuple<ExportDataInfo, string, string, List<object>>(
                                new ExportDataInfo(), strTableName, "replace", listDic)
                        };
                    UploadDataToMongoDb(listValueMongoDb, false);

                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Maps one device's values to the configured field names, as the interface upload does. It
        /// returns an empty dictionary when no values are produced or an exception is caught before
        /// any were stored.
        /// </summary>
        public Dictionary<string, object> GetDicDevInfoData(Device dev)
        {
            Dictionary<string, object> dicData = new Dictionary<string, object>();
            try
            {
                Dictionary<DevInfo, string> dicValue = GetDicValueDevInfoData(dev, out long timeStamp, ExportType.ExportSql);
                if (dicValue.Count == 0)
                    return dicData;
                foreach (var paramItem in dicValue)
                {

                    if (m_DicDevInfoExport.ContainsKey(paramItem.Key))
                    {
                        string c = m_DicDevInfoExport[paramItem.Key];
                        if (!string.IsNullOrWhiteSpace(c))
                        {
                            if (m_DicDevInfoDataType.Count <= 0)
                                dicData[c] = paramItem.Value;
                            else
                            {
                                DataTypes t = DataTypes.String;
                                if (m_DicDevInfoDataType.ContainsKey(paramItem.Key))
                                    t = m_DicDevInfoDataType[paramItem.Key];
                                // The value that TryParse produces for the field's type is stored;
                                // String is used for fields that have no entry in the type map.
                                ExportEnum.TryParse(t, paramItem.Value, out object value);
                                dicData[c] = value;
                            }
                        }
                    }
                }
                return dicData;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());

                return dicData;
            }
        }
        /// <summary>
        /// Sends the SQL Server rows still collected. Copy takes the columns and rows, and Clear
        /// removes only the rows, so the same DataTable can take rows again with its columns in
        /// place.
        /// </summary>
        public void ExportDevInfoTailDataSqlServer(string strTableName, DataTable listExportSqlServer)
        {
            try
            {
                if (listExportSqlServer.Rows.Count > 0)
                {
                    var listDic = listExportSqlServer.Copy();
                    listExportSqlServer.Clear();
                    var listValue = new List<Tuple<ExportDataInfo, string, DataTable, ExportDataType>>
                        {
                            new Tuple<ExportDataInfo, string, DataTable, ExportDataType>(
                                new ExportDataInfo(), strTableName, listDic, ExportDataType.DevInfo    )
                        };
                    UploadDataToSqlSqlServer(listValue, false);

                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        #endregion
    }
}
