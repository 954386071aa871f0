/*
 * Stores and reads per-channel step XML in monthly MySQL tables named Step_Start_Xml plus a yyyyMM
 * suffix, reads device-info rows for a test, and seeds the log-code tables on the local server.
 * Writers either get a table name and revision number directly, or start from a channel: they look
 * up its current test, find the newest existing row in the start month, the month after or the
 * month before, and write the next modify_id. Readers use the same three-month search. Before
 * selecting the adapter columns they add them to older tables, and they pick a row by its offset
 * from the newest revision. Schema changes and inserts are retried up to three times, with -1 from
 * ExecuteNonQuery treated as failure. Public methods log exceptions instead of throwing them.
 */
using Log;
using System;
using System.Collections.Generic;

namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// Three string-keyed static dictionaries, each followed by its own lock object. Being
        /// static, they are shared by every caller in the process.
        /// </summary>
        static private Dictionary<string, Version.ServerVersion> _dicSvrVersion = new Dictionary<string, Version.ServerVersion>();
        static private object _lockSvrVer = new object();
        static private Dictionary<string, string> _dicSvrVersionStr = new Dictionary<string, string>();
        static private object _lockSvrVerStr = new object();
        static private Dictionary<string, string> _dicSvrGUID = new Dictionary<string, string>();
        static private object _lockSvrGUID = new object();

        #region 对应表名

        static private Dictionary<string, string> _dicTableName = new Dictionary<string, string>();


        #endregion 对应表名 

        //V_100_082 8.0支持 XML文件保存到SQL库
        public static void StepStartXmlTableAddAdapterColum(string strIp, string strTableName)
        {
            // Brings an older monthly table up to the current column set before adapter_info or
            // adapter_df is selected from it. Any exception is only logged, so callers carry on
            // whether or not the columns were added.
            try
            {
                // V_300_000 20211110_XML支持转接板和分布式转接 - 增加一个函数用来补数据库缺少字段(增加新字段的具体库操作)
                var listNewColumName = new List<string> { "adapter_info", "adapter_df", "updateTime" };

                // A missing table is logged and left alone; this method never creates one.
                if (!ExistTableSchema(strIp, strTableName))
                {
                    LogFile.LogErr(String.Format("数据库IP:{0}, 表({1})不存在, 新增字段 {2} 失败", strIp, strTableName, string.Join(",", listNewColumName)));
                }
                else
                {
                    // 检查是否已经添加字段
                    if (!ExistTableColumn(strIp, strTableName, "adapter_info"))
                    {
                        // V_300_012 20210909_转接板更新历史信息与01U接口 - 表Step_Start_Xml增加字段(waring:增加新字段需要同步到该函数)
                        // V_300_005 20210811_转接板更新历史信息 - 增加字段adapter_info, adapter_df
                        // 增加字段
                        List<string> listSql = new List<string>();
                        // All three ALTERs run only when adapter_info is missing, so adapter_info
                        // acts as the marker for the whole set of new columns.
                        listSql.Add("ALTER TABLE " + strTableName + " ADD COLUMN `adapter_info` MEDIUMTEXT;");
                        listSql.Add("ALTER TABLE " + strTableName + " ADD COLUMN `adapter_df` MEDIUMTEXT;");
                        // updateTime is added as a plain timestamp column; the REPLACE in
                        // UpdateXmlInfo does not list it among its columns.
                        listSql.Add("ALTER TABLE " + strTableName + " ADD COLUMN `updateTime` timestamp;");
                        int n = listSql.Count;
                        for (int i = 0; i < n; i++)
                        {
                            bool bAddedColumn = false;
                            // Up to three attempts per statement, with no pause between them. A
                            // return of -1 counts as failure and any other value as success. A
                            // successful ALTER is also recorded through MySqlDataBackupLog.LogHit.
                            for (int j = 0; j < 3; j++)
                            {
                                if (MySqlHelper.ExecuteNonQuery(strIp, listSql[i]) == -1)
                                {
                                    continue;
                                }
                                bAddedColumn = true;
                                Common.MySqlDataBackupLog.LogHit(strIp, listSql[i]);
                                break;
                            }

                            // Each column is reported on its own; a failed ALTER does not stop the
                            // later ones from being tried.
                            if (!bAddedColumn)
                            {
                                LogFile.LogErr(String.Format("数据库IP:{0}, 表({1})新增字段 `{2}` 失败", strIp, strTableName, listNewColumName[i]));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public static void UpdateXmlInfo(StepStartXmlInfo xmlInfo, string strAdapterInfo, string strAdapterDf, string strIP, byte btDevType, ushort sDevID, byte btUnitID, string strTableName = "", int nIndex = 0)
        {
            try
            {
                // 9S device types are refused with an error log before any database work. The same
                // guard opens the channel overload and every reader below.
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return;
                }

                //V_100_078 8.0支持 XML文件联机
                if (null == xmlInfo
                    || null == xmlInfo.ListChlTestID
                    || xmlInfo.ListChlTestID.Count <= 0)
                {
                    // There is nothing to write without at least one channel/test tuple.
                    return;
                }

                //同一个XML对应多个通道
                int nCount = 0;

                // A blank name means the current month's table. The yyyyMM format gives a
                // four-digit year followed by a two-digit month, so March gives a suffix ending in
                // 03. The channel overload passes a name it found in the database instead.
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    strTableName = string.Format("Step_Start_Xml{0:yyyyMM}", DateTime.Now);
                }

                //按月建表
                CreateStepStartXmlTable(strIP, strTableName);

                // CreateStepStartXmlTable has already been called for the chosen name, explicit or
                // default, before any row is sent. Each tuple is ordered (dev uid, unit id,
                // channel id, test id), and only Item2, Item3 and Item4 are read here.
                nCount = xmlInfo.ListChlTestID.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    var tuple = xmlInfo.ListChlTestID[i];
                    // dev_uid is rebuilt from btDevType and sDevID on every pass rather than read
                    // from Item1, so all rows written by one call carry the same device uid.
                    uint nDevUid = ValueValidate.MakeDevUid(btDevType, sDevID);

                    //V_100_047 8.0大量断电,重启后,8.0服务器继续做了数据保存的归档操作. 此版本会修改归档条件.
                    //V_100_044 去掉记录日志中冗余的SQL语句
                    System.Text.StringBuilder sbSql
                        = new System.Text.StringBuilder("REPLACE INTO " + strTableName + "(test_id, dev_uid, unit_id, chl_id, modify_id, step_name, step, advanced_prt, other, adapter_info, adapter_df) VALUES");

                    //V_200_003 20200325 重构日志报文log_code(数据库)
                    string strStepXmlInfo = EscapeSqlValue(xmlInfo.StepXmlInfo);
                    // Every text value goes through EscapeSqlValue. A null comes back unchanged
                    // and String.Format renders it as nothing, so a missing XML is stored as an
                    // empty quoted string.
                    string strAdvancedPrtXmlInfo = EscapeSqlValue(xmlInfo.AdvancedPrtXmlInfo);

                    //测试ID(工步表)
                    sbSql.Append(String.Format(" ({0}, {1}, {2}, {3}, {4}, '{5}','{6}','{7}','','{8}','{9}');", tuple.Item4, nDevUid, tuple.Item2, tuple.Item3, nIndex, EscapeSqlValue(xmlInfo.StepName)
                        , strStepXmlInfo
                        , strAdvancedPrtXmlInfo
                        , EscapeSqlValue(strAdapterInfo), EscapeSqlValue(strAdapterDf)));
                    // One REPLACE per channel: nIndex goes into modify_id and the other column is
                    // always written empty. REPLACE removes any existing row that collides on a
                    // unique key before inserting, so whether a repeated test/revision overwrites
                    // depends on the table's keys.
                    bool bAddedNew = false;
                    // Three immediate attempts. Only a success is written to the backup log and
                    // the hit log. A channel that fails all three is logged as an error, and the
                    // loop moves on to the next channel.
                    for (int j = 0; j < 3; j++)
                    {
                        if (MySqlHelper.ExecuteNonQuery(strIP, sbSql.ToString()) != -1)
                        {
                            Common.MySqlDataBackupLog.LogHit(strIP, sbSql.ToString());
                            //V_100_047 8.0大量断电,重启后,8.0服务器继续做了数据保存的归档操作. 此版本会修改归档条件.
                            LogFile.LogHit(string.Format("通道{0}-{1}-{2}-{3}, 保存ID({4})XML信息{5}"
                                , nDevUid, tuple.Item2, tuple.Item3, tuple.Item4, nIndex
                                , xmlInfo.StepName));
                            bAddedNew = true;
                            break;
                        }
                    }
                    if (!bAddedNew)
                    {
                        LogFile.LogErr(string.Format("通道{0}-{1}-{2}-{3}, 保存ID({4})XML信息{5}失败!"
                            , nDevUid, tuple.Item2, tuple.Item3, tuple.Item4, nIndex
                            , xmlInfo.StepName));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Null and empty strings skip escaping and are returned as they are. The global:: prefix
        /// is needed because inside Common.MySql the name MySql resolves to this class. With it,
        /// the call reaches the connector library's MySqlHelper.EscapeString, which escapes special
        /// characters for use inside a quoted literal.
        /// </summary>
        private static string EscapeSqlValue(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }
            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strValue);
        }

        /// <summary>
        /// Writes a new revision of a channel's step XML into the table that already holds its
        /// current test. It finds the newest row, takes its modify_id plus one and delegates to the
        /// table-name overload. Nothing is written for a test that has no earlier row in any of the
        /// three candidate tables.
        /// </summary>
        public static void UpdateXmlInfo(StepStartXmlInfo xmlInfo, string strAdapterInfo, string strAdapterDf, string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return;
                }

                //V_100_078 8.0支持 XML文件联机

                if (null == xmlInfo)
                {
                    return;
                }
                // The channel's current test and that test's start time decide which monthly
                // tables are searched.
                uint nTestID = GetCurrTestID(strIP, btDevType, (int)sDevID, (int)btUnitID, nChlID);
                DateTime dt = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                // DateTime.MinValue has year 1, so the year check covers it and any other year-1
                // date. Without a real start time no table name can be formed.
                if ((DateTime.MinValue == dt) || (dt.Year == 1))
                {
                    return;
                }

                //向后兼容
                List<string> listTableName = new List<string>();
                // Candidates in search order: the start month, the month after, then the month
                // before. A start in December tries December, then January of the next year, then
                // November, because AddMonths carries the year over.
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(-1)));

                int nModifyId = -1;
                int nCount = listTableName.Count;
                string strTableName = string.Empty;
                string strStepName = string.Empty;
                for (int i = 0; i < nCount; ++i)
                {
                    // The first table holding a row for this device, unit, channel and test wins.
                    // Ordering by modify_id desc with limit 1 returns its newest revision.
                    if (ExistTableSchema(strIP, listTableName[i]))
                    {
                        string strSql
                            = "select step_name, modify_id from " + listTableName[i] +
                            " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() +
                            " and unit_id = " + btUnitID
                            + " and chl_id = " + nChlID
                            + " and test_id = " + nTestID
                            + " order by modify_id desc limit 1";
                        System.Data.DataView dv = MySqlHelper.Execute(strIP, strSql);
                        if ((null != dv) && (dv.Count > 0))
                        {
                            nModifyId = Sql.ParseInt32(dv, 0, "modify_id");
                            strStepName = Sql.ParseStr(dv, 0, "step_name");
                            strTableName = listTableName[i];
                            break;
                        }
                    }
                }

                // nModifyId stays -1 only when no candidate table yielded a row.
                if ((-1 == nModifyId)
                    || (string.IsNullOrWhiteSpace(strTableName)))
                {
                    return;
                }

                // Incrementing makes the write a new revision: a newest modify_id of 2 leads to a
                // row written with 3, and the row with 2 is left in place.
                ++nModifyId;
                //同一个XML对应多个通道
                xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(ValueValidate.MakeDevUid(btDevType, sDevID), btUnitID, nChlID, nTestID));

                //文件名为空，但数据库有记录，则重新赋值
                if (string.IsNullOrWhiteSpace(xmlInfo.StepName) && !string.IsNullOrWhiteSpace(strStepName))
                {
                    xmlInfo.StepName = strStepName;
                }

                // Passing the found table name skips the other overload's current-month default.
                // The revision therefore lands beside the earlier rows even when the test started
                // in another month.
                UpdateXmlInfo(xmlInfo, strAdapterInfo, strAdapterDf, strIP, btDevType, sDevID, btUnitID, strTableName, nModifyId);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 取回步骤XML信息
        /// </summary>
        /// <returns></returns>
        public static StepStartXmlInfo GetXmlInfoFromSql(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID
          , uint nTestID = 0, int nModifyId = 0)
        {
            // Reads one stored revision of a channel's step, advanced_prt and adapter XML.
            // nModifyId is an offset from the newest row, not a modify_id value: with stored
            // modify_ids 0, 1 and 2, offset 0 returns 2 and offset 1 returns 1. Returns null for
            // 9S types, an unknown start time, no row at that offset in any candidate table, or an
            // exception.
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return null;
                }

                //V_100_078 8.0支持 XML文件联机
                StepStartXmlInfo xmlInfo = null;
                // Negative offsets are clamped so they select the newest row.
                if (nModifyId < 0)
                {
                    nModifyId = 0;
                }
                // A test id of 0 stands for the channel's current test.
                if (0 == nTestID)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime dt = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                if ((DateTime.MinValue == dt) || (dt.Year == 1))
                {
                    return null;
                }

                //向后兼容
                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(-1)));
                int nCount = listTableName.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    // Same information_schema lookup as ExistTableSchema, written inline. A
                    // missing table just moves the search on to the next candidate month.
                    string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", listTableName[i], MySqlHelper.DbName);
                    System.Data.DataView dv = MySqlHelper.Execute(strIP, strSql);
                    if ((null == dv)
                        || (0 == dv.Count))
                    {
                        continue;
                    }

                    // V_300_005 20210811_转接板更新历史信息 - 增加字段adapter_info, adapter_df
                    // V_300_012 20210909_转接板更新历史信息与01U接口 - 表Step_Start_Xml增加字段(Issue修改点,这里必须保证表已经增加指定字段,否则会出错)
                    StepStartXmlTableAddAdapterColum(strIP, listTableName[i]);

                    // V_300_005 20210811_转接板更新历史信息 - 增加字段adapter_info, adapter_df
                    // V_300_012 20210909_转接板更新历史信息与01U接口 - 表Step_Start_Xml增加字段(支持返回转接板表串map)
                    strSql
                            = "select step_name, step, advanced_prt, adapter_info, adapter_df from " + listTableName[i] +
                            " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() +
                            " and unit_id = " + btUnitID
                            + " and chl_id = " + nChlID
                            + " and test_id = " + nTestID
                            + " order by modify_id desc";
                    // The adapter columns were ensured just before, because this select names
                    // adapter_info and adapter_df. All rows for the test are fetched and the
                    // offset picks one of them.
                    dv = MySqlHelper.Execute(strIP, strSql);
                    // A table with no more rows than the offset counts as a miss and the search
                    // continues; offset 2 needs at least three rows.
                    if ((null != dv) && (dv.Count > nModifyId))
                    {
                        xmlInfo = new StepStartXmlInfo();
                        xmlInfo.StepName = Sql.ParseStr(dv, nModifyId, "step_name");
                        xmlInfo.StepXmlInfo = Sql.ParseStr(dv, nModifyId, "step");
                        xmlInfo.AdvancedPrtXmlInfo = Sql.ParseStr(dv, nModifyId, "advanced_prt");

                        xmlInfo.AdapterXmlInfo = Sql.ParseStr(dv, nModifyId, "adapter_info");
                        xmlInfo.AdapterMapXmlInfo = Sql.ParseStr(dv, nModifyId, "adapter_df");

                        //同一个XML对应多个通道s
                        xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                        // The result carries exactly one tuple, in the same (dev uid, unit,
                        // channel, test) order that UpdateXmlInfo reads, so it can be passed back
                        // for a later write.
                        xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(ValueValidate.MakeDevUid(btDevType, sDevID), btUnitID, nChlID, nTestID));
                        break;
                    }
                }
                return xmlInfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 取回步骤XML-AdapterInfo
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="nModifyId"></param>
        /// <returns></returns>
        public static string GetAdapterInfoXmlStrFromSqlStepStartXml(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID
            , uint nTestID = 0, int nModifyId = 0)
        {
            // Same search as GetXmlInfoFromSql, but returns only adapter_info. Callers must handle
            // three outcomes. Null means a 9S type or an unknown start time. An empty string means
            // no table had a row at the offset or an exception occurred. Otherwise the stored text
            // is returned, which may itself be empty.
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return null;
                }

                string strAdapterInfo = string.Empty;
                if (nModifyId < 0)
                {
                    nModifyId = 0;
                }
                if (0 == nTestID)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime dt = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                if ((DateTime.MinValue == dt) || (dt.Year == 1))
                {
                    return null;
                }

                //向后兼容
                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(-1)));
                int nCount = listTableName.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    // ExistTableSchema also reports false when its query fails, so an unreachable
                    // table is skipped like a missing one.
                    if (!ExistTableSchema(strIP, listTableName[i]))
                    {
                        continue;
                    }

                    // V_300_005 20210811_转接板更新历史信息 - 增加字段adapter_info, adapter_df
                    // V_300_012 20210909_转接板更新历史信息与01U接口 - 表Step_Start_Xml增加字段(Issue修改点,这里必须保证表已经增加指定字段,否则会出错)
                    StepStartXmlTableAddAdapterColum(strIP, listTableName[i]);

                    // The column was ensured just above, so this select also works on tables
                    // created before adapter_info existed.
                    string strSql
                            = "select adapter_info from " + listTableName[i] +
                            " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() +
                            " and unit_id = " + btUnitID
                            + " and chl_id = " + nChlID
                            + " and test_id = " + nTestID
                            + " order by modify_id desc";
                    System.Data.DataView dv = MySqlHelper.Execute(strIP, strSql);
                    if ((null != dv) && (dv.Count > nModifyId))
                    {
                        // V_300_005 20210811_转接板更新历史信息 - 增加字段adapter_info, adapter_df
                        // V_300_012 20210909_转接板更新历史信息与01U接口 - 表Step_Start_Xml增加字段
                        strAdapterInfo = Sql.ParseStr(dv, nModifyId, "adapter_info");
                        break;
                    }
                }
                return strAdapterInfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 取回步骤XML-AdapterDf
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="nModifyId"></param>
        /// <returns></returns>
        public static AdapterRtDf GetAdapterDfFromSqlStepStartXml(ref bool bQueryOk, string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID
            , uint nTestID = 0, int nModifyId = 0)
        {
            // bQueryOk is set to whether a row was found at the offset. When none was, the XML
            // string stays empty, and it is passed to XmlStep.LoadStepAdapterRtDf either way. An
            // exception yields a new AdapterRtDf.
            try
            {
                string strDfXml = string.Empty;

                bool bResult = GetAdapterDfXmlStrFromSqlStepStartXml(ref strDfXml, strIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyId);
                bQueryOk = bResult;

                return XmlStep.LoadStepAdapterRtDf(strDfXml);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new AdapterRtDf();
            }
        }

        /// <summary>
        /// 取回步骤XML-AdapterDf
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="nModifyId"></param>
        /// <returns></returns>
        public static AdapterRtDf GetAdapterDfFromSqlStepStartXml(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID
            , uint nTestID = 0, int nModifyId = 0)
        {
            // Same as the overload above, but without reporting whether a row was found. An empty
            // string from a miss and a stored empty value reach the parser alike.
            try
            {
                string strDfXml = string.Empty;

                GetAdapterDfXmlStrFromSqlStepStartXml(ref strDfXml, strIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyId);

                return XmlStep.LoadStepAdapterRtDf(strDfXml);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new AdapterRtDf();
            }
        }

        /// <summary>
        /// 取回步骤XML-AdapterDf
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="nModifyId"></param>
        /// <returns></returns>
        public static bool GetAdapterDfXmlStrFromSqlStepStartXml(ref string strXml, string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID
            , uint nTestID = 0, int nModifyId = 0)
        {
            // Returns true only when a row at the offset was found. strXml is written only in that
            // case, so on false it keeps whatever the caller put in it.
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return false;
                }

                if (nModifyId < 0)
                {
                    nModifyId = 0;
                }
                if (0 == nTestID)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime dt = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                if ((DateTime.MinValue == dt) || (dt.Year == 1))
                {
                    return false;
                }

                //向后兼容
                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(-1)));
                int nCount = listTableName.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    if (!ExistTableSchema(strIP, listTableName[i]))
                    {
                        continue;
                    }
                    // Ensures the adapter columns before selecting adapter_df, which a table
                    // created earlier may lack.
                    StepStartXmlTableAddAdapterColum(strIP, listTableName[i]);

                    string strSql
                            = "select adapter_df from " + listTableName[i] +
                            " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() +
                            " and unit_id = " + btUnitID
                            + " and chl_id = " + nChlID
                            + " and test_id = " + nTestID
                            + " order by modify_id desc";
                    System.Data.DataView dv = MySqlHelper.Execute(strIP, strSql);
                    if ((null != dv) && (dv.Count > nModifyId))
                    {
                        strXml = Sql.ParseStr(dv, nModifyId, "adapter_df");
                        // The first table with enough rows ends the search; later candidates are
                        // not queried.
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取表名
        /// </summary>
        /// <returns></returns>
        public static string GetXmlInfoTableNameFromSql(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID
        , uint nTestID = 0, int nModifyId = 0)
        {
            // Finds which candidate table holds the requested revision, using the same month order
            // and offset rule as the readers. Returns an empty string for 9S types or an exception
            // and null for an unknown start time; otherwise it returns a name.
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return string.Empty;
                }

                //V_100_078 8.0支持 XML文件联机
                string strTableName = string.Empty;
                if (nModifyId < 0)
                {
                    nModifyId = 0;
                }
                if (0 == nTestID)
                {
                    nTestID = GetCurrTestID(strIP, btDevType, sDevID, btUnitID, nChlID);
                }
                DateTime dt = GetStartDateTime(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                if ((DateTime.MinValue == dt) || (dt.Year == 1))
                {
                    return null;
                }

                //向后兼容
                List<string> listTableName = new List<string>();
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(1)));
                listTableName.Add(string.Format("Step_Start_Xml{0:yyyyMM}", dt.AddMonths(-1)));
                int nCount = listTableName.Count;
                for (int i = 0; i < nCount; ++i)
                {
                    string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", listTableName[i], MySqlHelper.DbName);
                    System.Data.DataView dv = MySqlHelper.Execute(strIP, strSql);
                    if ((null == dv)
                        || (0 == dv.Count))
                    {
                        continue;
                    }

                    strSql
                            = "select step_name, step, advanced_prt from " + listTableName[i] +
                            " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID).ToString() +
                            " and unit_id = " + btUnitID
                            + " and chl_id = " + nChlID
                            + " and test_id = " + nTestID
                            + " order by modify_id desc";
                    dv = MySqlHelper.Execute(strIP, strSql);
                    // Only the row count matters here; the selected columns are never read.
                    if ((null != dv) && (dv.Count > nModifyId))
                    {
                        strTableName = listTableName[i];
                        break;
                    }
                }

                //V_200_003 20200325 重构日志报文log_code(数据库)
                //如果字库读日志前是为空的Step_start_xml,那么就默认用第一张流程表
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    // With no match, the start-month table name is returned even if that table
                    // does not exist, so callers still get a name to use.
                    strTableName = listTableName[0];
                }

                return strTableName;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 本机数据库中表是否存在
        /// </summary>
        public static bool ExistTableSchema(string strTableSchema)
        {
            // Fixed to the local server at 127.0.0.1.
            return ExistTableSchema("127.0.0.1", strTableSchema);
        }

        /// <summary>
        /// 表是否存在
        /// </summary>
        public static bool ExistTableSchema(string strIp, string strTableSchema)
        {
            // Any row in information_schema.TABLES for this name within MySqlHelper.DbName counts
            // as existing. A null view, an empty result and an exception all give false, so a lost
            // connection looks the same as a missing table.
            try
            {
                string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", strTableSchema, MySqlHelper.DbName);
                System.Data.DataView dv = MySqlHelper.Execute(strIp, strSql, false);
                if ((null == dv)
                    || (0 == dv.Count))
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
        /// 表中字段是否存在
        /// </summary>
        public static bool ExistTableColumn(string strIp, string strTableSchema, string strColumn)
        {
            try
            {
                // COUNT(*) returns one row even when nothing matches, so the answer comes from the
                // count value, not from the number of rows.
                string strSql = "SELECT COUNT(*) FROM information_schema.columns WHERE table_name = '" + strTableSchema + "' AND column_name = '" + strColumn + "'";
                System.Data.DataView dv = MySqlHelper.Execute(strIp, strSql, false);
                if ((null == dv) || (dv.Count <= 0))
                {
                    return false;
                }
                if (Sql.ParseInt32(dv, 0, "COUNT(*)") > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取字段的数据类型
        /// </summary>
        public static string GetColumnDataType(string strIp, string strTableSchema, string strColumn)
        {
            try
            {
                // Returns the first matching row's DATA_TYPE text. The result is empty when the
                // column is not found or the query fails.
                string strSql = "SELECT DATA_TYPE FROM information_schema.columns WHERE table_name = '" + strTableSchema + "' AND column_name = '" + strColumn + "'";
                System.Data.DataView dv = MySqlHelper.Execute(strIp, strSql, false);
                if ((null == dv) || (dv.Count <= 0))
                {
                    return string.Empty;
                }
                return Sql.ParseStr(dv, 0, "DATA_TYPE");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        #region Log文件表

        //V_200_003 20200325 重构日志报文log_code(数据库)
        /// <summary>
        /// 建表日志代码对应的表和日志
        /// </summary>
        private class LogCodeData
        {
            /// <summary>
            /// 日志等级
            /// </summary>
            public DevLogItem.LogLeaver logLeaver { get; set; }

            /// <summary>
            /// 日志
            /// </summary>
            public string strLog { get; set; }

            /// <summary>
            /// 流程ID
            /// </summary>
            public int SteqID { get; set; }
        }


        /// <summary>
        /// 数据发生归档前读取LOG日志码的方法
        /// </summary>
        /// <returns></returns>
        static public System.Collections.Generic.List<DevParam> GetDevParam(Channel chl, uint nTestID)
        {
            // Created before the try so callers always receive a list. It stays empty when the
            // table name can't be resolved, the table is missing or the query throws.
            System.Collections.Generic.List<DevParam> listDevParam = new System.Collections.Generic.List<DevParam>();
            try
            {
                // The name returned here is used as a suffix: a blank result ends the lookup,
                // otherwise h_dev_info plus it is the table read.
                string tableName = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(tableName))
                {
                    return listDevParam;
                }

                tableName = "h_dev_info" + tableName;
                if (!MySql.IsTableExist(chl.SvrIP, tableName))
                {
                    return listDevParam;
                }

                //V_200_003 20200325 重构日志报文log_code(数据库) - 去掉旧版cycle相关参数
                string strSql
                       = "select * from " + tableName
                       + " where test_id = " + nTestID
                       + " and dev_uid = " + chl.DevUid
                       + " and unit_id = " + chl.UnitID
                       + " and chl_id = " + chl.ChlID;
                System.Data.DataView dv = MySqlHelper.Execute(chl.SvrIP, strSql);
                for (int i = 0; i < dv.Count; ++i)
                {
                    DevParam par = new DevParam();
                    // Each row becomes one DevParam. The stored dev_type integer is cast straight
                    // to DevParam.type, so a number with no named member still yields an enum
                    // value.
                    par.T = (DevParam.type)Sql.ParseInt32(dv, i, "dev_type");
                    par.ID = Sql.ParseInt32(dv, i, "id");
                    par.Guid = Sql.ParseStr(dv, i, "guid");
                    par.Ver = Sql.ParseStr(dv, i, "ver");
                    listDevParam.Add(par);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return listDevParam;
        }

        static public void InitLogcodeDb(string btsVer)
        {
            // Seeds three log-code tables on the local server, one per DevLog dictionary, stamping
            // every row with btsVer. It stops quietly when the database check fails or
            // DevLog.GetInstance returns null.
            try
            {
                bool bDbExists = MySqlHelper.DataBaseExists("127.0.0.1", MySqlHelper.UserName, MySqlHelper.Pwd, MySqlHelper.Port, MySqlHelper.DbName, "latin1");

                if (!bDbExists)
                {
                    LogFile.LogHit("InitLogcodeDb  8.0服务器不存在或库不存在，不进行建表操作");
                    return;
                }
                
                DevLog devlog = DevLog.GetInstance();
                if (null == devlog)
                {
                    return;
                }

                // Each table is created on its own and filled only if its own creation succeeded,
                // so one failure doesn't block the other two.
                bool bCreateLogCodeTable = CreateLogcodeTable("log_code");
                bool bCreateLogCodePlusTable = CreateLogcodeTable("log_code_plus");
                bool bCreateLogCode9Table = CreateLogcodeTable("log_code_9");

                if (bCreateLogCodeTable)
                {
                    ReplaceLogcodeTable("log_code", devlog.DicLogs, btsVer);
                }

                if (bCreateLogCodePlusTable)
                {
                    ReplaceLogcodeTable("log_code_plus", devlog.DicLogsPlus, btsVer);
                }

                if (bCreateLogCode9Table)
                {
                    ReplaceLogcodeTable("log_code_9", devlog.DicLogs9, btsVer);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        static private bool CreateLogcodeTable(string strTableName)
        {
            // IF NOT EXISTS makes the statement succeed on an existing table too, so true means
            // the table is present, not that it is new. log_code is the primary key, which lets
            // ReplaceLogcodeTable overwrite one row per code.
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder("CREATE TABLE IF NOT EXISTS `" + strTableName + "` (");
            sbSql.Append("`log_code` INT(10) UNSIGNED NOT NULL DEFAULT '0',");
            sbSql.Append("`log_leaver` TINYINT(3) NOT NULL DEFAULT '-1',");
            sbSql.Append("`bts_ver` VARCHAR(255) DEFAULT NULL,");
            // MySQL sets updateTime on insert and refreshes it on every update of the row.
            sbSql.Append("`updateTime` TIMESTAMP NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP,");
            sbSql.Append(" PRIMARY KEY(`log_code`)");
            sbSql.Append(") ENGINE = INNODB DEFAULT CHARSET = utf8");

            int nExecRet = -1;
            // Up to three attempts with 200 ms sleeps. The sleep also follows the last failed
            // attempt, so a full failure waits about 0.6 s in total.
            for (int i = 0; i < 3; i++)
            {
                nExecRet = MySqlHelper.ExecuteNonQuery("127.0.0.1", sbSql.ToString());

                if (-1 != nExecRet)
                {
                    break;
                }
                System.Threading.Thread.Sleep(200); //0.2s
            }

            if (-1 == nExecRet)
            {
                return false;
            }

            return true;
        }

        static private void ReplaceLogcodeTable(string strTableName, Dictionary<uint, DevLogItem> dicLogItem, string strTitle)
        {
            try
            {
                // Builds one multi-row REPLACE, so two entries give VALUES (a, b, 'v') , (c, d,
                // 'v'). Rows whose log_code already exists are replaced, which refreshes their
                // level and bts_ver.
                string strSql = "REPLACE INTO " + strTableName + " (log_code, log_leaver, bts_ver) VALUES ";
                List<string> dicPlus = new List<string>();
                foreach (var item in dicLogItem)
                {
                    dicPlus.Add(string.Format(" ({0}, {1}, '{2}') ", item.Value.LogCode, (int)item.Value.LogLeaverr, strTitle));
                }

                int nCount = dicPlus.Count;
                // An empty dictionary sends nothing; otherwise the statement would end at VALUES.
                if (nCount <= 0)
                {
                    return;
                }

                string strAllSql = strSql + string.Join(",", dicPlus);
                int nRet = -1;
                for (int i = 0; i < 3; i++)
                {
                    nRet = MySqlHelper.ExecuteNonQuery("127.0.0.1", strAllSql);
                    if (-1 != nRet)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(200); //0.2s
                }
                if (-1 != nRet)
                {
                    return;
                }

                // When the batch fails three times, each row is sent once on its own, with no
                // retry or result check, so one rejected row does not block the rest.
                for (int i = 0; i < nCount; i++)
                {
                    string sqlCmd = strSql + dicPlus[i];
                    MySqlHelper.ExecuteNonQuery("127.0.0.1", sqlCmd);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion Log文件表

        /// <summary>
        /// Delegate shaped like the two-argument MySqlHelper.Execute calls above: a server address
        /// and SQL go in, a DataView comes out.
        /// </summary>
        public delegate System.Data.DataView AsyncMySqlHandler(string strIP, string strSql);
    }
}
