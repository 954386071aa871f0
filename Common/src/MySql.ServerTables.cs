/*
 * Static queries against a MySQL test server, addressed by server IP, locate per-test tables and
 * read test, channel, barcode and DBC records; the same code also maintains the ChlBoxMacBind
 * mapping table. Most lookups first call GetSvrVersion. At BTS_8600 or above, test data lives in
 * tables named with a suffix that LookForTableName finds (h_test…, dbc…, bts_dfdata_finish…),
 * while older servers use fixed tables such as test_note, bts612_chlmap and barcode_history.
 * Server version, build string, GUID and resolved table suffixes are cached per server in shared
 * dictionaries, the first three each under their own lock. Most methods reject device types for
 * which DevType.Is9S is true, via LogErrDevType, and most replace a test ID of 0 with
 * GetCurrTestID's result before any table lookup.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;


namespace Common
{
    public partial class MySql
    {
        /// <summary>
        /// Returns the ndc_path column of the first h_test row for this channel and test. It
        /// returns an empty string for 9S devices, for a missing table suffix, or when no row
        /// matches.
        /// </summary>
        public static string GetNdcPath(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return string.Empty;
            }

            // A test ID of 0 stands for the channel's current test; it is resolved here so that
            // both the suffix lookup and the query below use the same ID.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, btDevType, nDevID, nUnitID, nChlID);
            }

            // Older servers keep every test in plain h_test; BTS_8600+ servers spread tests across
            // h_test tables named by a suffix.
            string strTableName = "h_test";
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.BTS_8600)
            {
                string strNameExt = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                // No suffix means the test could not be placed in any history table, so there is
                // nothing to query.
                if (string.IsNullOrWhiteSpace(strNameExt))
                {
                    return string.Empty;
                }
                strTableName += strNameExt;
            }

            // A row is identified by device uid, unit, channel and test; limit 1 keeps only the
            // first match.
            string strSql = "select * from " + strTableName + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString();
            strSql += " limit 1";
            DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
            // An empty result is logged together with the full query text.
            if (dt.Count <= 0)
            {
                LogFile.LogErr(string.Format("{0}查询记录为空", strSql));
                return string.Empty;
            }
            return Sql.ParseStr(dt, 0, "ndc_path");
        }

        /// <summary>
        /// Reports whether bts_dfdata_finish (with the per-test suffix on BTS_8600+ servers) holds
        /// a row for this test whose finish_status is 106. Returns false for 9S devices, an
        /// unresolved suffix or a missing table.
        /// </summary>
        public static bool CheckFinishTable(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return false;
            }

            string strTableName = "bts_dfdata_finish";
            string strNameExt = string.Empty;
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.BTS_8600)
            {
                strNameExt = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strNameExt))
                {
                    return false;
                }
            }
            strTableName += strNameExt;

            // The existence check runs first because the finish table is chosen by name and may
            // not exist for this suffix; selecting from an absent table would make the server
            // report an error.
            if (!IsTableExist(strSvrIP, strTableName))
            {
                return false;
            }
            // The table name is rebuilt from the same literal and suffix as strTableName, so older
            // servers (empty suffix) read the plain bts_dfdata_finish table. nTestID is used as
            // passed; when it is 0, only the suffix lookup resolved the current test.
            string strSql = "select * from bts_dfdata_finish" + strNameExt + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString() + " and finish_status = 106 limit 1";
            if (MySqlHelper.Execute(strSvrIP, strSql, false).Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lists channels of one device that both appear in the server's channel map and have a row
        /// in the test table, each with test_id filled from that row. A unit or channel ID of 0
        /// means no filter on that field. Test rows whose channel is absent from the map are
        /// dropped.
        /// </summary>
        public static List<Channel> GetCurrChl(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            if (DevType.Is9S(devType))
            {
                LogErrDevType();
                return new List<Channel>();
            }

            List<Channel> listChl = new List<Channel>();
            // Holds the channels known to the server, keyed by Channel.ToString(); a later row
            // with the same key overwrites an earlier one.
            Dictionary<string, Channel> dicChl = new Dictionary<string, Channel>();
            // Both branches first build the map of known channels and then keep only the test rows
            // that match it.
            if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.BTS_8600)
            {
                string strSql = "select unit_id,chl_id from channel where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID).ToString();
                string strCondition = string.Empty;
                // For 4S normal devices, unit and channel are separate columns; for other types,
                // chl_id is one flat channel number per device.
                if (DevType.Is4SNormal(devType))
                {
                    if (nUnitID != 0)
                    {
                        strCondition += " and unit_id = " + nUnitID.ToString();
                    }
                    if (nChlID != 0)
                    {
                        strCondition += " and chl_id = " + nChlID.ToString();
                    }
                }
                else
                {
                    if (nUnitID != 0 && nChlID != 0)
                    {
                        // Flat numbering with 8 channels per unit: unit 2, channel 3 gives (2 - 1)
                        // * 8 + 3 = 11.
                        strCondition += " and chl_id = " + ((nUnitID - 1) * 8 + nChlID).ToString();
                    }
                    else if (nUnitID != 0)
                    {
                        strCondition += " and (chl_id - 1) / 8 + 1 = " + nUnitID.ToString();
                    }
                    else if (nChlID != 0)
                    {
                        // A channel filter alone selects the same position in every unit: for
                        // nChlID 3, flat channels 3, 11, 19 and so on match, since (11 - 1) % 8 +
                        // 1 = 3.
                        strCondition += " and (chl_id - 1) % 8 + 1 = " + nChlID.ToString();
                    }
                }

                strSql += strCondition;
                DataView dtResult = MySqlHelper.Execute(strSvrIP, strSql, false);
                for (int i = 0; i < dtResult.Count; i++)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = strSvrIP;
                    chl.DevType = devType;
                    chl.DevID = (UInt16)nDevID;
                    chl.UnitID = Sql.ParseByte(dtResult, i, "unit_id");
                    chl.ChlID = Sql.ParseInt32(dtResult, i, "chl_id");
                    dicChl[chl.ToString()] = chl;
                }

                // The same condition text is appended to the test query, so test rows are filtered
                // by the same unit and channel rules as the channel rows.
                strSql = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID).ToString();
                strSql += strCondition;
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt == null)
                {
                    return listChl;
                }

                for (int i = 0; i < dt.Count; i++)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = strSvrIP;
                    chl.DevType = devType;
                    chl.DevID = (UInt16)nDevID;
                    chl.UnitID = Sql.ParseByte(dt, i, "unit_id");
                    chl.ChlID = Sql.ParseInt32(dt, i, "chl_id");
                    // Only tests on channels present in the channel map are returned.
                    if (dicChl.ContainsKey(chl.ToString()))
                    {
                        chl.TestID = Sql.ParseUInt32(dt, i, "test_id");
                        listChl.Add(chl);
                    }
                }
            }
            else
            {
                // Older servers keep the channel map in bts612_chlmap, where chl_map_id is the
                // channel number compared against test.chl_id below.
                string strSql = "select * from bts612_chlmap where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID).ToString();
                if (nUnitID != 0)
                {
                    strSql += " and unit_id = " + nUnitID.ToString();
                }
                if (nChlID != 0)
                {
                    strSql += " and chl_map_id = " + nChlID.ToString();
                }
                DataView dtResult = MySqlHelper.Execute(strSvrIP, strSql, false);
                for (int i = 0; i < dtResult.Count; i++)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = strSvrIP;
                    chl.DevType = devType;
                    chl.DevID = (UInt16)nDevID;
                    chl.UnitID = Sql.ParseByte(dtResult, i, "unit_id");
                    chl.ChlID = Sql.ParseInt32(dtResult, i, "chl_map_id");
                    dicChl[chl.ToString()] = chl;
                }

                strSql = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID).ToString();

                // The unit filter is applied to the test rows only for 4S normal devices, while
                // the map query above filters by unit for every device type.
                if (nUnitID != 0 && DevType.Is4SNormal(devType))
                {
                    strSql += " and unit_id = " + nUnitID.ToString();
                }
                if (nChlID != 0)
                {
                    strSql += " and chl_id = " + nChlID.ToString();
                }
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt == null)
                {
                    return listChl;
                }

                for (int i = 0; i < dt.Count; i++)
                {
                    Channel chl = new Channel();
                    chl.SvrIP = strSvrIP;
                    chl.DevType = devType;
                    chl.DevID = (UInt16)nDevID;
                    chl.UnitID = Sql.ParseByte(dt, i, "unit_id");
                    chl.ChlID = Sql.ParseInt32(dt, i, "chl_id");
                    if (dicChl.ContainsKey(chl.ToString()))
                    {
                        chl.TestID = Sql.ParseUInt32(dt, i, "test_id");
                        listChl.Add(chl);
                    }
                }
            }

            return listChl;
        }

        /// <summary>
        /// Returns the server's database version from the newest db_ver row (highest pair_id) and
        /// caches it per server IP. Passing bSelect true skips the cache and rereads; a successful
        /// read then replaces the cached value. If the query returns nothing or throws, BTS_8000 is
        /// returned and nothing is cached, so the next call queries again.
        /// </summary>
        public static Version.ServerVersion GetSvrVersion(string strSvrIP, bool bSelect = false)
        {
            // The lock covers both the cache check and the query, so concurrent callers for an
            // uncached server wait for one another rather than touching the dictionary at the same
            // time.
            lock (_lockSvrVer)
            {
                if (!bSelect)
                {
                    if (_dicSvrVersion.ContainsKey(strSvrIP))
                    {
                        return _dicSvrVersion[strSvrIP];
                    }
                }
                Version.ServerVersion retVer = Version.ServerVersion.BTS_8000;
                try
                {
                    string strSql = "select * from db_ver order by pair_id desc limit 1";
                    DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dt != null && dt.Count > 0)
                    {
                        // The version column is text read as hexadecimal (for example "1A" gives
                        // 26), and the integer is cast to the enum. Text that is not valid hex
                        // throws, is caught below, and BTS_8000 is returned.
                        retVer = (Version.ServerVersion)Convert.ToInt32(Sql.ParseStr(dt, 0, "version"), 16);
                        _dicSvrVersion[strSvrIP] = retVer;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                return retVer;
            }
        }

        /// <summary>
        /// Follows the same caching pattern as GetSvrVersion but returns the build_version text of
        /// the newest db_ver row, with its own cache and lock. An empty string means nothing was
        /// read, and it is not cached.
        /// </summary>
        public static string GetSvrVersionStr(string strSvrIP, bool bSelect = false)
        {
            lock (_lockSvrVerStr)
            {
                if (!bSelect)
                {
                    if (_dicSvrVersionStr.ContainsKey(strSvrIP))
                    {
                        return _dicSvrVersionStr[strSvrIP];
                    }
                }
                string strVer = string.Empty;
                try
                {
                    string strSql = "select * from db_ver order by pair_id desc limit 1";
                    DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dt != null && dt.Count > 0)
                    {
                        strVer = Sql.ParseStr(dt, 0, "build_version");
                        _dicSvrVersionStr[strSvrIP] = strVer;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                return strVer;
            }
        }

        /// <summary>
        /// Reads the guid value of the newest guid row, with the same cache, bSelect and lock rules
        /// as the version lookups; an empty result is not cached.
        /// </summary>
        public static string GetSvrGUID(string strSvrIP, bool bSelect = false)
        {
            lock (_lockSvrGUID)
            {
                if (!bSelect)
                {
                    if (_dicSvrGUID.ContainsKey(strSvrIP))
                    {
                        return _dicSvrGUID[strSvrIP];
                    }
                }
                string strGUID = string.Empty;
                try
                {
                    string strSql = "select * from guid order by pair_id desc limit 1";
                    DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dt != null && dt.Count > 0)
                    {
                        strGUID = Sql.ParseStr(dt, 0, "guid");
                        _dicSvrGUID[strSvrIP] = strGUID;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
                return strGUID;
            }
        }

        /// <summary>
        /// Returns the suffix of the h_test table whose name sorts last in schema bts63, i.e. the
        /// text after the six characters of "h_test". Returns an empty string when no such table
        /// exists or the query fails.
        /// </summary>
        public static string GetLastTableName(string strSvrIP)
        {
            string strTableName = string.Empty;
            try
            {
                // The descending sort puts the largest matching name in row 0, which is the only
                // row read.
                string strSql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'h_test2%' ORDER BY table_name DESC";
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt != null && dt.Count > 0)
                {
                    strTableName = Sql.ParseStr(dt, 0, "TABLE_NAME").Substring(6);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return strTableName;
        }

        /// <summary>
        /// Returns the suffixes of all matching h_test tables in bts63, largest name first; callers
        /// scan them in that order.
        /// </summary>
        public static List<string> GetAllTableName(string strSvrIP)
        {
            List<string> lstTableName = new List<string>();
            try
            {
                string strSql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE 'h_test2%' ORDER BY table_name DESC";
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Count; i++)
                    {
                        string strTableName = Sql.ParseStr(dt, i, "TABLE_NAME");
                        // Only 14-character names are kept, i.e. "h_test" plus an 8-character
                        // suffix; GetLastTableName applies no such length check.
                        if (strTableName.Length == 14)
                        {
                            lstTableName.Add(strTableName.Substring(6));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return lstTableName;
        }

        /// <summary>
        /// Convenience overload that takes the device type, device, unit and channel from a
        /// Channel.
        /// </summary>
        public static string LookForTableName(string strSvrIP, Channel chl, uint nTestID)
        {
            return LookForTableName(strSvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// Resolves the table-name suffix that holds a test on BTS_8600+ servers; older servers and
        /// 9S devices get an empty string. It tries the test table's table_name column first, then
        /// the newest h_test table, then test_table. If all three miss or an exception occurs, it
        /// returns an empty string.
        /// </summary>
        public static string LookForTableName(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            try
            {
                if (DevType.Is9S(devType))
                {
                    LogErrDevType();
                    return string.Empty;
                }

                if (GetSvrVersion(strSvrIP) < Version.ServerVersion.BTS_8600)
                {
                    return string.Empty;
                }

                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strSvrIP, (byte)devType, nDevID, nUnitID, nChlID);
                }

                // The key joins server, type, device, unit, channel and the resolved test ID with
                // dashes, so a call with 0 and a call with the current ID share one entry once
                // resolved.
                string strKey = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", strSvrIP, devType, nDevID, nUnitID, nChlID, nTestID);
                if (_dicTableName.ContainsKey(strKey))
                {
                    return _dicTableName[strKey];
                }

                string strWhereCondition = " dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID) + " and unit_id = " + nUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString();
                string strSql = "select table_name from test where " + strWhereCondition + " order by test_id desc limit 1";
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                // A hit in the test table is returned without being cached; only the test_table
                // fallback below fills _dicTableName.
                if (dt != null && dt.Count > 0)
                {
                    return Sql.ParseStr(dt, 0, "table_name");
                }

                // Next, the newest h_test table is probed directly; if it has any row for this
                // test, its own suffix is the answer, again uncached.
                string strTableName = GetLastTableName(strSvrIP);
                if (!string.IsNullOrWhiteSpace(strTableName))
                {
                    strSql = "select table_name from h_test" + strTableName + " where " + strWhereCondition;
                    dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dt != null && dt.Count > 0)
                    {
                        return strTableName;
                    }
                }

                // The last resort is test_table, the only source whose answer is cached.
                strSql = "select table_name from test_table where " + strWhereCondition;
                dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt != null && dt.Count > 0)
                {
                    string strRet = Sql.ParseStr(dt, 0, "table_name");
                    _dicTableName[strKey] = strRet;
                    return strRet;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Checks schema bts63 for a table whose name matches strTableName with LIKE, so % and _ in
        /// the name act as wildcards. A failed query yields false.
        /// </summary>
        public static bool IsTableExist(string strSvrIP, string strTableName)
        {
            try
            {
                string strSql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE '" + strTableName + "' ORDER BY table_name";
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt != null && dt.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary> 从备注测试id </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="devType"></param>
        /// <param name="nDevID"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="strRemark">可以是通道号就：Group1-4-1</param>
        /// <returns></returns>
        public static uint GetLgTestIDByRemark(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, string strRemark)
        {
            // Finds the test ID whose info text equals strRemark, or strRemark followed by "
            // #up#", for one device channel. BTS_8600+ servers are searched across every h_test
            // table in GetAllTableName order, and the first hit wins. Older servers use test_note
            // with the newest pair_id first. Returns 0 when nothing matches.
            if (DevType.Is9S(devType))
            {
                LogErrDevType();
                return 0;
            }

            Version.ServerVersion curVer = GetSvrVersion(strSvrIP);
            List<string> lstTableName = new List<string>();
            if (curVer >= Version.ServerVersion.BTS_8600)
            {
                List<string> lstNameExt = GetAllTableName(strSvrIP);
                foreach (string strNameExt in lstNameExt)
                {
                    lstTableName.Add("h_test" + strNameExt);
                }
            }
            else
            {
                lstTableName.Add("test_note");
            }

            foreach (string strName in lstTableName)
            {
                if (curVer < Version.ServerVersion.BTS_8600)
                {
                    strRemark = StrChg.UnicodeToUtf8Str(StrChg.ChgSymbol(strRemark));
                }
                else
                {
                    strRemark = StrChg.ChgSymbol(strRemark);
                }

                // LIKE with no wildcard in the text matches the exact remark; the second pattern
                // also accepts the remark with the " #up#" marker appended.
                string strSql = "select * from " + strName + " where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID) +
                    " and unit_id = " + nUnitID.ToString() + " and chl_id = " + nChlID.ToString() +
                    " and (info like '" + strRemark + "' or info like '" + strRemark + " #up#') ";
                if (curVer < Version.ServerVersion.BTS_8600)
                {
                    strSql += "order by pair_id desc";
                }
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                // A table with no match falls through to the next table in the list.
                if (dt.Count > 0)
                {
                    return Sql.ParseUInt32(dt, 0, "test_id");
                }
            }
            return 0;
        }

        /// <summary> 电池条码在历史中存在 </summary>
        /// <param name="strSvrIP"></param>
        /// <returns></returns>
        public static bool IsBarcodeExistInHistory(string strSvrIP, string strBarcode)
        {
            // Reports whether a battery barcode appears in past test records, stopping at the
            // first match. Older servers search barcode_history; newer servers search every h_test
            // table. Blank barcodes return false without any query.
            if (string.IsNullOrWhiteSpace(strBarcode))
            {
                return false;
            }
            if (GetSvrVersion(strSvrIP) < Version.ServerVersion.BTS_8600)
            {
                string strSql = "select * from barcode_history WHERE battery_code = '" + StrChg.ChgSymbol(strBarcode) + "' LIMIT 1;";
                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt != null && dt.Count > 0)
                {
                    return true;
                }
            }
            else
            {
                List<string> lstNameExt = GetAllTableName(strSvrIP);
                foreach (string strNameExt in lstNameExt)
                {
                    // Each history table is queried separately, so the number of queries grows
                    // with the number of h_test tables.
                    string strSql = "SELECT * FROM h_test" + strNameExt + " WHERE battery_code = '" + EscapeSqlLiteral(strBarcode) + "' LIMIT 1;";
                    DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dt != null && dt.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the DBC blob stored for one test and modify index and returns it as bytes. It
        /// returns null for 9S devices, a missing dbc table or suffix, no matching row, or an
        /// exception, which is logged.
        /// </summary>
        public static byte[] GetSqlDBCdata(string strSvrIP, byte btDevType, UInt16 sDevID, byte btUnitID, int nChlID, UInt32 nTestID, int nModifyIndex)
        {
            try
            {
                if (DevType.Is9S(btDevType))
                {
                    LogErrDevType();
                    return null;
                }

                // Empty connection settings on the shared MySqlHelper are filled with defaults
                // here, and the change stays in effect for every later query through MySqlHelper.
                if (string.IsNullOrWhiteSpace(MySqlHelper.DbName))
                {
                    MySqlHelper.DbName = "bts63";
                }

                if (string.IsNullOrWhiteSpace(MySqlHelper.UserName))
                {
                    MySqlHelper.UserName = "BtsClient";
                }

                if (string.IsNullOrWhiteSpace(MySqlHelper.Pwd))
                {
                    MySqlHelper.Pwd = "<db-password>";
                }

                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
                }

                string strNameExt = string.Empty;
                // BTS_8600+ servers keep DBC data in dbc plus the test's suffix; older servers use
                // the single dbc table, which must exist in bts63.
                if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.BTS_8600)
                {
                    strNameExt = LookForTableName(strSvrIP, (DevType.type)btDevType, sDevID, btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(strNameExt))
                    {
                        return null;
                    }

                    if (!IsTableExist(strSvrIP, "dbc" + strNameExt))
                    {
                        return null;
                    }
                }
                else
                {
                    string strSqlTest = "SELECT * FROM information_schema.TABLES where table_name = 'dbc' and TABLE_SCHEMA = 'bts63'";
                    DataView dtTest = MySqlHelper.Execute(strSvrIP, strSqlTest, false);
                    if (dtTest.Count == 0)
                    {
                        return null;
                    }
                }


                // A negative modify index is treated as 0; for example, -1 reads modify_index 0.
                int nDbcModifyInde = 0;
                if (nModifyIndex >= 0)
                {
                    nDbcModifyInde = nModifyIndex;
                }

                string strSql = "select dbc_data from dbc" + strNameExt + " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() +
                                " and test_id =" + nTestID.ToString() + " and modify_index =" + nDbcModifyInde.ToString();

                DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                if (dt.Count > 0)
                {
                    // The blob is decoded to text with the system default encoding and then turned
                    // back into bytes by StrChg.Str16ToBuf, so the returned array is not the raw
                    // column content.
                    byte[] byDbcData = Sql.ParseBytes(dt, 0, "dbc_data");
                    return StrChg.Str16ToBuf(Encoding.Default.GetString(byDbcData)).ToArray();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("函数GetSqlDBCdata异常消息{0}", ex.ToString()));
            }

            return null;

        }

        /// <summary>
        /// Traces the chain of step moves that led to this channel's test and returns the earlier
        /// channels, oldest first, each paired with that move's max_seq_id. Returns an empty list
        /// for 9S devices or when the test was not the target of a move, and null if any query or
        /// parse throws.
        /// </summary>
        public static List<System.Tuple<Channel, uint>> GetMoveChl(Channel chl, uint nTestID)
        {
            List<System.Tuple<Channel, uint>> listChlID = new List<System.Tuple<Channel, uint>>();
            try
            {
                if (DevType.Is9S(chl.DevType))
                {
                    LogErrDevType();
                    return new List<System.Tuple<Channel, uint>>();
                }

                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                }

                // Finds the move whose destination is this channel and test; its first_test_index
                // identifies the whole chain and cur_move_index gives its position in it.
                string strSql = "select * from h_bts_step_move where move_dev_uid = " + chl.DevUid + " and move_unit_id = " + chl.UnitID + " and move_chl_id = " + chl.ChlID + " and move_test_id =" + nTestID;
                DataView dtResult = MySqlHelper.Execute(chl.SvrIP, strSql, false);
                if (dtResult.Count > 0)
                {
                    int nCurMoveIndex = Sql.ParseInt32(dtResult, 0, "cur_move_index");
                    ulong nFirstTestIndex = Sql.ParseUInt64(dtResult, 0, "first_test_index");
                    // Loads every move of the chain up to the current one, in ascending order, so
                    // a later row overwrites an earlier one with the same destination key.
                    strSql = "select * from h_bts_step_move where first_test_index = " + nFirstTestIndex.ToString() + " and cur_move_index <= " + nCurMoveIndex.ToString() + " order by cur_move_index asc";
                    Dictionary<string, Tuple<Channel, Channel, uint>> dicMove = new Dictionary<string, Tuple<Channel, Channel, uint>>();
                    DataView dtMove = MySqlHelper.Execute(chl.SvrIP, strSql, false);
                    for (int i = 0; i < dtMove.Count; i++)
                    {
                        uint seqID = Sql.ParseUInt32(dtMove, i, "max_seq_id");

                        // Only DevUid is set on these Channel objects, not DevType or DevID.
                        Channel oldChl = new Channel();
                        oldChl.SvrIP = chl.SvrIP;
                        oldChl.DevUid = Sql.ParseUInt32(dtMove, i, "dev_uid");
                        oldChl.UnitID = Sql.ParseByte(dtMove, i, "unit_id");
                        oldChl.ChlID = Sql.ParseInt32(dtMove, i, "chl_id");
                        oldChl.TestID = Sql.ParseUInt32(dtMove, i, "test_id");

                        Channel newChl = new Channel();
                        newChl.SvrIP = chl.SvrIP;
                        newChl.DevUid = Sql.ParseUInt32(dtMove, i, "move_dev_uid");
                        newChl.UnitID = Sql.ParseByte(dtMove, i, "move_unit_id");
                        newChl.ChlID = Sql.ParseInt32(dtMove, i, "move_chl_id");
                        newChl.TestID = Sql.ParseUInt32(dtMove, i, "move_test_id");

                        // Keyed by destination channel and test, so each entry tells where the
                        // test on that channel came from.
                        string strKey = string.Format("{0}-{1}", newChl.ToString(), newChl.TestID);
                        dicMove[strKey] = new System.Tuple<Channel, Channel, uint>(oldChl, newChl, seqID);
                    }

                    string strNewKey = string.Format("{0}-{1}", chl.ToString(), nTestID);
                    // Walks backwards from the given channel. For moves A->B then B->C, starting
                    // at C inserts B and then A at the front, giving [A, B]. The loop ends when a
                    // source is not itself a destination, or when a move's source key equals its
                    // own key.
                    while (dicMove.ContainsKey(strNewKey))
                    {
                        listChlID.Insert(0, new System.Tuple<Channel, uint>(dicMove[strNewKey].Item1, dicMove[strNewKey].Item3));
                        string strTmpKey = strNewKey;
                        strNewKey = string.Format("{0}-{1}", dicMove[strNewKey].Item1.ToString(), dicMove[strNewKey].Item1.TestID);
                        if (strTmpKey == strNewKey)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogHit(string.Format("GetMoveChl{0}", ex.ToString()));
                return null;
            }
            return listChlID;
        }

        /// <summary>
        /// Returns the test_guid of the test's h_test row. It returns an empty string when no table
        /// suffix is found (including older servers and 9S devices) or no row matches.
        /// </summary>
        public static string GetTestGuid(Channel chl, uint nTestID)
        {
            string strGuid = string.Empty;
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(chl);
            }

            string strNameExt = LookForTableName(chl.SvrIP, chl, nTestID);
            if (string.IsNullOrWhiteSpace(strNameExt))
            {
                return strGuid;
            }

            string strSql = "select * from h_test" + strNameExt + " where dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
            DataView dt = MySqlHelper.Execute(chl.SvrIP, strSql, false);
            if (dt.Count > 0)
            {
                strGuid = Common.Sql.ParseStr(dt, 0, "test_guid");
            }
            return strGuid;
        }

        /// <summary>
        /// Returns the creator column of the test linked to a battery barcode. BTS_8600+ servers
        /// read it from the test table. Older servers find the channel and test in barcode_current
        /// and then take the newest matching test_note row. The result is an empty string when
        /// nothing matches; exceptions are logged.
        /// </summary>
        public static string GetBdmsBarcode(string strSvrIP, string strBatteryBarcode)
        {
            string strBdmsBarcode = string.Empty;

            try
            {
                string strSql; ;
                if (GetSvrVersion(strSvrIP) >= Version.ServerVersion.BTS_8600)
                {
                    strSql = "select * from test where battery_code = '" + EscapeSqlLiteral(strBatteryBarcode) + "'";
                    DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dt != null && dt.Count > 0)
                    {
                        strBdmsBarcode = Sql.ParseStr(dt, 0, "creator");
                    }
                }
                else
                {
                    strSql = "select * from barcode_current where battery_code = '" + EscapeSqlLiteral(strBatteryBarcode) + "'";
                    DataView dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                    if (dt != null && dt.Count > 0)
                    {
                        uint nDevUid = Sql.ParseUInt32(dt, 0, "dev_uid");
                        uint nTestID = Sql.ParseUInt32(dt, 0, "test_id");
                        byte btUnitID = Sql.ParseByte(dt, 0, "unit_id");
                        byte btChlID = Sql.ParseByte(dt, 0, "chl_id");
                        strSql = "select * from test_note where test_id = " + nTestID.ToString() + " and dev_uid = " + nDevUid.ToString() + " and unit_id = " + btUnitID.ToString() + " and chl_id = " + btChlID.ToString() + " order by pair_id desc limit 1";
                        dt = MySqlHelper.Execute(strSvrIP, strSql, false);
                        if (dt != null && dt.Count > 0)
                        {
                            strBdmsBarcode = Sql.ParseStr(dt, 0, "creator");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return strBdmsBarcode;

        }

        /// <summary>
        /// Makes a value usable inside a single-quoted MySQL literal by doubling backslashes and
        /// then single quotes, so a'b\c becomes a''b\\c. Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }
            return strValue.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region 通讯盒MAC绑定
        /// <summary>
        /// 创建"通讯盒MAC映射"表
        /// </summary>
        /// <param name="strIp"></param>
        public static void CreateCommBoxMapTable(string strIp)
        {
            //创建表
            string strSql = "CREATE TABLE IF NOT EXISTS ChlBoxMacBind ( " +
                "`dev_uid` int(10) unsigned NOT NULL DEFAULT '0'," +
                "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                "`box_mac` TinyBlob,`box_ip` TinyBlob,PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)) ENGINE = InnoDB;";
            // Creation is retried up to 10 times, stopping at the first result other than -1; the
            // later steps run even if every attempt failed.
            for (int i = 0; i < 10; i++) // try many times
            {
                if (MySqlHelper.ExecuteNonQuery(strIp, strSql) != -1)
                {
                    break;
                }
            }

            // A table lacking box_ip gets the column added; the count of that column in
            // information_schema decides whether the ALTER runs.
            strSql = "SELECT COUNT(*) FROM information_schema.columns WHERE table_name = 'ChlBoxMacBind' AND column_name = 'box_ip'";
            DataView table = null;
            for (int i = 0; i < 10; i++) // try many times
            {
                table = MySqlHelper.Execute(strIp, strSql, false);
                if (table != null && table.Count > 0)
                {
                    break;
                }
            }
            // count stays -1 when the check query never returned a row, which skips the ALTER;
            // only an explicit 0 adds the column.
            int count = -1;
            if (table != null && table.Count > 0)
            {
                count = Sql.ParseInt32(table, 0, "COUNT(*)");
            }
            if (count == 0)
            {
                strSql = "ALTER TABLE ChlBoxMacBind ADD COLUMN `box_ip` TINYBLOB COMMENT '通讯盒IP'";
                for (int i = 0; i < 10; i++) // try many times
                {
                    if (MySqlHelper.ExecuteNonQuery(strIp, strSql) != -1)
                    {
                        break;
                    }
                }
            }

            // One ALTER adds can and rs485 together, so only the can column is checked for both.
            strSql = "SELECT COUNT(*) FROM information_schema.columns WHERE table_name = 'ChlBoxMacBind' AND column_name = 'can'";
            table = null;
            for (int i = 0; i < 10; i++) // try many times
            {
                table = MySqlHelper.Execute(strIp, strSql, false);
                if (table != null && table.Count > 0)
                {
                    break;
                }
            }
            count = -1;
            if (table != null && table.Count > 0)
            {
                count = Sql.ParseInt32(table, 0, "COUNT(*)");
            }
            if (count == 0)
            {
                strSql = "ALTER TABLE ChlBoxMacBind " +
                    "ADD COLUMN `can` TINYBLOB COMMENT 'can映射'," +
                    "ADD COLUMN `rs485` TINYBLOB COMMENT 'rs485映射'";
                for (int i = 0; i < 10; i++) // try many times
                {
                    if (MySqlHelper.ExecuteNonQuery(strIp, strSql) != -1)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 直接修改通讯盒MAC
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listChl"></param>
        public static void UpdateChlBoxMac(string strIp, List<Channel> listChl)
        {
            // Builds one upsert per channel, dropping channels for which CreateChlBoxMapSqlStr
            // returns empty (9S devices or a build error). Each statement then runs once, without
            // retry and without checking its result. An exception stops the remaining statements
            // and is logged.
            try
            {
                List<string> listChlBoxMacStr = new List<string>();
                foreach (Channel chl in listChl)
                {
                    string strChlBoxMapStr = CreateChlBoxMapSqlStr(chl);
                    if (!string.IsNullOrWhiteSpace(strChlBoxMapStr))
                    {
                        listChlBoxMacStr.Add(strChlBoxMapStr);
                    }
                }

                foreach (string strChlBoxMac in listChlBoxMacStr)
                {
                    MySqlHelper.ExecuteNonQuery(strIp, strChlBoxMac);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 直接修改通讯盒MAC
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="chl"></param>
        public static void UpdateChlBoxMac(string strIp, Channel chl)
        {
            // Single-channel variant: the upsert is retried up to 10 times until ExecuteNonQuery
            // returns something other than -1.
            try
            {
                if (DevType.Is9S(chl.DevType))
                {
                    LogErrDevType();
                    return;
                }

                string strChlBoxMapStr = CreateChlBoxMapSqlStr(chl);
                if (!string.IsNullOrWhiteSpace(strChlBoxMapStr))
                {
                    for (int i = 0; i < 10; i++) // try many times
                    {
                        if (MySqlHelper.ExecuteNonQuery(strIp, strChlBoxMapStr) != -1)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public static string CreateChlBoxMapSqlStr(Channel chl)
        {
            // Builds an upsert for ChlBoxMacBind keyed by dev_uid, unit and channel; an existing
            // row has its box_mac, box_ip, can and rs485 replaced. Returns an empty string for 9S
            // devices or if building throws.
            try
            {
                if (DevType.Is9S(chl.DevType))
                {
                    LogErrDevType();
                    return string.Empty;
                }

                // Each list is stored as one comma-joined string (two MACs become "m1,m2") and
                // then escaped for the quoted literal.
                string strBoxMac = EscapeSqlLiteral(string.Join(",", chl.ListMac));
                string strBoxIP = EscapeSqlLiteral(string.Join(",", chl.ListBoxIP));
                string strCan = EscapeSqlLiteral(string.Join(",", chl.ListCan));
                string strRs485 = EscapeSqlLiteral(string.Join(",", chl.ListRs485));

                UInt32 devUid = ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID);
                string strSql = "insert into ChlBoxMacBind (dev_uid, unit_id, chl_id, box_mac, box_ip,can,rs485)";
                // All values, numeric keys included, are written as quoted literals.
                strSql += string.Format("values ('{0}', '{1}' ,'{2}', '{3}', '{4}', '{5}', '{6}') ", devUid, chl.UnitID, chl.ChlID, strBoxMac, strBoxIP, strCan, strRs485);
                strSql += "ON DUPLICATE KEY UPDATE `box_mac` = '" + strBoxMac + "', `box_ip` = '" + strBoxIP + "', `can` = '" + strCan + "', `rs485` = '" + strRs485 + "'";
                return strSql;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        #endregion
    }
}
