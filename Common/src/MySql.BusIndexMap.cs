/*
 * Reads and writes two MySQL tables that tie device channels, keyed by dev_uid, unit_id and
 * chl_id, to bus settings: ChlBoxMacBind, whose rows hold comma-separated box MAC, box IP, CAN and
 * RS485 lists, and bus_index_map, whose rows hold comma-separated CAN, RS485 and msgchl index
 * lists. Read methods build SQL text per device or per channel, run it through
 * MySqlHelper.Execute, and parse each row with the Common.Sql helpers into Channel or BusIndexMap
 * objects. Several readers add a key-only placeholder for any requested channel that has no stored
 * row. Write methods delete a device's existing rows, make sure the msgchl column exists, and
 * REPLACE the new rows in one batch, falling back to per-row retries when the batch fails. Most
 * methods catch exceptions, log them and return whatever was collected so far; the Create methods
 * set up bus_index_map and aux_can_sampling_map with CREATE TABLE IF NOT EXISTS.
 */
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
        /// 获取盒箱Mac绑定
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listChl"></param>
        public static void GetChlBoxMac(string strIp, List<Channel> listChl)
        {
            // Fills the passed Channel objects in place with box MACs, box IPs, CAN and RS485
            // indexes from ChlBoxMacBind and returns nothing. Any exception is logged and
            // swallowed, so channels processed before the failure keep their additions and later
            // ones get none.
            try
            {
                // A null list returns at once; an empty list builds no query and does nothing.
                if (listChl == null)
                {
                    return;
                }
                // Collects whole query strings rather than dev_uid values, de-duplicated with
                // Contains, so channels of the same device share one SELECT. Example: three
                // channels on one device and one on another give two queries.
                List<string> listDevUid = new List<string>();
                foreach (Channel chl in listChl)
                {
                    // dev_uid is built from the channel's device type and device ID, the same
                    // composition the other methods use when they match rows.
                    uint uDevUid = ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID);
                    string strDevUid = string.Format("select * from ChlBoxMacBind where dev_uid = {0}", uDevUid);
                    if (!listDevUid.Contains(strDevUid))
                    {
                        listDevUid.Add(strDevUid);
                    }
                }
                foreach (string strDevUid in listDevUid)
                {
                    DataView dv = MySqlHelper.Execute(strIp, strDevUid, false);
                    int countDataView = dv.Count;
                    for (int i = 0; i < countDataView; i++)
                    {
                        // The query already restricted dev_uid, so only the device ID recovered
                        // from it is compared with the channel, together with unit and channel ID.
                        ushort nDevID = ValueValidate.GetDevIDFromDevUid(Common.Sql.ParseUInt32(dv, i, "dev_uid"));
                        byte nUnitID = Common.Sql.ParseByte(dv, i, "unit_id");
                        int nChlID = Common.Sql.ParseInt32(dv, i, "chl_id");
                        // Rows for channels that are not in listChl are skipped.
                        Channel chl = listChl.Find(p => p.DevID == nDevID && p.UnitID == nUnitID && p.ChlID == nChlID);
                        if (null != chl)
                        {
                            string boxMac = Common.Sql.ParseStr(dv, i, "box_mac");
                            // RemoveEmptyEntries means an empty column or doubled commas add
                            // nothing. For example, "a,,b" yields two entries. The Contains check
                            // skips MACs already on the channel, so a second call does not grow
                            // ListMac.
                            List<string> listMac = boxMac.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            foreach (string mac in listMac)
                            {
                                if (!chl.ListMac.Contains(mac))
                                {
                                    chl.ListMac.Add(mac);
                                }
                            }
                            string boxIp = Common.Sql.ParseStr(dv, i, "box_ip");
                            List<string> listIp = boxIp.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            foreach (string ip in listIp)
                            {
                                if (!chl.ListBoxIP.Contains(ip))
                                {
                                    chl.ListBoxIP.Add(ip);
                                }
                            }

                            // CAN and RS485 values are appended as parsed, without the Contains
                            // check used for MAC and IP. int.Parse throws on non-numeric text,
                            // which jumps to the catch and leaves the remaining rows unread.
                            string canIndexs = Common.Sql.ParseStr(dv, i, "can");
                            List<string> listCan = canIndexs.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            foreach (string can in listCan)
                            {
                                chl.ListCan.Add(int.Parse(can));
                            }
                            string rs485 = Common.Sql.ParseStr(dv, i, "rs485");
                            List<string> listRs485 = rs485.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                            foreach (string strRs485 in listRs485)
                            {
                                chl.ListRs485.Add(int.Parse(strRs485));
                            }
                            // Only the two counts are compared; when they differ the mismatch is
                            // logged and both lists are kept as they are.
                            if (chl.ListMac.Count != chl.ListBoxIP.Count)
                            {
                                LogFile.LogErr(string.Format("绑定的MAC地址个数{0}和IP地址个数{1},不相等", chl.ListMac.Count, chl.ListBoxIP.Count));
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
        /// <summary>
        /// 查询某个mac地址上列表里对应的通道
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="strMac"></param>
        /// <returns></returns>
        public static List<int[]> GetChlOfBoxMac(string strIp, List<Device> listZwj, string strMac)
        {
            // Returns one int[4] for each ChlBoxMacBind row whose box_mac list contains strMac,
            // limited to the given devices. Each array holds device type, device ID, unit ID and
            // channel ID, in that order, and rows are sorted by dev_uid. On any exception, the
            // rows collected so far are returned.
            List<int[]> listChlBoxMac = new List<int[]>(); ;
            try
            {
                // A null MAC becomes empty, and the value is escaped with the MySQL client's
                // EscapeString before it goes inside the quotes. FIND_IN_SET matches it only as a
                // whole element of the comma list, so "aa" does not match an entry "aab".
                string strMacSafe = global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strMac ?? string.Empty);
                StringBuilder sb = new StringBuilder("SELECT * FROM ChlBoxMacBind WHERE FIND_IN_SET('" + strMacSafe + "', box_mac) AND (");
                // Builds the device filter. Example with dev_uids 5 and 9: "... AND ( dev_uid = 5
                // OR dev_uid = 9 ) ORDER BY dev_uid". A null listZwj throws on Count, and the
                // catch returns an empty list.
                for (int i = 0; i < listZwj.Count; i++){
                    Device zwj = listZwj[i];
                    uint uDevUid = ValueValidate.MakeDevUid((byte)zwj.DevType, zwj.DevID);
                    if (i > 0){
                        // "OR" carries no spaces of its own; it relies on the leading and trailing
                        // spaces of each dev_uid fragment.
                        sb.Append("OR");
                    }
                    sb.Append(string.Format(" dev_uid = {0} ", uDevUid));
                }
                sb.Append(") ORDER BY dev_uid");
                DataView dv =  MySqlHelper.Execute(strIp, sb.ToString(), false);
                int countDataView = dv.Count;
                for (int i = 0; i < countDataView; i++){
                    List<int> listChlBind = new List<int>();
                    UInt32 uDevUid = Common.Sql.ParseUInt32(dv, i, "dev_uid");
                    listChlBind.Add((int)ValueValidate.GetDevTypeFromDevUid(uDevUid));
                    listChlBind.Add((int)ValueValidate.GetDevIDFromDevUid(uDevUid));
                    listChlBind.Add(Common.Sql.ParseByte(dv, i, "unit_id"));
                    listChlBind.Add(Common.Sql.ParseInt32(dv, i, "chl_id"));
                    listChlBoxMac.Add(listChlBind.ToArray());
                }
                return listChlBoxMac;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listChlBoxMac;
            }
        }

        /// <summary>
        /// 获取mac绑定
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listChl"></param>
        /// <param name="uDevUid"></param>
        /// <returns></returns>
        public static List<Channel> GetListBramedorBoxMap(string strIp, List<Channel> listChl, uint uDevUid)
        {
            // For each input channel, adds every ChlBoxMacBind row of device uDevUid that matches
            // it. When none match, adds a bare Channel holding only DevUid, UnitID and ChlID, so
            // every input channel appears at least once, in input order.
            List<Channel> listBramedorChl = new List<Channel>();
            try
            {
                // Only rows of uDevUid are loaded, so input channels of other devices always get
                // the bare form. An exception here, for example from a bad CAN value, leaves the
                // returned list empty.
                List<Channel> listBoxMap = GetBoxMapFromSql(strIp, uDevUid);
                foreach (Channel item in listChl)
                {
                    Channel chl = new Channel();
                    // All matching rows are kept, not just the first.
                    var listFind = listBoxMap.Where(p => p.DevUid == item.DevUid && p.UnitID == item.UnitID && p.ChlID == item.ChlID).ToList();
                    if (listFind != null && listFind.Count > 0)
                    {
                        listBramedorChl.AddRange(listFind);
                        continue;
                    }
                    chl.DevUid = item.DevUid;
                    chl.UnitID = item.UnitID;
                    chl.ChlID = item.ChlID;
                    listBramedorChl.Add(chl);
                }
                return listBramedorChl;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetListBramedorBoxMap()" + ex.ToString());
                return listBramedorChl;
            }
        }
        /// <summary>
        /// 从数据库读取绑定信息
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="DevUid"></param>
        /// <returns></returns>
        public static List<Channel> GetBoxMapFromSql(string strIp, uint DevUid)
        {
            // Loads every ChlBoxMacBind row of one dev_uid into a Channel with box IPs and CAN and
            // RS485 indexes; box_mac is not read. There is no try/catch, so query or int.Parse
            // exceptions reach the caller.
            List<Channel> listBoxMap = new List<Channel>();
            // "*from" still parses as two tokens, so the statement selects all columns.
            string strCmd = string.Format("select *from ChlBoxMacBind where dev_uid = {0}", DevUid);
            DataView dv = MySqlHelper.Execute(strIp, strCmd, false);
            for (int i = 0; i < dv.Count; i++)
            {
                Channel chl = new Channel();
                chl.DevUid = Common.Sql.ParseUInt32(dv, i, "dev_uid");
                chl.UnitID = Common.Sql.ParseByte(dv, i, "unit_id");
                chl.ChlID = Common.Sql.ParseInt32(dv, i, "chl_id");               

                string boxIp = Common.Sql.ParseStr(dv, i, "box_ip");
                List<string> listIp = boxIp.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (string ip in listIp)
                {
                    if (!chl.ListBoxIP.Contains(ip))
                    {
                        chl.ListBoxIP.Add(ip);
                    }
                }

                string canIndexs = Common.Sql.ParseStr(dv, i, "can");
                List<string> listCan = canIndexs.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (string can in listCan)
                {
                    chl.ListCan.Add(int.Parse(can));
                }
                string rs485 = Common.Sql.ParseStr(dv, i, "rs485");
                List<string> listRs485 = rs485.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (string strRs485 in listRs485)
                {
                    chl.ListRs485.Add(int.Parse(strRs485));
                }
                listBoxMap.Add(chl);
            }
            return listBoxMap;
        }
        /// <summary>
        /// 设置连通盒默认can和485
        /// </summary>
        /// <param name="strIp"></param>
        public static void SetCanAnd485Defult(string strIp)
        {
            // Any exception while reading or while sending the batch is logged, and no defaults
            // are written.
            try
            {
                string cmdSelect = string.Empty;
                string cmdUpdate = string.Empty;
                cmdSelect = "select * from ChlBoxMacBind";
                // The whole table is read in one query and every row is checked in memory.
                DataView dv = MySqlHelper.Execute(strIp, cmdSelect, false);
                int count = dv.Count;
                for (int i = 0; i < count; i++)
                {
                    UInt32 uDevUid = Common.Sql.ParseUInt32(dv, i, "dev_uid");
                    byte unitId = Common.Sql.ParseByte(dv, i, "unit_id");
                    int chlId = Common.Sql.ParseInt32(dv, i, "chl_id");
                    string boxMacs = Common.Sql.ParseStr(dv, i, "box_mac");
                    string boxIps = Common.Sql.ParseStr(dv, i, "box_ip");
                    string can = Common.Sql.ParseStr(dv, i, "can");
                    string rs485 = Common.Sql.ParseStr(dv, i, "rs485");
                    if (!string.IsNullOrWhiteSpace(boxMacs) && !string.IsNullOrWhiteSpace(boxIps))
                    {
                        // The update is queued only when at least one of can or rs485 is blank,
                        // and only the blank value gets a default.
                        if (string.IsNullOrWhiteSpace(can) || string.IsNullOrWhiteSpace(rs485))
                        {
                            // Fills in default CAN "1,2" and/or RS485 "1" only for bound rows,
                            // meaning rows with both MAC and IP set, setting only the bus value
                            // that is blank. The WHERE also matches the read box_mac and box_ip, so a row
                            // changed since the select is not overwritten. All updates go to the
                            // server as one batch.
                            string strSet = string.IsNullOrWhiteSpace(can) ? (string.IsNullOrWhiteSpace(rs485) ? string.Format("can = '{0}',rs485 = '{1}'", "1,2", 1) : string.Format("can = '{0}'", "1,2")) : string.Format("rs485 = '{0}'", 1);
                            // Example: a row with can blank and rs485 "3" gets strSet "can =
                            // '1,2'" and produces "update ChlBoxMacBind set can = '1,2' where
                            // dev_uid = ... and box_ip = '...';" followed by CRLF. Each statement
                            // ends with a semicolon so they can be concatenated.
                            cmdUpdate += "update ChlBoxMacBind set " + strSet + string.Format(" where dev_uid = {0} and unit_id = {1} and chl_id = {2}", uDevUid, unitId, chlId) + " and box_mac = '" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(boxMacs) + "' and box_ip = '" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(boxIps) + "';\r\n";

                        }
                    }
                }
                // If no row needed a default, cmdUpdate stays empty and nothing is sent.
                if (!string.IsNullOrWhiteSpace(cmdUpdate))
                {
                    MySqlHelper.ExecuteNonQuery(strIp, cmdUpdate);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetCanAnd485Defult()" + ex.ToString());
            }
        }

        /// <summary>
        /// 创建总线序号映射表
        /// </summary>
        /// <param name="strIp"></param>
        public static void CreateBusIndexMapTable(string strIp)
        {
            // The primary key (dev_uid, unit_id, chl_id) allows at most one row per channel, which
            // REPLACE INTO in the write methods relies on to overwrite. can, rs485 and msgchl hold
            // comma-separated index text, as written by UpdateBusIndex and read by
            // GetListBusIndex. IF NOT EXISTS leaves an existing table unchanged, so a missing
            // msgchl column is added later by UpdateBusIndex. No exception is caught here.
            string strCmd = "CREATE TABLE IF NOT EXISTS bus_index_map " +
                 "( " +
                 "`dev_uid` int(10) unsigned NOT NULL DEFAULT '0'," +
                 "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                 "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' ," +
                 "`can` TinyBlob," +
                 "`rs485` TinyBlob," +
                 "`msgchl` TinyBlob," +
                 "PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)" +
                 ") ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(strIp, strCmd);
        }
        /// <summary>
        /// 从数据库获取总线序号映射
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listDevUid"></param>
        /// <returns></returns>
        public static List<BusIndexMap> GetBusIndexMapFromSql(string strIp, List<string> listDevUid)
        {
            List<BusIndexMap> listBusIndexMap = new List<BusIndexMap>();
            try
            {
                // listDevUid holds ready-made conditions joined with " or ". Example: ["dev_uid =
                // 7", "dev_uid = 9"] gives "SELECT * FROM bus_index_map WHERE  dev_uid = 7 or
                // dev_uid = 9  order by dev_uid,unit_id,chl_id". Only stored rows come back; no
                // placeholders are added.
                string strCmd = string.Format("{0} {1} {2}", "SELECT * FROM bus_index_map WHERE ", string.Join(" or ", listDevUid), " order by dev_uid,unit_id,chl_id");
                DataView dt = MySqlHelper.Execute(strIp, strCmd, false);
                if (dt != null && dt.Count > 0)
                {
                    listBusIndexMap.AddRange(GetListBusIndexMap(dt));
                }
                return listBusIndexMap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listBusIndexMap;
            }
        }
        /// <summary>
        /// Returns one BusIndexMap per input channel, sorted by dev_uid, unit ID and channel ID.
        /// Each entry is the stored row when one exists, otherwise a map with only the three keys
        /// set. It loads whole devices in one query, while GetListBusIndexMap queries by exact
        /// channel keys in batches. A null listChl throws inside the try, and an empty list is
        /// returned.
        /// </summary>
        public static List<BusIndexMap> GetAllListBusIndexMap(string strIp, List<Channel> listChl)
        {
            List<BusIndexMap> listBusIndexMap = new List<BusIndexMap>();
            try
            {
                // Distinct ensures each device appears once in the OR clause, however many of its
                // channels are passed.
                List<string> listDevUid = listChl.Select(p => p.DevUid).Distinct().Select(p => string.Format("dev_uid = {0}", p)).ToList();
                List<BusIndexMap> listDtBusMap = GetBusIndexMapFromSql(strIp, listDevUid);
                List<BusIndexMap> listChlBusIndex = new List<BusIndexMap>();
                int countChl = listChl.Count;
                for (int i = 0; i < countChl; i++)
                {
                    Channel chl = listChl[i];
                    // FindIndex takes the first match. Duplicate channels in the input therefore
                    // produce duplicate entries that share the same BusIndexMap object.
                    int index = listDtBusMap.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (index != -1)
                    {
                        listChlBusIndex.Add(listDtBusMap[index]);
                        continue;
                    }

                    BusIndexMap map = new BusIndexMap();
                    map.DevUid = chl.DevUid;
                    map.UnitID = chl.UnitID;
                    map.ChlID = chl.ChlID;
                    listChlBusIndex.Add(map);
                }
                // listChlBusIndex is never null here; it is empty only when listChl was empty.
                if (listChlBusIndex == null || listChlBusIndex.Count == 0)
                {
                    return listBusIndexMap;
                }
                listBusIndexMap = listChlBusIndex.OrderBy(p => p.DevUid).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID).ToList();
                return listBusIndexMap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listBusIndexMap;
            }
        }
        /// <summary>
        /// 获取某个通道的映射关系
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="listChl"></param>
        /// <returns></returns>
        public static List<BusIndexMap> GetListBusIndexMap(string strIp, List<Channel> listChl)
        {
            // Returns one BusIndexMap per input channel, in input order and unsorted. Each entry
            // is the stored row, or a key-only placeholder when the channel has no row. An empty
            // input runs no query and returns an empty list.
            List<BusIndexMap> listBusIndexMap = new List<BusIndexMap>();
            try
            {
                int count = listChl.Count;
                List<string> listSubSql = new List<string>();
                List<string> listSqlStr = new List<string>();
                // Conditions are grouped 20 per SELECT, with a final group for the remainder.
                // Example: 45 channels flush at i = 19, 39 and 44, giving three queries with 20,
                // 20 and 5 conditions.
                for (int i = 0; i < count; i++)
                {
                    Channel chl = listChl[i];
                    StringBuilder sbSubSql = new StringBuilder();
                    sbSubSql.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                    sbSubSql.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                    sbSubSql.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));
                    listSubSql.Add(sbSubSql.ToString());

                    // 20个sql语句拼接成一个
                    if ((i + 1) % 20 == 0 || i == count - 1)
                    {
                        // listSubSql is cleared after each flush so the next group starts fresh.
                        string strCmd = string.Format("{0} {1} {2}", "SELECT * FROM bus_index_map WHERE ", string.Join(" or ", listSubSql), " order by dev_uid,unit_id,chl_id");
                        listSqlStr.Add(strCmd);
                        listSubSql.Clear();
                    }
                }
                List<BusIndexMap> tlistBusIndexMap = new List<BusIndexMap>();
                count = listSqlStr.Count;
                for (int i = 0; i < count; i++)
                {
                    string sqlstr = listSqlStr[i];
                    // Each group runs as its own query; a null or empty result contributes
                    // nothing, and matching is done afterwards against all collected rows.
                    DataView dt = MySqlHelper.Execute(strIp, sqlstr, false);
                    if (dt != null && dt.Count > 0)
                    {
                        tlistBusIndexMap.AddRange(GetListBusIndexMap(dt));
                    }
                }
                count = listChl.Count;
                for (int i = 0; i < count; i++)
                {
                    Channel chl = listChl[i];
                    // Matching uses the full key, so a row returned for one group can satisfy any
                    // channel with the same key.
                    int index = tlistBusIndexMap.FindIndex(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                    if (index != -1)
                    {
                        listBusIndexMap.Add(tlistBusIndexMap[index]);
                        continue;
                    }

                    // 单通道不配置序号映射导致查看原始数据时分段错误
                    BusIndexMap map = new BusIndexMap();
                    map.DevUid = chl.DevUid;
                    map.UnitID = chl.UnitID;
                    map.ChlID = chl.ChlID;
                    listBusIndexMap.Add(map);
                }
                return listBusIndexMap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listBusIndexMap;
            }
        }

        /// <summary>
        /// Reads the bus_index_map row for one channel and returns the first parsed map, or null.
        /// The same SELECT is tried up to 10 times, back to back, while the result is null or
        /// empty. A channel that has no row therefore costs all 10 queries before null is returned.
        /// A null chl throws inside the try, and null is returned.
        /// </summary>
        public static BusIndexMap GetBusIndexMap(string strIp, Channel chl)
        {
            try
            {
                StringBuilder sb = new StringBuilder("SELECT * FROM bus_index_map WHERE ");
                sb.Append(string.Format(" (dev_uid = {0}", chl.DevUid));
                sb.Append(string.Format(" and unit_id = {0}", chl.UnitID));
                sb.Append(string.Format(" and chl_id = {0}) ", chl.ChlID));

                List<BusIndexMap> listBusIndexMap = new List<BusIndexMap>();
                for (int i = 0; i < 10; i++)
                {
                    DataView dt = MySqlHelper.Execute(strIp, sb.ToString(), false);
                    if (dt == null || dt.Count == 0)
                    {
                        continue;
                    }
                    // The DataView overload parses the rows; the first successful result ends the
                    // retries.
                    listBusIndexMap = GetListBusIndexMap(dt);
                    break;
                }
                if (listBusIndexMap.Count > 0)
                {
                    return listBusIndexMap[0];
                }
                return null;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 返回总线序号映射格式
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<BusIndexMap> GetListBusIndexMap(DataView dt)
        {
            // Turns each row of the view into a BusIndexMap, parsing the can, rs485 and msgchl
            // text columns through GetListBusIndex. A null or empty view gives an empty list.
            List<BusIndexMap> listBusIndexMap = new List<BusIndexMap>();
            try
            {
                if (dt == null || dt.Count == 0)
                {
                    return listBusIndexMap;
                }
                int count = dt.Count;
                for (int i = 0; i < count; i++)
                {
                    BusIndexMap busMap = new BusIndexMap();
                    busMap.DevUid = Common.Sql.ParseUInt32(dt, i, "dev_uid");
                    busMap.UnitID = Common.Sql.ParseByte(dt, i, "unit_id");
                    busMap.ChlID = Common.Sql.ParseInt32(dt, i, "chl_id");
                    string strBusIndex = Common.Sql.ParseStr(dt, i, "can");
                    busMap.ListCanBusIndex = GetListBusIndex(strBusIndex);
                    strBusIndex = Common.Sql.ParseStr(dt, i, "rs485");
                    busMap.ListRs485BusIndex = GetListBusIndex(strBusIndex);
                    strBusIndex = Common.Sql.ParseStr(dt, i, "msgchl");
                    busMap.ListMsgChl = GetListBusIndex(strBusIndex);
                    listBusIndexMap.Add(busMap);
                }
                return listBusIndexMap;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listBusIndexMap;
            }
        }
        /// <summary>
        /// 返回某个模块的某个通道映射关系数据
        /// </summary>
        /// <param name="strBusIndex"></param>
        /// <returns></returns>
        public static List<byte> GetListBusIndex(string strBusIndex)
        {
            // Splits a comma-separated index list into bytes; blank or whitespace input gives an
            // empty list.
            List<byte> listBusIndex = new List<byte>();
            try
            {
                if (string.IsNullOrWhiteSpace(strBusIndex))
                {
                    return listBusIndex;
                }
                List<string> liststr = strBusIndex.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                int count = liststr.Count;
                for (int i = 0; i < count; i++)
                {
                    byte bIndex = 0;
                    // A failed TryParse leaves 0, so an entry outside 0 to 255 or one that is not
                    // numeric is kept as 0 rather than dropped. Example: "3,,x,300,7" gives [3, 0,
                    // 0, 7].
                    byte.TryParse(liststr[i], out bIndex);
                    listBusIndex.Add(bIndex);
                }
                return listBusIndex;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listBusIndex;
            }
        }
        /// <summary>
        /// 更新总线序号映射表
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="listBusIndexMap"></param>
        public static void UpdateBusIndex(string strSvrIP, List<BusIndexMap> listBusIndexMap)
        {
            // Rewrites the bus_index_map rows of every device named in the list. Order matters:
            // the device's rows are deleted first, then the msgchl column is ensured, then the
            // maps are written. Because of the delete, a channel of these devices that is absent
            // from listBusIndexMap is left with no row. A null or empty list changes nothing.
            try
            {
                if (listBusIndexMap == null || listBusIndexMap.Count == 0)
                {
                    return;
                }
                // Distinct gives each device once. Example: maps for dev_uid 5 (three channels)
                // and dev_uid 9 give "DELETE FROM bus_index_map where dev_uid = 5 or dev_uid = 9".
                List<string> listDevUid = listBusIndexMap.Select(p => p.DevUid).Distinct().ToList().Select(p => string.Format("dev_uid = {0}", p)).ToList();

                string strCmdDel = string.Format("DELETE FROM bus_index_map where {0}", string.Join(" or ", listDevUid));
                // A return of -1 is treated as failure. The delete is retried up to 10 more times
                // without delay; if all fail it is only logged, and the write below still runs.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmdDel) == -1)
                {
                    // 删除操作重试10次
                    bool bDel = false;
                    for (int i = 0; i < 10; i++)
                    {
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmdDel) != -1)
                        {
                            bDel = true;
                            break;
                        }
                    }
                    if (!bDel)
                    {
                        LogFile.LogErr(string.Format("删除数据库总线序号映射中当前设备映射失败{0}", strCmdDel));
                    }
                }
                #region 添加msgchl列名
                // The column count query is repeated up to 10 times until it returns a row.
                string sql = "SELECT COUNT(*) FROM information_schema.columns WHERE table_name = 'bus_index_map' AND column_name = 'msgchl'";
                DataView dv = null;
                for (int i = 0; i < 10; i++)
                {
                    dv = MySqlHelper.Execute(strSvrIP, sql, false);
                    if (null != dv && dv.Count > 0) break;
                }
                // nNum stays -1 when the count never came back, and then no ALTER is attempted;
                // only a count of exactly 0 adds the column.
                int nNum = -1;
                if (null != dv && dv.Count > 0){
                    nNum = Common.Sql.ParseInt32(dv, 0, "COUNT(*)");
                }
                if (nNum == 0)
                {
                    // The REPLACE below names msgchl, so a table lacking that column must get it
                    // before the insert.
                    string strCmdAlt = "ALTER TABLE bus_index_map ADD COLUMN `msgchl` TINYBLOB";
                    if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmdAlt) == -1)
                    {
                        bool bAlt = false;
                        for (int i = 0; i < 10; i++)
                        {
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmdAlt) != -1)
                            {
                                bAlt = true;
                                break;
                            }
                        }
                        if (!bAlt)
                        {
                            LogFile.LogErr(string.Format("添加数据库总线序号映射列msgchl失败{0}", strCmdAlt));
                        }
                    }
                }
                #endregion
                List<string> listSwap = new List<string>();
                int count = listBusIndexMap.Count;
                for (int i = 0; i < count; i++)
                {
                    BusIndexMap map = listBusIndexMap[i];
                    StringBuilder sb = new StringBuilder();
                    // Example: DevUid 5, UnitID 1, ChlID 2, CAN [1, 2], RS485 [3] and an empty
                    // msgchl list give the tuple " (5,1,2,'1,2','3', '')".
                    sb.Append(string.Format(" ({0},", map.DevUid));
                    sb.Append(string.Format("{0},", map.UnitID));
                    sb.Append(string.Format("{0},", map.ChlID));
                    sb.Append("'" + string.Join(",", map.ListCanBusIndex) + "',");
                    sb.Append("'" + string.Join(",", map.ListRs485BusIndex) + "', ");
                    sb.Append("'" + string.Join(",", map.ListMsgChl) + "')");
                    listSwap.Add(sb.ToString());
                }
                // All tuples go into one REPLACE INTO. A row with an existing key is overwritten,
                // and if the list repeats a key, the later tuple wins.
                string strCmd = string.Format("{0} {1}", "REPLACE INTO bus_index_map (dev_uid,unit_id,chl_id,can,rs485,msgchl)  values", string.Join(", ", listSwap));
                // If the batch fails, each tuple is sent alone with up to 10 tries, so rows that
                // can be written still are. Rows that fail every try are logged one by one.
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmd) == -1)
                {
                    count = listSwap.Count();
                    for (int i = 0; i < count; i++)
                    {
                        strCmd = string.Format("{0} {1}", "REPLACE INTO bus_index_map (dev_uid,unit_id,chl_id,can,rs485,msgchl)  values", listSwap[i]);
                        bool bCan = false;
                        for (int j = 0; j < 10; j++)
                        {
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmd) != -1)
                            {
                                bCan = true;
                                break;
                            }
                        }
                        if (!bCan)
                        {
                            LogFile.LogErr(string.Format("更新总线序号映射到数据库失败{0}", strCmd));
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
        /// 总线序号映射，蓄电池共检升级，从老设备的映射表移到新设备上
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="newDevType"></param>
        /// <param name="oldDevType"></param>
        /// <param name="devID"></param>
        public static void ZwjUpgradeMoveBusIndexMap(string strSvrIP, DevType.type newDevType, DevType.type oldDevType, int devID)
        {
            // Copies the bus_index_map rows of one device ID from the old type's dev_uid to the
            // new type's dev_uid, keeping unit, channel and index lists. It checks that the table
            // exists, deletes the new dev_uid's rows, reads the old rows, then writes them under
            // the new dev_uid; the old rows are not removed. The new rows are deleted before the
            // old ones are read, so if the old device has no mapping, the new device ends up with
            // none.
            try
            {
                uint uNewDevUid = ValueValidate.MakeDevUid((byte)newDevType, devID);
                uint uOldDevUid = ValueValidate.MakeDevUid((byte)oldDevType, devID);
                // Identical dev_uids mean the type did not change, so there is nothing to move.
                if (uNewDevUid == uOldDevUid)
                {
                    return;
                }
                // 判断映射表是否存在
                string strCmd = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", "bus_index_map", MySqlHelper.DbName);
                // The table is looked up in MySqlHelper.DbName; a null or empty result means no
                // mapping table, so the method returns.
                DataView dv = MySqlHelper.Execute(strSvrIP, strCmd, false);
                if (dv == null || dv.Count == 0)
                {
                    return;
                }
                // 先删除新的dev_uid的映射
                LogFile.LogDebug(string.Format("删除新设备{0}总线序号映射", uNewDevUid));
                string strCmdDel = string.Format("DELETE FROM bus_index_map where dev_uid = {0}", uNewDevUid);
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmdDel) == -1)
                {
                    // 删除操作重试10次
                    bool bDel = false;
                    for (int i = 0; i < 10; i++){
                        if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmdDel) != -1){
                            bDel = true;
                            break;
                        }
                    }
                    if (!bDel){
                        LogFile.LogErr(string.Format("删除数据库总线序号映射中当前设备映射失败{0}", strCmdDel));
                    }
                }
                // 再读取老的dev_uid的映射
                LogFile.LogDebug(string.Format("查询旧设备{0}总线序号映射", uOldDevUid));
                // GetBusIndexMapFromSql logs its own errors and returns an empty list, which is
                // handled here as the old device having no mapping.
                List<BusIndexMap> listBusIndexMap = GetBusIndexMapFromSql(strSvrIP, new List<string>() { string.Format("dev_uid = {0}", uOldDevUid) });
                if (listBusIndexMap == null || listBusIndexMap.Count <= 0)
                {
                    return;
                }
                // 最后写到新的dev_uid中
                LogFile.LogHit(string.Format("将旧设备{0}的总线序号映射迁移到新设备{1}", uOldDevUid, uNewDevUid));
                List<string> listSwap = new List<string>();
                int count = listBusIndexMap.Count;
                for (int i = 0; i < count; i++){
                    BusIndexMap map = listBusIndexMap[i];
                    StringBuilder sb = new StringBuilder();
                    // Same tuple layout as in UpdateBusIndex, except that dev_uid is replaced by
                    // the new device's value.
                    sb.Append(string.Format(" ({0},", uNewDevUid));
                    sb.Append(string.Format("{0},", map.UnitID));
                    sb.Append(string.Format("{0},", map.ChlID));
                    sb.Append("'" + string.Join(",", map.ListCanBusIndex) + "',");
                    sb.Append("'" + string.Join(",", map.ListRs485BusIndex) + "', ");
                    sb.Append("'" + string.Join(",", map.ListMsgChl) + "')");
                    listSwap.Add(sb.ToString());
                }
                // Same write path as in UpdateBusIndex: one batch REPLACE first, then per-row
                // retries of up to 10 tries each if the batch fails.
                strCmd = string.Format("{0} {1}", "REPLACE INTO bus_index_map (dev_uid,unit_id,chl_id,can,rs485,msgchl)  values", string.Join(", ", listSwap));
                if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmd) == -1){
                    count = listSwap.Count();
                    for (int i = 0; i < count; i++){
                        strCmd = string.Format("{0} {1}", "REPLACE INTO bus_index_map (dev_uid,unit_id,chl_id,can,rs485,msgchl)  values", listSwap[i]);
                        bool bCan = false;
                        for (int j = 0; j < 10; j++){
                            if (MySqlHelper.ExecuteNonQuery(strSvrIP, strCmd) != -1){
                                bCan = true;
                                break;
                            }
                        }
                        if (!bCan){
                            LogFile.LogErr(string.Format("更新总线序号映射到数据库失败{0}", strCmd));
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
        /// 创建辅助模拟量采样表
        /// </summary>
        /// <param name="strIp"></param>
        public static void CreateAuxCANBusIndexMapTable(string strIp)
        {
            // Creates aux_can_sampling_map with one row per (dev_uid, unit_id, chl_id). can_id is
            // a non-null varchar defaulting to empty, sampling_index and other are free text, and
            // updateTime is set on insert and refreshed on every update. No exception is caught
            // here.
            string strCmd = "CREATE TABLE IF NOT EXISTS aux_can_sampling_map " +
                 "( " +
                 "`dev_uid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '设备号'," +
                 "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '单元号'," +
                 "`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '通道号'," +
                 "`can_id` varchar(255) NOT NULL DEFAULT '' COMMENT 'CAN总线序号',"+
                 "`sampling_index` text  COMMENT '采样点序号'," +
                 "`other` text COMMENT '备用'," +
                 "`updateTime` timestamp DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP COMMENT '更新时间',"+
                 "PRIMARY KEY(`dev_uid`,`unit_id`,`chl_id`)" +
                 ") ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(strIp, strCmd);
        }
    }
}
