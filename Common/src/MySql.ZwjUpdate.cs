/*
 * Stores and reads per-device external adapter data in MySQL and checks from an NDC file's log
 * records whether a channel's data counts as fully uploaded. It also looks up channel voltage
 * ranges and creates step-start tables. Devices are keyed by a dev_uid from
 * ValueValidate.MakeDevUid. Writers serialize AdapterMapItem or AdapterInfo to XML through
 * XmlAdapter, escape it with EscapeSqlText, and REPLACE rows, repeating a statement a fixed number
 * of times while MySqlHelper.ExecuteNonQuery returns -1. Readers go through
 * GetZwjExternalAdapterConfigXmlStr and parse the XML back. With a server version of 2048 or
 * higher, per-test table names get a suffix from LookForTableName. Failures are logged through
 * LogFile and swallowed, and callers get null, empty, false or 0 instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Common.Ndc;
using MySql.Data.MySqlClient;

namespace Common
{
    /// <summary>
    /// MySql数据库
    /// </summary>
    public partial class MySql
    {
        #region ExternalAdapter

        /// <summary>
        /// 转义写入SQL字符串的文本
        /// </summary>
        private static string EscapeSqlText(string strText)
        {
            // Null and empty input both come back as an empty string, so a missing XML text
            // becomes '' inside the quoted SQL literal and never the text "null"; all other text
            // goes through the connector's EscapeString.
            if (string.IsNullOrEmpty(strText))
            {
                return strText ?? string.Empty;
            }

            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strText);
        }

        /// <summary>
        /// 更新外部设备转换器映射
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="listMap"></param>
        public static void UpdateExternalAdapterMap(string strSvrIP, List<AdapterMapItem> listMap)
        {
            try
            {
                // A null or empty list is a no-op, so the table is not created and nothing is
                // deleted.
                if (listMap == null || listMap.Count == 0)
                {
                    return;
                }

                CreateExternalAdapterMapTable(strSvrIP);

                // Duplicate DevUid values are collapsed first, so items with DevUid 5, 5 and 7
                // give the conditions "dev_uid = 5" and "dev_uid = 7", joined with "or" into one
                // DELETE.
                List<string> listDevCondition = listMap.Select(p => p.DevUid).Distinct().Select(p => string.Format("dev_uid = {0}", p)).ToList();

                // Every existing row of each device in the list is removed before the insert, so
                // the table afterwards holds exactly the rows in listMap for those devices and no
                // leftovers from an earlier map.
                string strDelete = string.Format("DELETE FROM external_adapter_map where {0}", string.Join(" or ", listDevCondition));

                // A return of -1 counts as failure; the DELETE is then tried up to 10 more times,
                // 11 attempts in all, and a final failure is only logged, so the REPLACE below
                // still runs on top of the old rows.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strDelete) == -1)
                {
                    bool bDeleted = false;
                    for (int i = 0; i < 10; i++)
                    {
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strDelete) != -1)
                        {
                            bDeleted = true;
                            break;
                        }
                    }

                    if (!bDeleted)
                    {
                        LogFile.LogErr(string.Format("删除数据库外部设备转换器映射中当前设备失败{0}", strDelete));
                    }
                }

                const string strReplaceHead = "REPLACE INTO external_adapter_map (dev_uid,unit_id,chl_id,file_guid,map_info,reserve)  values";

                List<string> listValues = new List<string>();
                foreach (AdapterMapItem item in listMap)
                {
                    StringBuilder strValue = new StringBuilder();
                    // Each item becomes one value tuple in column order dev_uid, unit_id, chl_id,
                    // file_guid, map_info, reserve; the three ids are written unquoted, the GUID
                    // is quoted as it is, and reserve is always an empty string.
                    strValue.Append(string.Format(" ({0},", item.DevUid));
                    strValue.Append(string.Format("{0},", item.UnitID));
                    strValue.Append(string.Format("{0},", item.ChlID));
                    strValue.Append("'" + item.GUID + "',");
                    // map_info holds the whole item re-serialized as XML, and only this text
                    // passes through EscapeSqlText.
                    string strMapXml = XmlAdapter.SaveMapInfoXmlStr(item);
                    strValue.Append("'" + EscapeSqlText(strMapXml) + "',");
                    strValue.Append("'')");
                    listValues.Add(strValue.ToString());
                }

                // All tuples go into a single multi-row REPLACE, so with three items one statement
                // carries three comma-separated tuples.
                string strReplace = string.Format("{0} {1}", strReplaceHead, string.Join(", ", listValues));

                // When the combined statement fails, each tuple is sent as its own REPLACE with up
                // to 10 attempts, so one bad row cannot block the others; rows that still fail are
                // logged one by one.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strReplace) == -1)
                {
                    foreach (string strValue in listValues)
                    {
                        string strSingle = string.Format("{0} {1}", strReplaceHead, strValue);

                        bool bSuccess = false;
                        for (int i = 0; i < 10; i++)
                        {
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSingle) != -1)
                            {
                                bSuccess = true;
                                break;
                            }
                        }

                        if (!bSuccess)
                        {
                            LogFile.LogErr(string.Format("更新外部设备转换器映射到数据库失败{0}", strSingle));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设备类型变更后将旧设备的外部设备转换器映射迁移到新设备
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="newDevType"></param>
        /// <param name="oldDevType"></param>
        /// <param name="devID"></param>
        public static void ZwjUpgradeMoveExternalAdapterMapMap(string strSvrIP, DevType.type newDevType, DevType.type oldDevType, int devID)
        {
            try
            {
                // The old and new uids share devID and differ only in the type byte; when they
                // come out equal there is nothing to move.
                uint nNewDevUid = ValueValidate.MakeDevUid((byte)newDevType, devID);
                uint nOldDevUid = ValueValidate.MakeDevUid((byte)oldDevType, devID);
                if (nNewDevUid == nOldDevUid)
                {
                    return;
                }

                // The table's existence is checked in information_schema for MySqlHelper.DbName;
                // this method never creates the table, so with no table there is nothing to
                // migrate and it returns.
                string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", "external_adapter_map", MySqlHelper.DbName);
                DataView view = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (view == null || view.Count == 0)
                {
                    return;
                }

                LogFile.LogDebug(string.Format("删除新设备{0}外部设备转换器映射", nNewDevUid));
                // Rows already stored under the new uid are deleted first, so after the copy the
                // new device carries only the old device's map; a failed delete is retried up to
                // 10 more times, then logged, and the copy still goes ahead.
                string strDelete = string.Format("DELETE FROM external_adapter_map where dev_uid = {0}", nNewDevUid);

                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strDelete) == -1)
                {
                    bool bDeleted = false;
                    for (int i = 0; i < 10; i++)
                    {
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strDelete) != -1)
                        {
                            bDeleted = true;
                            break;
                        }
                    }

                    if (!bDeleted)
                    {
                        LogFile.LogErr(string.Format("删除数据库外部设备转换器映射中当前设备映射失败{0}", strDelete));
                    }
                }

                LogFile.LogDebug(string.Format("查询旧设备{0}外部设备转换器映射", nOldDevUid));
                // The old device's rows are read back as AdapterMapItem objects through the same
                // condition format used by UpdateExternalAdapterMap; no rows ends the migration
                // here.
                List<AdapterMapItem> listOldMap = GetChlAdapterMapFromSql(strSvrIP, new List<string>() { string.Format("dev_uid = {0}", nOldDevUid) });
                if (listOldMap == null || listOldMap.Count <= 0)
                {
                    return;
                }

                LogFile.LogHit(string.Format("将旧设备{0}的外部设备转换器映射迁移到新设备{1}", nOldDevUid, nNewDevUid));

                const string strReplaceHead = "REPLACE INTO external_adapter_map (dev_uid,unit_id,chl_id,file_guid,map_info,reserve)  values";

                List<string> listValues = new List<string>();
                foreach (AdapterMapItem item in listOldMap)
                {
                    StringBuilder strValue = new StringBuilder();
                    // Only dev_uid changes to the new uid; unit, channel, GUID and the
                    // re-serialized map XML come from the old rows, and the old device's rows are
                    // left in the table.
                    strValue.Append(string.Format(" ({0},", nNewDevUid));
                    strValue.Append(string.Format("{0},", item.UnitID));
                    strValue.Append(string.Format("{0},", item.ChlID));
                    strValue.Append("'" + item.GUID + "',");
                    string strMapXml = XmlAdapter.SaveMapInfoXmlStr(item);
                    strValue.Append("'" + EscapeSqlText(strMapXml) + "',");
                    strValue.Append("'')");
                    listValues.Add(strValue.ToString());
                }

                strSql = string.Format("{0} {1}", strReplaceHead, string.Join(", ", listValues));

                // Same fallback as in UpdateExternalAdapterMap: if the multi-row REPLACE fails,
                // each tuple gets its own statement with up to 10 attempts.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) == -1)
                {
                    foreach (string strValue in listValues)
                    {
                        string strSingle = string.Format("{0} {1}", strReplaceHead, strValue);

                        bool bSuccess = false;
                        for (int i = 0; i < 10; i++)
                        {
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSingle) != -1)
                            {
                                bSuccess = true;
                                break;
                            }
                        }

                        if (!bSuccess)
                        {
                            LogFile.LogErr(string.Format("更新外部设备转换器映射到数据库失败{0}", strSingle));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
       
        /// <summary>
        /// Ensures external_adapter_config exists with one row per dev_uid, since dev_uid is the
        /// primary key; the CREATE result is ignored. If the table already exists with config_info
        /// of another type, the ALTER turns it into mediumtext, so it is safe to call before every
        /// write.
        /// </summary>
        public static void CreateExternalAdapterConfigTable(string strIp)
        {
            string strSql = @"CREATE TABLE IF NOT EXISTS external_adapter_config " + 
                " ( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '设备号'," +
                "`config_info` mediumtext COMMENT '外部设备转换器配置信息'," +
                "`reserve` text COMMENT '预留字段'," + 
                "`updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间'," +
                "PRIMARY KEY(`dev_uid`)) ENGINE = InnoDB;";

            MySqlHelper.ExecuteNonQuery(strIp, strSql);

            if (!GetColumnDataType(strIp, "external_adapter_config", "config_info").ToLower().Equals("mediumtext"))
            {
                strSql = @"ALTER TABLE `external_adapter_config` MODIFY COLUMN `config_info` mediumtext COMMENT '外部设备转换器配置信息';";

                MySqlHelper.ExecuteNonQuery(strIp, strSql);
            }
        }

        /// <summary>
        /// Returns null when the device has no stored config text and an empty list when parsing
        /// yields null or anything throws, so callers can tell "no config" from "config without PLC
        /// entries"; otherwise it returns the list from adapterInfo.GetAdapterPlcComm.
        /// </summary>
        public static List<AdapterPlcComm> GetZwjListAdapterPlcComm(string strIp, byte btDevType, int nDevID)
        {
            try
            {
                string strConfigXml = GetZwjExternalAdapterConfigXmlStr(strIp, btDevType, nDevID);
                if (string.IsNullOrWhiteSpace(strConfigXml))
                {
                    return null;
                }
                else
                {
                    AdapterInfo adapterInfo = XmlAdapter.GetAdapterInfoFromXmlStr(strConfigXml);

                    if (adapterInfo != null)
                    {
                        return adapterInfo.GetAdapterPlcComm();
                    }
                    else
                    {
                        return new List<AdapterPlcComm>();
                    }

                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new List<AdapterPlcComm>();
            }
        }

        /// <summary>
        /// 将外部设备转换器配置信息Xml字符串转换为AdapterInfo
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="btDevType"></param>
        /// <param name="nDevID"></param>
        /// <returns></returns>
        public static AdapterInfo GetZwjExternalAdapterConfig(string strIp, byte btDevType, int nDevID)
        {
            try
            {
                // Blank text, including the empty string returned for a missing table or row, maps
                // to null, and parse exceptions are logged and also give null.
                string strConfigXml = GetZwjExternalAdapterConfigXmlStr(strIp, btDevType, nDevID);
                if (string.IsNullOrWhiteSpace(strConfigXml))
                {
                    return null;
                }
                else
                {
                    return XmlAdapter.GetAdapterInfoFromXmlStr(strConfigXml);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// True only when non-blank config text is stored for the device; the text itself is not
        /// parsed, so malformed XML still counts as a config.
        /// </summary>
        public static bool IsSendZwjAdapterConfigFile(string strIp, byte btDevType, int nDevID)
        {
            try
            {
                string strConfigXml = GetZwjExternalAdapterConfigXmlStr(strIp, btDevType, nDevID);
                if (string.IsNullOrWhiteSpace(strConfigXml))
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 获取设备外部设备转换器配置信息Xml字符串
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="btDevType"></param>
        /// <param name="nDevID"></param>
        /// <returns></returns>
        public static string GetZwjExternalAdapterConfigXmlStr(string strIp, byte btDevType, int nDevID)
        {
            try
            {
                // A missing table is not an error here: it is logged at debug level and read as
                // "no config" through the empty return.
                if (!ExistTableSchema(strIp, "external_adapter_config"))
                {
                    LogFile.LogDebug(string.Format("数据库表{0}不存在!", "external_adapter_config"));
                    return string.Empty;
                }

                StringBuilder strQuery = new StringBuilder("SELECT * FROM external_adapter_config WHERE ");
                // limit 1 suits the dev_uid primary key of external_adapter_config, so at most one
                // config row exists per device.
                strQuery.Append(string.Format(" dev_uid = {0} limit 1", ValueValidate.MakeDevUid(btDevType, nDevID)));

                string strConfigXml = string.Empty;

                // The query is tried up to three times, and a null view and an empty view are both
                // treated as a miss; a device with no row therefore costs three queries before the
                // empty string is returned.
                for (int i = 0; i < 3; i++)
                {
                    DataView view = MySqlHelper.Execute(strIp, strQuery.ToString(), false);

                    if (view != null && view.Count != 0)
                    {
                        // Only config_info is taken from the first row, and the loop stops at the
                        // first non-empty result.
                        strConfigXml = Sql.ParseStr(view, 0, "config_info");
                        break;
                    }
                }

                return strConfigXml;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 更新设备外部设备转换器配置信息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nDevID"></param>
        /// <param name="item"></param>
        public static void UpdateZwjExternalAdapterConfig(string strSvrIP, byte btDevType, int nDevID, AdapterInfo item)
        {
            try
            {
                // A null AdapterInfo is ignored, so this method cannot be used to clear a config;
                // DeleteZwjExternalAdapterConfig does that.
                if (item == null)
                {
                    return;
                }

                // The table is created, or its config_info column widened, before writing so the
                // REPLACE does not fail on a missing table.
                CreateExternalAdapterConfigTable(strSvrIP);

                string strConfigInfoXml = XmlAdapter.GetAdapterInfoXmlStr(item);

                StringBuilder strSql = new StringBuilder(@"REPLACE INTO external_adapter_config (dev_uid,config_info, reserve) " +
                                                          " values");

                // REPLACE overwrites any existing row for the same dev_uid, so a device keeps one
                // config, and reserve is reset to '' on each write.
                strSql.Append(string.Format(" ({0},", ValueValidate.MakeDevUid(btDevType, nDevID)));
                strSql.Append(" '" + EscapeSqlText(strConfigInfoXml) + "',");
                strSql.Append(" '')");
                string strexe = strSql.ToString();

                bool bSuccess = false;
                // Up to three attempts, stopping at the first that does not return -1; after three
                // failures only a log entry remains.
                for (int i = 0; i < 3; i++)
                {
                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, strexe) != -1)
                    {
                        bSuccess = true;
                        break;
                    }
                }

                if (!bSuccess)
                {

                    LogFile.LogErr(string.Format("更新设备外部设备转换器配置信息到数据库失败{0}", strexe));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 删除设备外部设备转换器配置信息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nDevID"></param>
        public static void DeleteZwjExternalAdapterConfig(string strSvrIP, byte btDevType, int nDevID)
        {
            try
            {
                // With no table there is no config to delete, so the method returns without
                // treating it as a failure.
                if (!ExistTableSchema(strSvrIP, "external_adapter_config"))
                {
                    LogFile.LogDebug(string.Format("数据库表{0}不存在!", "external_adapter_config"));
                    return;
                }

                string strSql = string.Format("DELETE FROM external_adapter_config where dev_uid = {0}", ValueValidate.MakeDevUid(btDevType, nDevID));

                bool bSuccess = false;
                // The DELETE is tried up to three times; a result other than -1 counts as success
                // even when no row matched, and exactly one of the two log lines below is written.
                for (int i = 0; i < 3; i++)
                {
                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) != -1)
                    {
                        bSuccess = true;
                        break;
                    }
                }

                if (!bSuccess)
                {
                    LogFile.LogErr(string.Format("删除数据库设备{0}的外部设备转换器配置失败{1}", ValueValidate.MakeDevUid(btDevType, nDevID), strSql));
                }

                if (bSuccess)
                {
                    LogFile.LogHit(string.Format("删除数据库设备{0}的外部设备转换器配置", ValueValidate.MakeDevUid(btDevType, nDevID)));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Returns null for blank XML and for any exception; if XmlAdapter returns null, the
        /// GetElement call throws and the catch also turns that into null.
        /// </summary>
        public static AdapterInfo GetAdapterInfoFromSql(string strIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, int nModifyId = 0)
        {
            try
            {
                string strXml = GetAdapterInfoXmlStrFromSqlStepStartXml(strIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyId);

                if (string.IsNullOrWhiteSpace(strXml))
                {
                    return null;
                }

                AdapterInfo adapterInfo = XmlAdapter.GetAdapterInfoFromXmlStr(strXml);
                // GetElement is called on the parsed object before it is returned, so callers
                // receive it already processed.
                adapterInfo.GetElement();

                return adapterInfo;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Decides whether a channel's test data counts as fully uploaded by reading the test's NDC
        /// file. It returns false with an error text in strErrCode when the file cannot be found or
        /// opened, and false with only a log line when the log scan or data probe fails.
        /// strMainNdcPath receives the stored file path once the database row is found. bFinished
        /// is not assigned here.
        /// </summary>
        public static bool CheckFinish(Channel chl, uint nTestID, string strChl, string strFix, ref string strErrCode, ref string strMainNdcPath,ref bool bFinished, bool bExtract = true)
        {
            // Device types for which DevType.Is9S is true are refused before any database or file
            // work.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return false;
            }

            // The using block disposes the NdcFile on every return path, including the early
            // returns inside the try.
            using (NdcFile ndc = new NdcFile())
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(strChl))
                    {
                        strChl = chl.ToString();
                    }
                    //从数据库查询NDC文件的存储路径
                    string strSql = "";
                    DataView view;

                    string strTestTableName = string.Empty;

                    // From server version 2048 on, test data sits in suffixed tables, so the
                    // suffix must be found first; below 2048 it stays empty and the plain h_test
                    // table is queried.
                    if ((int)GetSvrVersion(chl.SvrIP, false) >= 2048)
                    {
                        strTestTableName = LookForTableName(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                        if (string.IsNullOrWhiteSpace(strTestTableName))
                        {
                            LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strTableName null "));
                            strErrCode = string.Format(Common.Resource.Resource1.Export1Send8, strChl);

                            return false;
                        }
                    }

                    // The stored NDC path is read from the row matching device, unit, channel and
                    // test; limit 1 keeps only the first match.
                    strSql = "select ndc_path from h_test" + strTestTableName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + " and unit_id = " +
                        chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " limit 1";

                    view = MySqlHelper.Execute(chl.SvrIP, strSql, false);

                    // No row means the test is unknown on this server, reported through
                    // Export1Send8.
                    if (view.Count <= 0)
                    {
                        LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strSql:{0} ", strSql));
                        strErrCode = string.Format(Common.Resource.Resource1.Export1Send8, strChl);
                        return false;
                    }



                    //主文件路径
                    ndc.FilePathMain = Sql.ParseStr(view, 0, "ndc_path");
                    // The path goes back through the ref parameter before the open attempt, so
                    // callers get it even when opening fails.
                    strMainNdcPath = ndc.FilePathMain;

                    #region 判断ndc文件日志数据是否已经全部发送

                    //打开ndc文件
                    if (!ndc.OpenFile(bExtract, false))
                    {
                        // When opening fails on a compressed file and bExtract is false, the file
                        // was not allowed to be extracted, so a fixed message asks for a forced
                        // export; other open failures use Export1Send9.
                        if (ndc.IsCompressed)
                        {
                            if (bExtract)
                            {
                                strErrCode = string.Format(Common.Resource.Resource1.Export1Send9, strChl);
                            }
                            else
                            {
                                strErrCode = string.Format("导出数据失败，通道{0}数据已压缩打开失败,请手动强制导出数据", strChl);
                            }
                        }
                        else
                        {
                            strErrCode = string.Format(Common.Resource.Resource1.Export1Send9, strChl);
                        }

                        return false;
                    }
                    //总数据
                    UInt32 totlalDataCount = ndc.DataCount(0, 0);

                    bool bJudge = false;

                    UInt32 nLastLogSeqID = 0;//数据已经上传完的最后日志序号

                    bool bIsBreak = false;

                    UInt32 nErrDataIndex = 0;//数据打开错误的数据序号

                    #region 查找ndc文件数据是否已离开系统接续区

                    // The FileInfo is used only for the last-write time shown in the log messages
                    // below.
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(ndc.FullFilePathMain);

                    //查找日志数据是否已经上传完
                    long log_key = AuxKey.GetLogKey();
                    // Log records live under the log key with 1-based indexes, which is why Seek
                    // is given i + 1 and the loop runs from 1 to log_count.
                    UInt32 log_count = ndc.DataCount(log_key, 0);//全部的

                    for (UInt32 i = 0; i < log_count; ++i)
                    {
                        ndc.Seek(log_key, i + 1);
                        if (ndc.IsOK())
                        {
                            UInt32 tmpCode = ndc.LogCode();
                            // Only codes found in the device type's local DicLogs are considered;
                            // unknown codes are skipped and never looked up in the database,
                            // unlike IsNdcUploadFinsh.
                            if (DevLog.GetInstance(chl.DevType).DicLogs.ContainsKey(tmpCode))
                            {
                                DevLogItem logItem = DevLog.GetInstance(chl.DevType).DicLogs[tmpCode];

                                // Devices for which DevType.IsPlus is true use their own code
                                // numbers, so the two branches test different fixed code lists
                                // with the same rule.
                                if (DevType.IsPlus(chl.DevType))//对于乐高设备
                                {
                                    if (logItem.LogLeaverr >= DevLogItem.LogLeaver.Level_MustReportAlert || logItem.LogCode == 100001 || logItem.LogCode == 100432
                                        || logItem.LogCode == 100002
                                        || logItem.LogCode == 100108)
                                    {
                                        // nLastLogSeqID keeps the highest sequence ID among codes
                                        // at Level_MustReportAlert or above and the listed codes;
                                        // the comparison keeps the maximum whatever order the
                                        // records are read in.
                                        nLastLogSeqID = nLastLogSeqID > ndc.SeqID(true) ? nLastLogSeqID : ndc.SeqID(true);
                                    }

                                    if (logItem.LogCode == 100004)
                                    {
                                        // nErrDataIndex keeps the highest sequence ID among the
                                        // second listed set of codes, which is compared against
                                        // nLastLogSeqID below.
                                        nErrDataIndex = nErrDataIndex > ndc.SeqID(true) ? nErrDataIndex : ndc.SeqID(true);
                                    }
                                }
                                else
                                {
                                    if (logItem.LogLeaverr >= DevLogItem.LogLeaver.Level_MustReportAlert
                                        || logItem.LogCode == 1
                                        || logItem.LogCode == 298 || logItem.LogCode == 2
                                        || logItem.LogCode == 150)
                                    {
                                        nLastLogSeqID = nLastLogSeqID > ndc.SeqID(true) ? nLastLogSeqID : ndc.SeqID(true);
                                    }
                                    //abort都需要
                                    if (logItem.LogCode == 6 || logItem.LogCode == 123 || logItem.LogCode == 124)
                                    {
                                        nErrDataIndex = nErrDataIndex > ndc.SeqID(true) ? nErrDataIndex : ndc.SeqID(true);
                                    }
                                }
                            }
                        }
                    }

                    // Data counts as not uploaded unless the last qualifying log is later than the
                    // last of the second code set: with 80 and 60 the check continues, with 50 and
                    // 60 it returns false, and when neither kind was found both stay 0 and this
                    // check returns false.
                    if (nLastLogSeqID <= nErrDataIndex)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}出现接续,完成的日志序号{2}<=接续的日志序号{3},认为数据未上传完成", strFix, strChl, nLastLogSeqID, nErrDataIndex));
                        return false;
                    }

                    if (nLastLogSeqID == 0 && !bIsBreak)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}打开NDC查询日志日志码失败,且当前时间<NDC文件更新时间{2} 200秒,认为数据未上传完成", strFix, strChl, fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                        return false;
                    }

                    //因数据的保存顺序不固定，往前12条数据向前遍历20，解决数据断续但接续后数据更新完成，导致误判问题
                    for (uint i = 0; i < System.Math.Min(nLastLogSeqID, 20); i++)
                    {
                        ndc.Seek(0, nLastLogSeqID - i);
                        if (!ndc.IsOK())
                        {
                            // The first unreadable record stops the probe, and its sequence number
                            // is kept for the log message.
                            bJudge = true;
                            nErrDataIndex = nLastLogSeqID - i;
                            break;
                        }
                    }

                    // bIsBreak is still false at this point, so any unreadable record in the probe
                    // window makes the method return false.
                    if (bJudge && !bIsBreak)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}打开NDC数据序号{2}失败!, 且当前时间<NDC文件更新时间{3} 200秒,认为数据未上传完成", strFix, strChl, nErrDataIndex, fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                        return false;
                    }

                    if (bJudge && bIsBreak)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}打开NDC数据序号{2}失败!但当前时间>=NDC文件更新时间{3} 200秒", strFix, strChl, nErrDataIndex, fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    }

                    if (!bJudge && nLastLogSeqID > 0)
                    {
                        LogFile.LogHit(string.Format("{0}通道{1}打开NDC文件连续向前查询数据20条均已上传", strFix, strChl));
                    }
                    #endregion
                    // totlalDataCount is used only in this log line; reaching it means a
                    // qualifying log was found, it is later than the second code set, and every
                    // probed data record was readable.
                    LogFile.LogHit(string.Format("{0}通道{1}查询日志序号{2},数据条数{3},认为数据已全部上传", strFix, strChl, nLastLogSeqID, totlalDataCount));
                    return true;
                    #endregion

                }
                catch (Exception ex)
                {
                    // Exceptions are logged and the method then falls through to the final return
                    // false.
                    LogFile.LogErr(string.Format("CheckFinish {0}" , ex.ToString()));
                }
            }

            return false;
        }

        /// <summary>
        /// 根据数据库log_code中的log_leaver字段的值判断工步是否已完成
        /// 如果ndc文件中出现过log_leaver=2的日志码，则说明接续区已满，接续区的指针从底部开始；
        /// 如果文件中没有出现过log_leaver=2的日志码，不论是否出现过0/1的日志码，都需要判断当前的日志序号是否已经超过导出数据对话框打开的时间
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="strChl"></param>
        /// <returns></returns>
        public static bool IsNdcUploadFinsh(NdcFile ndc, string strChl, string strSvrIP,DevType.type btDevType, string strLogTable = "log_code")
        {
            // Runs the same log scan and data probe as CheckFinish on an NdcFile the caller
            // supplies; this method neither opens nor disposes it.
            try
            {
                UInt32 nLastLogSeqID = 0;//数据已经上传完的最后日志序号
                UInt32 nErrDataIndex = 0;//数据打开错误的数据序号
                // nLastDataSeqID plays the role that nErrDataIndex has in CheckFinish, and
                // nErrDataIndex here only records where the data probe failed.
                UInt32 nLastDataSeqID = 0;//数据已经上传完的最后数据序号

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(ndc.FullFilePathMain);

                //查找日志数据是否已经上传完
                long log_key = AuxKey.GetLogKey();

                DevLogItem logItem;
                UInt32 log_count = ndc.DataCount(log_key, 0);//全部的

                UInt32 nLogCodeToCheckLogKey;//需要判断的

                for (UInt32 i = 0; i < log_count; ++i)
                {
                    ndc.Seek(log_key, i + 1);
                    if (ndc.IsOK())
                    {
                        nLogCodeToCheckLogKey = ndc.LogCode();
                        logItem = null;

                        // The Plus branch is chosen from the file itself through ndc.IsPlus, not
                        // from btDevType, which only selects the DevLog instance.
                        if (ndc.IsPlus())//乐高
                        {
                            // Codes missing from the local dictionary are looked up in strLogTable
                            // on the server; a log record with the same unknown code repeats that
                            // query every time it appears.
                            if (!DevLog.GetInstance(btDevType).DicLogsPlus.ContainsKey(nLogCodeToCheckLogKey))
                            {
                                logItem = GetLogLeaverFromSql(strSvrIP, nLogCodeToCheckLogKey, strLogTable);
                            }
                            else
                            {
                                logItem = DevLog.GetInstance(btDevType).DicLogsPlus[nLogCodeToCheckLogKey];
                            }

                            // A code found neither locally nor in the database cannot be classed,
                            // so the record is skipped.
                            if (logItem == null)
                            {
                                continue;
                            }

                            // This Plus list of completion codes differs from the one in
                            // CheckFinish, which also accepts 100432.
                            if (logItem.LogLeaverr >= DevLogItem.LogLeaver.Level_MustReportAlert || logItem.LogCode == 100001 || logItem.LogCode == 100002
                                || logItem.LogCode == 100108)//第二次是为兼容以前的乐高设备的日志码，以前的日志码不同
                            {
                                nLastLogSeqID = nLastLogSeqID > ndc.SeqID(true) ? nLastLogSeqID : ndc.SeqID(true);
                            }

                            // The highest sequence ID among these codes becomes nLastDataSeqID,
                            // which the completion log must come after.
                            if (logItem.LogCode == 100004 ||
                                logItem.LogCode == 100249 ||
                                logItem.LogCode == 100267 ||
                                logItem.LogCode == 100268 ||
                                logItem.LogCode == 100269 ||
                                logItem.LogCode == 103020 ||
                                logItem.LogCode == 103021 ||
                                logItem.LogCode == 103022)
                            {
                                nLastDataSeqID = nLastDataSeqID > ndc.SeqID(true) ? nLastDataSeqID : ndc.SeqID(true);
                            }
                        }
                        else
                        {
                            // Same lookup order for other devices: local DicLogs first, then the
                            // database.
                            if (!DevLog.GetInstance(btDevType).DicLogs.ContainsKey(nLogCodeToCheckLogKey))//不是所有的都在本地
                            {
                                logItem = GetLogLeaverFromSql(strSvrIP, nLogCodeToCheckLogKey, strLogTable);
                            }
                            else
                            {
                                logItem = DevLog.GetInstance(btDevType).DicLogs[nLogCodeToCheckLogKey];
                            }

                            if (logItem == null)
                            {
                                continue;
                            }

                            if (logItem.LogLeaverr >= DevLogItem.LogLeaver.Level_MustReportAlert
                                || logItem.LogCode == 1
                                || logItem.LogCode == 298
                                || logItem.LogCode == 2
                                || logItem.LogCode == 150
                            )
                            {
                                nLastLogSeqID = nLastLogSeqID > ndc.SeqID(true) ? nLastLogSeqID : ndc.SeqID(true);
                            }

                            //abort都需要,不要取消日志码可能在接续区而导出部分数据的问题
                            if (logItem.LogCode == 6 ||
                               logItem.LogCode == 123 ||
                               logItem.LogCode == 124)
                            {
                                nLastDataSeqID = nLastDataSeqID > ndc.SeqID(true) ? nLastDataSeqID : ndc.SeqID(true);
                            }
                        }
                    }
                }

                // With no qualifying log at all, the method returns here before the sequence
                // comparison.
                if (nLastLogSeqID == 0)
                {
                    LogFile.LogErr(string.Format("通道{0}打开NDC查询日志日志码失败,NDC文件更新时间{1},认为数据未上传完成", strChl, fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }

                // As in CheckFinish, the completion log must come strictly after the last log of
                // the second code set: 80 against 60 passes, while 60 against 60 fails.
                if (nLastLogSeqID <= nLastDataSeqID)
                {
                    LogFile.LogErr(string.Format("通道{0}出现接续,完成的日志序号{1}<=接续的日志序号{2},认为数据未上传完成", strChl, nLastLogSeqID, nLastDataSeqID));
                    return false;
                }

                bool bJudge = false;//数据是否已上传

                //因数据的保存顺序不固定，往前12条数据向前遍历20，解决数据断续但接续后数据更新完成
                //导致误判问题
                for (uint i = 0; i < System.Math.Min(nLastLogSeqID, 20); i++)
                {
                    ndc.Seek(0, nLastLogSeqID - i);
                    if (!ndc.IsOK())
                    {
                        bJudge = true;
                        nErrDataIndex = nLastLogSeqID - i;
                        break;
                    }
                }

                if (bJudge)
                {
                    LogFile.LogErr(string.Format("通道{0}打开NDC数据序号{1}失败!, NDC文件更新时间{2},认为数据未上传完成", strChl, nErrDataIndex, fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }

                return true;

            }
            catch (Exception e)
            {
                // The exception is logged with the channel text, and false is returned below.
                LogFile.LogErr(string.Format("通道{0} IsNdcUploadFinsh {1}", strChl, e.ToString()));
            }
            return false;
        }

        /// <summary>
        /// 从数据库查询日志码的等级
        /// </summary>
        public static DevLogItem GetLogLeaverFromSql(string strIp, uint nLogCode, string strTableName)
        {
            try
            {
                // This existence check takes only the table name, with no server address, unlike
                // the query below.
                if (!ExistTableSchema(strTableName))
                {
                    LogFile.LogDebug(string.Format("数据库表{0}不存在!", strTableName));
                    return null;
                }

                // The table name is wrapped in backticks because it comes from the caller, with
                // "log_code" as the default in IsNdcUploadFinsh.
                string strSql = string.Format("SELECT * FROM `{0}` WHERE log_code = {1}", strTableName, nLogCode);

                DataView viewDevLogInfo = MySqlHelper.Execute(strIp, strSql, false);

                if (viewDevLogInfo == null || viewDevLogInfo.Count < 1)
                {
                    // The code is logged in hex, so code 298 appears as 12A; the missing code
                    // returns null, which makes IsNdcUploadFinsh skip that record.
                    LogFile.LogErr(string.Format("Logcode:{0}在数据库表{1}中找不到! 可能中位机版本已更新至更高版本", nLogCode.ToString("X"), strTableName));
                    return null;
                }

                // The returned item carries only the code and its level, with log_leaver from the
                // first row cast straight to the LogLeaver enum.
                return new DevLogItem(nLogCode)
                { LogLeaverr = (DevLogItem.LogLeaver)Sql.ParseInt32(viewDevLogInfo, 0, "log_leaver") };
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取通道的电压量程
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static uint GetVoltRange(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            // voltMax starts at 0, so every failure path, including the 9S refusal and exceptions,
            // reports a range of 0.
            uint voltMax = 0;
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return 0;
                }

                // The same version threshold as CheckFinish picks the source: per-test channel-map
                // tables from 2048 on, the current channel table below.
                if ((int)GetSvrVersion(strSvrIP, false) >= 2048)
                {
                    voltMax = GetVoltRangeFormServer800(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                }
                else
                {
                    voltMax = GetVoltRangeFormServer760(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
                }

                return voltMax;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());

                return voltMax;
            }
        }

        /// <summary>
        /// Reads rng_vol from the test's suffixed channel-map table; a missing suffix or no
        /// matching row gives 0.
        /// </summary>
        public static uint GetVoltRangeFormServer800(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            uint voltMax = 0;
            try
            {
                DataView testview;
                string strSql = string.Empty;

                string strTestTableName = string.Empty;

                strTestTableName = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTestTableName))
                {

                    return voltMax;
                }

                // nChlID is matched against chl_map_id, and aux_chl_map_id = 0 keeps only the main
                // channel row; with several matches the first row is used.
                strSql = "select * from h_bts612_chlmap" + strTestTableName + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " +
                         btUnitID + " and chl_map_id = " + nChlID + " and test_id = " + nTestID + " and aux_chl_map_id = 0";


                testview = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (testview.Count < 1)
                {
                    return voltMax;
                }

                voltMax = Sql.ParseUInt32(testview, 0, "rng_vol");

                return voltMax;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());

                return voltMax;
            }
        }

        public static uint GetVoltRangeFormServer760(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            uint voltMax = 0;
            try
            {
                // nTestID is not used here: the value comes from the channel table's current row
                // for device, unit and channel, not from a stored test.
                string strSql = "select rng_vol from channel where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " +
                          btUnitID + " and chl_id = " + nChlID;

                // The query result goes straight to ParseUInt32 for the first row, and any
                // exception falls to the catch, which returns 0.
                voltMax = Sql.ParseUInt32(MySqlHelper.Execute(strSvrIP, strSql, false), 0, "rng_vol");

                return voltMax;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return voltMax;
            }
        }

  #region StepStartXml
        /// <summary>
        /// 创建设备步骤开始数据库数据表
        /// </summary>
        public static void CreateStepStartXmlTable(string strIp, string strTableName)
        {
            try
            {
                // Builds the table from the given name, so each caller can keep step-start XML in
                // its own table; "if not exists" leaves an existing table and its rows as they
                // are.
                StringBuilder strCreateTable = new StringBuilder("create table if not exists ");

                strCreateTable.Append("`" + strTableName + "` (" + "\r\n");
                strCreateTable.Append(" `test_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '测试ID'," + "\r\n");
                strCreateTable.Append(" `dev_uid` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '设备号'," + "\r\n");
                strCreateTable.Append(" `unit_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '单元号'," + "\r\n");
                strCreateTable.Append(" `chl_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '通道号'," + "\r\n");
                strCreateTable.Append(" `modify_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '索引ID'," + "\r\n");
                strCreateTable.Append(" `step_name` varchar(100) DEFAULT '' COMMENT '工步名称'," + "\r\n");
                strCreateTable.Append(" `step` LONGTEXT DEFAULT NULL COMMENT '工步'," + "\r\n");
                strCreateTable.Append(" `advanced_prt` MEDIUMTEXT DEFAULT NULL COMMENT '高级保护参数'," + "\r\n");
                strCreateTable.Append(" `other` MEDIUMTEXT DEFAULT NULL," + "\r\n");
                strCreateTable.Append(" `adapter_info` MEDIUMTEXT DEFAULT NULL COMMENT '外部设备转换器配置'," + "\r\n");
                strCreateTable.Append(" `adapter_df` MEDIUMTEXT DEFAULT NULL COMMENT '外部设备转换器DF参数'," + "\r\n");
                strCreateTable.Append(" `updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间'," + "\r\n");
                // The composite key allows one row per test, device, unit, channel and modify_id,
                // so several modified step sets of one test can sit side by side.
                strCreateTable.Append(" PRIMARY KEY(`test_id`,`dev_uid`,`unit_id`,`chl_id`,`modify_id`)");
                strCreateTable.Append(" ) ENGINE = INNODB DEFAULT CHARSET = utf8;");

                MySqlHelper.ExecuteNonQuery(strIp, strCreateTable.ToString());
                // The same DDL text is recorded through MySqlDataBackupLog after it is executed,
                // whatever the execution result was.
                MySqlDataBackupLog.LogHit(strIp, strCreateTable.ToString());
                // Runs after the CREATE, so it also reaches a table that already existed before
                // this call.
                StepStartXmlTableAddAdapterColum(strIp, strTableName);


            }
            catch (Exception ex)
            {
                // Errors are only logged; callers get no signal that the table may be missing.
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
