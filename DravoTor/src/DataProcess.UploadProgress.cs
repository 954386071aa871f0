/*
 * Turns exported rows into channel summaries, posts export payloads to configured web endpoints
 * with retries, and keeps progress records in the MySQL server at 127.0.0.1. GetListExportDataInfo
 * takes the ExportDataInfo out of tuple lists, and GetChlExportDataInfo merges these batches per
 * channel key, test ID and data type. GetExportUploadTip renders the merged map as status text,
 * and UpdateTable writes progress back for each channel's highest test ID only. Progress rows live
 * in pelvito_info, or in pelvito_h_info for history tasks, and CreatePELVITO_Info must run before
 * the other table methods use them. Each MySqlHelper call is retried a fixed number of times, and
 * a -1 from a write or a null or empty view from a read counts as a failed try. ConnectServer
 * checks the local server and picks the connection character set from its version.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DravoTor
{
    public partial class DataProcess
    {
        #region 文件数据提取
        /// <summary>
        /// Picks the channel identifier out of one exported row, using the configured column order
        /// for the data type to find where the channel fields sit. For ChlStatus it needs the
        /// device, unit and channel columns and joins them with dashes: ListChlStatus [DevId,
        /// UnitId, ChlId] with the row ["5","1","3"] gives "5-1-3". For the step-set, layer and log
        /// types it returns the single Chl column. A missing column, a row that is too short, a
        /// type with no branch here, or an exception gives an empty string.
        /// </summary>
        public string GetChlInfo(List<string> listData, ExportEnum.ExportDataType t)
        {
            try
            {
                StringBuilder info = new StringBuilder();
                int index = 0;
                // Offset added to each configured column position before the row is indexed; at
                // zero, row positions match the configuration lists one to one.
                const int addindex = 0;
                // An empty row returns at once, since index is still 0 at this point.
                if (listData.Count <= index)
                {
                    return string.Empty;
                }
                if (t == ExportEnum.ExportDataType.ChlStatus)
                {
                    List<string> listChlStatus = new List<string>();
                    // FindIndex yields -1 when the configuration does not list the column, and
                    // that field is then not collected.
                    index = _sysConfig.ExportSql.ListChlStatus.FindIndex(p => p == ExportEnum.ChlStatus.DevId);
                    if (index != -1)
                    {
                        if (listData.Count > index + addindex)
                        {
                            listChlStatus.Add(listData[index + addindex]);
                        }
                    }
                    index = _sysConfig.ExportSql.ListChlStatus.FindIndex(p => p == ExportEnum.ChlStatus.UnitId);
                    if (index != -1)
                    {
                        if (listData.Count > index + addindex)
                        {
                            listChlStatus.Add(listData[index + addindex]);
                        }
                    }
                    index = _sysConfig.ExportSql.ListChlStatus.FindIndex(p => p == ExportEnum.ChlStatus.ChlId);
                    if (index != -1)
                    {
                        if (listData.Count > index + addindex)
                        {
                            listChlStatus.Add(listData[index + addindex]);
                        }
                    }
                    // A partial key such as "5-3" is never returned; the result has all three
                    // parts or is empty.
                    if (listChlStatus.Count != 3)
                    {
                        return string.Empty;
                    }
                    info.Append(string.Join("-",listChlStatus));
                }
                else if (t == ExportEnum.ExportDataType.StepSet)
                {
                    // The remaining types carry the channel as one column, found in that type's
                    // display list; an unlisted or out-of-range column leaves info empty.
                    index = _sysConfig.ExportSql.ListStepSetDisplay.FindIndex(p => p == ExportEnum.StepSet.Chl);
                    if (index != -1)
                    {
                        if (listData.Count > index + addindex)
                        {
                            info.Append(listData[index + addindex]);
                        }
                    }
                }
                else if (t == ExportEnum.ExportDataType.CycleLayer)
                {
                    index = _sysConfig.ExportSql.ListCycleDisplay.FindIndex(p => p == ExportEnum.DfType.Chl);
                    if (index != -1)
                    {
                        if (listData.Count > index + addindex)
                        {
                            info.Append(listData[index + addindex]);
                        }
                    }
                }
                else if (t == ExportEnum.ExportDataType.StepLayer)
                {
                    index = _sysConfig.ExportSql.ListStepDisplay.FindIndex(p => p == ExportEnum.DfType.Chl);
                    if (index != -1)
                    {
                        if (listData.Count > index + addindex)
                        {
                            info.Append(listData[index + addindex]);
                        }
                    }
                }
                else if (t == ExportEnum.ExportDataType.RecordLayer)
                {
                    index = _sysConfig.ExportSql.ListRecordDisplay.FindIndex(p => p == ExportEnum.DfType.Chl);
                    if (index != -1)
                    {
                        if (listData.Count > index + addindex)
                        {
                            info.Append(listData[index + addindex]);
                        }
                    }
                }
                else if (t == ExportEnum.ExportDataType.Log)
                {
                    index = _sysConfig.ExportSql.ListLogDisplay.FindIndex(p => p == ExportEnum.Log.Chl);
                    if (index != -1)
                    {
                        if (listData.Count > index + addindex)
                        {
                            info.Append(listData[index + addindex]);
                        }
                    }
                }
                return info.ToString();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }


        /// <summary>
        /// Posts one JSON payload for a data type and reports whether the endpoint accepted it. The
        /// helper comes from _dicWebSrv. A null entry is replaced for this call by a helper built
        /// from the type's configured URL, method name and web-server flag, and an empty URL fails.
        /// Up to three attempts are made, 100 ms apart, and a success clears the type's entry in
        /// _dicErrLog. A type with no key in _dicWebSrv is not posted and returns true.
        /// </summary>
        bool ExportUpload(string json,ExportEnum.ExportDataType exportDataType)
        {
            try
            {
                string url = string.Empty;
                string methodName = string.Empty;
                bool bWebServer = false;
                if (_dicWebSrv.ContainsKey((int)exportDataType))
                {
                    WebServiceHelper websrv = _dicWebSrv[(int)exportDataType];
                    if (websrv == null)
                    {
                        switch (exportDataType)
                        {
                            case ExportEnum.ExportDataType.ChlStatus:
                                url = _sysConfig.ExportSql.ChlStatusUrl;
                                methodName = _sysConfig.ExportSql.ChlStatuMethodName;
                                bWebServer = _sysConfig.ExportSql.bChlStatusWebserver;
                                break;
                            case ExportEnum.ExportDataType.StepSet:
                                url = _sysConfig.ExportSql.StepSetUrl;
                                methodName = _sysConfig.ExportSql.StepSetMethodName;
                                bWebServer = _sysConfig.ExportSql.bStepSetWebserver;
                                break;
                            case ExportEnum.ExportDataType.CycleLayer:
                                url = _sysConfig.ExportSql.CycleUrl;
                                methodName = _sysConfig.ExportSql.CycleMethodName;
                                bWebServer = _sysConfig.ExportSql.bCycleWebserver;
                                break;
                            case ExportEnum.ExportDataType.RecordLayer:
                                url = _sysConfig.ExportSql.RecordUrl;
                                methodName = _sysConfig.ExportSql.RecordMethodName;
                                bWebServer = _sysConfig.ExportSql.bRecordWebserver;
                                break;
                            case ExportEnum.ExportDataType.StepLayer:
                                url = _sysConfig.ExportSql.StepUrl;
                                methodName = _sysConfig.ExportSql.StepMethodName;
                                bWebServer = _sysConfig.ExportSql.bStepWebserver;
                                break;
                            case ExportEnum.ExportDataType.Log:
                                url = _sysConfig.ExportSql.LogUrl;
                                methodName = _sysConfig.ExportSql.LogMethodName;
                                bWebServer = _sysConfig.ExportSql.bLogWebserver;
                                break;
                            case ExportEnum.ExportDataType.DevInfo:
                                url = _sysConfig.ExportSql.DevInfoUrl;
                                methodName = _sysConfig.ExportSql.DevInfoMethodName;
                                bWebServer = _sysConfig.ExportSql.bDevInfoWebserver;
                                break;
                        }
                        if (string.IsNullOrEmpty(url))
                        {
                            return false;
                        }
                        // The helper built here is not stored back in _dicWebSrv, so the next call
                        // that meets a null entry builds it again.
                        websrv = new WebServiceHelper(url, methodName, bWebServer);
                        if (_sysConfig.IsPrintUpload)
                        {
                            Common.LogFile.LogHit(Common.Resource.Resource.FTSCfgResource9 + url);
                        }
                    }
                    bool bSuccess = true;
                    // url is read back from the helper, so the log line shows the address used
                    // whether the helper was cached or just built.
                    url = websrv.Url;
                    if (_sysConfig.IsPrintUpload)
                    {
                        Common.LogFile.LogHit(ExportEnum.Text(exportDataType) + "," + string.Format(Common.Resource.Resource2.upinterfacedata, url, json));
                    }
                    // neData counts attempts, and bSuccess reflects only the last attempt when the
                    // loop ends.
                    for (int neData = 0; neData < 3; neData++)
                    {
                        string nulResult = string.Empty;
                        // In debug mode nothing is posted: the loop ends after one 20 ms pause
                        // with bSuccess still true, so the call reports success.
                        if (m_IsDebug)
                        {
                            nulResult = JsonConvert.SerializeObject(new WebReturn());
                            Common.LogFile.LogHit("模拟调试模式，模拟接口调用及返回值");
                            System.Threading.Thread.Sleep(20);
                            break;
                        }
                        // When PostMessage returns false, the text left in nulResult goes into the
                        // error tip, and the loop waits 100 ms before the next attempt.
                        if (!websrv.PostMessage(json, ref nulResult, m_WebDicRequest))
                        {
                            FilterErrSendTip(exportDataType, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.uploadfail, nulResult));
                            bSuccess = false;
                            System.Threading.Thread.Sleep(100);
                            continue;
                        }
                        // A reply that is valid JSON but not an object, such as an array, leaves
                        // jbect null.
                        Newtonsoft.Json.Linq.JObject jbect = JsonConvert.DeserializeObject(nulResult) as Newtonsoft.Json.Linq.JObject;
                        // With no configured success keys, the reply passes when its Success value
                        // contains "true" in any case, so a JSON true and the string "True" both
                        // pass, or when Status prints exactly as "1".
                        if (_sysConfig.ExportSql.ListResponseSuccessType.Count == 0)
                        {
                            if (jbect != null && jbect["Success"] != null && jbect["Success"].ToString().ToLower().Contains("true")
                            || jbect["Status"] != null && jbect["Status"].ToString() == "1")
                            {
                                if (_dicErrLog.ContainsKey(exportDataType))
                                {
                                    _dicErrLog.Remove(exportDataType);
                                }
                                bSuccess = true;
                                break;
                            }
                            FilterErrSendTip(exportDataType, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.uploadfail, nulResult));
                            bSuccess = false;
                            System.Threading.Thread.Sleep(100);
                            continue;
                        }
                        bSuccess = true;
                        // With configured keys, every key in ListResponseSuccessType must be
                        // present, and its text must equal the value in DicResponseSuccessParam.
                        // The first mismatch fails this attempt. For example, key code with value
                        // "0" accepts {"code":0}, since a JSON integer 0 prints as "0". A key
                        // missing from DicResponseSuccessParam throws and ends the call through
                        // the catch.
                        foreach (string key in _sysConfig.ExportSql.ListResponseSuccessType)
                        {
                            string strValue = _sysConfig.ExportSql.DicResponseSuccessParam[key];
                            if (jbect == null || jbect[key] == null || jbect[key].ToString() != strValue)
                            {
                                FilterErrSendTip(exportDataType, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.uploadfail, nulResult));
                                bSuccess = false;
                                System.Threading.Thread.Sleep(100);
                                break;
                            }
                        }
                        if (bSuccess)
                        {
                            if (_dicErrLog.ContainsKey(exportDataType))
                            {
                                _dicErrLog.Remove(exportDataType);
                            }
                            break;
                        }
                        else if (_sysConfig.IsPrintUpload)
                        {
                            Common.LogFile.LogHit(string.Format(Common.Resource.Resource1.Interfacereturninf, nulResult));
                        }
                    }
                    // After three failed attempts the call returns false; an error tip has already
                    // been raised for each attempt.
                    if (!bSuccess)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged, shown as a tip and count as a failed upload. This
                // includes a reply that DeserializeObject cannot parse.
                Common.LogFile.LogErr(string.Format(Common.Resource.Resource1.uploadfail, ex.ToString()));
                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.uploadfail, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Takes the ExportDataInfo out of each tuple and keeps the input order; a null list throws
        /// inside the try and gives a null result.
        /// </summary>
        public List<ExportDataInfo> GetListExportDataInfo(List<Tuple<ExportDataInfo, string, List<string>>> listOutPutSql)
        {
            try
            {
                return listOutPutSql.Select(p => p.Item1).ToList();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Same projection for tuples that also carry the data type.
        /// </summary>
        public List<ExportDataInfo> GetListExportDataInfo(List<Tuple<ExportDataInfo, string, List<string>, ExportEnum.ExportDataType>> listOutPutSql)
        {
            try
            {
                return listOutPutSql.Select(p => p.Item1).ToList();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Same projection for interface output, where each ExportDataInfo is paired with its rows
        /// as dictionaries.
        /// </summary>
        public List<ExportDataInfo> GetListExportDataInfo(List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> listOutPutInterface)
        {
            try
            {
                return listOutPutInterface.Select(p => p.Item1).ToList();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Merges export batches into one entry per channel key, test ID and data type, widening
        /// the index range to cover every batch. For example, CycleLayer batches 0~99 and 100~199
        /// for the same channel and test become one entry running 0~199. Entries are new
        /// ExportDataInfo objects, so the input items keep their own ranges. Null or empty input
        /// gives an empty map, and an exception returns whatever was built before it.
        /// </summary>
        Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> GetChlExportDataInfo(List<ExportDataInfo> listExportDataInfo)
        {
            Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> dicChlRuning = new Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>>();
            try
            {
                if (listExportDataInfo == null || listExportDataInfo.Count <= 0)
                {
                    return dicChlRuning;
                }
                int max = listExportDataInfo.Count;
                for (int i = 0; i < max; i++)
                {
                    ExportDataInfo item = listExportDataInfo[i];
                    ExportEnum.ExportDataType exportDataType =  item.DataType;
                    // The outer key is whatever item.devUidUnitChl_ID_ToString returns; items with
                    // equal keys are merged under it.
                    string strKey = item.devUidUnitChl_ID_ToString();
                    uint testID = item.TestID;
                    if (!dicChlRuning.ContainsKey(strKey))
                    {
                        dicChlRuning[strKey] = new Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>();
                    }
                    if (!dicChlRuning[strKey].ContainsKey(testID))
                    {
                        dicChlRuning[strKey][testID] = new Dictionary<ExportEnum.ExportDataType, ExportDataInfo>();
                    }
                    if (!dicChlRuning[strKey][testID].ContainsKey(exportDataType))
                    {
                        // The first batch seeds the entry with its own range, and later batches
                        // can only stretch it.
                        dicChlRuning[strKey][testID][exportDataType] =  new ExportDataInfo(item.DevType, item.DevID, item.UnitID, item.ChlID, testID, exportDataType, item.IsHistoryTask);
                        dicChlRuning[strKey][testID][exportDataType].StartIndex = item.StartIndex;
                        dicChlRuning[strKey][testID][exportDataType].EndIndex = item.EndIndex;
                    }
                    // Ranges are joined as one span without any gap check: 0~9 and 50~59 give
                    // 0~59.
                    if (dicChlRuning[strKey][testID][exportDataType].StartIndex > item.StartIndex)
                    {
                        dicChlRuning[strKey][testID][exportDataType].StartIndex = item.StartIndex;
                    }
                    if (dicChlRuning[strKey][testID][exportDataType].EndIndex < item.EndIndex)
                    {
                        dicChlRuning[strKey][testID][exportDataType].EndIndex = item.EndIndex;
                    }
                }
                return dicChlRuning;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return dicChlRuning;
            }
        }

        /// <summary>
        /// Renders the merged map as one status text. Channels are joined with ";" and the entries
        /// within a channel with ",", each entry being the type text followed by
        /// (StartIndex~EndIndex). A channel with a single test is written as its key followed
        /// directly by its entries. With several tests, each entry starts with "key-testID" instead
        /// and the bare key is not written. Null or empty input gives an empty string.
        /// </summary>
        public string GetExportUploadTip(Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> dicChlRuning)
        {
            string strShow = string.Empty;
            try
            {
                if (dicChlRuning == null || dicChlRuning.Count <= 0)
                {
                    return strShow;
                }
                List<string> strList = new List<string>();
                foreach (KeyValuePair<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> type in dicChlRuning)
                {
                    List<string> strItemList = new List<string>();
                    bool bMutliTest = type.Value.Count>1;
                    foreach (var subtype in type.Value)
                    {
                        string strTestID = string.Empty;
                        if (bMutliTest)
                        {
                            strTestID = string.Format("{0}-{1}", type.Key, subtype.Key);
                        }
                        foreach (var item in subtype.Value)
                        {
                            strItemList.Add(string.Format("{0}{1}({2}~{3})",strTestID, ExportEnum.Text(item.Key), item.Value.StartIndex, item.Value.EndIndex));
                        }
                    }
                    if (bMutliTest)
                    {
                        strList.Add(string.Join(",", strItemList));
                    }
                    else
                    {
                        strList.Add(string.Format("{0}{1}",type.Key,string.Join(",", strItemList)));
                    }
                    
                }
                strShow = string.Join(";", strList);
                return strShow;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return strShow;
            }
        }

        /// <summary>
        /// Records progress for each channel's highest test ID only; entries for older test IDs in
        /// the same map are skipped. Each entry writes its report_export row first and then its
        /// progress row, and bWeb is passed through.
        /// </summary>
        void UpdateTable(Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> dicChlRuning, bool bWeb = false)
        {
            try
            {
                if (dicChlRuning == null || dicChlRuning.Count <= 0)
                {
                    return;
                }
                foreach (var item in dicChlRuning)
                {
                    // Maps built by GetChlExportDataInfo hold at least one test per channel, so
                    // Max has a value. An empty inner map would throw and end the loop through the
                    // catch.
                    uint testID = item.Value.Keys.Max();
                    if (item.Value.ContainsKey(testID))
                    {
                        foreach (var subItem in item.Value[testID])
                        {
                            UpdateReportExportTable(subItem.Value);
                            UpdatePelvitoInfo(subItem.Value, bWeb);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the test ID per device, unit and channel in report_export, for non-history tasks
        /// only. REPLACE overwrites any row that clashes on the table's unique keys. The statement
        /// is tried up to ten times, and only a log line records it if every try returns -1.
        /// </summary>
        public  void UpdateReportExportTable(ExportDataInfo item)
        {
            try
            {
                if (item.IsHistoryTask)
                {
                    return;
                }
                StringBuilder sbSql = new StringBuilder("REPLACE INTO report_export (dev_uid,unit_id,chl_id,test_id)  values");
                sbSql.Append(string.Format(" ({0},", item.DevUid));
                sbSql.Append(string.Format("{0}, ", item.UnitID));
                sbSql.Append(string.Format("{0}, ", item.ChlID));
                sbSql.Append(string.Format("{0})", item.TestID));
                string sql18 = sbSql.ToString();
                bool bExecute = false;
                for (int neData = 0; neData < 10; neData++)
                {
                    if (Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sql18) != -1)
                    {
                        bExecute = true;
                        break;
                    }
                }
                if (!bExecute)
                {
                    Common.LogFile.LogErr(string.Format(Common.Resource.Resource1.executesqlfail, sql18));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 接口
        /// <summary>
        /// Writes the channel's progress through ReplaceIntoPelvitoInfo, passing EndIndex as the
        /// position and an empty table name. History tasks always get a row: with bWeb false the
        /// table type comes from the per-type configuration, and otherwise it stays Undefine.
        /// Non-history tasks get a row, with Undefine, only when bWeb is true.
        /// </summary>
        public void UpdatePelvitoInfo(ExportDataInfo item, bool bWeb = false)
        {
            try
            {
                ExportEnum.TableType tableType = ExportEnum.TableType.Undefine;
                if (item.IsHistoryTask)
                {
                    if (!bWeb)
                    {
                        // Each listed data type maps to its own configured table type; an unlisted
                        // type keeps Undefine.
                        switch (item.DataType)
                        {
                            case ExportEnum.ExportDataType.ChlStatus:
                                tableType = _sysConfig.ExportSql.ChlStatusTableType;
                                break;
                            case ExportEnum.ExportDataType.StepSet:
                                tableType = _sysConfig.ExportSql.StepSetTableType;
                                break;
                            case ExportEnum.ExportDataType.CycleLayer:
                                tableType = _sysConfig.ExportSql.CycleTableType;
                                break;
                            case ExportEnum.ExportDataType.StepLayer:
                                tableType = _sysConfig.ExportSql.StepTableType;
                                break;
                            case ExportEnum.ExportDataType.RecordLayer:
                                tableType = _sysConfig.ExportSql.RecordTableType;
                                break;
                            case ExportEnum.ExportDataType.Log:
                                tableType = _sysConfig.ExportSql.LogTableType;
                                break;
                            case ExportEnum.ExportDataType.DevInfo:
                                tableType = _sysConfig.ExportSql.DevInfoTableType;
                                break;
                        }
                    }
                    this.ReplaceIntoPelvitoInfo(item.DevUid, item.UnitID, item.ChlID, item.TestID, item.DataType, tableType,string.Empty, item.EndIndex,false,item.IsHistoryTask);
                }
                else if (bWeb)
                {
                    this.ReplaceIntoPelvitoInfo(item.DevUid, item.UnitID, item.ChlID, item.TestID, item.DataType, tableType,string.Empty, item.EndIndex, false, item.IsHistoryTask);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <returns></returns>
        bool ConnectServer()
        {
            try
            {
                SendTip(Common.Resource.Resource.connectserver);
                // A new client to the local server is created on every call.
                Network.Client client = new Network.Client("127.0.0.1", (Common.DevType.type)3, Common.Version.ClientVersion.Version_BTSDesktop_5_2, true);
                // The connection counts as failed only when the BtsServer service install folder
                // is absent and the client is also not connected; either condition alone lets the
                // method go on.
                if (!new System.IO.DirectoryInfo(Common.BTS.GetWindowsServiceInstallPath("BtsServer")).Exists && (client == null || !client.Connected))
                {
                    SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.connectserverfail);
                    return false;
                }
                // Only the first client is kept in _client; clients from later calls are not
                // stored.
                if (_client == null)
                {
                    _client = client;
                }
                Common.Version.ServerVersion version = Common.MySql.GetSvrVersion("127.0.0.1");
                string key = string.Format("{0}-{1}", "127.0.0.1", 3306);
                if (version >= Common.Version.ServerVersion.Version_HW_1_2_1)
                {
                    Common.MySqlHelper.DicCharSet[key] = "utf8";
                }
                else
                {
                    Common.MySqlHelper.DicCharSet[key] = "latin1";
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.connectserverfail);
                return false;
            }
        }

        #region 导出上传
        /// <summary>
        /// Creates the progress table, pelvito_info, or the history one, pelvito_h_info, if it is
        /// missing. It then brings an existing table up to the current columns. It returns false
        /// only when the create fails after 10 tries, or on an exception.
        /// </summary>
        bool CreatePELVITO_Info(bool bHisTask  = false)
        {
            try
            {

                // The history variant differs only in its table name; both tables share one
                // schema.
                string db_info = "pelvito_info";
                if (bHisTask)
                {
                    db_info = "pelvito_h_info";
                }
                StringBuilder sbSql = new StringBuilder("CREATE TABLE IF NOT EXISTS `" + db_info + "` (");
                sbSql.Append("`dev_uid` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '设备号',");
                sbSql.Append("`unit_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '单元号',");
                sbSql.Append("`chl_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '通道号',");
                sbSql.Append("`data_type` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '数据类型:通道状态1,工步设置2,循环层3,工步层4,记录层5',");
                sbSql.Append("`test_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '测试ID',");
                sbSql.Append("`create_type` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '分表周期',");
                sbSql.Append("`table_name` VARCHAR(255) DEFAULT NULL COMMENT '数据库表名',");
                sbSql.Append("`export_index` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '导出数据序号',");
                sbSql.Append("`h_table` VARCHAR(20000) DEFAULT NULL COMMENT '数据库表历史表名',");
                sbSql.Append("`updateTime` TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间',");
                // test_id is not part of the primary key, so a table holds one row per device,
                // unit, channel and data type. Writing a new test ID for that channel replaces the
                // earlier row.
                sbSql.Append(" PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`, data_type)");
                sbSql.Append(") ENGINE = INNODB DEFAULT CHARSET = utf8");
                int nResult = -1;
                // Up to ten tries; -1 from ExecuteNonQuery is the failure value.
                for (int neData = 0; neData < 10; neData++)
                {
                    nResult = Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sbSql.ToString());
                    if (nResult != -1)
                    {
                        break;
                    }
                }
                if (nResult == -1)
                {
                    SendTip(Common.Log.Leaver.Error, Common.Resource.Resource.Createdbwbfailed);
                    return false;
                }
                else
                {
                    sbSql = new StringBuilder("SHOW COLUMNS FROM `"+ db_info + "`");
                    DataView view = null;
                    // Up to three reads. If the view is still null after them, view.Count throws
                    // and the method returns false through the catch.
                    for (int neData = 0; neData < 3; neData++)
                    {
                        view = Common.MySqlHelper.Execute("127.0.0.1", sbSql.ToString());
                        if (view != null && view.Count > 0)
                        {
                            break;
                        }
                    }
                    int count = view.Count;
                    List<Tuple<string, string>> listColumns = new List<Tuple<string, string>> { };
                    
                    for (int i = 0; i < count; i++)
                    {
                        listColumns.Add(new Tuple<string, string>(Common.Sql.ParseStr(view,i, "Field"),Common.Sql.ParseStr(view, i, "Type")));
                    }

                    #region 修改字段类型
                    Tuple<string, string> t1 = listColumns.Where(p => p.Item1 == "h_table").FirstOrDefault();
                    // An older table whose h_table is varchar(255) is widened to 20000, so that
                    // long comma-joined history lists fit. The ALTER result is not checked.
                    if (t1!=null && t1.Item2== "varchar(255)")
                    {
                        sbSql = new StringBuilder("alter table `"+ db_info + "` modify `h_table` varchar(20000) DEFAULT NULL COMMENT '数据库表历史表名'");
                        for (int neData = 0; neData < 10; neData++)
                        {
                            nResult = Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sbSql.ToString());
                            if (nResult != -1)
                            {
                                break;
                            }
                        }
                    }
                    #endregion

                    // The history table stops here; missing columns are added to the live table
                    // only.
                    if (bHisTask)
                    {
                        return true;
                    }
                    // Missing columns are added with the same definitions as in the CREATE
                    // statement. An ALTER that still fails after ten tries is ignored, and true is
                    // returned anyway.
                    List<string> listAddColumn = new List<string> {"h_table", "updateTime" };
                    foreach (string columnName in listAddColumn)
                    {
                        if (!listColumns.Select(p => p.Item1).Contains(columnName))
                        {
                            sbSql = new StringBuilder();
                            if (columnName.Equals("h_table"))
                            {
                                sbSql = new StringBuilder(string.Format("ALTER TABLE `{0}` ADD COLUMN {1} VARCHAR(20000) DEFAULT NULL COMMENT '数据库表历史表名'", db_info, columnName));
                            }
                            else if (columnName.Equals("updateTime"))
                            {
                                sbSql = new StringBuilder(string.Format("ALTER TABLE `{0}` ADD COLUMN {1} TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间'", db_info, columnName));
                            }
                            if (!string.IsNullOrWhiteSpace(sbSql.ToString()))
                            {
                                for (int neData = 0; neData < 10; neData++)
                                {
                                    nResult = Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sbSql.ToString());
                                    if (nResult != -1)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Empties the live or history progress table with TRUNCATE, trying up to ten times. It
        /// returns false, with a log line, when every try returns -1 or an exception occurs.
        /// </summary>
        bool TruncatePELVITO_Info(bool bHisTask = false)
        {
            try
            {
                string db_info = "pelvito_info";
                if (bHisTask)
                {
                    db_info = "pelvito_h_info";
                }
                string sql = "TRUNCATE TABLE `" + db_info + "`";
                int nResult = -1;
                for (int neData = 0; neData < 10; neData++)
                {
                    nResult = Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
                    if (nResult != -1)
                    {
                        break;
                    }
                }

                if (nResult == -1)
                {
                    Common.LogFile.LogErr("清空表" + db_info + "失败!");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the comma-separated h_table list for one channel, test ID and data type and splits
        /// it into names, dropping empty pieces: "t3,t2,t1" gives [t3, t2, t1]. The query is tried
        /// up to three times, and a missing row counts as a failed try. No row, repeated failure or
        /// an exception gives an empty list. The test_id filter means a row stored for another test
        /// of the same channel is not found.
        /// </summary>
        public List<string> GetExportHistoryTableName(uint nDevUid, byte nUnitID, int nChlID, uint nTestID, ExportEnum.ExportDataType t, bool bHisTask = false)
        {
            List<string> listData = new List<string>();
            try
            {
                string db_info = "pelvito_info";
                if (bHisTask)
                {
                    db_info = "pelvito_h_info";
                }
                StringBuilder sbSql = new StringBuilder(string.Format(" SELECT h_table FROM {0} WHERE dev_uid = {1} AND unit_id = {2} ", db_info, nDevUid, nUnitID));
                sbSql.Append(string.Format(" AND chl_id = {0} AND Data_type = {1} AND test_id = {2}", nChlID, (int)t, nTestID));
                DataView dvState = null;
                for (int neData = 0; neData < 3; neData++)
                {
                    dvState = Common.MySqlHelper.Execute("127.0.0.1", sbSql.ToString());
                    if (dvState != null && dvState.Count > 0)
                    {
                        break;
                    }
                }
                if (dvState == null || dvState.Count == 0)
                {
                    return listData;
                }
                listData = Common.Sql.ParseStr(dvState, 0, "h_table").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                return listData;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return listData;
            }
        }
        /// <summary>
        /// Puts strTableName at the front of the channel's history list and rewrites the progress
        /// row, so the newest table comes first: a stored "a,b" plus "c" becomes "c,a,b". A name
        /// already in the list leaves the row untouched. The lookup filters on test_id, but the
        /// primary key does not include it. A row left by an earlier test therefore reads as an
        /// empty list and is replaced by one that lists only the new name.
        /// </summary>
        public  void UpdateSetHistoryTableName(uint nDevUid, byte nUnitID, int nChlID, uint nTestID, ExportEnum.ExportDataType t, uint nIndex, string strTableName, bool bHisTask = false)
        {
            try
            {
                List<string> listTableName = GetExportHistoryTableName(nDevUid, nUnitID, nChlID, nTestID, t, bHisTask);
                if (listTableName.Contains(strTableName))
                {
                    return;
                }
                listTableName.Insert(0, strTableName);
                string strTableNameLink = string.Join(",", listTableName);
                string db_info = "pelvito_info";
                if (bHisTask)
                {
                    db_info = "pelvito_h_info";
                }
                // Backslashes and single quotes are doubled so that names can sit inside the
                // single-quoted SQL literals; the numeric values are written unquoted.
                Func<string, string> escapeSql = s => s == null ? s : s.Replace("\\", "\\\\").Replace("'", "''");
                StringBuilder sbSql = new StringBuilder("REPLACE INTO " + db_info + "(dev_uid, unit_id, chl_id, data_type, test_id, create_type, table_name, export_index, h_table) VALUES");
                // create_type also receives the data type value, table_name holds the newest name,
                // and export_index holds nIndex.
                sbSql.Append(string.Format("({0}, {1}, {2}, {3}, {4},{5},'{6}',{7},'{8}')", nDevUid, nUnitID, nChlID, (int)t, nTestID, (int)t, escapeSql(strTableName), nIndex, escapeSql(strTableNameLink)));
                // Up to three tries; a final failure is neither logged nor reported.
                for (int neData = 0; neData < 3; neData++)
                {
                    if (Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sbSql.ToString()) != -1)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
