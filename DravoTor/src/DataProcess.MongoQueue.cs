/*
 * Queues MongoDB batches with a wait that depends on load, summarizes written batches by channel
 * and data type for logging, reads fields out of serialized documents by text search, and runs the
 * channel status export thread. AddUploadMongoDbData waits while the five upload lists together
 * hold 20 or more entries, then appends under _lockUploadData. ExecuteMongoDbTip gets a channel
 * key and a sequence range for each batch through GetChlFromJson and GetChlSeqIdFromJson, and both
 * rely on AnalysisJosnStr. RunExportChlStatusThread loads m_DicChlStatusExport and
 * m_DicChlStatusDataType, which ExportChlStatus then reads, and either exports once or repeats on
 * a timer.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;

namespace DravoTor
{
    public partial class DataProcess
    {
        #region UploadMongoDbData
        /// <summary>
        /// Moves the caller's batches into _listUploadMongo after waiting for room, and leaves the
        /// caller's list empty.
        /// </summary>
        public void AddUploadMongoDbData(List<Tuple<ExportDataInfo, string, string, List<object>>> listMongo)
        {
            try
            {
                // An empty input returns at once, without waiting or logging.
                if (listMongo.Count > 0)
                {
                    DateTime dtStart = DateTime.Now;
                    while (true)
                    {
                        // The combined size of the five upload lists, divided by 20 with integer
                        // division, sets the wait. 45 entries give 2, so the thread sleeps 400 ms
                        // and checks again; fewer than 20 give 0 and the loop ends.
                        int count = (_listUploadMongo.Count +
                            _listUploadSql.Count +
                            _listUploadSqlTDengine.Count +
                            _listUploadSqlServer.Count +
                            _listUploadInterface.Count) / 20;

                        if (count <= 0)
                        {
                            break;
                        }

                        Thread.Sleep(200 * count);
                    }
                    
                    lock (_lockUploadData)
                    {
                        _listUploadMongo.AddRange(listMongo);
                    }
                    // The tuples now belong to the upload list, so clearing the caller's list does
                    // not affect them.
                    listMongo.Clear();
                    // A hit log is written only when the wait and append together took more than a
                    // minute; the message gets the elapsed time in milliseconds.
                    if ((DateTime.Now - dtStart).TotalMinutes > 1)
                    {
                        LogFile.LogHit(string.Format(Common.Resource.Resource1.statetolist, (DateTime.Now - dtStart).TotalMilliseconds));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获取ExportDataInfo
        /// </summary>
        /// <param name="listOutPutMongo"></param>
        /// <returns></returns>
        public List<ExportDataInfo> GetListExportDataInfo(List<Tuple<ExportDataInfo, string, string, List<object>>> listOutPutMongo)
        {
            try
            {
                // Keeps the input order; a null input makes this throw, and the method then
                // returns null.
                return listOutPutMongo.Select(p => p.Item1).ToList();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 写库提示
        /// </summary>
        /// <param name="listMongo"></param>
        /// <param name="strLog"></param>
        public void ExecuteMongoDbTip(List<Tuple<ExportDataInfo, string, string, List<object>>> listMongo, ref StringBuilder strLog)
        {
            try
            {
                // Maps a channel key to a data type and then to an array of [lowest sequence id,
                // highest sequence id] across the batches.
                Dictionary<string, Dictionary<ExportEnum.ExportDataType, uint[]>> dicExportChlResult = new();
                int nsum = listMongo.Count;
                for (int t = 0; t < nsum; t++)
                {
                    Tuple<ExportDataInfo, string, string, List<object>> exportDataInfo = listMongo[t];
                    // Empty batches are skipped, so they add nothing to the summary.
                    if (exportDataInfo.Item4.Count == 0)
                    {
                        continue;
                    }

                    ExportEnum.ExportDataType type = exportDataInfo.Item1.DataType;
                    uint nSeqIdMin = 0;
                    string strChl = string.Empty;

                    // The first document gives the channel and the low end of the range, and the
                    // last document gives the high end, so the range assumes ascending sequence
                    // ids inside a batch.
                    string strJson = JsonConvert.SerializeObject(exportDataInfo.Item4.First());
                    if (!GetChlFromJson(strJson, type, ref strChl))
                    {
                        // A batch whose channel or sequence id cannot be read is left out of the
                        // summary.
                        continue;
                    }

                    if (!GetChlSeqIdFromJson(strJson, type, ref nSeqIdMin))
                    {
                        continue;
                    }

                    if (!dicExportChlResult.ContainsKey(strChl))
                    {
                        dicExportChlResult[strChl] = new Dictionary<ExportEnum.ExportDataType, uint[]>();
                    }

                    if (!dicExportChlResult[strChl].ContainsKey(type))
                    {
                        // A new entry starts as [n, n]; a single batch with one document of
                        // sequence id 7 gives 7~7.
                        dicExportChlResult[strChl][type] = new uint[2] { nSeqIdMin, nSeqIdMin };
                    }

                    if (dicExportChlResult[strChl][type][0] > nSeqIdMin)
                    {
                        dicExportChlResult[strChl][type][0] = nSeqIdMin;
                    }

                    if (exportDataInfo.Item4.Count != 1)
                    {
                        uint nSeqIdMax = 0;
                        strJson = JsonConvert.SerializeObject(exportDataInfo.Item4.Last());
                        if (!GetChlSeqIdFromJson(strJson, type, ref nSeqIdMax))
                        {
                            continue;
                        }

                        if (dicExportChlResult[strChl][type][1] < nSeqIdMax)
                        {
                            dicExportChlResult[strChl][type][1] = nSeqIdMax;
                        }
                    }
                }

                List<string> list = new();
                foreach (var item1 in dicExportChlResult)
                {
                    List<string> list1 = new();
                    foreach (var item2 in item1.Value)
                    {
                        // Each type is written as its ExportEnum.Text label followed by (min~max).
                        // The types of one channel are joined with commas after the channel key,
                        // and channels are joined with semicolons.
                        list1.Add(string.Format("{0}({1}~{2})", ExportEnum.Text(item2.Key), item2.Value[0], item2.Value[1]));
                    }
                    list.Add(string.Format("{0}{1}", item1.Key, string.Join(",", list1)));
                }
                // The builder is appended only at the end, so after an exception the caller's text
                // is unchanged.
                strLog.Append(string.Join(";", list));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 获得数据中的通道信息
        /// </summary>
        /// <param name="strJson"></param>
        /// <param name="t"></param>
        /// <param name="strChl"></param>
        /// <returns></returns>
        public bool GetChlFromJson(string strJson, ExportEnum.ExportDataType t, ref string strChl)
        {
            try
            {
                string strData = string.Empty;
                // Channel status documents have no single channel column; the key is built from
                // the DevId, UnitId and ChlId titles joined by "-", for example "2-1-15".
                if (t == ExportEnum.ExportDataType.ChlStatus)
                {
                    List<string> listNeedSelects = new List<string>();
                    if (_sysConfig.ExportSql.DicChlStatusTitle != null && _sysConfig.ExportSql.DicChlStatusTitle.ContainsKey(ExportEnum.ChlStatus.DevId))
                    {
                        listNeedSelects.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.DevId]);
                    }

                    if (_sysConfig.ExportSql.DicChlStatusTitle != null && _sysConfig.ExportSql.DicChlStatusTitle.ContainsKey(ExportEnum.ChlStatus.UnitId))
                    {
                        listNeedSelects.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.UnitId]);
                    }

                    if (_sysConfig.ExportSql.DicChlStatusTitle != null && _sysConfig.ExportSql.DicChlStatusTitle.ContainsKey(ExportEnum.ChlStatus.ChlId))
                    {
                        listNeedSelects.Add(_sysConfig.ExportSql.DicChlStatusTitle[ExportEnum.ChlStatus.ChlId]);
                    }

                    // All three titles must be configured; if any is missing, the method returns
                    // false.
                    if (listNeedSelects.Count != 3)
                    {
                        return false;
                    }

                    List<string> list = new();
                    foreach (string strFrom in listNeedSelects)
                    {
                        strData = AnalysisJosnStr(strJson, strFrom);
                        list.Add(strData);
                    }
                    strChl = string.Join("-", list);
                }
                else if (t == ExportEnum.ExportDataType.StepSet)
                {
                    // Each other type reads the channel from its own configured Chl column title.
                    if (_sysConfig.ExportSql.DicStepSetDisplayTitle == null ||
                        !_sysConfig.ExportSql.DicStepSetDisplayTitle.ContainsKey(ExportEnum.StepSet.Chl))
                    {
                        return false;
                    }

                    strChl = AnalysisJosnStr(strJson, _sysConfig.ExportSql.DicStepSetDisplayTitle[ExportEnum.StepSet.Chl]);
                }
                else if (t == ExportEnum.ExportDataType.CycleLayer)
                {
                    if (_sysConfig.ExportSql.DicCycleDisplayTitle == null ||
                        !_sysConfig.ExportSql.DicCycleDisplayTitle.ContainsKey(ExportEnum.DfType.Chl))
                    {
                        return false;
                    }

                    strChl = AnalysisJosnStr(strJson, _sysConfig.ExportSql.DicCycleDisplayTitle[ExportEnum.DfType.Chl]);
                }
                else if (t == ExportEnum.ExportDataType.StepLayer)
                {
                    if (_sysConfig.ExportSql.DicStepDisplayTitle == null ||
                        !_sysConfig.ExportSql.DicStepDisplayTitle.ContainsKey(ExportEnum.DfType.Chl))
                    {
                        return false;
                    }

                    strChl = AnalysisJosnStr(strJson, _sysConfig.ExportSql.DicStepDisplayTitle[ExportEnum.DfType.Chl]);
                }
                else if (t == ExportEnum.ExportDataType.RecordLayer)
                {
                    if (_sysConfig.ExportSql.DicRecordDisplayTitle == null ||
                        !_sysConfig.ExportSql.DicRecordDisplayTitle.ContainsKey(ExportEnum.DfType.Chl))
                    {
                        return false;
                    }

                    strChl = AnalysisJosnStr(strJson, _sysConfig.ExportSql.DicRecordDisplayTitle[ExportEnum.DfType.Chl]);
                }
                else if (t == ExportEnum.ExportDataType.Log)
                {
                    if (_sysConfig.ExportSql.DicLogDisplayTitle == null || 
                        !_sysConfig.ExportSql.DicLogDisplayTitle.ContainsKey(ExportEnum.Log.Chl))
                    {
                        return false;
                    }

                    strChl = AnalysisJosnStr(strJson, _sysConfig.ExportSql.DicLogDisplayTitle[ExportEnum.Log.Chl]);
                }
                // A type not handled above returns true and leaves strChl as the caller passed it.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获得数据中的Seq_ID
        /// </summary>
        /// <param name="strJson"></param>
        /// <param name="t"></param>
        /// <param name="nSeq"></param>
        /// <returns></returns>
        public bool GetChlSeqIdFromJson(string strJson, ExportEnum.ExportDataType t, ref uint nSeq)
        {
            try
            {
                string strData = string.Empty;
                // The sequence id is the field the type's documents are keyed by in MongoDB.
                string strTitle = null;
                if (t == ExportEnum.ExportDataType.StepSet)
                {
                    // The sequence column differs by type: data_no for step settings, seqID for
                    // cycle and step layers, RecordID for records, and Data_No for Log.
                    _sysConfig.ExportSql.DicStepSetDisplayTitle?.TryGetValue(ExportEnum.StepSet.data_no, out strTitle);
                }
                else if (t == ExportEnum.ExportDataType.CycleLayer)
                {
                    _sysConfig.ExportSql.DicCycleDisplayTitle?.TryGetValue(ExportEnum.DfType.seqID, out strTitle);
                }
                else if (t == ExportEnum.ExportDataType.StepLayer)
                {
                    _sysConfig.ExportSql.DicStepDisplayTitle?.TryGetValue(ExportEnum.DfType.seqID, out strTitle);
                }
                else if (t == ExportEnum.ExportDataType.RecordLayer)
                {
                    _sysConfig.ExportSql.DicRecordDisplayTitle?.TryGetValue(ExportEnum.DfType.RecordID, out strTitle);
                }
                else if (t == ExportEnum.ExportDataType.Log)
                {
                    _sysConfig.ExportSql.DicLogDisplayTitle?.TryGetValue(ExportEnum.Log.Data_No, out strTitle);
                }
                if (!string.IsNullOrEmpty(strTitle))
                {
                    strData = AnalysisJosnStr(strJson, strTitle);
                }
                uint seqID;
                // A type without a sequence id, or a document without it, returns false.
                if (uint.TryParse(strData, out seqID))
                {
                    nSeq = seqID;
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解析Json查找到指定数据
        /// </summary>
        /// <param name="strJson"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public string AnalysisJosnStr(string strJson, string strType)
        {
            string strRes = string.Empty;
            try
            {
                // This is a plain text search, not JSON parsing: the first occurrence of the title
                // anywhere in the text is used, including inside a value or a longer key.
                int nTempIndex = strJson.IndexOf(strType);// 找到项目开始位置
                if (nTempIndex == -1)
                {
                    return strRes;
                }

                // The search for the colon starts after the first character of the match, so the
                // value is taken after the first colon that follows the title.
                nTempIndex = strJson.IndexOf(":", nTempIndex + 1);
                if (nTempIndex == -1)
                {
                    return strRes;
                }

                // The value ends at the next comma, so a field that comes last in the object,
                // followed by "}" and not ",", returns an empty string.
                int nTempEnd = strJson.IndexOf(",", nTempIndex);// 找到项目结束位置
                if (nTempEnd == -1)
                {
                    return strRes;
                }

                // Only quotes at the ends are trimmed. In {"Chl":"1-1-3","Data_No":42,"V":3.6},
                // Data_No gives "42" and Chl gives "1-1-3"; a string value that contains a comma
                // is cut at that comma.
                strRes = strJson.Substring(nTempIndex + 1, nTempEnd - nTempIndex - 1).Trim(new char[] { '"' });
                return strRes;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return strRes;
            }
        }
        #endregion

        #region ExportChlStatus
        /// <summary>
        /// 导出通道状态数据线程
        /// </summary>
        private void RunExportChlStatusThread()
        {
            // RefreshLanguage runs before the try, so an exception from it escapes this method and
            // the finally does not clear _threadExportChlStatus.
            RefreshLanguage();
            try
            {
                // With no status columns configured, the thread ends at once; the finally still
                // clears the thread field, but _bUploadChlStatusFinish is not set.
                if (_sysConfig.ExportSql.ListChlStatus.Count == 0)
                {
                    return;
                }

                m_DicChlStatusExport = GetChlStatusExport();
                if (m_DicChlStatusExport == null || m_DicChlStatusExport.Count == 0)
                {
                    return;
                }

                // Both maps must be filled before the loop, because ExportChlStatus reads them for
                // column layout and types.
                m_DicChlStatusDataType = GetChlStatusDataType();

                // Used as milliseconds by the sleep below.
                int nSleepTime = _sysConfig.GetChlStatusTimer();

                SendTip(Common.Resource.Resource.startExportChlStatusThread);
                while (true)
                {
                    DateTime dtStart = DateTime.Now;
                    //获取所有运行通道
                    List<Common.Channel> listChl = GetStatusChl();
                    // With no channels found, the loop waits one second and tries again, in
                    // single-run mode as well, so a single export waits until channels appear.
                    if (listChl.Count == 0)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }

                    ExportChlStatus(listChl);

                    // Single-run mode leaves after one export and marks completion; timer mode
                    // stays in the loop until an exception or an abort ends the thread.
                    if (!_sysConfig.IsChlStatusTimer)
                    {
                        break;
                    }

                    //定时写库发生
                    int nThreadTime = (int)((DateTime.Now - dtStart).TotalMilliseconds);
                    // Only the rest of the period is slept: a 5000 ms period and a 1200 ms export
                    // give a 3800 ms sleep, and an export that takes longer than the period starts
                    // the next round at once.
                    if (nThreadTime < nSleepTime)
                    {
                        Thread.Sleep(nSleepTime - nThreadTime);
                    }
                }
                _bUploadChlStatusFinish = true;
                return;
            }
            catch (ThreadAbortException)
            {
                // An aborted thread sends a warning tip instead of an error log, and
                // _bUploadChlStatusFinish stays unset.
                SendTip(Common.Log.Leaver.warning, string.Format(Common.Resource.Resource.endExportChlStatusthread));
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunExportChlStatusThread  {0}", ex.ToString()));
                return;
            }
            finally
            {
                // Runs on every exit from the try, so the thread field is cleared even after an
                // error.
                _threadExportChlStatus = null;
            }
        }

        /// <summary>
        /// 获得所有运行通道
        /// </summary>
        /// <returns></returns>
        private List<Common.Channel> GetStatusChl()
        {
            List<Common.Channel> listResChl = new List<Common.Channel>();
            try
            {
                // Undefine is passed as the device type, and a null or empty result becomes an
                // empty list, so the caller never gets null.
                List<Common.Channel> listChl = _client.LookForAllChls(Common.DevType.type.Undefine);
                if (listChl == null || listChl.Count == 0)
                {
                    return listResChl;
                }
                return listChl;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listResChl;
            }
        }

        /// <summary>
        /// 定时更新
        /// </summary>
        /// <param name="listChl"></param>
        public bool ExportChlStatus(List<Common.Channel> listChl)
        {
            try
            {
                // The start tip is sent only in single-run mode, which keeps the timer loop from
                // sending it on every round.
                if (!_sysConfig.IsChlStatusTimer)
                {
                    SendTip(Common.Resource.Resource.Startchannelstatus);
                }

                // These collectors are shared by all channels: each per-channel call adds to them,
                // and ExportChlStatusTailData writes them out once after the loop.
                List<Dictionary<string, object>> listInterface = new List<Dictionary<string, object>>();

                List<string> listMysqlGrp = new List<string>();
                List<object> listMysqlData = new List<object>();
                //创建表
                DataTable resultDataTableGrp = new DataTable();

                 Dictionary<string, List<string>> listTDengineGrp = new Dictionary<string, List<string>>();

                string strTableName = string.Empty;
                string strHeadSql = string.Empty;

                Dictionary<string, object> dicHead = new();
                // The head dictionary, table name and header text are filled once, before the
                // channels are processed.
                GetChlStatusTableNameAndHead(dicHead, ref strTableName, ref strHeadSql);

                // Only SqlServer output needs DataTable columns; the table is new here, so the
                // column check always passes when SqlServer is selected.
                if (_sysConfig.ExportSql.SqlType == ExportEnum.DataBaseType.SqlServer && resultDataTableGrp.Columns.Count == 0)
                {
                    //将通道状态字典数据映射至数据表
                    ExportEnum.DataTableAddColumns(resultDataTableGrp, m_DicChlStatusExport, m_DicChlStatusDataType);
                }

                int nsum = listChl.Count;
                for (int i = 0; i < nsum; i++)
                {
                    Common.Channel listChlItem = (Common.Channel)listChl[i];

                    uint nTestID = listChlItem.RtTestID;
                    // A channel with no test id at run time gets the current one from MySQL; if
                    // that is also 0, the channel is skipped and adds no row.
                    if (nTestID == 0)//从库中获取TestId
                    {
                        nTestID = Common.MySql.GetCurrTestID(listChlItem.SvrIP, (byte)listChlItem.DevType, listChlItem.DevID, listChlItem.UnitID, listChlItem.ChlID);
                    }

                    if (nTestID == 0)
                    {
                        continue;
                    }

                    // The header text is passed by ref and updated for each channel before that
                    // channel's row is added.
                    GetChlStatusHeadTDengine(listChlItem, strTableName, ref strHeadSql);

                    ExportChlStatus(
                        listChlItem,
                        i,
                        nsum,
                        strHeadSql,
                        dicHead,
                        strTableName,
                        listMysqlGrp,
                        listMysqlData,
                        resultDataTableGrp,
                        listTDengineGrp,
                        listInterface
                        );
                }

                // The rows gathered from all channels are flushed here in one call.
                ExportChlStatusTailData(
                    strHeadSql,
                    strTableName,
                    listMysqlGrp,
                    listMysqlData,
                    resultDataTableGrp,
                    listTDengineGrp,
                    listInterface
                    );

                if (!_sysConfig.IsChlStatusTimer)
                {
                    SendTip(Common.Resource.Resource.Upchannelcomplete);
                }
                else
                {
                    SendTip(Common.Resource.Resource.ThisUpChlComplete);
                }
                return true;
            }
            catch (Exception ex)
            {
                // The error is logged and false returned; in timer mode the thread loop keeps
                // running because the exception is caught here.
                LogFile.LogErr(string.Format(Common.Resource.Resource1.Upchannelfail, ex.ToString()));
                return false;
            }
        }
        #endregion
    }
}
