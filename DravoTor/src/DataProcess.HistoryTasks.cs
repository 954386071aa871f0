/*
 * Builds the history export work list: it picks which stored tests to export, either by the
 * configured filter fields or for a given channel list, and fills the shared `_listHisExportTask`
 * with one entry per channel, keyed by that channel's key string. Both entry points take a date
 * range from `_sysConfig`, read the server version, and call `GetTableName` to choose the dated
 * history tables. They then pass those tables to one of the two `GetChlTestData` overloads, which
 * build MySQL text and map result rows to `ChlTestData`. Servers below VER_1500 use a single
 * `h_test` table joined with note and barcode tables. Newer servers use `h_test` plus a per-table
 * suffix. `GetHistoryExportTask` replaces `_listHisExportTask`, while
 * `GetHistoryExportTaskByFilter` adds to whatever list is already there.
 */
using Common;
using Common.Resource;
using Common.Version;
using MongoDB.Bson;
using Network;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DravoTor
{
    public partial class DataProcess
    {
        /// <summary>
        /// 按条件查询历史记录导出任务
        /// </summary>
        /// <returns></returns>
        public List<Channel> GetHistoryExportTaskByFilter(out string queryCond)
        {
            try
            {
                // Collects the human-readable filter summary that is returned through `queryCond`
                // and shown in the tip.
                StringBuilder cond = new StringBuilder();
                // Both branches below overwrite this value. If `HisDataFromTime` does not parse,
                // `TryParse` leaves `fromTime` at `DateTime.MinValue`, which the filter query
                // treats as having no lower bound.
                DateTime fromTime = DateTime.Now;
                if (_sysConfig.IsHisDataFromFirst)
                {
                    fromTime = DateTime.MinValue;
                }
                else
                {
                    DateTime.TryParse(_sysConfig.HisDataFromTime, out fromTime);
                }
                // As with the start, the "to current" flag picks `DateTime.MaxValue`, which the
                // filter query treats as having no upper bound.
                DateTime endTime = DateTime.Now;
                if (_sysConfig.IsHisDataToCurr)
                {
                    endTime = DateTime.MaxValue;
                }
                else
                {
                    DateTime dt;
                    DateTime.TryParse(_sysConfig.HisDataToTime, out dt);
                    // Only the date part of the configured end is kept, and it is moved to
                    // 23:59:59 so that tests from the whole last day match. If parsing fails, `dt`
                    // is `DateTime.MinValue` and the end becomes the last second of that first
                    // day.
                    endTime = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
                }
                // Each piece has the form label(value), followed by a comma. Only fields with text
                // are added, so an empty filter field leaves no trace in the summary.
                cond.Append(Resource.StartTime + string.Format("({0}),", fromTime));
                cond.Append(Resource.endTime + string.Format("({0}),", endTime));
                if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterDevId))
                {
                    cond.Append(Resource.devID + "(" + _sysConfig.ExportHisFilterDevId + "),");
                }
                if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterUnitId))
                {
                    cond.Append(Resource.unitID + "(" + _sysConfig.ExportHisFilterUnitId + "),");
                }
                if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterChlId))
                {
                    cond.Append(Resource.chlID + "(" + _sysConfig.ExportHisFilterChlId + "),");
                }
                if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterBatBatch))
                {
                    cond.Append(Resource.batterySn + "(" + _sysConfig.ExportHisFilterBatBatch + "),");
                }
                if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterBarcode))
                {
                    cond.Append(Resource.barcode + "(" + _sysConfig.ExportHisFilterBarcode + "),");
                }
                if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterCreator))
                {
                    cond.Append(Resource.creator + "(" + _sysConfig.ExportHisFilterCreator + "),");
                }
                if (!string.IsNullOrWhiteSpace(_sysConfig.ExportHisFilterRemark))
                {
                    cond.Append(Resource.remark + "(" + _sysConfig.ExportHisFilterRemark + "),");
                }
                // `Trim(',')` removes only the comma after the last piece. For example,
                // "A(1),B(2)," becomes "A(1),B(2)".
                queryCond = cond.ToString().Trim(',');
                SendTip(string.Format(Resource1.PELVITOExportByFilterTip, queryCond));

                // The version is read once and passed down, so the filter overload does not ask
                // the server again for each table.
                var ver = MySql.GetSvrVersion(_client.SvrIP, false);
                // For servers below VER_1500 this list holds a single empty string, so the loop
                // below runs one query against the plain tables.
                var tbNameList = GetTableName(_client.SvrIP, fromTime, endTime, ver);
                List<ChlTestData> chlTestData = new List<ChlTestData>();
                foreach (var tableName in tbNameList)
                {
                    // A limit of 0 means no LIMIT clause. A `null` or empty result for a table is
                    // skipped, so tables without matches add nothing.
                    var chlData = GetChlTestData(_sysConfig.ExportHisFilterDevId, _sysConfig.ExportHisFilterUnitId, _sysConfig.ExportHisFilterChlId, _sysConfig.ExportHisFilterBatBatch, _sysConfig.ExportHisFilterCreator, _sysConfig.ExportHisFilterRemark, _sysConfig.ExportHisFilterBarcode, fromTime, endTime, tableName, _client.SvrIP, ver,0);
                    if (chlData!=null&&chlData.Count>0)
                    {
                        chlTestData.AddRange(chlData);
                    }
                }

                // `listChl` gets one entry per record rather than one per channel, so a channel
                // with several matching tests appears several times.
                List<Channel> listChl= new List<Channel>();
                foreach (var chlInfo in chlTestData)
                {
                    // Only the key fields and the server address are copied from the record; the
                    // rest of `Channel` keeps its defaults.
                    var chl= new Channel
                    {
                        DevUid = chlInfo.DevUid,
                        UnitID = chlInfo.UnitID,
                        ChlID = chlInfo.ChlID,
                        SvrIP = _client.SvrIP,
                        DevType = chlInfo.DevType
                    };
                    listChl.Add(chl);
                    // One task a channel, holding that channel's records in their order.
                    int nTask = _listHisExportTask.FindIndex(p => p.Item1.Equals(chl.devUidUnitChl_ID_ToString()));
                    // Records are grouped under the channel key. An existing entry, including one
                    // left from an earlier call, is extended rather than replaced.
                    if (nTask < 0)
                    {
                        _listHisExportTask.Add(new Tuple<string, List<ChlTestData>>(chl.devUidUnitChl_ID_ToString(), new List<ChlTestData>()));
                        nTask = _listHisExportTask.Count - 1;
                    }
                    // Records are appended in query order: table by table, and within each table
                    // newest start time first.
                    _listHisExportTask[nTask].Item2.Add(chlInfo);
                }
                // The returned channels and the tasks in `_listHisExportTask` are built from the
                // same records, so the two stay in step.
                return listChl;
            }
            catch (Exception e)
            {
                // Any exception is logged and turned into a `null` result with an empty
                // `queryCond`. Callers must therefore check for `null` before using the list.
                LogFile.LogErr(string.Format("{0}异常: {1}", "GetHistoryExportTaskByFilter", e));
                queryCond =string.Empty;
                return null;
            }
        }

        /// <summary>
        /// 查询要导出的历史通道数据
        /// </summary>
        public void GetHistoryExportTask(List<Channel> listChl)
        {
            try
            {
                // `fromTime` is display text only. It holds either the "first test" label or the
                // raw configured string, while `fromDateTime` carries the value used in queries.
                string fromTime = string.Empty;
                DateTime fromDateTime = DateTime.Now;
                if (_sysConfig.IsHisDataFromFirst)
                {
                    fromDateTime = DateTime.MinValue;
                    fromTime = Resource.FirstTest;
                }
                else
                {
                    // A string that does not parse leaves `fromDateTime` at `DateTime.MinValue`,
                    // the same value as the "from first" setting.
                    DateTime.TryParse(_sysConfig.HisDataFromTime, out fromDateTime);
                    fromTime = _sysConfig.HisDataFromTime;
                }

                DateTime toDateTime = DateTime.Now;
                string toTime = string.Empty;
                if (_sysConfig.IsHisDataToCurr)
                {
                    toDateTime = DateTime.MaxValue;
                    toTime = Resource.CurrTest;
                }
                else
                {
                    DateTime dt = DateTime.Now;
                    DateTime.TryParse(_sysConfig.HisDataToTime, out dt);
                    // The end is moved to 23:59:59 of the configured day so that tests from the
                    // whole last day fall inside the range.
                    toDateTime = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
                    toTime = _sysConfig.HisDataToTime;
                }
                // The tip names the chosen time type (start time or end time) together with the
                // two display strings.
                SendTip(string.Format(ResourceN.PressExportHisData,ExportEnum.Text(_sysConfig.HisDataTimeType),fromTime,toTime));
                var ver = MySql.GetSvrVersion(_client.SvrIP, false);
                var tbNameList = GetTableName(_client.SvrIP, fromDateTime, toDateTime, ver);

                // This dictionary is keyed by `devUid_UnitChlID_ToString()`, while the tasks below
                // are keyed by `devUidUnitChl_ID_ToString()`. Each lookup must use the format that
                // matches its own collection.
                Dictionary<string, ExportDataInfo> updateDbInfoList = GetDictionaryExportDataInfo();
                
                // Earlier tasks are discarded here, so only channels from `listChl` that have data
                // remain queued after this call.
                _listHisExportTask = new List<Tuple<string, List<ChlTestData>>>();

                foreach (var chl in listChl)
                {
                    // A channel with no entry in the dictionary gets a row holding its current
                    // test ID before its history is queried.
                    if (!updateDbInfoList.ContainsKey(chl.devUid_UnitChlID_ToString()))
                    {
                        var dbInfo = new ExportDataInfo(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        dbInfo.TestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                        UpdateReportExportTable(dbInfo); //新通道，必须先插入exporttable表数据
                    }

                    // Each channel is queried against every table chosen above, using the channel
                    // overload that filters by device, unit and channel.
                    var chlData = GetChlTestData(chl, fromDateTime, toDateTime, tbNameList, ver);
                    // Channels without matching tests get no task and no tip.
                    if (chlData != null && chlData.Count > 0)
                    {
                        var count = chlData.Count;
                        _listHisExportTask.Add(new Tuple<string, List<ChlTestData>>(chl.devUidUnitChl_ID_ToString(), chlData));
                        // The key shown in the tip comes from the first record, which has the same
                        // device, unit and channel as `chl`.
                        SendTip(string.Format(Resource2.QueryChlHisDataTestIDNum, chlData[0].DevUidUnitChl_ID_ToString(), count));
                    }
                }
                // This runs once, after every channel has been queued.
                TruncatePELVITO_Info(true);
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed. `_listHisExportTask` then keeps whatever
                // channels were added before the failure.
                LogFile.LogErr(string.Format("GetHistoryExportTask  {0}", e.ToString()));
            }
        }

        /// <summary>
        /// 按时间范围反查对应的表名
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <param name="svrVer"></param>
        /// <returns></returns>
        public List<string> GetTableName(string strSvrIP, DateTime dtStart, DateTime dtEnd, ServerVersion svrVer)
        {
            // The list is returned even on failure, so callers get the tables collected up to the
            // error.
            List<string> tbNameList=new List<string>();
            try
            {
                // From VER_1500 on, history is split into tables whose names begin with a yyyyMMdd
                // date. Older servers use one table, represented here by a single empty suffix.
                if ((int)svrVer >= (int)ServerVersion.VER_1500)
                {
                    var tbList = MySql.GetAllTableName(strSvrIP);
                    foreach (var tbName in tbList)
                    {
                        // The first eight characters must be digits. A shorter or non-numeric name
                        // throws, which ends the scan with a partial list.
                        var year = int.Parse(tbName.Substring(0, 4));
                        var month = int.Parse(tbName.Substring(4, 2));
                        var day = int.Parse(tbName.Substring(6, 2));

                        if (_sysConfig.HisDataTimeType == ExportEnum.HistoryTimeTypes.StartTime)
                        {
                            // The table's day is raised to `dtStart.Day` and capped at its month's
                            // length, so the comparison works at month level. If `dtStart` is the
                            // 10th at midnight, a table for the 3rd of that month gives day 10, a
                            // difference of 0, and is kept. A table for the 28th of the month
                            // before stays on day 28 there, giving a negative difference. A start
                            // day of 31 becomes 28 in a 28-day month.
                            var days1 = ((new DateTime(year, month, Math.Min(Math.Max(day, dtStart.Day), DateTime.DaysInMonth(year, month)))) - dtStart).TotalDays;
                            if (days1 >= 0)
                            {
                                tbNameList.Add(tbName);
                                continue;
                            }
                            else
                            {
                                // The break relies on the names arriving newest first. Once one
                                // table falls before the start month, every table after it is
                                // treated as older and skipped.
                                break; //这里使用break是因为日志表名是按照日期排列的
                            }
                        }
                        else if (_sysConfig.HisDataTimeType == ExportEnum.HistoryTimeTypes.EndTime)
                        {
                            // Same month-level test against the end. A table in `dtEnd`'s month
                            // builds midnight of `dtEnd.Day`, which is before 23:59:59 and so is
                            // kept; tables in later months are dropped. There is no break here, so
                            // every name is checked. `DateTime.MaxValue` keeps all tables.
                            var days2 = ((new DateTime(year, month, Math.Min(Math.Max(day, dtEnd.Day), DateTime.DaysInMonth(year, month)))) - dtEnd).TotalDays;
                            if (days2 <= 0)
                            {
                                tbNameList.Add(tbName);
                            }
                        }
                        else
                        {
                            // Any other time type keeps every table, and neither bound narrows the
                            // list.
                            tbNameList.Add(tbName);
                        }
                    }
                }
                else
                {
                    tbNameList.Add(string.Empty);
                }
                return tbNameList;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return tbNameList;
            }
            
        }
        /// <summary>
        /// 按通道查询历史记录数据
        /// </summary>
        public List<ChlTestData> GetChlTestData(Channel chl, DateTime dtStart, DateTime dtEnd, List<string> ListTableName, ServerVersion svrVer)
        {
            // On both server paths this list is returned as it stands if an exception occurs part
            // way through.
            List<ChlTestData> listRet = new List<ChlTestData>();
            try
            {
                // Old servers use a single `h_test` table joined with `barcode_history` on device,
                // unit, channel and test, so each row carries its battery code.
                if ((int)svrVer < (int)ServerVersion.VER_1500)
                {
                    StringBuilder cmd = new StringBuilder(
                   @"select a.dev_uid,a.unit_id,a.chl_id,a.test_id,a.ndc_path,b.battery_code,a.start_time from h_test ");
                    cmd.Append(" a inner join barcode_history b on ");
                    cmd.Append(@" a.dev_uid = b.dev_uid and a.unit_id = b.unit_id and a.chl_id = b.chl_id and a.test_id = b.test_id  where ");
                    cmd.Append(string.Format(" a.dev_uid = {0} ", chl.DevUid));
                    cmd.Append(string.Format(" and a.unit_id = {0} ", chl.UnitID));
                    cmd.Append(string.Format(" and a.chl_id = {0} ", chl.ChlID));
                    // Start-time mode bounds `start_time`, and end-time mode bounds `end_time`.
                    // Both bounds are exclusive. Any other time type adds no time condition.
                    if (_sysConfig.HisDataTimeType == ExportEnum.HistoryTimeTypes.StartTime)
                    {
                        cmd.Append(" and a.start_time > '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                        cmd.Append(" and a.start_time < '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                    }
                    else if (_sysConfig.HisDataTimeType == ExportEnum.HistoryTimeTypes.EndTime)
                    {
                        cmd.Append(" and a.end_time > '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                        cmd.Append(" and a.end_time < '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                    }
                    // Newest test first within this channel.
                    cmd.Append(" ORDER BY a.test_id DESC ");
                    var dt = MySqlHelper.Execute("127.0.0.1", cmd.ToString(), false);
                    // This path returns `null` when nothing matches, while the newer path returns
                    // an empty list. Callers check for both.
                    if (dt.Count < 1)
                    {
                        return null;
                    }
                    for (int i = 0, iCount = dt.Count; i < iCount; i++)
                    {
                        var singleCh = new ChlTestData();
                        singleCh.DevUid = Sql.ParseUInt32(dt, i, "dev_uid");
                        singleCh.UnitID = Sql.ParseByte(dt, i, "unit_id");
                        singleCh.ChlID = Sql.ParseInt32(dt, i, "chl_id");
                        singleCh.NdcPath = Sql.ParseStr(dt, i, "ndc_path");
                        string Barcode = string.Empty;
                        Barcode = Sql.ParseStr(dt, i, "battery_code").ChangeBarcode();
                        singleCh.BarCode = Barcode.ChangeBarcode();
                        singleCh.TestID = Sql.ParseUInt32(dt, i, "test_id");
                        singleCh.StartTime = Sql.ParseDateTime(dt, i, "start_time");
                        listRet.Add(singleCh);
                    }
                    return listRet;
                }

                // One SELECT is built per dated table, named "h_test" plus the suffix, with the
                // same channel and time conditions as the old path.
                List<string> listSql = new List<string>();
                foreach (var tableName in ListTableName)
                {
                    var tbName = "h_test" + tableName;
                    StringBuilder cmdtem = new StringBuilder("select dev_uid,unit_id,chl_id,test_id, battery_code,ndc_path,start_time from " + tbName + " where ");
                    cmdtem.Append(string.Format(" dev_uid = {0} ", chl.DevUid));
                    cmdtem.Append(string.Format(" and unit_id = {0} ", chl.UnitID));
                    cmdtem.Append(string.Format(" and chl_id = {0} ", chl.ChlID));
                    if (_sysConfig.HisDataTimeType == ExportEnum.HistoryTimeTypes.StartTime)
                    {
                        cmdtem.Append(" and start_time > '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                        cmdtem.Append(" and start_time < '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                    }
                    else if (_sysConfig.HisDataTimeType == ExportEnum.HistoryTimeTypes.EndTime)
                    {
                        cmdtem.Append(" and end_time > '" + dtStart.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                        cmdtem.Append(" and end_time < '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                    }
                    cmdtem.Append(" ORDER BY test_id DESC ");
                    listSql.Add(cmdtem.ToString());
                }
                
                // An empty table list yields an empty result without any query.
                if (listSql.Count <= 0)
                {
                    return listRet;
                }
                // The statements are sent in batches of at most 20, joined by UNION ALL. The batch
                // count is rounded up: 45 statements give (45-1)/20+1 = 3 batches of 20, 20 and 5.
                int iTotal = (listSql.Count - 1) / 20 + 1;

                for (int i = 0; i < iTotal; i++)
                {
                    StringBuilder sqlCmd = new StringBuilder("(");
                    // The last batch takes whatever remains, so its `GetRange` never runs past the
                    // end of the list.
                    if(i == iTotal - 1)
                    {
                        sqlCmd.Append(string.Join(") UNION ALL (", listSql.GetRange(i*20, listSql.Count - i*20)));
                    }
                    else
                    {
                        sqlCmd.Append(string.Join(") UNION ALL (", listSql.GetRange(i*20, 20)));
                    }
                    sqlCmd.Append(")");
                    var dt = MySqlHelper.Execute("127.0.0.1", sqlCmd.ToString(), false);
                    // A batch with no rows is skipped, and later batches are still run.
                    if (dt.Count < 1)
                    {
                        continue;
                    }
                    // Rows are appended batch by batch. The result keeps UNION ALL order, and no
                    // overall sort is applied across batches.
                    for (int j = 0, iCount = dt.Count; j < iCount; j++)
                    {
                        var singleCh = new ChlTestData();
                        singleCh.DevUid = Sql.ParseUInt32(dt, j, "dev_uid");
                        singleCh.UnitID = Sql.ParseByte(dt, j, "unit_id");
                        singleCh.ChlID = Sql.ParseInt32(dt, j, "chl_id");
                        string Barcode = string.Empty;
                        Barcode = Sql.ParseStr(dt, j, "battery_code").ChangeBarcode();
                        singleCh.BarCode = Barcode.ChangeBarcode();
                        singleCh.NdcPath = Sql.ParseStr(dt, j, "ndc_path");
                        singleCh.TestID = Sql.ParseUInt32(dt, j, "test_id");
                        singleCh.StartTime = Sql.ParseDateTime(dt, j, "start_time");
                        listRet.Add(singleCh);
                    }
                }
                return listRet;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return listRet;
            }
        }

        /// <summary>
        /// 按条件查询历史记录数据
        /// </summary>
        public List<ChlTestData> GetChlTestData(string strDevId, string strUnitId, string strChlId,
            string strSn, string strCreator, string strRemark, string strBarcode,
            DateTime startTime, DateTime endTime, string strTableName, string serverIp = null, ServerVersion svrVer = 0, int nLimit = 0)
        {
            // A `null` server falls back to the client's server. A version of 0 triggers a lookup,
            // so callers that already know the version can skip that round trip.
            serverIp = serverIp ?? _client.SvrIP;
            if (svrVer == 0)
            {
                svrVer = MySql.GetSvrVersion(serverIp, false);
            }
            StringBuilder cmd = new StringBuilder();
            // Old servers list three tables without join conditions. The conditions that link them
            // are appended after the filters, further below.
            if ((int)svrVer < (int)ServerVersion.VER_1500)
            {
                // `dev_id` is `dev_uid` modulo 10000; for example, 30012 gives 12. `dev_type` is
                // derived from `dev_uid` divided by 10000.
                cmd.Append(
                    @"select (t.dev_uid % 10000) as dev_id, t.unit_id as unit_id, t.chl_id as chl_id, ");
                cmd.Append(
                    @"(t.dev_uid / 10000) as dev_type, t.test_id as test_id, ");
                cmd.Append(
                   @"n.batch_no as test_name, b.battery_code as barocde, t.rec_num as max_seq_id, ");
                cmd.Append(
                    @"t.start_time as start_time, t.end_time as end_time, ");
                cmd.Append(
                    @"n.creator as creator,n.info as info, t.ndc_path as ndc_path ");
                cmd.Append(
                    @"from h_test as t, test_note as n, barcode_history as b ");
            }
            else
            {
                cmd.Append(
                    @"select (t.dev_uid % 10000) as dev_id, t.unit_id as unit_id, t.chl_id as chl_id, ");
                cmd.Append(
                    @"(t.dev_uid / 10000) as dev_type, t.test_id as test_id, ");
                cmd.Append(
                   @"t.batch_no as test_name, t.battery_code as barocde, t.rec_num as max_seq_id, ");
                cmd.Append(
                    @"t.start_time as start_time, t.end_time as end_time, ");
                cmd.Append(
                    @"t.creator as creator, t.info as info, t.ndc_path as ndc_path ");
                cmd.Append(
                    @"from h_test" + strTableName + " as t ");
            }

            // Each added condition is preceded by " and " only when `cond` already has text, so
            // the clause never starts or ends with a connector.
            string cond = "";
            if (!string.IsNullOrWhiteSpace(strDevId))
            {
                // `ToSqlNumber` turns non-numeric text into NULL. A comparison with NULL matches
                // no row, so a bad ID returns no data instead of query text built from raw input.
                cond = cond + " t.dev_uid % 10000 = " + ToSqlNumber(strDevId);
            }
            if (!string.IsNullOrWhiteSpace(strUnitId))
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }

                cond = cond + " t.unit_id = " + ToSqlNumber(strUnitId);
            }
            if (!string.IsNullOrWhiteSpace(strChlId))
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }

                cond = cond + " t.chl_id = " + ToSqlNumber(strChlId);
            }
            else
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }
                //总是增加通道,在发送查询的时候,如果存在通道,就剔除总通道
                cond = cond + " t.chl_id != 0 ";
            }

            // Text filters use substring LIKE after `ChgSymbol`. Older servers also pass the text
            // through `UnicodeToUtf8Str` before it is matched.
            if (!string.IsNullOrWhiteSpace(strSn))
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }
                if ((int)svrVer >= (int)ServerVersion.VER_1500)
                {
                    cond = cond + @" batch_no like '%" + strSn.ChgSymbol() + "%'";
                }
                else
                {
                    cond = cond + @" batch_no like '%" + strSn.ChgSymbol().UnicodeToUtf8Str() + "%'";
                }
            }
            if (!string.IsNullOrWhiteSpace(strCreator))
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }
                if ((int)svrVer >= (int)ServerVersion.VER_1500)
                {
                    cond = cond + @" creator like '%" + strCreator.ChgSymbol() + "%'";
                }
                else
                {
                    cond = cond + @" creator like '%" + strCreator.ChgSymbol().UnicodeToUtf8Str() + "%'";
                }

            }

            if (!string.IsNullOrWhiteSpace(strRemark))
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }
                if ((int)svrVer >= (int)ServerVersion.VER_1500)
                {
                    cond = cond + @" info like '%" + strRemark.ChgSymbol() + "%'";
                }
                else
                {
                    cond = cond + @" info like '%" + strRemark.ChgSymbol().UnicodeToUtf8Str() + "%'";
                }

            }

            if (!string.IsNullOrWhiteSpace(strBarcode))
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }
                if ((int)svrVer >= (int)ServerVersion.VER_1500)
                {
                    cond = cond + @" battery_code like '%" + strBarcode.ChgSymbol() + "%'";
                }
                else
                {
                    cond = cond + @" battery_code like '%" + strBarcode.ChgSymbol().UnicodeToUtf8Str() + "%'";
                }
            }

            // `MinValue` and `MaxValue` mean an open end, so "from first" and "to current" add no
            // bound. Both bounds are inclusive.
            if (startTime != DateTime.MaxValue && startTime != DateTime.MinValue)
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }
                string tiem = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                cond = cond + " t.start_time >= '" + tiem + "'";
            }

            // The upper bound is also applied to `start_time`, so the range selects tests by when
            // they started, whatever the configured time type is.
            if (endTime != DateTime.MaxValue && endTime != DateTime.MinValue)
            {
                if (cond.Length > 0)
                {
                    cond = cond + " and ";
                }
                string tiem = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                cond = cond + " t.start_time <= '" + tiem + "'";
            }

            if (cond.Length > 0)
            {
                cmd.Append(" where ");
                cmd.Append(cond);
            }
            // For old servers, the join conditions follow the filters, joined by "and", or start
            // the WHERE clause when there are no filters.
            if ((int)svrVer < (int)ServerVersion.VER_1500)
            {
                if (cond.Length > 0)
                {
                    cmd.Append(" and ");
                }
                else
                {
                    cmd.Append(" where ");
                }
                cmd.Append(" t.dev_uid = n.dev_uid and t.unit_id = n.unit_id ");
                cmd.Append(" and t.chl_id = n.chl_id and t.test_id = n.test_id ");
                cmd.Append(" and t.dev_uid = b.dev_uid and t.unit_id = b.unit_id ");
                cmd.Append(" and t.chl_id = b.chl_id and t.test_id = b.test_id ");
                cmd.Append(" ORDER BY n.update_time DESC ");
            }

            // The inner query is wrapped so that one ordering applies to both server layouts. On
            // old servers, the GROUP BY keeps one row per device type, device, unit, channel and
            // test, collapsing duplicates from the three-table join.
            StringBuilder tem = new StringBuilder("select * from (" + cmd + ") as rt ");
            if ((int)svrVer < (int)ServerVersion.VER_1500)
            {
                tem.Append(" group by rt.dev_type, rt.dev_id, rt.unit_id, rt.chl_id, rt.test_id ");
            }
            // Rows are ordered newest start first, then by device type, device, unit and channel
            // ascending, then by test ID descending.
            tem.Append(" order by rt.start_time desc, rt.dev_type asc, rt.dev_id asc, rt.unit_id asc, rt.chl_id asc, rt.test_id desc");
            // `nLimit` is positive only when a cap is wanted; the callers in this class pass 0.
            if (nLimit > 0)
            {
                tem.Append(" limit " + nLimit.ToString());
            }

            System.Data.DataView dt = MySqlHelper.Execute(serverIp, tem.ToString(), true);
            // Returns `null`, not an empty list, when nothing matches; callers check for both.
            if (dt.Count < 1)
            {
                return null;
            }
            var chlTestData = new List<ChlTestData>();
            for (int i = 0, iCout = dt.Count; i < iCout; i++)
            {
                // `dev_type` and `dev_id` come from the computed columns; the other fields map
                // directly to their columns.
                var singleCh = new ChlTestData
                {
                    DevType = (DevType.type)Sql.ParseInt32(dt, i, "dev_type"),
                    DevID = Sql.ParseUInt16(dt, i, "dev_id"),
                    UnitID = Sql.ParseByte(dt, i, "unit_id"),
                    ChlID = Sql.ParseInt32(dt, i, "chl_id"),
                    NdcPath = Sql.ParseStr(dt, i, "ndc_path"),
                    BarCode = Sql.ParseStr(dt, i, "barocde").ChangeBarcode().ChangeBarcode(),
                    TestID = Sql.ParseUInt32(dt, i, "test_id"),
                    StartTime = Sql.ParseDateTime(dt, i, "start_time")
                };
                chlTestData.Add(singleCh);
            }
            return chlTestData;
        }

        /// <summary>
        /// 转换为SQL数值, 非数字时返回NULL
        /// </summary>
        private static string ToSqlNumber(string strValue)
        {
            // Surrounding spaces are ignored: " 12 " gives "12", and "12a" gives "NULL". Callers
            // pass only non-blank strings, so `Trim` is never called on `null` here.
            long value;
            return long.TryParse(strValue.Trim(), out value) ? value.ToString() : "NULL";
        }
    }
}
