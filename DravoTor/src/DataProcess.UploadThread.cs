/*
 * Moves export data from producer threads to its upload targets. The AddUpload methods append
 * batches to five shared queues under _lockUploadData, first waiting while the queues are long.
 * RunThreadUploadData drains each queue about once per second and writes each batch to its target.
 * For the SQL and TDengine targets, an entry's rows are joined into one statement, and if that
 * statement fails the rows are replayed one at a time with retries. The loop reports progress
 * through tips and UpdateTable and ends once the finish flags are set and all queues are empty.
 * The remaining helpers parse SQL text into data types, index-range summaries and quoted values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DravoTor
{
    /// <summary>
    /// 数据处理(实时数据)
    /// </summary>
    public partial class DataProcess
    {
        /// <summary>
        /// 上传数据
        /// </summary>
        private void RunThreadUploadData()
        {
            // Worker loop body. Each pass drains and uploads the five targets in a fixed order,
            // then checks for the end of the history phase and of the whole export. It leaves by
            // break, by thread abort, or on any other exception, and _uploadData is cleared on
            // every one of these paths.
            RefreshLanguage();//多语言化
            try
            {
                // These local working lists, one per target, receive a shared queue's contents
                // under the lock. The slow upload then runs without holding _lockUploadData, so
                // producers can keep adding while it runs.
                List<Tuple<ExportDataInfo, string, List<string>>> listOutPutSql =
                    new List<Tuple<ExportDataInfo, string, List<string>>>();
                List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> listOutPutSqlServer =
                    new List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>>();
                List<Tuple<ExportDataInfo, string, List<string>>> listOutPutSQLTDengine =
                    new List<Tuple<ExportDataInfo, string, List<string>>>();
                List<Tuple<ExportDataInfo, string, string, List<object>>> listOutPutMongo =
                   new List<Tuple<ExportDataInfo, string, string, List<object>>>();
                List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> listOutPutWeb =
                    new List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>>();
                // Runs until one of the finish checks below breaks out. Each pass handles the
                // targets in the same order: SQL, SQL Server, TDengine, MongoDB, web.
                while (true)
                {
                    //1  Sql
                    if (_listUploadSql.Count > 0)
                    {
                        // The queue count is checked outside the lock so an empty queue costs
                        // nothing. The copy and the Clear happen together inside the lock, so
                        // nothing an AddUpload method adds can slip in between them and be lost.
                        lock (_lockUploadData)
                        {
                            listOutPutSql.AddRange(_listUploadSql);
                            _listUploadSql.Clear();
                        }
                    }
                    if (listOutPutSql.Count > 0)
                    {
                        // The channel summary is built before the upload, while the entries still
                        // hold their rows, because the upload methods clear each entry's rows as
                        // they finish it.
                        Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> dictExportDataInfo = GetChlExportDataInfo(GetListExportDataInfo(listOutPutSql));
                        string strExportTip = GetExportUploadTip(dictExportDataInfo);//导出数据
                        // Only this target wraps the whole batch in one transaction. Every
                        // statement UploadDataToSql runs, including its row-by-row fallback, falls
                        // between these two calls.
                        ExecuteSql("START TRANSACTION;");
                        UploadDataToSql(listOutPutSql);
                        ExecuteSql("COMMIT;");
                        // Emptying the local list lets the next pass start fresh. The entries' own
                        // row lists were already cleared by the upload.
                        listOutPutSql.Clear();
                        // A tip goes out only when the summary produced some text.
                        if (!string.IsNullOrWhiteSpace(strExportTip))
                            SendTip(string.Format(Common.Resource.Resource1.uploadchanneldata, strExportTip));
                        UpdateTable(dictExportDataInfo);
                    }
                    //1-1 SqlServer
                    if (_listUploadSqlServer.Count > 0)
                    {
                        lock (_lockUploadData)
                        {
                            listOutPutSqlServer.AddRange(_listUploadSqlServer);
                            _listUploadSqlServer.Clear();
                        }
                    }
                    if (listOutPutSqlServer.Count > 0)
                    {
                        Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> dictExportDataInfo = GetChlExportDataInfo(listOutPutSqlServer.Select(p => p.Item1).ToList());
                        string strExportTip = GetExportUploadTip(dictExportDataInfo);//导出数据
                        // No outer transaction is opened here, because UploadDataToSqlSqlServer
                        // sends its own BEGIN TRANSACTION/COMMIT batch for each entry.
                        UploadDataToSqlSqlServer(listOutPutSqlServer);
                        listOutPutSqlServer.Clear();
                        if (!string.IsNullOrWhiteSpace(strExportTip))
                            SendTip(string.Format(Common.Resource.Resource1.uploadchanneldata, strExportTip));
                        UpdateTable(dictExportDataInfo);
                    }
                    //1-1-1 TDengine
                    if (_listUploadSqlTDengine.Count > 0)
                    {
                        lock (_lockUploadData)
                        {
                            listOutPutSQLTDengine.AddRange(_listUploadSqlTDengine);
                            _listUploadSqlTDengine.Clear();
                        }
                    }
                    if (listOutPutSQLTDengine.Count > 0)
                    {
                        Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> dictExportDataInfo = GetChlExportDataInfo(GetListExportDataInfo(listOutPutSQLTDengine));
                        string strExportTip = GetExportUploadTip(dictExportDataInfo);//导出数据
                        // Like SQL Server, TDengine runs without the START TRANSACTION/COMMIT pair
                        // used for the first target.
                        UploadDataToSqlTDengine(listOutPutSQLTDengine);
                        listOutPutSQLTDengine.Clear();
                        if (!string.IsNullOrWhiteSpace(strExportTip))
                            SendTip(string.Format(Common.Resource.Resource1.uploadchanneldata, strExportTip));
                        UpdateTable(dictExportDataInfo);
                    }
                    //2  MongoDB
                    if (_listUploadMongo.Count > 0)
                    {
                        lock (_lockUploadData)
                        {
                            listOutPutMongo.AddRange(_listUploadMongo);
                            _listUploadMongo.Clear();
                        }
                    }
                    if (listOutPutMongo.Count > 0)
                    {
                        Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> dictExportDataInfo = GetChlExportDataInfo(GetListExportDataInfo(listOutPutMongo));
                        string strExportTip = GetExportUploadTip(dictExportDataInfo);//导出数据
                        UploadDataToMongoDb(listOutPutMongo);
                        listOutPutMongo.Clear();
                        if (!string.IsNullOrWhiteSpace(strExportTip))
                            SendTip(string.Format(Common.Resource.Resource1.uploadchanneldata, strExportTip));
                        UpdateTable(dictExportDataInfo);
                    }
                    //3  Web接口方式
                    if (_listUploadInterface.Count > 0)
                    {
                        lock (_lockUploadData)
                        {
                            listOutPutWeb.AddRange(_listUploadInterface);
                            _listUploadInterface.Clear();
                        }
                    }
                    if (listOutPutWeb.Count > 0)
                    {
                        Dictionary<string, Dictionary<uint, Dictionary<ExportEnum.ExportDataType, ExportDataInfo>>> dictExportDataInfo = GetChlExportDataInfo(GetListExportDataInfo(listOutPutWeb));
                        string strExportTip = GetExportUploadTip(dictExportDataInfo);//导出数据
                        UploadDataToWeb(listOutPutWeb);
                        listOutPutWeb.Clear();
                        if (!string.IsNullOrWhiteSpace(strExportTip))
                            SendTip(string.Format(Common.Resource.Resource1.uploadchanneldata, strExportTip));
                        // Only the web target passes true as the second argument to UpdateTable.
                        UpdateTable(dictExportDataInfo, true);
                    }

                    // The history phase counts as done when history export is on, this check has
                    // not yet succeeded, history fetching has finished, and every shared queue is
                    // empty. The local lists are already empty at this point because each branch
                    // above cleared its own.
                    if (_sysConfig.IsExportHisData && !_isJudgeHisDataFinish && _isGetHisDataFinish
                        && _listUploadSql.Count == 0 && _listUploadSqlServer.Count == 0 && _listUploadSqlTDengine.Count == 0 &&
                        _listUploadInterface.Count == 0 && _listUploadMongo.Count == 0)
                    {
                        // In HisCurr mode the loop keeps running after the history phase so that
                        // real-time data continues to upload.
                        if (_sysConfig.ExecuteType == ExportEnum.ExecuteTypes.HisCurr)
                        {
                            SendTip(Common.Log.Leaver.Normal, Common.Resource.Resource.ExportHisTestDataFinish);
                            // ExportHisFinish is raised only when IsTimeRangeStart is false. The
                            // tip is sent either way.
                            if (!_sysConfig.IsTimeRangeStart)
                                ExportHisFinish?.Invoke(null, new EventArgs());
                            //循环执行则历史数据上传完会继续执行实时数据
                            _isJudgeHisDataFinish = true;
                            // Both flags are set so this block is skipped on every later pass.
                            _isUploadHisDataFinish = true;
                        }
                        else if (_sysConfig.ExecuteType == ExportEnum.ExecuteTypes.OnlyHis)
                        {
                            // In OnlyHis mode nothing follows the history data, so the whole
                            // export is declared finished and the loop exits.
                            SendTip(Common.Log.Leaver.Normal, Common.Resource.Resource.ExportHisTestDataFinish);
                            ExportFinish?.Invoke(null, new EventArgs());
                            break;
                        }
                    }
                    // This is the general exit. Both the channel-status and test-data producers
                    // have signalled completion, and no queue still holds data.
                    if (_bUploadChlStatusFinish && _bUploadTestDataFinish && _listUploadSql.Count == 0
                      && _listUploadSqlServer.Count == 0
                      && _listUploadSqlTDengine.Count == 0
                      && _listUploadInterface.Count == 0 && _listUploadMongo.Count == 0)
                    {
                        SendTip(Common.Log.Leaver.Normal, Common.Resource.Resource.ExportTestDataFinish);
                        ExportFinish?.Invoke(null, new EventArgs());
                        break;
                    }

                    // This one-second pause sets the drain rate. Producers fill the queues during
                    // the pause, and it is also what the throttle in the AddUpload methods waits
                    // on.
                    Thread.Sleep(1000);
                }
            }
            catch (ThreadAbortException)
            {
                // An aborted thread is reported as a tip instead of an error log. Any other
                // exception goes to the error log below.
                SendTip(Common.Log.Leaver.Error, string.Format(Common.Resource.Resource.enddatathread));
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"RunThreadUploadData {ex.ToString()}");
            }
            finally
            {
                // Runs on every exit, including a normal break.
                _uploadData = null;
            }

        }
        /// <summary>
        /// 导出数据到数据库
        /// </summary>
        /// <param name="listWebData"></param>
        /// <param name="bCycleExecute"></param>
        public void UploadDataToWeb(List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> listWebData, bool bCycleExecute = true)
        {
            try
            {
                // The count is taken once, so the loop covers exactly the entries present when the
                // call began.
                int nCount = listWebData.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Tuple<ExportDataInfo, List<Dictionary<string, object>>> pair = listWebData[i];
                    // Entries with no rows are skipped and nothing is sent for them.
                    if (pair.Item2.Count == 0)
                        continue;

                    // Dates are written with millisecond precision in a fixed 23-character
                    // pattern, not the serializer's default ISO form.
                    IsoDateTimeConverter timeConverter = new IsoDateTimeConverter();//创建一个Json的日期格式化实例
                    timeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
                    // The whole row list of an entry is serialized into one JSON array and sent in
                    // a single ExportUpload call.
                    string strJsonWebData = JsonConvert.SerializeObject(pair.Item2, timeConverter);

                    // Only the first 1000 characters of the JSON go into the timing message, which
                    // keeps the log line bounded for large batches.
                    string strMsg = Common.Resource.Resource.portupload + ":" + strJsonWebData.Substring(0, Math.Min(strJsonWebData.Length, 1000));
                    using (new FuncTime(strMsg, 5000, true))
                    {
                        // With the default bCycleExecute of true, a failed send is retried every
                        // 100 ms until ExportUpload returns true, and later entries wait until
                        // then. With false, the send is tried only once.
                        while (true)
                        {
                            if (ExportUpload(strJsonWebData, pair.Item1.DataType)) break;
                            if (!bCycleExecute) break;
                            Thread.Sleep(100);
                        }
                    }
                    // The entry's rows are cleared after sending, whether or not the send
                    // succeeded.
                    pair.Item2.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 待上传队列数据加入定时器进程
        /// </summary>
        /// <param name="listSql"></param>
        public void AddUploadSql(List<Tuple<ExportDataInfo, string, List<string>>> listSql)
        {
            try
            {
                // An empty list returns at once, without waiting and without touching the queues.
                if (listSql.Count > 0)
                {
                    DateTime dtBeginTime = DateTime.Now;
                    while (true)
                    {
                        // This is a throttle based on the total queued across all five targets,
                        // divided by 20. For example, 19 queued gives 0 and no wait; 45 queued
                        // gives 2, so the method sleeps 400 ms and then checks again.
                        int timeOut = (_listUploadSql.Count + _listUploadSqlServer.Count + _listUploadSqlTDengine.Count + _listUploadInterface.Count + _listUploadMongo.Count) / 20;
                        if (timeOut <= 0)
                            break;
                        Thread.Sleep(200 * timeOut);
                    }

                    // Appending under _lockUploadData keeps this from interleaving with the
                    // worker's copy-and-clear of the same queue.
                    lock (_lockUploadData)
                    {
                        _listUploadSql.AddRange(listSql);
                    }
                    // The caller's list is emptied after its tuples move to the shared queue, so
                    // the caller can refill the same list object.
                    listSql.Clear();
                    // A note is logged only when the throttle held the caller for over a minute.
                    // The logged value is the elapsed time in milliseconds.
                    if ((DateTime.Now - dtBeginTime).TotalMinutes > 1)
                        LogFile.LogHit(string.Format(Common.Resource.Resource1.statementtolist, (DateTime.Now - dtBeginTime).TotalMilliseconds));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Follows the same throttle, lock and clear sequence as AddUploadSql, for SQL Server
        /// entries whose rows travel as a DataTable together with a key and a data type.
        /// </summary>
        public void AddUploadSqlSqlServer(List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> listSql)
        {
            try
            {
                if (listSql.Count > 0)
                {
                    DateTime dtBeginTime = DateTime.Now;
                    while (true)
                    {
                        int timeOut = (_listUploadSql.Count + _listUploadSqlServer.Count + _listUploadSqlTDengine.Count + _listUploadInterface.Count + _listUploadMongo.Count) / 20;
                        if (timeOut <= 0)
                            break;
                        Thread.Sleep(200 * timeOut);
                    }

                    lock (_lockUploadData)
                    {
                        _listUploadSqlServer.AddRange(listSql);
                    }
                    listSql.Clear();
                    if ((DateTime.Now - dtBeginTime).TotalMinutes > 1)
                        LogFile.LogHit(string.Format(Common.Resource.Resource1.statementtolist, (DateTime.Now - dtBeginTime).TotalMilliseconds));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Follows the same throttle, lock and clear sequence as AddUploadSql, feeding the TDengine
        /// queue.
        /// </summary>
        public void AddUploadSqlTDengine(List<Tuple<ExportDataInfo, string, List<string>>> listSql)
        {
            try
            {
                if (listSql.Count > 0)
                {
                    DateTime dtBeginTime = DateTime.Now;
                    while (true)
                    {
                        int timeOut = (_listUploadSql.Count + _listUploadSqlServer.Count + _listUploadSqlTDengine.Count + _listUploadInterface.Count + _listUploadMongo.Count) / 20;
                        if (timeOut <= 0)
                            break;
                        Thread.Sleep(200 * timeOut);
                    }

                    lock (_lockUploadData)
                    {
                        _listUploadSqlTDengine.AddRange(listSql);
                    }
                    listSql.Clear();
                    if ((DateTime.Now - dtBeginTime).TotalMinutes > 1)
                        LogFile.LogHit(string.Format(Common.Resource.Resource1.statementtolist, (DateTime.Now - dtBeginTime).TotalMilliseconds));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 添加到接口方式别待上传数据队列
        /// </summary>
        /// <param name="uploadData"></param>
        public void AddUploadInterface(List<Tuple<ExportDataInfo, List<Dictionary<string, object>>>> uploadData)
        {
            try
            {
                if (uploadData.Count > 0)
                {
                    DateTime dtBeginTime = DateTime.Now;
                    while (true)
                    {
                        // The throttle sums the same five queues as the other AddUpload methods,
                        // just in a different order, so the result is identical.
                        int timeOut = (_listUploadInterface.Count + _listUploadSql.Count + _listUploadSqlTDengine.Count + _listUploadSqlServer.Count + _listUploadMongo.Count) / 20;
                        if (timeOut <= 0)
                            break;
                        Thread.Sleep(200 * timeOut);
                    }

                    lock (_lockUploadData)
                    {
                        _listUploadInterface.AddRange(uploadData);
                    }
                    uploadData.Clear();
                    if ((DateTime.Now - dtBeginTime).TotalMinutes > 1)
                        LogFile.LogHit($"接口方式待上传数据添加到队列,耗时{(DateTime.Now - dtBeginTime).TotalMilliseconds}");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 导出数据到数据库
        /// </summary>
        /// <param name="listOutPutSql"></param>
        /// <param name="bCycleExecute"></param>
        public void UploadDataToSql(List<Tuple<ExportDataInfo, string, List<string>>> listOutPutSql, bool bCycleExecute = true)
        {
            try
            {
                // Item2 of each entry is the statement head and Item3 holds its value groups.
                int nCount = listOutPutSql.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Tuple<ExportDataInfo, string, List<string>> pair = listOutPutSql[i];//升序结果
                    if (pair.Item3.Count == 0)
                        continue;

                    // The head and all value groups form one multi-row statement. For example,
                    // head "INSERT INTO t(a,b) VALUES" with groups "(1,2)" and "(3,4)" gives
                    // "INSERT INTO t(a,b) VALUES (1,2), (3,4)".
                    string strSql = string.Format("{0} {1}", pair.Item2, string.Join(", ", pair.Item3));
                    int nSplitCount = 0;
                    if (_sysConfig.IsPrintSql)
                    {
                        if (strSql.Length > 1000)
                        {
                            // This is ceiling division. A 2500-character statement gives
                            // 2499/1000+1 = 3 chunks: characters 0–999, 1000–1999, and the last
                            // 500.
                            nSplitCount = (strSql.Length - 1) / 1000 + 1;
                            for (int j = 0; j < nSplitCount; j++)
                            {
                                if (j == nSplitCount - 1)//最后一次
                                    Common.LogFile.LogHit(string.Format(Common.Resource.Resource2.Uploaddatabase, j.ToString(), strSql.Substring(j * 1000)));
                                else
                                    Common.LogFile.LogHit(string.Format(Common.Resource.Resource2.Uploaddatabase, j.ToString(), strSql.Substring(j * 1000, 1000)));
                            }
                        }
                        else
                            Common.LogFile.LogHit(string.Format(Common.Resource.Resource1.uploadsql, strSql));
                    }
                    // The timing message carries at most the first 1000 characters of the
                    // statement.
                    string strMsg = string.Format(Common.Resource.Resource1.executesql, strSql.Substring(0, Math.Min(strSql.Length, 1000)));
                    using (new FuncTime(strMsg, 5000, true))
                    {
                        // If the combined statement fails, each value group is sent again as its
                        // own statement. A single bad row then affects only itself, not the whole
                        // batch.
                        if (ExecuteSql(strSql) == -1)
                        {
                            nSplitCount = pair.Item3.Count;
                            for (int nExecute = 0; nExecute < nSplitCount; nExecute++)
                            {
                                string strExecuteSql = string.Format("{0} {1}", pair.Item2, pair.Item3[nExecute]);
                                while (true)
                                {
                                    // With the default bCycleExecute, each single-row statement is
                                    // retried every 100 ms until ExecuteSql stops returning -1.
                                    // With false, it is tried only once.
                                    if (ExecuteSql(strExecuteSql) != -1) break;
                                    if (!bCycleExecute) break;
                                    Thread.Sleep(100);
                                }
                            }
                        }
                    }
                    // The entry's rows are cleared whether or not its statements succeeded.
                    pair.Item3.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        public void UploadDataToSqlSqlServer(List<Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType>> listOutPutSql, bool bCycleExecute = true)
        {
            try
            {
                int nCount = listOutPutSql.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Tuple<ExportDataInfo, string, DataTable, ExportEnum.ExportDataType> pair = listOutPutSql[i];
                    // An empty DataTable is skipped, so no temp-table work is done for it.
                    if (pair.Item3.Rows.Count == 0)
                        continue;
                    // strSql stays empty unless IsPrintSql is set, so the timing message then has
                    // no statement text. The text built below is only for logging; the data is
                    // sent by bulk copy.
                    string strSql = string.Empty;
                    int nSplitCount = 0;
                    if (_sysConfig.IsPrintSql)
                    {
                        // The log text has the form "Columns:(a,b)  Values:(1,2)(3,4)", taken from
                        // the table's column names and each row's values.
                        StringBuilder sb = new StringBuilder();
                        sb.Append("Columns:(");
                        for (int j = 0; j < pair.Item3.Columns.Count; j++)
                        {
                            sb.Append(pair.Item3.Columns[j].ColumnName);
                            if (j < pair.Item3.Columns.Count - 1)
                                sb.Append(",");
                        }
                        sb.Append(")  Values:");
                        for (int j = 0; j < pair.Item3.Rows.Count; j++)
                        {
                            string[] strValues = pair.Item3.Rows[j].ItemArray.Select(r => r.ToString()).ToArray();
                            sb.Append("(");
                            sb.Append(string.Join(",", strValues));
                            sb.Append(")");
                        }
                        strSql = sb.ToString();
                        if (strSql.Length > 1000)
                        {
                            // This uses the same 1000-character chunking as UploadDataToSql.
                            nSplitCount = (strSql.Length - 1) / 1000 + 1;
                            for (int j = 0; j < nSplitCount; j++)
                            {
                                if (j == nSplitCount - 1)//最后一次
                                    Common.LogFile.LogHit(string.Format(Common.Resource.Resource2.Uploaddatabase, j.ToString(), strSql.Substring(j * 1000)));
                                else
                                    Common.LogFile.LogHit(string.Format(Common.Resource.Resource2.Uploaddatabase, j.ToString(), strSql.Substring(j * 1000, 1000)));
                            }
                        }
                        else
                            Common.LogFile.LogHit(string.Format(Common.Resource.Resource1.uploadsql, strSql));
                    }
                    // The temp table is chosen by the entry's data type.
                    var tableName = GetSqlServerTempTableName(pair.Item4);
                    string strKey = pair.Item2;
                    string strMsg = string.Format(Common.Resource.Resource1.executesql, strSql.Substring(0, Math.Min(strSql.Length, 1000)));
                    using (new FuncTime(strMsg, 1000, true))
                    {
                        // The temp table is truncated first so it holds only this entry's rows
                        // when they are merged.
                        ExecuteNonQuerySqlServer($"truncate TABLE [{tableName}];");

                        // All rows of the DataTable are loaded into the temp table in one bulk
                        // copy.
                        ExecuteBulkCopySqlServer(pair.Item3, tableName);

                        // The merge runs inside its own transaction batch. If no temp table name
                        // was found, the batch holds only BEGIN TRANSACTION and COMMIT.
                        List<string> listSql = new List<string>();
                        listSql.Add("BEGIN TRANSACTION;");
                        if (!string.IsNullOrEmpty(tableName))
                        {
                            // The merge statement comes from UpdateTempToMainSqlServer, given the
                            // temp table, the entry's key (Item2) and its data type.
                            var tempSql = UpdateTempToMainSqlServer(tableName, strKey, pair.Item4);
                            listSql.Add(tempSql);
                        }
                        listSql.Add("COMMIT;");

                        ExecuteNonQuerySqlServer(listSql);
                    }
                    // Removes the DataTable's rows so the same entry is not uploaded again.
                    pair.Item3.Clear();
                    if (!string.IsNullOrEmpty(tableName))
                    {
                        // The temp table is emptied again after the merge, so it does not keep
                        // this entry's rows.
                        ExecuteNonQuerySqlServer($"truncate TABLE [{tableName}];");
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        public void UploadDataToSqlTDengine(List<Tuple<ExportDataInfo, string, List<string>>> listOutPutSql, bool bCycleExecute = true)
        {
            try
            {
                int nCount = listOutPutSql.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Tuple<ExportDataInfo, string, List<string>> pair = listOutPutSql[i];//升序结果
                    if (pair.Item3.Count == 0)
                        continue;

                    // TDengine value groups are joined with spaces instead of the ", " used in
                    // UploadDataToSql.
                    string strSql = $"{pair.Item2} {string.Join(" ", pair.Item3)}";
                    int nSplitCount = 0;
                    if (_sysConfig.IsPrintSql)
                    {
                        if (strSql.Length > 1000)
                        {
                            nSplitCount = (strSql.Length - 1) / 1000 + 1;
                            for (int j = 0; j < nSplitCount; j++)
                            {
                                if (j == nSplitCount - 1)//最后一次
                                    Common.LogFile.LogHit(string.Format(Common.Resource.Resource2.Uploaddatabase, j.ToString(), strSql.Substring(j * 1000)));
                                else
                                    Common.LogFile.LogHit(string.Format(Common.Resource.Resource2.Uploaddatabase, j.ToString(), strSql.Substring(j * 1000, 1000)));
                            }
                        }
                        else
                            Common.LogFile.LogHit(string.Format(Common.Resource.Resource1.uploadsql, strSql));
                    }
                    string strMsg = string.Format(Common.Resource.Resource1.executesql, strSql.Substring(0, Math.Min(strSql.Length, 1000)));
                    using (new FuncTime(strMsg, 5000, true))
                    {
                        // This uses the same fallback as UploadDataToSql. On -1, each value group
                        // is retried as its own statement, every 100 ms, while bCycleExecute is
                        // true.
                        if (ExecuteNonQueryTDengine(strSql) == -1)
                        {
                            nSplitCount = pair.Item3.Count;
                            for (int nExecute = 0; nExecute < nSplitCount; nExecute++)
                            {
                                string strExecuteSql = $"{pair.Item2} {pair.Item3[nExecute]}";
                                while (true)
                                {
                                    if (ExecuteNonQueryTDengine(strExecuteSql) != -1) break;
                                    if (!bCycleExecute) break;
                                    Thread.Sleep(100);
                                }
                            }
                        }
                    }
                    // The entry's rows are cleared whether or not its statements succeeded.
                    pair.Item3.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取导出数据提示
        /// </summary>
        /// <param name="listExecuteSql"></param>
        /// <param name="strLog"></param>
        public void ExecuteSqlTip(List<Tuple<ExportDataInfo, string, List<string>>> listExecuteSql, ref StringBuilder strLog)
        {
            try
            {
                //1:统计每个通道的最小最大组号
                Dictionary<string, Dictionary<ExportEnum.ExportDataType, uint[]>> dictUnitChlInfo = new Dictionary<string, Dictionary<ExportEnum.ExportDataType, uint[]>>();
                // The result is keyed first by channel (the devUidUnitChl_ID_ToString text) and
                // then by data type. The value is a [min start, max end] pair.
                for (int i = 0, j = listExecuteSql.Count; i < j; i++)
                {
                    Tuple<ExportDataInfo, string, List<string>> pair = listExecuteSql[i];
                    // Entries with no rows add nothing to the summary.
                    if (pair.Item3.Count == 0)
                        continue;
                    ExportEnum.ExportDataType enDataType = pair.Item1.DataType;
                    uint nStartIndex = pair.Item1.StartIndex;
                    string strUnitChlKey = pair.Item1.devUidUnitChl_ID_ToString();
                    if (!dictUnitChlInfo.ContainsKey(strUnitChlKey))
                        dictUnitChlInfo[strUnitChlKey] = new Dictionary<ExportEnum.ExportDataType, uint[]>();
                    // The first entry seen for a channel and type seeds the pair with its
                    // StartIndex for both ends.
                    if (!dictUnitChlInfo[strUnitChlKey].ContainsKey(enDataType))
                        dictUnitChlInfo[strUnitChlKey][enDataType] = new uint[] { nStartIndex, nStartIndex };
                    // The low end only moves down, to the smallest StartIndex seen.
                    if (dictUnitChlInfo[strUnitChlKey][enDataType][0] > nStartIndex)
                        dictUnitChlInfo[strUnitChlKey][enDataType][0] = nStartIndex;
                    // EndIndex is used only for entries with more than one row. A one-row entry
                    // adds only its start. For example, entries (start 5, one row) and (start 3,
                    // end 10, four rows) give 3~10.
                    if (pair.Item3.Count != 1)
                    {
                        uint nEndIndex = pair.Item1.EndIndex;
                        if (dictUnitChlInfo[strUnitChlKey][enDataType][1] < nEndIndex)
                            dictUnitChlInfo[strUnitChlKey][enDataType][1] = nEndIndex;
                    }
                }
                //2:解析成"通道类型(最小~最大),..."的格式
                List<string> listExportTip = new List<string>();
                foreach (var pairUnitChl in dictUnitChlInfo)
                {
                    List<string> lstTip = new List<string>();
                    foreach (var pairDataType in pairUnitChl.Value)
                    {
                        // Each type becomes "Label(min~max)", using the label from
                        // ExportEnum.Text.
                        lstTip.Add(string.Format("{0}({1}~{2})", ExportEnum.Text(pairDataType.Key), pairDataType.Value[0], pairDataType.Value[1]));
                    }
                    // The channel key is placed directly before its type list, with no separator,
                    // and types are joined by commas.
                    listExportTip.Add(string.Format("{0}{1}", pairUnitChl.Key, string.Join(",", lstTip)));
                }

                // Channels are separated by ";". The text is appended only on success, so on an
                // exception strLog is left untouched.
                strLog.Append(string.Join(";", listExportTip));
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return;
            }
        }
        /// <summary>
        /// 从sql语句头#INSERT INTO `as_chl_201703241548183371_01_370101000005010001`#获取数据类型
        /// </summary>
        /// <param name="strSqlHead"></param>
        /// <returns></returns>
        public ExportEnum.ExportDataType GetExportDataTypeFromSqlHead(string strSqlHead)
        {
            ExportEnum.ExportDataType enExportDataType = ExportEnum.ExportDataType.Undefine;
            try
            {
                // A '(' at position 0, or no '(' at all, means there is no table name to read, so
                // the result is Undefine.
                int nIndex = strSqlHead.IndexOf('(');
                if (nIndex <= 0)
                    return enExportDataType;
                string strTableName = string.Empty;
                // The table name is taken as the last space-separated word before the first '('.
                // For "INSERT INTO t_x(a)" that word is "t_x". Any quoting characters around it
                // are passed on unchanged.
                string[] strs = strSqlHead.Substring(0, nIndex).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                if (strs.Length > 0)
                    strTableName = strs[strs.Length - 1];
                return GetExportDataTypeFromStr(strTableName);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return enExportDataType;
            }
        }
        /// <summary>
        /// 根据表名,字符串前缀获取出数据类型
        /// </summary>
        public ExportEnum.ExportDataType GetExportDataTypeFromStr(string strData)
        {
            ExportEnum.ExportDataType enExportDataType = ExportEnum.ExportDataType.Undefine;
            try
            {
                // Null, empty or whitespace input gives Undefine without comparing any prefix.
                if (string.IsNullOrWhiteSpace(strData))
                    return enExportDataType;

                // Prefixes are tried in a fixed order and the first match wins. If one configured
                // name starts with another, whichever is tested earlier takes the match. Input
                // matching none of them stays Undefine.
                if (strData.StartsWith(_sysConfig.ExportSql.ChlStatusTableName))
                    enExportDataType = ExportEnum.ExportDataType.ChlStatus;
                else if (strData.StartsWith(_sysConfig.ExportSql.StepSetTableName))
                    enExportDataType = ExportEnum.ExportDataType.StepSet;
                else if (strData.StartsWith(_sysConfig.ExportSql.CycleTableName))
                    enExportDataType = ExportEnum.ExportDataType.CycleLayer;
                else if (strData.StartsWith(_sysConfig.ExportSql.StepTableName))
                    enExportDataType = ExportEnum.ExportDataType.StepLayer;
                else if (strData.StartsWith(_sysConfig.ExportSql.RecordTableName))
                    enExportDataType = ExportEnum.ExportDataType.RecordLayer;
                else if (strData.StartsWith(_sysConfig.ExportSql.LogTableName))
                    enExportDataType = ExportEnum.ExportDataType.Log;
                return enExportDataType;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return enExportDataType;
            }
        }
        /// <summary>
        ///  #INSERT INTO `as_chl_201703241548183371_01_370101000005010001`(`序号`, `表格类型`, `Chl_ID`, `Chl_SelfID`, `Chl_Index`, `工步序号`, `工步类型`, `有效标记`, `存在辅助`, `开始时间`, `结束时间`, `创建时间`, `更新时间`, `是否在线`, `备用1`, `备用2`, `备用3`, `备用4`, `备用5`)
        ///  #VALUES (1000001, 'Record', '370101000005010001', 'DevUid=37010110000003070103', '0', 1, 'std_ZeroAdjust', 'activity', '', '2017-03-24 15:51:51.288', '2017-03-24 15:51:52.306', '2017-03-24 15:51:51.274', '2017-03-24 15:51:52.335', '1', '', '', '', '', '');
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="nSeqID"></param>
        /// <returns></returns>
        public List<string> GetChlDataFromSql(string strSql, ref uint nSeqID)
        {
            // The list is returned in every case, including after an exception, and then holds
            // whatever values were collected before the failure.
            List<string> lstSqlData = new List<string>();
            try
            {
                //1 (1000002, 'Log', '370101000005010001', 'DevUid=37010110000003070103', '0', 1, 'std_ZeroAdjust', 'activity', '', '2017-03-24 15:51:58.330', '2017-03-24 15:51:58.665', '2017-03-20 17:51:03.834', '2017-03-24 15:51:58.693', '1', '', '', '', '', ''),
                //2 (序号, 表格类型, Chl_ID, Chl_SelfID, Chl_Index, 工步序号, 工步类型, 有效标记, 存在辅助, 开始时间, 结束时间, 创建时间, 更新时间, 是否在线, 备用1, 备用2, 备用3, 备用4, 备用5)
                int nFieldCount = 0;
                // Surrounding whitespace and all leading '(' and trailing ')' characters are
                // stripped, leaving only the value list.
                string strSqlValue = strSql.Trim().TrimStart(new char[] { '(' }).TrimEnd(new char[] { ')' });
                int nBeginIndex = -1, nEndIndex = -1;
                // nFieldCount is 0, so this comma-split loop does not run. The check after it
                // never returns, and the values come only from the quoted-field scan below.
                for (int i = 0; i < nFieldCount; i++)
                {
                    nEndIndex = strSqlValue.IndexOf(",", nBeginIndex + 1);
                    if (nEndIndex == -1)//到达末尾
                    {
                        break;
                    }
                    lstSqlData.Add(strSqlValue.Substring(nBeginIndex + 1, nEndIndex - nBeginIndex - 1).Trim().TrimStart(new char[] { '\'' }).TrimEnd(new char[] { '\'' }));
                    nBeginIndex = nEndIndex;
                }
                if (lstSqlData.Count < nFieldCount)
                {
                    return lstSqlData;
                }
                // nEndIndex is still -1 here, so this returns the empty list only when the
                // stripped text has at most one character.
                if (strSqlValue.Length <= nEndIndex + 2)//原始数据以逗号结尾 最后一个('',)
                {
                    return lstSqlData;
                }
                // Scanning starts at the first single quote, so any unquoted text before it is not
                // collected.
                nBeginIndex = strSqlValue.IndexOf("'", nEndIndex + 1);
                if (nBeginIndex == -1)
                    return lstSqlData;
                List<string> arrOverLap = new List<string>();
                while (true)
                {
                    // Fields are split on the exact sequence quote-comma-quote. Tracing
                    // "'a','b','c'": the first match at index 2 gives "a", the scan moves to the
                    // quote at index 4, and the next match gives "b".
                    nEndIndex = strSqlValue.IndexOf("','", nBeginIndex + 1);
                    if (nEndIndex == -1)//到达末尾
                    {
                        break;
                    }
                    arrOverLap.Add(strSqlValue.Substring(nBeginIndex + 1, nEndIndex - nBeginIndex - 1));
                    // This skips past the comma to the opening quote of the next field.
                    nBeginIndex = nEndIndex + 2;
                }
                // The last field runs to the end of the text minus its closing quote. In the trace
                // above, this gives "c".
                arrOverLap.Add(strSqlValue.Substring(nBeginIndex + 1, strSqlValue.Length - nBeginIndex - 2));
                if (arrOverLap != null && arrOverLap.Count > 0)
                    lstSqlData.AddRange(arrOverLap);

                uint nID = 0;
                // nSeqID changes only when the second value parses as a uint. In the trace above
                // "b" does not parse, so nSeqID keeps its incoming value. With fewer than two
                // values the index throws, and the catch below logs it and returns the values
                // found.
                if (uint.TryParse(lstSqlData[1], out nID))
                    nSeqID = nID;
                return lstSqlData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return lstSqlData;
            }
        }
    }
}
