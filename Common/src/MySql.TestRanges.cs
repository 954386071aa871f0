/*
 * Reads test status, test notes, log text, current ranges, auxiliary channels and parallel
 * channels for one channel and test from a MySQL server, with every query built by string
 * concatenation of numeric ids. Most methods first compare the server version with
 * TableSplitServerVersion; at or above it they ask LookForTableName for a per-test suffix and
 * append it to the table name, and below it they query the base tables, sometimes with different
 * columns. An empty suffix stops the method early and returns a default or empty result. A test id
 * of 0 means the channel's current test and is resolved through GetCurrTestID. Device types for
 * which DevType.Is9S is true are rejected up front through LogErrDevType.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using Common.DB;
using Common.Enums;
using Common.Models;
using Common.Resource;

// ReSharper disable once CheckNamespace
namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// Threshold compared with (int)GetSvrVersion. Servers at or above it store test data in
        /// tables whose names carry a suffix from LookForTableName. Servers below it use the plain
        /// table names.
        /// </summary>
        private const int TableSplitServerVersion = 2048;

        /// <summary>
        /// Returns true only when at least one bts_dfdata_finish row matches the device, unit,
        /// channel and test with finish_status 106. Every failure path, including an exception,
        /// logs and returns false, so callers cannot tell "not finished" from "could not check".
        /// </summary>
        public static bool IsFinish(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            try
            {
                var strSQL = string.Empty;
                DataView dv;
                string id = string.Format("{0}-{1}-{2}", sDevID, btUnitID, nChlID);
                var tableName = string.Empty;
                // On older servers tableName stays empty and the query below hits the unsuffixed
                // table. On newer servers a missing suffix is logged and reported as not finished.
                if ((int)GetSvrVersion(strSvrIP, false) >= TableSplitServerVersion)
                {
                    tableName = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(tableName))
                    {
                        LogFile.LogErr(string.Format(Resource1.Export1Send18, id));
                        return false;
                    }
                }
                // Only numeric parameters and the value from MakeDevUid are concatenated into the
                // SQL.
                strSQL = "select COUNT(test_id) from bts_dfdata_finish" + tableName +
                        " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID +
                        " and chl_id = " + nChlID + " and test_id = " + nTestID + " and finish_status = 106";
                dv = MySqlHelper.Execute(strSvrIP, strSQL);
                if (dv.Count < 0)
                {
                    LogFile.LogErr(string.Format(Resource1.Export1Send18, id));
                    return false;
                }

                // No alias is given in the SELECT, so the aggregate column is read back under its
                // literal name "COUNT(test_id)".
                if (Sql.ParseInt32(dv, 0, "COUNT(test_id)") > 0) return true;
                return false;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(ee.ToString());
                return false;
            }
        }

        /// <summary>
        /// Wrapper whose signature matches the AsyncMySqlHandler delegate, so GetChlProInfo can run
        /// the query through BeginInvoke and bound how long it waits.
        /// </summary>
        private static DataView AsyncMySqlExecute(string strIP, string strSql)
        {
            return MySqlHelper.Execute(strIP, strSql);
        }

        /// <summary>
        /// 获取多路曲线图的曲线说明
        /// </summary>
        /// <returns></returns>
        public static List<Tuple<int, string>> GetChlProInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            // Returns (step id, log text) pairs for the test's middle-log rows in seq_id order,
            // keeping only entries at Warn level or higher.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return new List<Tuple<int, string>>();
            }

            // A test id of 0 is replaced by the channel's current test before any table lookup,
            // because the suffix depends on the test id.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }
            var retData = new List<Tuple<int, string>>();
            string tablename = string.Empty;
            if ((int)GetSvrVersion(strSvrIP, false) >= TableSplitServerVersion)
            {
                tablename = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(tablename)) return retData;
            }

            string strSQL = @"SELECT * FROM h_log_mid" + tablename + " WHERE ";
            strSQL += " dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            strSQL += " AND unit_id = " + btUnitID + " AND chl_id= " + nChlID + " And test_id= " + nTestID;
            strSQL += " order by seq_id ASC;";

            // The query runs on a delegate thread and the caller waits at most 5000 ms. On timeout
            // the SQL is logged, EndInvoke is not called, and the still-empty retData is returned.
            AsyncMySqlHandler handler = new AsyncMySqlHandler(AsyncMySqlExecute);
            IAsyncResult result = handler.BeginInvoke(strSvrIP, strSQL, null, null);

            if(result.AsyncWaitHandle.WaitOne(5000) == true)
            {
                DataView dv;
                dv = handler.EndInvoke(result);

                List<LogCodeData> ListLogs = new List<LogCodeData>();
                for (int i = 0; i < dv.Count; i++)
                {
                    var logCodeData = new LogCodeData();
                    string str = string.Empty;

                    // Each row's test_ir is a log code used as the key into the device type's
                    // DevLog dictionary. Energies, voltage and current from the same row are
                    // passed to the item's Text formatter, with Chinese as the language.
                    uint ir = Sql.ParseUInt32(dv, i, "test_ir");
                    ulong chg = Sql.ParseUInt64(dv, i, "test_engchg");
                    ulong dchg = Sql.ParseUInt64(dv, i, "test_engdchg");
                    int volt = Sql.ParseInt32(dv, i, "test_vol");
                    int curr = Sql.ParseInt32(dv, i, "test_cur");
                    int steqid = Sql.ParseInt32(dv, i, "step_id");
                    logCodeData.SteqID = steqid;
                    if(DevLog.GetInstance((DevType.type)btDevType).DicLogs.ContainsKey(ir))
                    {
                        str = DevLog.GetInstance((DevType.type)btDevType).DicLogs[ir].Text(ir, SysConfigParam.Language_Tpye.Chinese, chg, dchg, (double)volt, (double)(curr / 10));
                        logCodeData.strLog = str;
                        logCodeData.logLeaver = DevLog.GetInstance((DevType.type)btDevType).DicLogs[ir].LogLeaverr;
                    }
                    else
                    {
                        // Codes missing from the dictionary still produce an entry at Default
                        // level, for example ir 418 gives the undefined-log text followed by
                        // "：0x1A2". The Warn filter below then drops it.
                        str = string.Format("{0}：0x{1:X}", Resource.Resource.undefineLog, ir);
                        logCodeData.strLog = str;
                        logCodeData.logLeaver = DevLogItem.LogLeaver.Default;
                    }

                    ListLogs.Add(logCodeData);
                }
                // Filtering happens after all rows are converted, so order follows seq_id.
                // Example: rows at levels Default, Warn, Default yield one tuple, the step id and
                // text of the second row.
                foreach(var log in ListLogs)
                {
                    if (log.logLeaver >= DevLogItem.LogLeaver.Warn)
                    {
                        Tuple<int, string> tableLogs = new Tuple<int, string>(log.SteqID, log.strLog);
                        retData.Add(tableLogs);
                    }
                }
            }
            else
            {
                LogFile.LogErr(string.Format("查询数据库sql:{0};超时，不再继续查询",strSQL));
            }

            return retData;

        }

        /// <summary>
        /// Passes chl.TestID through unchanged, so a channel whose TestID is 0 gets its current
        /// test resolved in the overload below.
        /// </summary>
        public static TestNoteChlInfo GetTestNoteChlInfo(Channel chl, int nModifyIndex = -1)
        {
            return MySql.GetTestNoteChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, nModifyIndex);
        }

        /// <summary>
        /// Older servers read test_note. Newer servers go to GetTestNoteChlInfoPlus, which does not
        /// load the remark blob. Empty input returns a default TestNoteChlInfo.
        /// </summary>
        public static TestNoteChlInfo GetTestNoteChlInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyIndex = -1)
        {
            TestNoteChlInfo retValue = new TestNoteChlInfo();
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return retValue;
            }
            if (nTestID == 0) nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);

            Common.Version.ServerVersion svrVer = GetSvrVersion(strSvrIP, false);
            if ((int)svrVer >= TableSplitServerVersion)
            {
                return GetTestNoteChlInfoPlus(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex, svrVer);
            }

            string strSQL = "select test_name,step_name,";

            // Device types numbered at or after BTS8300X name the column batch_no. Older types
            // alias testBatch_no to batch_no, so the parsing below uses one name.
            if (btDevType >= (byte)DevType.type.BTS8300X)
            {
                strSQL += " batch_no ";
            }
            else
            {
                strSQL += " testBatch_no as batch_no ";
            }
            strSQL += " from test_note where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            // Rows are ordered by pair_id so that nModifyIndex can pick a 1-based row.
            strSQL += " order by pair_id asc";
            DataView dv = MySqlHelper.Execute(strSvrIP, strSQL);
            if (dv != null && dv.Count != 0)
            {
                int cnt = dv.Count; ;
                // Defaults to the last row. With 3 rows, nModifyIndex 2 selects index 1, while -1,
                // 0 or 3 fall back to index 2.
                int index = cnt - 1;
                if (nModifyIndex > 0 && nModifyIndex < cnt) index = nModifyIndex - 1;

                retValue.SN = Utf8ToUnicode(Sql.ParseStr(dv, index, "batch_no"), svrVer);
                retValue.FormationName = Sql.ParseStr(dv, index, "test_name");

                string strStepName = Sql.ParseStr(dv, index, "step_name");
                // Step names containing ".xml" or ".csv" in any case are decoded from UTF-8
                // according to the server version. All other names are decoded as GBK.
                if (strStepName.ToLower().IndexOf(".xml") >= 0 || strStepName.ToLower().IndexOf(".csv") >= 0)
                {
                    retValue.StepName = Utf8ToUnicode(strStepName, svrVer);
                }
                else
                {
                    retValue.StepName = StrChg.GbkToUnicode(strStepName);
                }
            }

            // The remark is fetched even when test_note returned no rows, so SN, FormationName and
            // StepName may stay at their defaults while RemarkBlob is filled.
            string ouRemark;
            MySql.GetOutRemark(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, out ouRemark);
            retValue.RemarkBlob = ouRemark;

            return retValue;
        }

        /// <summary>
        /// A negative nModifyIndex reads the test's own suffixed h_test table. Any index of 0 or
        /// above reads test_modify filtered by modify_index, so 0 here selects modification 0
        /// rather than the last row as in the older path. Only the first result row is used, and
        /// TestGuid is set only by this method.
        /// </summary>
        private static TestNoteChlInfo GetTestNoteChlInfoPlus(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex, Common.Version.ServerVersion svrVer )
        {
            TestNoteChlInfo retValue = new TestNoteChlInfo();

            string strTable = string.Empty;
            if (nModifyIndex < 0)
            {
                var tableName = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(tableName))
                    return retValue;

                strTable = string.Format(" h_test{0} ", tableName);
            }
            else
            {
                strTable = "test_modify";
            }

            string strSQL = "select test_name,step_name,batch_no,test_guid  from " + strTable +
                " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            // The modify_index filter is added only for test_modify, which is where that column is
            // queried.
            if (nModifyIndex >= 0) strSQL += " and modify_index = " + nModifyIndex;

            DataView dv = MySqlHelper.Execute(strSvrIP, strSQL);
            // No matching row returns the default object with empty fields.
            if (dv.Count <= 0)
                return retValue;

            retValue.SN = Utf8ToUnicode(Sql.ParseStr(dv, 0, "batch_no"), svrVer);
            retValue.FormationName = Sql.ParseStr(dv, 0, "test_name");
            string strStepName = Sql.ParseStr(dv, 0, "step_name");                
            // Unlike the older path, the step name is always UTF-8 decoded, whatever its
            // extension.
            retValue.StepName = Utf8ToUnicode(strStepName, svrVer);
            retValue.TestGuid = Sql.ParseStr(dv, 0, "test_guid");

            return retValue;
        }

        /// <summary>
        /// Returns the highest modify_index recorded for the test. Devices for which IsPlus is true
        /// use bts_step_modify85 and do not filter by unit_id, while other devices include unit_id.
        /// The value comes from row 0 through Sql.ParseInt32.
        /// </summary>
        public static int GetModifyCount(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return 0;
            }
            string strSQL;
            if (DevType.IsPlus(btDevType))
            {
                strSQL = "SELECT max(modify_index) as max_index FROM `bts_step_modify85` WHERE "
                       + "dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            }
            else
            {
                strSQL = "SELECT max(modify_index) as max_index FROM `bts_step_modify` WHERE "
                       + "dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            }
            DataView dv = MySqlHelper.Execute(strSvrIP, strSQL);
            return Sql.ParseInt32(dv, 0, "max_index");
        }

        /// <summary>
        /// 获取系统设定测试量程
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static float GetCurrTestRange(Channel chl)
        {
            // Reads rng_cur from the live test table for the channel, with no test id filter. Only
            // the first returned row is used.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return 0;
            }
            string strSQL = "select rng_cur from test where dev_uid = " + ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID;
            DataView dv = MySqlHelper.Execute(chl.SvrIP, strSQL);
            return (float)Sql.ParseDouble(dv, 0, "rng_cur");
        }

        /// <summary>
        /// 获取某通道当前测试设定的量程
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static float GetCurrRange(string strSvrIP, Channel chl, uint nTestID)
        {
            // Returns the current range recorded for a specific test. Newer servers use the
            // suffixed channel-map table and take the row with the lowest aux_chl_map_id. Older
            // servers use h_test. The server address comes from strSvrIP, not chl.SvrIP.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return 0;
            }
            if ((int)GetSvrVersion(strSvrIP, false) >= TableSplitServerVersion)
            {
                string tableName = LookForTableName(strSvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                // A missing suffix or an empty result gives 0, the same value as a real zero
                // range.
                if (string.IsNullOrWhiteSpace(tableName)) return 0;

                string strSQL = "select * from h_bts612_chlmap" + tableName + " where dev_uid = " +
                                ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID +
                                " and chl_map_id = " + chl.ChlID + " and test_id = " + nTestID +
                                " order by aux_chl_map_id asc";
                DataView dv = MySqlHelper.Execute(strSvrIP, strSQL);
                if (dv.Count > 0)
                {
                    return (float) Sql.ParseDouble(dv, 0, "rng_cur");
                }
            }
            else
            {
                string strSQL = "select rng_cur,rng_cur_d from h_test where dev_uid = " +
                                ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID +
                                " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
                DataView dv = MySqlHelper.Execute(strSvrIP, strSQL);
                return (float) Sql.ParseDouble(dv, 0, "rng_cur");
            }
            
            return 0;
        }

        /// <summary>
        /// 获取通道辅助通道信息列表
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static List<AuxChl> GetAuxChls(string strSvrIP, Channel chl, uint nTestID)
        {
            // Lists the auxiliary channels mapped to a test. Rows with chl_type 1 are excluded by
            // the query, and results come in aux_chl_map_id order.
            List<AuxChl> retValue = new List<AuxChl>();
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return retValue;
            }
            if (nTestID == 0) nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);

            var svrVer = GetSvrVersion(strSvrIP, false);
            var strTable = "h_bts612_chlmap";
            if ((int)svrVer >= TableSplitServerVersion)
            {
                // Uses the LookForTableName overload that takes the Channel itself.
                var tableName = LookForTableName(strSvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(tableName)) return retValue;
                strTable += tableName;
            }
            string strSQL = "select * from " + strTable + " where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID + " and test_id = " + nTestID +
                           " and chl_type != 1" +
                           " order by aux_chl_map_id asc";
            DataView dv = MySqlHelper.Execute(strSvrIP, strSQL);
            for (int i = 0; i < dv.Count; i++)
            {
                AuxChl aux = new AuxChl();
                aux.DevType = chl.DevType;
                aux.DevID = chl.DevID;
                aux.UnitID = chl.UnitID;
                aux.ChlID = chl.ChlID;
                aux.AuxID = Sql.ParseInt32(dv, i, "aux_chl_map_id");
                // For devices where IsPlus is true, the stored chl_type is shifted by 100 into the
                // ChlType enum. For example, stored 2 becomes (ChlType.type)102.
                if (chl.DevType.IsPlus())
                {
                    aux.ChlType = (ChlType.type)(Sql.ParseInt32(dv, i, "chl_type") + 100);
                }
                else
                {
                    aux.ChlType = (ChlType.type)Sql.ParseInt32(dv, i, "chl_type");
                }
                aux.RealChlID = Sql.ParseInt32(dv, i, "real_chl_id");
                // type_id, rng_vol and rng_temp are read only on newer servers; on older servers
                // these fields keep their defaults.
                if ((int)svrVer >= TableSplitServerVersion)
                {
                    aux.TypeID = Sql.ParseUInt32(dv, i, "type_id");
                    aux.VoltRange = Sql.ParseUInt32(dv, i, "rng_vol");
                    aux.TempRange = Sql.ParseUInt32(dv, i, "rng_temp");
                    //BTS-5000 属于链路板卡，真实通道号，与辅助通道号一致
                    if (aux.RealChlID == aux.AuxID && chl.DevType == DevType.type.BTS5000 &&
                        retValue.Where(table => table.RealChlID == aux.RealChlID && table.ChlType == aux.ChlType && table.TypeID == aux.TypeID).ToList().Count > 0)
                    {
                        // A row is skipped only on BTS5000 when its real id equals its aux id and
                        // an entry already kept has the same RealChlID, ChlType and TypeID, so the
                        // first occurrence wins.
                        LogFile.LogErr(string.Format("辅助通道{0}已存在", aux.ToString()));
                        continue;
                    }
                }
                
                // For device types ordered at or after BTS8600, AuxID becomes the real channel
                // number and the mapped id moves to PlusAuxMap. For example, aux_chl_map_id 3 with
                // real_chl_id 17 gives PlusAuxMap 3 and AuxID 17.
                if (chl.DevType >= DevType.type.BTS8600)
                {
                    aux.PlusAuxMap = aux.AuxID;
                    aux.AuxID = aux.RealChlID;
                }
                retValue.Add(aux);
            }

            return retValue;
        }

        /// <summary>
        /// 获取辅助通道的设置量程
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="chl"></param>
        public static void GetChlRange(string strSvrIP, Channel chl)
        {
            // Updates the channel in place: ranges, ListAuxChl and ParallChls. On newer servers it
            // may also store a resolved TestID into chl.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return;
            }
            // Older servers are read in a fixed order: idle ranges from channel, aux mappings, aux
            // voltage and temperature ranges, then in-test current ranges from h_test. Each later
            // step can overwrite values set by an earlier one.
            if ((int)GetSvrVersion(strSvrIP, false) < TableSplitServerVersion)
            {
                string strSQL = "select rng_cur,rng_cur_d,rng_vol from channel where dev_uid = " + ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID;
                DataView dv = MySqlHelper.Execute(strSvrIP, strSQL);
                chl.ChgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
                chl.DchgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur_d");
                chl.VoltRange = Sql.ParseUInt32(dv, 0, "rng_vol");
                // The resolved id is kept local here, so chl.TestID is not changed. The h_test
                // override below runs only if chl.TestID was already nonzero on entry.
                UInt32 nTestID = chl.TestID;
                if (nTestID == 0) nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);

                strSQL = "select * from h_bts612_chlmap where dev_uid = " +
                    ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID
                    + " and test_id = " + nTestID + " and aux_chl_map_id != 0 order by aux_chl_map_id asc";
                // Cleared before re-filling so that repeated calls do not accumulate entries.
                chl.ListAuxChl.Clear();
                DataView tblMap = MySqlHelper.Execute(strSvrIP, strSQL);
                for (int i = 0; i < tblMap.Count; i++)
                {
                    AuxChl auxRow = new AuxChl();
                    auxRow.DevType = chl.DevType;
                    auxRow.DevID = chl.DevID;
                    auxRow.UnitID = chl.UnitID;
                    auxRow.ChlID = chl.ChlID;
                    auxRow.AuxID = Sql.ParseInt32(tblMap, i, "aux_chl_map_id");
                    auxRow.RealChlID = Sql.ParseInt32(tblMap, i, "real_chl_id");
                    if (chl.DevType.IsPlus())
                    {
                        auxRow.ChlType = (ChlType.type)(Sql.ParseInt32(tblMap, i, "chl_type") + 100);
                    }
                    else
                    {
                        auxRow.ChlType = (ChlType.type)Sql.ParseInt32(tblMap, i, "chl_type");
                    }

                    chl.ListAuxChl.Add(auxRow);
                }

                //先查找辅助通道的量程
                strSQL = "select rng_vol,rng_temp from bts612_auxchannel where dev_uid = " + ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID;
                dv = MySqlHelper.Execute(strSvrIP, strSQL);
                if (dv != null && dv.Count != 0)
                {
                    AuxChl auxInfo = null;
                    // bts612_auxchannel supplies one range pair, applied only to the first aux
                    // entry. If no mapping rows exist, a placeholder AuxChl with default ids is
                    // added just to hold it.
                    if (chl.ListAuxChl.Count > 0)
                    {
                        auxInfo = chl.ListAuxChl[0];
                    }
                    else
                    {
                        auxInfo = new AuxChl();
                        chl.ListAuxChl.Add(auxInfo);
                    }
                    auxInfo.VoltRange = Sql.ParseUInt32(dv, 0, "rng_vol");
                    auxInfo.TempRange = Sql.ParseUInt32(dv, 0, "rng_temp");
                }

                //以上解决的是在非测试状态下的量程问题，因为在实验中量程可能会发生变化，所以要查找测试纪录表
                if (chl.TestID != 0)//如果正在实验则变更通道量程为实验中的量程
                {
                    strSQL = "select rng_cur,rng_cur_d from h_test where dev_uid = " +
                        ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + chl.TestID;
                    dv = MySqlHelper.Execute(strSvrIP, strSQL);
                    chl.ChgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
                    chl.DchgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur_d");
                }
            }
            else
            {
                // The resolved test id is written back to chl.TestID. If it stays 0 or no suffix
                // is found, the method returns before ranges, aux list or parallel channels are
                // touched.
                if(chl.TestID == 0)
                    chl.TestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);

                if (chl.TestID == 0)
                    return;

                var tableName = LookForTableName(strSvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                if (string.IsNullOrWhiteSpace(tableName))
                    return;

                var strSQL = "select * from h_bts612_chlmap" + tableName + " where dev_uid = " +
                                ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID +
                                " and chl_map_id = " + chl.ChlID + " and test_id = " + chl.TestID + 
                                " order by aux_chl_map_id asc";

                chl.ListAuxChl.Clear();
                var dv = MySqlHelper.Execute(strSvrIP, strSQL);

                for (int i = 0; i < dv.Count; i++)
                {
                    // Rows with chl_type 1 describe the main channel and set its ranges, with
                    // values parsed from result row 0. Every other row becomes an aux entry
                    // carrying its own type and ranges.
                    if (Sql.ParseInt32(dv, i, "chl_type") == 1)
                    {
                        chl.ChgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur");
                        chl.DchgCurrRange = (float)Sql.ParseDouble(dv, 0, "rng_cur_d");
                        chl.VoltRange = Sql.ParseUInt32(dv, 0, "rng_vol");
                    }
                    else
                    {
                        AuxChl aux = new AuxChl();
                        aux.DevType = chl.DevType;
                        aux.DevID = chl.DevID;
                        aux.UnitID = chl.UnitID;
                        aux.ChlID = chl.ChlID;
                        aux.AuxID = Sql.ParseInt32(dv, i, "aux_chl_map_id");
                        aux.RealChlID = Sql.ParseInt32(dv, i, "real_chl_id");
                        if (chl.DevType.IsPlus())
                        {
                            aux.ChlType = (ChlType.type)(Sql.ParseInt32(dv, i, "chl_type") + 100);
                        }
                        else
                        {
                            aux.ChlType = (ChlType.type)Sql.ParseInt32(dv, i, "chl_type");
                        }
                        aux.TypeID = Sql.ParseUInt32(dv, i, "type_id");
                        aux.VoltRange = Sql.ParseUInt32(dv, i, "rng_vol");
                        aux.TempRange = Sql.ParseUInt32(dv, i, "rng_temp");
                        //BTS-5000 属于链路板卡，真实通道号，与辅助通道号一致
                        if (aux.RealChlID == aux.AuxID && chl.DevType == DevType.type.BTS5000 &&
                            chl.ListAuxChl.Where(table => table.RealChlID == aux.RealChlID && table.ChlType == aux.ChlType && table.TypeID == aux.TypeID).ToList().Count > 0)
                        {
                            LogFile.LogErr(string.Format("辅助通道{0}已存在", aux.ToString()));
                            continue;
                        }
                        chl.ListAuxChl.Add(aux);
                    }
                }
            }

            // Both server paths end here. Each parallel channel is given the main channel's charge
            // and discharge current ranges; its voltage range is not copied.
            chl.ParallChls = GetParalChls(strSvrIP, chl);
            foreach (var parall in chl.ParallChls)
            {
                parall.ChgCurrRange = chl.ChgCurrRange;
                parall.DchgCurrRange = chl.DchgCurrRange;
            }

        }


        /// <summary>
        /// 获取当前步次的测试量程
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="chl"></param>
        public static List<float> GetCurStepRange(string strSvrIP, Channel chl)
        {
            // Returns the current ranges of the channel's main map row (aux id 0) as a list parsed
            // from the '-'-separated cur_range text.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return new List<float>();
            }
            UInt32 nTestID = chl.TestID;
            if (nTestID == 0) nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            List<float> SectionData = new List<float>();

            string strSQL;
            if ((int)GetSvrVersion(strSvrIP, false) < TableSplitServerVersion)
            {
                // Older servers keep this data in h_version_xwj keyed by aux_chl_id; newer ones
                // use the suffixed channel-map table keyed by aux_chl_map_id.
                strSQL = "select * from h_version_xwj where dev_uid = " + ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID +
                                                                         " and test_id = " + nTestID + " and aux_chl_id = 0";
            }
            else
            {
                var tableName = LookForTableName(strSvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(tableName)) return SectionData;

                strSQL = "select * from h_bts612_chlmap" + tableName + " where dev_uid = " +
                    ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_map_id = " + chl.ChlID
                + " and test_id = " + nTestID + " and aux_chl_map_id = 0";
            }
            // Only row 0's cur_range is read. Whether a missing row yields an empty string depends
            // on Sql.ParseStr.
            string strSecVolRange = Sql.ParseStr(MySqlHelper.Execute(strSvrIP, strSQL), 0, "cur_range");
            // The presence of a '.' after the first character selects float parsing; otherwise
            // each part is parsed as uint. For example, "0.5-5-50" gives [0.5, 5, 50] and "10-100"
            // gives [10, 100].
            if (strSecVolRange.IndexOf('.') > 0)
            {
                string[] strSection = strSecVolRange.Split(new char[] { '-' });

                for (int i = 0; i < strSection.Count(); i++)
                {
                    float fValue = 0;
                    // Parts that fail to parse are skipped without logging, so "" gives an empty
                    // list and "5--10" gives [5, 10].
                    if (float.TryParse(strSection[i], out fValue))
                    {
                        SectionData.Add(fValue);
                    }
                }
            }
            else
            {
                string[] strSection = strSecVolRange.Split(new char[] { '-' });
                for (int i = 0; i < strSection.Count(); i++)
                {
                    uint uiValue = 0;
                    if (uint.TryParse(strSection[i], out uiValue))
                    {
                        SectionData.Add((float)(int)uiValue);
                    }
                }
            }

            return SectionData;
        }

        /// <summary>
        /// 获取并联通道信息列表
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static List<Channel> GetParalChls(string strSvrIP, Channel chl)
        {
            // Loads the other channels paralleled with this one in the test. h_multichl is queried
            // without a table suffix on every server version, and "mulchl_id != chl_id" leaves out
            // the channel itself.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return new List<Channel>();
            }
            UInt32 nTestID = chl.TestID;
            if (nTestID == 0) nTestID = GetCurrTestID(strSvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            var retValue = new List<Channel>();

            string strSQL = "select * from h_multichl where dev_uid = " + ValueValidate.MakeDevUid(chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID +
                                                                         " and test_id = " + nTestID + " and mulchl_id != chl_id";
            DataView dv = MySqlHelper.Execute(strSvrIP, strSQL);
            for (int i = 0; i < dv.Count; i++)
            {
                // Each parallel Channel copies only device type, device id and unit from the
                // source, taking its channel id from mulchl_id. SvrIP, TestID and ranges are left
                // at their defaults until the caller sets them.
                Channel parall = new Channel();
                parall.DevType = chl.DevType;
                parall.DevID = chl.DevID;
                parall.UnitID = chl.UnitID;
                parall.ChlID = Sql.ParseInt32(dv, i, "mulchl_id");

                retValue.Add(parall);
            }

            return retValue;
        }

        /// <summary>
        /// Forwards the caller's nTestID instead of chl.TestID, together with the channel's own
        /// server address and ids.
        /// </summary>
        public static string GetNdcPath(Channel chl, UInt32 nTestID)
        {
            return GetNdcPath(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }
    }
}
