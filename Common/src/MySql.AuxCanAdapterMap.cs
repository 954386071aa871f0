/*
 * Reads and writes two MySQL tables whose rows are keyed by device uid, unit and channel.
 * aux_can_sampling_map holds CAN bus ids paired with sampling index lists, packed into semicolon
 * and comma separated text. external_adapter_map holds a file GUID and map info text that
 * XmlAdapter parses. Readers build SQL text, run it through MySqlHelper.Execute and turn rows into
 * objects with the DataView overloads, then match those objects against the requested channels. A
 * channel with no stored row gets a new object carrying only its three keys. Methods that query
 * external_adapter_map first call CreateExternalAdapterMapTable, and nearly every method logs
 * exceptions through LogFile and returns an empty or null result instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Common
{
    /// <summary>
    /// 这个类是操作MySql数据库的帮助类
    /// </summary>
    public partial class MySql
    {
        #region AUX设备和采集单位的信息
        #region 获取列表

        /// <summary>
        /// Reads every stored row of each distinct device in listChl with one query, then returns
        /// exactly one map per entry of listChl, sorted by device, unit and channel. Example:
        /// listChl holds (dev 5, unit 1, chl 3) and (dev 5, unit 1, chl 2), and only chl 2 is
        /// stored; the result is the stored chl 2 map followed by a key-only map for chl 3.
        /// Duplicate channels in listChl give duplicate results.
        /// </summary>
        public static List<AuxCanIndexMap> GetAllListAuxCANBusIndexMap(string strIp, List<Channel> listChl)
        {
            List<AuxCanIndexMap> listResult = new List<AuxCanIndexMap>();
            try
            {
                // One "dev_uid = X" condition per distinct device, joined with OR, so the query
                // returns all units and channels of those devices, not only the requested
                // channels. Example: devices 5 and 9 give "dev_uid = 5 or dev_uid = 9".
                List<string> listSqlStrWhere = listChl.Select(p => p.DevUid).Distinct().Select(p => string.Format("dev_uid = {0}", p)).ToList();
                string strSql =
                    string.Format("{0} {1} {2}", "SELECT * FROM aux_can_sampling_map WHERE ", string.Join(" or ", listSqlStrWhere),
                        " order by dev_uid,unit_id,chl_id");

                List<AuxCanIndexMap> listCanBusIdxExit = new List<AuxCanIndexMap>();
                List<AuxCanIndexMap> listCanBusIdxToAdd = new List<AuxCanIndexMap>();
                // A null or empty view leaves listCanBusIdxExit empty, so every channel falls
                // through to a key-only map below.
                DataView dt = MySqlHelper.Execute(strIp, strSql, false);
                if (dt != null && dt.Count > 0)
                {
                    listCanBusIdxExit.AddRange(GetListAuxCANBusIndexMap(dt));
                }

                int n = listChl.Count;
                for (int i = 0; i < n; i++)
                {
                    Channel chl = listChl[i];
                    // A linear search per channel, so the cost grows with the channel count times
                    // the stored row count; the first stored row matching all three keys is used.
                    int first = listCanBusIdxExit.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (first != -1)
                    {
                        listCanBusIdxToAdd.Add(listCanBusIdxExit[first]);
                    }
                    else
                    {
                        // A channel with no stored row still appears in the result, with only its
                        // keys set and its bus index lists as AuxCanIndexMap creates them.
                        AuxCanIndexMap canBus = new AuxCanIndexMap();
                        canBus.DevUid = chl.DevUid;
                        canBus.UnitID = chl.UnitID;
                        canBus.ChlID = chl.ChlID;
                        listCanBusIdxToAdd.Add(canBus);
                    }
                }

                // listCanBusIdxToAdd is always a new list here, so this branch is taken only when
                // listChl is empty.
                if (listCanBusIdxToAdd == null || listCanBusIdxToAdd.Count == 0)
                {
                    return listResult;
                }

                // The result order comes from this sort, not from listChl. OrderBy is stable, so
                // duplicate channels keep their input order.
                listResult = listCanBusIdxToAdd.OrderBy(p => p.DevUid).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID).ToList();

                return listResult;
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from a null listChl, is logged and the list is
                // returned empty, because it is only filled by the sort above.
                LogFile.LogErr(ex.ToString());
                return listResult;
            }
        }


        /// <summary>
        /// Queries exact (device, unit, channel) triples in batches of up to 20 per SELECT and
        /// returns one map per entry of listChl in listChl order, without sorting. Example: 45
        /// channels give three queries holding 20, 20 and 5 conditions. An empty listChl runs no
        /// query and returns an empty list.
        /// </summary>
        public static List<AuxCanIndexMap> GetListAuxCANBusIndexMap(string strIp, List<Channel> listChl)
        {
            List<AuxCanIndexMap> listResult = new List<AuxCanIndexMap>();
            try
            {
                int n = listChl.Count;
                List<string> listSqlStrWhere = new List<string>(); //一次组合20个
                List<string> listSql = new List<string>();
                for (int i = 0; i < n; i++)
                {
                    Channel chl = listChl[i];
                    StringBuilder strBdWhere = new StringBuilder();
                    strBdWhere.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                    strBdWhere.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    strBdWhere.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));

                    listSqlStrWhere.Add(strBdWhere.ToString());

                    // i + 1 makes the 20th channel (i = 19) close the first batch, and i == n - 1
                    // flushes a final, shorter batch.
                    if ((i + 1) % 20 == 0 || i == n - 1)
                    {
                        string strSql =
                            string.Format("{0} {1} {2}", "SELECT * FROM aux_can_sampling_map WHERE ", string.Join(" or ", listSqlStrWhere),
                                " order by dev_uid,unit_id,chl_id");
                        listSql.Add(strSql);
                        // strSql already holds the joined text, so clearing the list here only
                        // starts the next batch.
                        listSqlStrWhere.Clear();
                    }
                }

                List<AuxCanIndexMap> listCanBusIdxExit = new List<AuxCanIndexMap>();
                //获取已配置的总线映射
                n = listSql.Count;
                for (int i = 0; i < n; i++)
                {
                    // Each batch runs once. A batch that fails or returns nothing adds no rows,
                    // and its channels get key-only maps in the loop below.
                    DataView dt = MySqlHelper.Execute(strIp, listSql[i], false);
                    if (dt != null && dt.Count > 0)
                    {
                        listCanBusIdxExit.AddRange(GetListAuxCANBusIndexMap(dt));
                    }
                }

                //添加已有的和未有的映射
                n = listChl.Count;
                // Same merge as in GetAllListAuxCANBusIndexMap, but the result keeps listChl
                // order.
                for (int i = 0; i < n; i++)
                {
                    Channel chl = listChl[i];
                    int first = listCanBusIdxExit.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (first != -1)
                    {
                        listResult.Add(listCanBusIdxExit[first]);
                    }
                    else
                    {
                        AuxCanIndexMap canBus = new AuxCanIndexMap();
                        canBus.DevUid = chl.DevUid;
                        canBus.UnitID = chl.UnitID;
                        canBus.ChlID = chl.ChlID;
                        listResult.Add(canBus);
                    }
                }

                return listResult;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listResult;
            }
        }
        #endregion

        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <returns></returns>
        public static AuxCanIndexMap GetAuxCANBusIndexMap(string strIp, Channel chl)
        {
            // Runs the single-channel query up to 10 times, stopping at the first non-empty view,
            // and returns the first parsed map. It returns null when no attempt returns rows, when
            // the row is dropped by the parser for mismatched counts, or on an exception. A
            // channel that has no row therefore costs all 10 queries before null is returned.
            try
            {
                StringBuilder strBd = new StringBuilder("SELECT * FROM aux_can_sampling_map WHERE ");
                strBd.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                strBd.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                strBd.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                List<AuxCanIndexMap> listCanBusIndexMapFromSql = new List<AuxCanIndexMap>();
                for (int i = 0; i < 10; i++)
                {
                    var dt = MySqlHelper.Execute(strIp, strBd.ToString(), false);
                    if (dt != null && dt.Count != 0)
                    {
                        listCanBusIndexMapFromSql = GetListAuxCANBusIndexMap(dt);
                        break;
                    }
                }              

                if (listCanBusIndexMapFromSql.Count > 0)
                {
                    return listCanBusIndexMapFromSql[0];
                }
                return null;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }



        /// <summary>
        /// Turns each row into an AuxCanIndexMap. can_id holds bus ids separated by ';', and
        /// sampling_index holds a matching number of ';' separated groups, each a ',' separated int
        /// list. Example: can_id "3;7" and sampling_index "0,1;2" give ListCanBusIndex [3, 7] and
        /// ListCanSamplingIndex [(3, [0, 1]), (7, [2])].
        /// </summary>
        public static List<AuxCanIndexMap> GetListAuxCANBusIndexMap(DataView dt)
        {
            List<AuxCanIndexMap> listBusIndex = new List<AuxCanIndexMap>();
            try
            {
                if (dt == null || dt.Count == 0)
                {
                    return listBusIndex;
                }
                int n = dt.Count;
                for (int i = 0; i < n; ++i)
                {
                    AuxCanIndexMap busIndexMap = new AuxCanIndexMap();
                    busIndexMap.DevUid = Sql.ParseUInt32(dt, i, "dev_uid");
                    busIndexMap.UnitID = Sql.ParseByte(dt, i, "unit_id");
                    busIndexMap.ChlID = Sql.ParseInt32(dt, i, "chl_id");

                    string strBusIdxs = Sql.ParseStr(dt, i, "can_id"); //映射的总线值
                    string strBusSampleIdxs = Sql.ParseStr(dt, i, "sampling_index");//映射的单元序号
                    // RemoveEmptyEntries means "3;;7" yields two ids. A row where both columns are
                    // empty still passes the count check and is kept with empty lists.
                    List<string> listBusIdxKey = strBusIdxs.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    List<string> listBusIdxValue = strBusSampleIdxs.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    // Rows whose id and group counts differ are skipped without logging. Example:
                    // "3;7" with "0,1" is dropped.
                    if (listBusIdxKey.Count == listBusIdxValue.Count)
                    {
                        int n1 = listBusIdxKey.Count;
                        // Only ListCanSamplingIndex is replaced here. ListCanBusIndex is appended
                        // to as created by AuxCanIndexMap, so that list must already exist.
                        busIndexMap.ListCanSamplingIndex = new List<Tuple<int, List<int>>>();
                        for (int j = 0; j < n1; j++)
                        {
                            int busIdxKey;
                            // A failed TryParse leaves 0, so a non-numeric entry becomes bus id 0
                            // rather than being skipped. The same holds for each sampling index.
                            int.TryParse(listBusIdxKey[j], out busIdxKey);
                            busIndexMap.ListCanBusIndex.Add(busIdxKey);

                            List<int> listBusIdxValueInner = new List<int>();
                            List<string> listStrTemp = listBusIdxValue[j].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            foreach (string strValue in listStrTemp)
                            {
                                int busIdxValue;
                                int.TryParse(strValue, out busIdxValue);
                                listBusIdxValueInner.Add(busIdxValue);
                            }
                            // Each tuple pairs a bus id with its sampling indices, in the same
                            // order as ListCanBusIndex.
                            busIndexMap.ListCanSamplingIndex.Add(new Tuple<int, List<int>>(busIdxKey, listBusIdxValueInner));
                        }

                        listBusIndex.Add(busIndexMap);
                    }
                }

                return listBusIndex;
            }
            catch (System.Exception ex)
            {
                // An exception part way through returns the rows parsed before it.
                LogFile.LogErr(ex.ToString());
                return listBusIndex;
            }
        }





        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="listBusIndexMap"></param>
        public static void UpdateAuxCANBusIndex(string strSvrIP, List<AuxCanIndexMap> listBusIndexMap)
        {
            //MySql相关操作
            try
            {
                // An empty or null list writes nothing, not even the delete.
                if (listBusIndexMap == null || listBusIndexMap.Count == 0)
                {
                    return;
                }

                // Only rows of the first item's device are deleted first, so that device ends up
                // holding exactly the given channels. Items of other devices in the list are
                // written without removing their old rows.
                string strDel = string.Format("DELETE FROM aux_can_sampling_map where dev_uid = {0}", listBusIndexMap[0].DevUid);
                // -1 is taken as failure. The first attempt plus up to 10 retries makes 11 tries
                // in all. If every try fails, the error is logged and the insert still runs, so
                // rows not in the list can remain.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strDel) == -1)
                {
                    bool bDel = false;
                    for (int i = 0; i < 10; i++)
                    {
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strDel) != -1)
                        {
                            bDel = true;
                            break;
                        }
                    }

                    if (!bDel)
                    {
                        LogFile.LogErr(string.Format("删除数据库当前设备映射失败{0}", strDel));
                    }
                }

                List<string> listInsertOrUpdate = new List<string>();
                int n = listBusIndexMap.Count;
                for (int i = 0; i < n; i++)
                {
                    AuxCanIndexMap map = listBusIndexMap[i];
                    StringBuilder strBd = new StringBuilder();
                    // Builds one value tuple per item: dev_uid, unit_id, chl_id, can_id as ';'
                    // joined bus ids, sampling_index as ';' joined groups, and an empty other.
                    // Example: ids [3, 7] with groups [0, 1] and [2] give
                    // (5,1,2,'3;7','0,1;2',''), which the DataView parser reads back to the same
                    // lists.
                    strBd.Append(string.Format(" ({0},", map.DevUid));
                    strBd.Append(string.Format("{0},", map.UnitID));
                    strBd.Append(string.Format("{0},", map.ChlID));
                    strBd.Append("'" + string.Join(";", map.ListCanBusIndex) + "',");
                    List<string> listStrTemp = new List<string>();
                    // Item1 of each tuple is not written; the groups are paired with can_id by
                    // position when read back. If this list differs in length from
                    // ListCanBusIndex, the reader drops the row.
                    foreach (Tuple<int, List<int>> tupTemp in map.ListCanSamplingIndex)
                    {
                        listStrTemp.Add(string.Join(",", tupTemp.Item2));
                    }
                    strBd.Append("'" + string.Join(";", listStrTemp) + "',");
                    strBd.Append("'')");
                    listInsertOrUpdate.Add(strBd.ToString());
                }
                // All rows go into one multi-row REPLACE, which overwrites any existing row that
                // collides on a unique key of the table.
                string strInsert = string.Format("{0} {1}", "REPLACE INTO aux_can_sampling_map (dev_uid,unit_id,chl_id,can_id,sampling_index, other)  values", string.Join(", ", listInsertOrUpdate));
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strInsert) == -1)
                {
                    // If the batch statement fails, each row is replayed on its own, with up to 10
                    // tries per row. Rows that still fail are logged, and rows already written
                    // stay.
                    n = listInsertOrUpdate.Count();
                    for (int i = 0; i < n; ++i)
                    {
                        string sql = string.Format("{0} {1}", "REPLACE INTO aux_can_sampling_map (dev_uid,unit_id,chl_id,can_id,sampling_index, other)  values", listInsertOrUpdate[i]);
                        bool bFlag = false;
                        for (int j = 0; j < 10; j++)
                        {
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, sql) != -1)
                            {
                                bFlag = true;
                                break;
                            }
                        }

                        if (!bFlag)
                        {
                            LogFile.LogErr(string.Format("更新总线序号映射到数据库失败{0}", sql));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are only logged, so the caller cannot tell whether the delete or the
                // insert took effect.
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion


        #region 外部设备转换器映射表
        /// <summary>
        /// 创建表：external_adapter_map
        /// </summary>
        public static void CreateExternalAdapterMapTable(string strIp)
        {
            // The composite primary key on device, unit and channel allows at most one adapter map
            // per channel. IF NOT EXISTS makes the statement a no-op once the table exists.
            string strSql =
                "CREATE TABLE IF NOT EXISTS external_adapter_map ( `dev_uid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '设备号',"
                + "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '单元号',"
                + "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '通道号',"
                + "`file_guid` varchar(255) NOT NULL DEFAULT '' COMMENT '外部设备转换器配置文件GUID',"
                + "`map_info` mediumtext COMMENT '映射信息',"
                + "`reserve` text COMMENT '预留字段',"
                + "`updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间',"
                + "PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)"
                + ") ENGINE = InnoDB;";
            // This method has no try/catch, so exceptions from here or from the column check below
            // reach the caller. The callers in this class wrap the call in their own try.
            MySqlHelper.ExecuteNonQuery(strIp, strSql);          
            //新加表字段,如果表存在的情况下判断
            if (!GetColumnDataType(strIp, "external_adapter_map", "map_info").ToLower().Equals("mediumtext"))
            {
                // Upgrades map_info in an older table that exists with another type to mediumtext.
                // The type check runs on every call, so every adapter read costs an extra schema
                // query.
                strSql = "ALTER TABLE `external_adapter_map` MODIFY COLUMN `map_info` mediumtext COMMENT '映射信息';";
                MySqlHelper.ExecuteNonQuery(strIp, strSql);
            }


        }

        /// <summary>
        /// listDevUid must hold ready-made conditions such as "dev_uid = 5", not bare uids, because
        /// they are joined with OR straight into the WHERE clause. Example: ["dev_uid = 5",
        /// "dev_uid = 9"] gives "WHERE dev_uid = 5 or dev_uid = 9 order by ...".
        /// </summary>
        public static List<AdapterMapItem> GetChlAdapterMapFromSql(string strIp, List<string> listDevUid)
        {
            List<AdapterMapItem> listResult = new List<AdapterMapItem>();
            try
            {
                CreateExternalAdapterMapTable(strIp);


                string strSql =
                    string.Format("{0} {1} {2}", "SELECT * FROM external_adapter_map WHERE ", string.Join(" or ", listDevUid),
                        " order by dev_uid,unit_id,chl_id");
                // A null or empty view returns an empty list.
                DataView dt = MySqlHelper.Execute(strIp, strSql, false);
                if (dt != null && dt.Count > 0)
                {
                    listResult.AddRange(GetListAdapterMapItem(dt));
                }

                return listResult;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listResult;
            }
        }



        /// <summary>
        /// 获取所有设备通道的转换器映射，未配置的通道返回空映射
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listChl"></param>
        /// <returns></returns>
        public static List<AdapterMapItem> GetAllListAdapterMapItem(string strIp, List<Channel> listChl)
        {
            // Reads all stored adapter maps of each distinct device in listChl, then returns
            // exactly one item per entry of listChl, sorted by device, unit and channel. A channel
            // with no stored row gets a key-only item with no GUID or map info.
            List<AdapterMapItem> listResult = new List<AdapterMapItem>();
            try
            {
                // The conditions are passed as text. GetChlAdapterMapFromSql also makes sure the
                // table exists before querying.
                List<string> listSqlStrWhere = listChl.Select(p => p.DevUid).Distinct().Select(p => string.Format("dev_uid = {0}", p)).ToList();
                List<AdapterMapItem> listExistAdatperMap = GetChlAdapterMapFromSql(strIp, listSqlStrWhere);
                List<AdapterMapItem> listAdatperMapToAdd = new List<AdapterMapItem>();
                int n = listChl.Count;
                //添加已有的和未有的映射
                for (int i = 0; i < n; i++)
                {
                    Channel chl = listChl[i];
                    // The first stored row matching all three keys is used, found by a linear
                    // search per channel.
                    int first = listExistAdatperMap.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (first != -1)
                    {
                        listAdatperMapToAdd.Add(listExistAdatperMap[first]);
                    }
                    else
                    {
                        AdapterMapItem canBus = new AdapterMapItem();
                        canBus.DevUid = chl.DevUid;
                        canBus.UnitID = chl.UnitID;
                        canBus.ChlID = chl.ChlID;
                        listAdatperMapToAdd.Add(canBus);
                    }
                }

                // listAdatperMapToAdd is never null, so this branch is taken only when listChl is
                // empty.
                if (listAdatperMapToAdd == null || listAdatperMapToAdd.Count == 0)
                {
                    return listResult;
                }
                //根据设备，单元，通道排序
                listResult = listAdatperMapToAdd.OrderBy(p => p.DevUid).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID).ToList();
                // Sorting fixes the output order no matter how listChl is ordered. Duplicate
                // channels stay adjacent, in input order.
                return listResult;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listResult;
            }
        }


        /// <summary>
        /// The adapter-map counterpart of GetListAuxCANBusIndexMap with a channel list. It queries
        /// exact triples in batches of 20 and returns one item per entry of listChl, in listChl
        /// order, with key-only items for channels that have no row.
        /// </summary>
        public static List<AdapterMapItem> GetListAdapterMapItem(string strIp, List<Channel> listChl)
        {
            List<AdapterMapItem> listResult = new List<AdapterMapItem>();
            try
            {
                CreateExternalAdapterMapTable(strIp);


                int n = listChl.Count;
                List<string> listSqlStrWhere = new List<string>(); //一次组合20个
                List<string> listSql = new List<string>();
                for (int i = 0; i < n; i++)
                {
                    Channel chl = listChl[i];
                    StringBuilder strBdWhere = new StringBuilder();
                    strBdWhere.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                    strBdWhere.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    strBdWhere.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));

                    listSqlStrWhere.Add(strBdWhere.ToString());

                    // Same batching rule as above: 45 channels give batches of 20, 20 and 5. An
                    // empty listChl runs no query.
                    if ((i + 1) % 20 == 0 || i == n - 1)
                    {
                        string strSql =
                            string.Format("{0} {1} {2}", "SELECT * FROM external_adapter_map WHERE ", string.Join(" or ", listSqlStrWhere),
                                " order by dev_uid,unit_id,chl_id");
                        listSql.Add(strSql);
                        listSqlStrWhere.Clear();
                    }
                }

                List<AdapterMapItem> listExistAdatperMap = new List<AdapterMapItem>();
                //获取已配置的总线映射
                n = listSql.Count;
                for (int i = 0; i < n; i++)
                {
                    // A failed or empty batch adds nothing, so its channels come back as key-only
                    // items.
                    DataView dt = MySqlHelper.Execute(strIp, listSql[i], false);
                    if (dt != null && dt.Count > 0)
                    {
                        listExistAdatperMap.AddRange(GetListAdapterMapItem(dt));
                    }
                }

                //添加已有的和未有的映射
                n = listChl.Count;
                for (int i = 0; i < n; i++)
                {
                    Channel chl = listChl[i];
                    int first = listExistAdatperMap.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (first != -1)
                    {
                        listResult.Add(listExistAdatperMap[first]);
                    }
                    else
                    {
                        AdapterMapItem canBus = new AdapterMapItem();
                        canBus.DevUid = chl.DevUid;
                        canBus.UnitID = chl.UnitID;
                        canBus.ChlID = chl.ChlID;
                        listResult.Add(canBus);
                    }
                }

                return listResult;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listResult;
            }
        }

        /// <summary>
        /// 获取配置相同的通道映射值
        /// </summary>
        /// <param name="strIp">数据库ip</param>
        /// <param name="listChl">通道列表值</param>
        /// <returns></returns>
        public static Dictionary<int, List<AdapterMapItem>> GetChlSameAdapterMap(string strIp, List<Channel> listChl)
        {
            // Groups channels whose trimmed map_info text is identical; the GUID and device are
            // not part of the grouping key. Keys are positions in listMapInfo in first-seen row
            // order. Rows arrive per batch sorted by device, unit and channel. Example: rows A and
            // C share text T1, B has T2, and channel D has no row; the result is {0: [A, C], 1:
            // [B], 2: [D]}.
            Dictionary<int, List<AdapterMapItem>> dicResult = new Dictionary<int, List<AdapterMapItem>>();
            try
            {
                CreateExternalAdapterMapTable(strIp);
                int n = listChl.Count;
                List<string> listSqlStrWhere = new List<string>(); //一次组合20个
                List<string> listSql = new List<string>();
                for (int i = 0; i < n; i++)
                {
                    Channel chl = listChl[i];
                    StringBuilder strBdWhere = new StringBuilder();
                    strBdWhere.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                    strBdWhere.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    strBdWhere.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));

                    listSqlStrWhere.Add(strBdWhere.ToString());

                    if ((i + 1) % 20 == 0 || i == n - 1)
                    {
                        string strSql =
                            string.Format("{0} {1} {2}", "SELECT * FROM external_adapter_map WHERE ", string.Join(" or ", listSqlStrWhere),
                                " order by dev_uid,unit_id,chl_id");
                        listSql.Add(strSql);
                        listSqlStrWhere.Clear();
                    }
                }

                // Holds only the items that have non-blank map_info; it decides which channels
                // count as configured.
                List<AdapterMapItem> listExistAdatperMap = new List<AdapterMapItem>();
                // Each distinct map_info text, stored at the index that is used as its dictionary
                // key.
                List<string> listMapInfo = new List<string>();
                //获取已配置的总线映射
                n = listSql.Count;
                for (int i = 0; i < n; i++)
                {
                    DataView dt = MySqlHelper.Execute(strIp, listSql[i], false);

                    // A failed or empty batch is skipped, and its channels end up in the
                    // unconfigured group.
                    if (dt == null || dt.Count == 0)
                    {
                        continue;
                    }

                    int n1 = dt.Count;
                    for (int j = 0; j < n1; ++j)
                    {
                        AdapterMapItem mapItem = new AdapterMapItem();
                        mapItem.DevUid = Sql.ParseUInt32(dt, j, "dev_uid");
                        mapItem.UnitID = Sql.ParseByte(dt, j, "unit_id");
                        mapItem.ChlID = Sql.ParseInt32(dt, j, "chl_id");
                        string strGUID = Sql.ParseStr(dt, j, "file_guid");
                        mapItem.GUID = strGUID;
                    
                        // Trimming makes texts that differ only in surrounding whitespace fall
                        // into the same group.
                        string strMapInfo = Sql.ParseStr(dt, j, "map_info").Trim();
                        // A row with blank map_info is dropped here, GUID included, so its channel
                        // is later treated as unconfigured and gets a key-only item.
                        if (!string.IsNullOrWhiteSpace(strMapInfo))
                        {
                            
                            //写入XML解析过来的数据
                            XmlAdapter.LoadMapInfoFromXmlStr(strMapInfo, mapItem);
                            //设备+文件+配置相同的通道一起增加
                            if (listMapInfo.Contains(strMapInfo))
                            {
                                // The index of the first occurrence of the text is the group key.
                                // Example: the third row repeating the first distinct text joins
                                // key 0.
                                int idx = listMapInfo.IndexOf(strMapInfo);
                                if (!dicResult.ContainsKey(idx))
                                {
                                    dicResult[idx] = new List<AdapterMapItem>();
                                }
                                dicResult[idx].Add(mapItem);
                            }
                            //不存在则直接新增，放在列表里
                            else
                            {
                                // A new text becomes the next group, and its key is its index
                                // after Add. Example: the third distinct text gets key 2.
                                listMapInfo.Add(strMapInfo);
                                if (!dicResult.ContainsKey(listMapInfo.Count - 1))
                                {
                                    dicResult[listMapInfo.Count - 1] = new List<AdapterMapItem>();
                                }
                                dicResult[listMapInfo.Count - 1].Add(mapItem);
                            }                       
                            // Only rows with non-blank map info are recorded, which feeds the
                            // unconfigured check below.
                            listExistAdatperMap.Add(mapItem);
                        }
                 
                    }
                }


                //添加未找到配置的通道
                n = listChl.Count;
                // The unconfigured key is listMapInfo.Count, computed after all groups are known,
                // so it is one past the last group key and never collides with one. It is created
                // only if some channel is unconfigured.
                for (int i = 0; i < n; i++)
                {
                    Channel chl = listChl[i];
                    // A channel with a row but blank map_info is not in listExistAdatperMap, so it
                    // lands here as well.
                    if (listExistAdatperMap.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID) == -1)
                    {
                        if (!dicResult.ContainsKey(listMapInfo.Count))
                        {
                            dicResult[listMapInfo.Count] = new List<AdapterMapItem>();
                        }
                        AdapterMapItem canBus = new AdapterMapItem();
                        canBus.DevUid = chl.DevUid;
                        canBus.UnitID = chl.UnitID;
                        canBus.ChlID = chl.ChlID;
                        dicResult[listMapInfo.Count].Add(canBus);
                    }
                }


                return dicResult;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // On an exception, groups built so far are discarded and an empty dictionary is
                // returned.
                return new Dictionary<int, List<AdapterMapItem>>();
            }
        }



        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <returns></returns>
        public static AdapterMapItem GetAdapterMap(string strIp, Channel chl)
        {
            try
            {
                // Ensures the table exists and map_info is mediumtext before querying. An
                // exception there is caught below and gives null.
                CreateExternalAdapterMapTable(strIp);

                StringBuilder strBd = new StringBuilder("SELECT * FROM external_adapter_map WHERE ");
                strBd.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                strBd.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                strBd.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                List<AdapterMapItem> listAdapterMap = new List<AdapterMapItem>();
                // Up to 10 attempts, stopping at the first non-empty view. A channel without a row
                // costs all 10 queries and then returns null.
                for (int i = 0; i < 10; i++)
                {
                    var dt = MySqlHelper.Execute(strIp, strBd.ToString(), false);
                    if (dt != null && dt.Count != 0)
                    {
                        listAdapterMap = GetListAdapterMapItem(dt);
                        break;
                    }
                }

                // The primary key allows at most one row per channel, so the first parsed item is
                // the only one.
                if (listAdapterMap.Count > 0)
                {
                    return listAdapterMap[0];
                }
                return null;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// Turns every row into an AdapterMapItem. Unlike GetChlAdapterMapFromSql's grouping,
        /// map_info is neither trimmed nor checked for blank here. It goes to XmlAdapter as read,
        /// so each row yields an item.
        /// </summary>
        public static List<AdapterMapItem> GetListAdapterMapItem(DataView dt)
        {
            List<AdapterMapItem> listAdapterMap = new List<AdapterMapItem>();
            try
            {
                if (dt == null || dt.Count == 0)
                {
                    return listAdapterMap;
                }
                int n = dt.Count;
                for (int i = 0; i < n; ++i)
                {
                    AdapterMapItem mapItem = new AdapterMapItem();
                    mapItem.DevUid = Sql.ParseUInt32(dt, i, "dev_uid");
                    mapItem.UnitID = Sql.ParseByte(dt, i, "unit_id");
                    mapItem.ChlID = Sql.ParseInt32(dt, i, "chl_id");
                    string strGUID = Sql.ParseStr(dt, i, "file_guid");
                    mapItem.GUID = strGUID;
                    
                    string strMapInfo = Sql.ParseStr(dt, i, "map_info");
                    // XmlAdapter fills the item's map fields from the text. If it throws, the rows
                    // parsed before are returned.
                    XmlAdapter.LoadMapInfoFromXmlStr(strMapInfo, mapItem);
                    listAdapterMap.Add(mapItem);
                }

                return listAdapterMap;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listAdapterMap;
            }
        }

        /// <summary>
        /// 删除设备的转换器配置
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="devType"></param>
        /// <param name="nDevID"></param>
        public static void DeleteExternalAdapterMap(string strSvrIP, DevType.type devType, ushort nDevID)
        {
            try
            {
                //表不存在则不删除
                if (!MySql.ExistTableSchema(strSvrIP, "external_adapter_map"))
                {
                    // A missing table is logged at debug level and treated as nothing to delete,
                    // without creating the table.
                    LogFile.LogDebug(string.Format("数据库表{0}不存在!", "external_adapter_map"));
                    return; 
                }


                // dev_uid is derived by ValueValidate.MakeDevUid from the device type cast to byte
                // and nDevID. The statement removes every channel row of that device.
                string strSql = string.Format("DELETE FROM external_adapter_map where dev_uid = {0}",
                           ValueValidate.MakeDevUid((byte)devType, nDevID));
                bool bExit = false;
                // Three attempts here, against ten in the other retry loops; -1 is taken as
                // failure.
                for (int i = 0; i < 3; i++)
                {
                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, strSql) != -1)
                    {
                        bExit = true;
                        break;
                    }
                }

                if (!bExit)
                {
                    LogFile.LogErr(string.Format("删除数据库设备{0}的外部设备转换器映射表信息失败{1}", ValueValidate.MakeDevUid((byte)devType, nDevID), strSql));
                }

                //输出日志
                if (bExit)    
                {
                    // Exactly one of the two log entries is written: the error when all three
                    // attempts failed, otherwise this one.
                    LogFile.LogHit(string.Format("删除数据库设备{0}的外部设备转换器映射表信息", ValueValidate.MakeDevUid((byte)devType, nDevID)));
                }
               

            }
            catch (System.Exception ex)
            {
                // Exceptions, including those from the table check, are only logged; the caller
                // gets no signal of failure.
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
