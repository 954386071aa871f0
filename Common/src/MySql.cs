/*
 * Reads per-channel test metadata from a MySQL test server: test numbers, step lists, creator, SN
 * (batch number), step file name, remarks, battery mass, barcode and start/end times. Each reader
 * builds a SQL string from the device uid (ValueValidate.MakeDevUid), unit and channel, runs it
 * with MySqlHelper.Execute and reads columns with the Sql.Parse helpers. Device types accepted by
 * DevType.Is9S are turned away at the start of each reader with an empty, zero or null result. A
 * zero test number either resolves to the channel's current test through GetCurrTestID or selects
 * the live tables. Servers at version 0x800 or above keep each test in per-test history tables
 * named from the LookForTableName suffix, while older servers use shared tables such as test_note,
 * read newest-first by pair_id.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Common
{
    /// <summary>
    /// MySql数据库操作
    /// </summary>
    public partial class MySql
    {
        /// <summary>
        /// Called just before each early return taken for device types that DevType.Is9S accepts.
        /// </summary>
        private static void LogErrDevType()
        {
        }

        #region 根据通道信息获取测试信息

        /// <summary>
        /// 获取通道的当前测试编号
        /// </summary>
        /// <param name="strSvrIP">测试服务器IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="nDevID">设备ID</param>
        /// <param name="btUnitID">机箱号</param>
        /// <param name="nChlID">通道号</param>
        /// <returns></returns>
        public static uint GetCurrTestID(string strSvrIP, byte btDevType, int nDevID, int btUnitID, int nChlID)
        {
            // Is9S device types get test number 0 without any query being sent.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return 0;
            }
            // Sorting by test_id descending with limit 1 makes the newest test row for this unit
            // and channel the one read.
            string strSql = "select test_id from test where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + btUnitID + " and chl_id = " + nChlID + " order by test_id desc limit 1";

            // Only row 0's test_id column is used; it is the largest test number recorded for the
            // channel.
            return Sql.ParseUInt32(MySqlHelper.Execute(strSvrIP, strSql), 0, "test_id");
        }
        public static uint GetCurrTestID(Channel chl)
        {
            // Casts the Channel's properties to the parameter types of the primitive overload
            // above, so both overloads share one query.
            return GetCurrTestID((string)chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, (int)chl.ChlID);
        }
        /// <summary>
        /// 获取测试服务器上的最大测试编号
        /// </summary>
        /// <returns></returns>
        public static uint GetMaxTestID(string strSvrIP, DevType.type devType, ushort sDevID)
        {
            // Unlike GetCurrTestID, this query is device-wide: it filters on dev_uid only, so
            // every unit and channel of the device counts.
            if (DevType.Is9S(devType))
            {
                LogErrDevType();
                return 0;
            }
            // The maximum is taken from both the live test table and the test_table table, and the
            // larger one wins; either stays 0 if its query returns no row.
            uint nCurr = 0;
            string strSql = "select max(test_id) as id from test where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, sDevID);
            DataView dvResult = MySqlHelper.Execute(strSvrIP, strSql);
            // The Count check keeps nCurr at 0 when the query yields no row instead of parsing row
            // 0 of an empty view.
            if (dvResult.Count > 0)
            {
                nCurr = Sql.ParseUInt32(dvResult, 0, "id");
            }
            uint nHist = 0;
            strSql = "select max(test_id) as id from test_table where dev_uid = " + ValueValidate.MakeDevUid((byte)devType, sDevID);
            dvResult = MySqlHelper.Execute(strSvrIP, strSql);
            if (dvResult.Count > 0)
            {
                nHist = Sql.ParseUInt32(dvResult, 0, "id");
            }
            // Example: max 120 in test and max 98 in test_table gives 120; if only test_table has
            // rows, its maximum is returned.
            return Math.Max(nCurr, nHist);
        }

        #endregion 根据通道信息获取测试信息

        #region 获取工步信息及制作信息

        /// <summary>
        /// 获取工步信息
        /// </summary>
        /// <returns></returns>
        public static List<SqlStep> GetStepInfo(Channel chl)
        {

            // Uses the channel's own TestID, so a channel whose TestID is 0 gets the current steps
            // from the live step table.
            return MySql.GetStepInfo((string)chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
        }
        /// <summary>
        /// 获取工步信息
        /// </summary>
        /// <param name="chl">通道</param>
        /// <param name="nTestID">测试编号,如果为0，表示当前测试编号</param>
        /// <returns></returns>
        public static List<SqlStep> GetStepInfo(Channel chl, uint nTestID)
        {

            // Same as the overload above, except that the caller picks the test number instead of
            // the channel's TestID.
            return MySql.GetStepInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }
        /// <summary>
        /// 获取工步信息
        /// </summary>
        /// <param name="strSvrIP">测试服务器IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="sDevID">设备ID</param>
        /// <param name="btUnitID">机箱号</param>
        /// <param name="nChlID">通道号</param>
        /// <param name="nTestID">测试编号,如果为0，表示当前测试编号</param>
        /// <returns></returns>
        public static List<SqlStep> GetStepInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
            => GetStepInfo(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, -1);

        /// <summary>
        /// The steps of a test as GetStepChlInfo's nModifyIndex says: -1 the test's current steps
        /// (the ones this program's tables keep), as the overload without it.
        /// </summary>
        public static List<SqlStep> GetStepInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, int nModifyIndex)
        {
            // Is9S types return an empty list, so callers can iterate the result without a null
            // check.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return new List<SqlStep>();
            }
            // Plus devices keep their steps in different tables (bts_step_modify85, h_bts85_step)
            // and are handled entirely by GetStepInfo85.
            if (DevType.IsPlus(btDevType))
            {
                return GetStepInfo85(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
            }

            List<SqlStep> result = new List<SqlStep>();
            string strSql = "select * from ";
            // Test number 0 reads bts613_step, the live step table; no test_id filter is added
            // below in that case.
            if (nTestID == 0)
            {
                strSql += " bts613_step ";
            }
            else
            {
                // For a stored test the table depends on the server version: 0x800 and above use a
                // per-test table, older servers the shared h_bts613_step.
                Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
                if((int)svrVer >= 0x800)//V0.2.0.2及以上
                {
                    string strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, (int)nChlID, nTestID);
                    // An empty or blank suffix means no history table was found for the test, and
                    // an empty list is returned without querying.
                    if (string.IsNullOrWhiteSpace(strTable))
                    {
                        return result;
                    }
                    // The suffix is appended directly to h_bts613_step to form the per-test table
                    // name.
                    strSql += " h_bts613_step" + strTable + " ";
                }
                else
                {
                    strSql += " h_bts613_step ";
                }
                
            }
            // Device uid, unit and channel filters apply to both live and history tables.
            strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            strSql += " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
            // Only history reads are narrowed by test_id; the live table is assumed to hold just
            // the current test's steps.
            if (nTestID != 0)
            {
                strSql += " and test_id = " + nTestID;
            }
            DataView res = MySqlHelper.Execute(strSvrIP, strSql);
            // Each result row becomes one SqlStep in query order. A null bitmap_data or step_data
            // blob leaves the matching string property at its default instead of converting it.
            for (int i = 0; i < res.Count; i++)
            {
                SqlStep data = new SqlStep();
                data.StepType = Sql.ParseByte(res, i, "step_type");
                data.StepID = Sql.ParseUInt16(res, i, "step_id");
                byte[] bmBd = Sql.ParseBytes(res, i, "bitmap_data");
                if (bmBd != null)
                {
                    data.BitMap = StrChg.ByteToStr(bmBd);
                }
                byte[] bmSd = Sql.ParseBytes(res, i, "step_data");
                if (bmSd != null)
                {
                    data.StepData = StrChg.ByteToStr(bmSd);
                }
                result.Add(data);
            }
            return result;
        }
        /// <summary>
        /// 获取工步信息
        /// </summary>
        /// <param name="strSvrIP">测试服务器IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="sDevID">设备ID</param>
        /// <param name="btUnitID">机箱号</param>
        /// <param name="nChlID">通道号</param>
        /// <param name="nTestID">测试编号,如果为0，表示当前测试编号</param>
        /// <returns></returns>
        private static List<SqlStep> GetStepInfo85(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            // Plus-device variant: it looks first at the latest modification of the step list and
            // falls back to the stored history table.
            List<SqlStep> result = new List<SqlStep>();
            if (nTestID == 0)
            {
                // bts_step_modify85 is keyed by test_id, so a zero test number must first become
                // the channel's current test.
                nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }
            // The query has no unit_id filter; the channel is identified by dev_uid and chl_id
            // only.
            string strSql = "select * from bts_step_modify85 where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            // Descending modify_index with limit 1 keeps only the most recent modification, so
            // this branch yields at most one SqlStep.
            strSql += " and chl_id = " + nChlID + " and test_id = " + nTestID + " order by modify_index desc limit 1";
            DataView res = MySqlHelper.Execute(strSvrIP, strSql);
            // No modification row means the test's steps were never modified in that table, so
            // they are read from the per-test history table instead.
            if (res.Count <= 0)
            {
                //说明是历史记录数据，到历史表中获取
                string strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, (int)nChlID, nTestID);
                // A blank suffix leaves the list empty.
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    return result;
                }
                // The history query filters by dev_uid and test_id only, returning every step row
                // stored for that test.
                strSql = "select * from h_bts85_step" + strTable;
                strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
                strSql += " and test_id = " + nTestID;
                res = MySqlHelper.Execute(strSvrIP, strSql);
            }
            // Plus rows carry only step_data; StepType, StepID and BitMap stay at their defaults.
            for (int i = 0; i < res.Count; i++)
            {
                SqlStep data = new SqlStep();
                byte[] bmSd = Sql.ParseBytes(res, i, "step_data");
                if (bmSd != null)
                {
                    data.StepData = StrChg.ByteToStr(bmSd);
                }
                result.Add(data);
            }
            return result;
        }
        /// <summary>
        /// 获取工步信息
        /// </summary>
        /// <param name="strSvrIP">测试服务器IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="sDevID">设备ID</param>
        /// <param name="btUnitID">机箱号</param>
        /// <param name="nChlID">通道号</param>
        /// <param name="nTestID">测试编号</param>
        /// <param name="nModifyIndex">修改序号 1~n</param>
        /// <returns></returns>
        public static List<SqlStep> GetModifyStepInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID,
            uint nTestID, int nModifyIndex)
        {
            // Is9S types return an empty list.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return new List<SqlStep>();
            }
            // Plus devices are routed to GetModifyStepInfo85, which also accepts a non-positive
            // nModifyIndex.
            if (DevType.IsPlus(btDevType))
            {
                return GetModifyStepInfo85(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
            }

            List<SqlStep> result = new List<SqlStep>();
            // bts_step_modify holds the step rows of each modification; every row with exactly
            // this modify_index is returned.
            string strSql = "select * from bts_step_modify ";
            strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            strSql += " and unit_id = " + btUnitID + " and chl_id = " + nChlID
                + " and test_id = " + nTestID + " and modify_index = " + nModifyIndex;
            DataView res = MySqlHelper.Execute(strSvrIP, strSql);
            // Rows are converted just as in GetStepInfo: type and id parsed, and a null blob
            // leaves its string unset.
            for (int i = 0; i < res.Count; i++)
            {
                SqlStep data = new SqlStep();
                data.StepType = Sql.ParseByte(res, i, "step_type");
                data.StepID = Sql.ParseUInt16(res, i, "step_id");
                byte[] bmBd = Sql.ParseBytes(res, i, "bitmap_data");
                if (bmBd != null)
                {
                    data.BitMap = StrChg.ByteToStr(bmBd);
                }
                byte[] bmSd = Sql.ParseBytes(res, i, "step_data");
                if (bmSd != null)
                {
                    data.StepData = StrChg.ByteToStr(bmSd);
                }
                result.Add(data);
            }
            return result;
        }
        /// <summary>
        /// 获取工步信息
        /// </summary>
        /// <param name="strSvrIP">测试服务器IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="sDevID">设备ID</param>
        /// <param name="btUnitID">机箱号</param>
        /// <param name="nChlID">通道号</param>
        /// <param name="nTestID">测试编号</param>
        /// <param name="nModifyIndex">修改序号 1~n,如果小于等于0，表示实际测试工步</param>
        /// <returns></returns>
        public static List<SqlStep> GetModifyStepInfo85(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID,
            int nChlID, uint nTestID, int nModifyIndex)
        {
            // Returns an empty list when nothing matches or no history table is found.
            List<SqlStep> result = new List<SqlStep>();
            string strSql;
            // A modify index of 0 or below selects the steps actually run, kept in the per-test
            // history table; a positive index selects that exact modification.
            if (nModifyIndex <= 0)
            {
                //说明是历史记录数据，到历史表中获取
                string strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, (int)nChlID, nTestID);
                // A blank history suffix gives an empty list without a query.
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    return result;
                }
                strSql = "select * from h_bts85_step" + strTable;
                strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
                strSql += " and test_id = " + nTestID;
            }
            else
            {
                // Unlike GetStepInfo85, this reads one specific modify_index rather than the
                // latest one.
                strSql = "select * from bts_step_modify85 ";
                strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
                strSql += " and chl_id = " + nChlID
                    + " and test_id = " + nTestID + " and modify_index = " + nModifyIndex;
            }

            DataView res = MySqlHelper.Execute(strSvrIP, strSql);
            // Only step_data is filled in for Plus rows.
            for (int i = 0; i < res.Count; i++)
            {
                SqlStep data = new SqlStep();
                byte[] bmSd = Sql.ParseBytes(res, i, "step_data");
                if (bmSd != null)
                {
                    data.StepData = StrChg.ByteToStr(bmSd);
                }
                result.Add(data);
            }
            return result;
        }
        /// <summary>
        /// 获取通道的测试制作人，现在为当前测试的制作人
        /// </summary>
        public static string GetCreator(Channel chl)
        {
            // Delegates with the channel's TestID, which the next overload resolves to the current
            // test when it is 0.
            return GetCreator(chl, chl.TestID);
        }
        /// <summary>
        /// 获取通道的测试制作人
        /// </summary>
        public static string GetCreator(Channel chl, uint nTestID)
        {
            // Is9S types get an empty creator.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return string.Empty;
            }
            string strCreator = string.Empty;
            if (nTestID == 0)
            {
                // The zero test number is resolved before the table lookup, since both branches
                // below filter on test_id.
                nTestID = GetCurrTestID(chl);
            }
            // Newer servers keep the creator in the per-test h_test table; older servers in
            // test_note, where several rows per test can exist.
            Version.ServerVersion svrVer = GetSvrVersion(chl.SvrIP);
            string strSql;
            if ((int)svrVer >= 0x800)//V0.2.0.2及以上
            {
                string strTable = LookForTableName(chl.SvrIP, chl, nTestID);
                // No history table found means an empty creator.
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    return strCreator;
                }
                strSql = "select * from h_test" + strTable + " where "
          + " dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID
          + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
            }
            else
            {
                // Descending pair_id with limit 1 picks the latest test_note record for the test.
                strSql = "select * from test_note where "
            + " dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID
            + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID
            + " order by pair_id desc limit 1";
            }

            DataView res = MySqlHelper.Execute(chl.SvrIP, strSql);
            // A null or empty result leaves the creator as an empty string.
            if (res != null && res.Count > 0)
            {
                strCreator = Sql.ParseStr(res, 0, "creator");
                // Utf8ToUnicode converts only for servers below 0x800; newer servers' strings are
                // returned unchanged.
                strCreator = Utf8ToUnicode(strCreator, svrVer);
            }
            return strCreator;
        }
        /// <summary>
        /// 获取通道的SN
        /// </summary>
        public static string GetSn(Channel chl, uint nTestID)
        {
            // Is9S types get an empty SN.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return string.Empty;
            }
            string strSn = string.Empty;
            if (nTestID == 0)
            {
                // A zero test number becomes the channel's current test before either query is
                // built.
                nTestID = GetCurrTestID(chl);
            }
            Version.ServerVersion svrVer = GetSvrVersion(chl.SvrIP);
            string strSql;
            if ((int)svrVer >= 0x800)//V0.2.0.2及以上
            {
                // Newer servers read batch_no from the per-test h_test table.
                string strTable = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    return strSn;
                }
                strSql = "select batch_no from h_test" + strTable + " where "
                    + " dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID
                    + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
            }
            else
            {
                strSql = "select ";
                // On older servers the batch column name depends on device type: types 22 and up
                // have batch_no; lower types have testBatch_no, aliased to batch_no so one
                // ParseStr call reads both.
                if ((int)chl.DevType >= 22)
                {
                    strSql += " batch_no ";
                }
                else
                {
                    strSql += " testBatch_no as batch_no ";
                }
                strSql += " from test_note where "
                 + " dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID
                 + " order by pair_id desc limit 1";
            }

            DataView res = MySqlHelper.Execute(chl.SvrIP, strSql);
            // Missing rows give an empty SN; a found value passes through the version-dependent
            // Utf8ToUnicode.
            if (res != null && res.Count > 0)
            {
                strSn = Sql.ParseStr(res, 0, "batch_no");
                strSn = Utf8ToUnicode(strSn, svrVer);
            }
            return strSn;
        }
        /// <summary>
        /// 获取通道的步次文件名
        /// </summary>
        public static string GetStepFileName(Channel chl, uint nTestID)
        {
            // Is9S types get an empty file name.
            if (DevType.Is9S(chl.DevType))
            {
                LogErrDevType();
                return string.Empty;
            }
            string strName = string.Empty;
            if (nTestID == 0)
            {
                // The zero test number is resolved first, as in GetCreator.
                nTestID = GetCurrTestID(chl);
            }
            Version.ServerVersion svrVer = GetSvrVersion(chl.SvrIP);
            string strSql;
            if ((int)svrVer >= 0x800)//V0.2.0.2及以上
            {
                // A blank history suffix returns the empty name.
                string strTable = LookForTableName(chl.SvrIP, chl, nTestID);
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    return strName;
                }
                strSql = "select step_name from h_test" + strTable + " where "
               + " dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID
               + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID;
            }
            else
            {
                // Older servers read the latest test_note row for the test.
                strSql = "select step_name from test_note where "
           + " dev_uid = " + chl.DevUid + " and unit_id = " + chl.UnitID
           + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID
           + " order by pair_id desc limit 1";
            }

            DataView res = MySqlHelper.Execute(chl.SvrIP, strSql);
            if (res != null && res.Count > 0)
            {
                strName = Sql.ParseStr(res, 0, "step_name");
                // Names containing ".xml" in any case (for example "Cycle.XML") use the
                // version-dependent Utf8ToUnicode; all other names are decoded as GBK with
                // StrChg.GbkToUnicode, whatever the server version.
                if (strName.ToLower().IndexOf(".xml") >= 0)
                {
                    strName = Utf8ToUnicode(strName, svrVer);
                }
                else
                {
                    strName = StrChg.GbkToUnicode(strName);
                }
            }
            return strName;
        }
        /// <summary>
        /// 获取测试初始阶段的信息
        /// </summary>
        public static Step GetStepChlInfo(Channel chl, int nModifyIndex = -1)
        {
            // Passes the channel's TestID; the target overload resolves 0 to the current test.
            return MySql.GetStepChlInfo((string)chl.SvrIP, (byte)chl.DevType,
                 (ushort)chl.DevID, chl.UnitID, chl.ChlID, chl.TestID, nModifyIndex);
        }
        /// <summary>
        /// 获取测试初始阶段的信息
        /// </summary>
        public static Step GetStepChlInfo(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID,
            uint nTestID = 0, int nModifyIndex = -1)
        {
            // Is9S types return null here, unlike the other readers, so callers must handle a null
            // Step.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return null;
            }
            if (nTestID == 0)
            {
                // After this step nTestID is 0 only if GetCurrTestID found no test for the
                // channel.
                nTestID = GetCurrTestID(strSvrIP, btDevType, sDevID, btUnitID, nChlID);
            }
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            // Servers at 0x800 or above use GetStepChlInfoPlus, which reads one row from
            // test_modify or the per-test history table.
            if ((int)svrVer >= 0x800)//V0.2.0.2及以上
            {
                return GetStepChlInfoPlus(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex, svrVer);
            }
            Step data = new Step();
            string strSql = "select step_id from ";
            // Reached only when no current test was found, in which case the starting step comes
            // from the live test table.
            if (nTestID == 0)
            {
                strSql += " test ";
            }
            else
            {
                strSql += " h_test ";
            }
            strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID);
            strSql += " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
            if (nTestID != 0)
            {
                strSql += " and test_id = " + nTestID;
            }
            DataView res = MySqlHelper.Execute(strSvrIP, strSql);
            // The start step id is read from row 0 as a byte, while GetStepChlInfoPlus reads it as
            // UInt16.
            data.StartStepID = Sql.ParseByte(res, 0, "step_id");
            // Ascending pair_id orders the test_note records oldest first, so row n-1 corresponds
            // to modification n.
            strSql = "select creator,batch_no,battery_mass,info,step_name from test_note where "
                    + " dev_uid = " + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = "
                    + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID + " order by pair_id asc";
            res = MySqlHelper.Execute(strSvrIP, strSql);
            //选中最新一条记录
            int nMaxCount = res.Count;
            // No test_note rows returns the Step with only StartStepID set.
            if (nMaxCount <= 0)
            {//记录不存在则退出
                return data;
            }
            //获取最大的记录索引
            int nMaxIndex = nMaxCount - 1;
            // A modify index from 1 to count-1 picks row index-1; 0, negative, or count and above
            // keep the last row. Example with 3 rows: index 2 reads row 1, index 3 or -1 reads row
            // 2.
            if (nModifyIndex > 0 && nModifyIndex < nMaxCount)
            {
                nMaxIndex = nModifyIndex - 1;
            }
            string strInfo = Sql.ParseStr(res, nMaxIndex, "creator");
            data.Creator = Utf8ToUnicode(strInfo, svrVer);
            strInfo = Sql.ParseStr(res, nMaxIndex, "batch_no");
            data.SN = Utf8ToUnicode(strInfo, svrVer);
            // Battery mass stays the raw column string, with no encoding or unit conversion.
            strInfo = Sql.ParseStr(res, nMaxIndex, "battery_mass");//strInfo保存电池质量
            data.BatteryMass = strInfo;
            strInfo = Sql.ParseStr(res, nMaxIndex, "info");
            data.Remark = Utf8ToUnicode(strInfo, svrVer);
            string strName = Sql.ParseStr(res, nMaxIndex, "step_name");
            // The same .xml rule as GetStepFileName decides between version-dependent UTF-8 and
            // GBK decoding.
            if (strName.ToLower().IndexOf(".xml") >= 0)
            {
                data.StepFileName = Utf8ToUnicode(strName, svrVer);
            }
            else
            {
                data.StepFileName = StrChg.GbkToUnicode(strName);
            }
            return data;
        }
        private static Step GetStepChlInfoPlus(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID,
            uint nTestID, int nModifyIndex, Version.ServerVersion svrVer)
        {
            Step data = new Step();
            string strTable;
            // A modify index of 0 or above reads test_modify filtered by that index (0 included);
            // a negative index reads the per-test history table h_test plus suffix.
            if (nModifyIndex >= 0)
            {
                strTable = "test_modify";
            }
            else
            {
                strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, (int)nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    // A blank suffix returns an empty Step with default fields.
                    return data;
                }
                strTable = "h_test" + strTable;
            }
            string strSql = "select * from " + strTable + " where " + "  dev_uid = "
                            + ValueValidate.MakeDevUid(btDevType, sDevID) + " and unit_id = "
                            + btUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            if (nModifyIndex >= 0)
            {
                strSql += " and modify_index = " + nModifyIndex;
            }
            DataView res = MySqlHelper.Execute(strSvrIP, strSql);
            // No matching row also returns the empty Step.
            if (res.Count <= 0)
            {
                return data;
            }
            data.StartStepID = Sql.ParseUInt16(res, 0, "step_id");
            string strInfo = Sql.ParseStr(res, 0, "creator");
            // This method is only reached for servers at 0x800 or above, so Utf8ToUnicode returns
            // each string unchanged here.
            data.Creator = Utf8ToUnicode(strInfo, svrVer); ;
            strInfo = Sql.ParseStr(res, 0, "batch_no");
            data.SN = Utf8ToUnicode(strInfo, svrVer);
            strInfo = Sql.ParseStr(res, 0, "battery_mass");//strInfo保存电池质量
            data.BatteryMass = strInfo;
            strInfo = Sql.ParseStr(res, 0, "info");
            data.Remark = Utf8ToUnicode(strInfo, svrVer);
            string strName = Sql.ParseStr(res, 0, "step_name");
            // Unlike the older path, there is no GBK branch for non-.xml names.
            data.StepFileName = Utf8ToUnicode(strName, svrVer);
            return data;
        }
        /// <summary>
        /// 中文编码转换，如果服务器版本小于2048，则转换，否则不转换
        /// </summary>
        /// <param name="str"></param>
        /// <param name="svrVer"></param>
        /// <returns></returns>
        public static string Utf8ToUnicode(string str, Version.ServerVersion svrVer)
        {
            // 0x800 is the same version threshold that every reader in this class uses to choose
            // between per-test and shared tables.
            if ((int)svrVer >= 0x800)
            {
                return str;
            }
            else
            {
                return StrChg.Utf8ToUnicode(str);
            }
        }
        #endregion 获取工步信息及制作信息

        #region 获取测试说明

        /// <summary>
        /// 获取通道的测试说明
        /// </summary>
        public static string GetRemark(Channel chl, uint nTestID)
        {
            // The bool result is dropped, so a missing record and an empty info column both give
            // an empty string.
            string strName;
            GetRemark(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID, out strName);
            return strName;
        }
        /// <summary>
        /// 获取通道的测试说明
        /// </summary>
        /// <returns></returns>
        public static bool GetRemark(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID, out string strTestName)
        {
            // Is9S types return false with an empty output.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                strTestName = String.Empty;
                return false;
            }
            if (nTestID == 0)
            {
                // A zero test number resolves to the current test.
                nTestID = GetCurrTestID(strSvrIP, btDevType, nDevID, nUnitID, nChlID);
            }
            strTestName = string.Empty;
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            // Older servers read test_note; newer ones read the per-test h_test table found by
            // suffix.
            string strTable = "test_note";
            if ((int)svrVer >= 0x800)//V0.2.0.2及以上
            {
                strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    // A blank suffix returns false with an empty output.
                    return false;
                }
                strTable = "h_test" + strTable;
            }
            string strSql = "select * from " + strTable + " where "
                            + " dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = "
                            + nUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            // Only older servers need the sort, because test_note may hold several records per
            // test and the newest pair_id is wanted.
            if ((int)svrVer < 0x800)
            {
                strSql += " order by pair_id desc limit 1";
            }
            DataView res = MySqlHelper.Execute(strSvrIP, strSql);
            if (res != null && res.Count > 0)
            {
                // The test description is the info column of the first row.
                strTestName = Sql.ParseStr(res, 0, "info");
                return true;
            }
            return false;
        }

        #endregion 获取测试说明

        #region 获取备注

        /// <summary>
        /// 获取通道的备注
        /// </summary>
        public static string GetOutRemark(Channel chl)
        {
            // Uses the channel's TestID and, like GetRemark, ignores the bool result.
            string strRemark;
            GetOutRemark(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID, out strRemark);
            return strRemark;
        }
        /// <summary>
        /// 获取通道的备注
        /// </summary>
        /// <returns></returns>
        public static bool GetOutRemark(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID, out string strTestName)
        {
            // Is9S types return false with an empty output.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                strTestName = String.Empty;
                return false;
            }
            if (nTestID == 0)
            {
                // A zero test number resolves to the current test.
                nTestID = GetCurrTestID(strSvrIP, btDevType, nDevID, nUnitID, nChlID);
            }
            strTestName = string.Empty;
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            // Older servers keep remarks in their own remark table; newer ones keep them in the
            // per-test h_test table.
            string strTable = "remark";
            if ((int)svrVer >= 0x800)//V0.2.0.2及以上
            {
                strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    return false;
                }
                strTable = "h_test" + strTable;
            }
            string strSql = "select * from " + strTable + " where "
                             + " dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = "
                             + nUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            // On older servers, the newest pair_id record wins.
            if ((int)svrVer < 0x800)
            {
                strSql += " order by pair_id desc limit 1";
            }
            DataView res = MySqlHelper.Execute(strSvrIP, strSql);
            if (res != null && res.Count > 0)
            {
                // The value comes from the remark column, written to the out parameter
                // strTestName.
                strTestName = Sql.ParseStr(res, 0, "remark");
                return true;
            }
            return false;
        }

        #endregion 获取备注

        #region 获取通道质量
        /// <summary>
        /// 获取质量
        /// </summary>
        /// <returns></returns>
        public static double GetBatteryMass(Channel chl, uint nTestID)
        {
            // Forwards with an explicit test number; 0 resolves to the current test.
            return GetBatteryMass(chl.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
        }

        /// <summary>
        /// 获取计算后的电池质量,g
        /// </summary>
        /// <returns></returns>
        public static double GetBatteryMass(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            // Is9S types get mass 0.
            if (DevType.Is9S(devType))
            {
                LogErrDevType();
                return 0;
            }
            // As in the other readers, a zero test number is resolved to the current test.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strSvrIP, (byte)devType, nDevID, nUnitID, nChlID);
            }
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            string strTable = "test_note";
            // Newer servers read the per-test h_test table; a blank suffix gives 0.
            if ((int)svrVer >= 0x800)//V0.2.0.2及以上
            {
                strTable = LookForTableName(strSvrIP, devType, nDevID, nUnitID, nChlID, nTestID);
                if (string.IsNullOrWhiteSpace(strTable))
                {
                    return 0;
                }
                strTable = "h_test" + strTable;
            }
            string strSql = "select * from " + strTable + " where "
            + " dev_uid = " + ValueValidate.MakeDevUid((byte)devType, nDevID) + " and unit_id = "
            + nUnitID + " and chl_id = " + nChlID + " and test_id = " + nTestID;
            if ((int)svrVer < 0x800)
            {
                // No limit is applied, but row 0 is still the newest pair_id record, since only
                // row 0 is read.
                strSql += " order by pair_id desc";
            }
            DataView result = MySqlHelper.Execute(strSvrIP, strSql);
            if (result != null && result.Count > 0)
            {
                // The raw battery_mass value is passed with unit index g to
                // SystemUnit.ToBaseValue, whose result is returned.
                double fMassOrg = Sql.ParseDouble(result, 0, "battery_mass");
                double fMass = SystemUnit.ToBaseValue(fMassOrg, Unit.UnitIndex.g);
                return fMass;
            }
            // 0 also covers a null or empty result.
            return 0;
        }

        #endregion 获取通道质量

        #region 获取条码
        // 注意 barcode_current是缓冲表，
        //所以当条码改变的时候要写barcode_history表，在barcode_current上修改
        //一般情况下，barcode_current中保存着当前测试的条码
        /// <summary>
        /// 获取条码
        /// </summary>
        public static string GetBarcode(Channel chl, uint nTestID)
        {
            // Forwards with an explicit test number; 0 reads the newest barcode.
            return GetBarcode(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, nTestID);
        }
        /// <summary>
        /// 获取通道电池条码，如果通道测试ID为0则获取最新的
        /// </summary>
        /// <param name="chl">通道</param>
        /// <returns></returns>
        public static string GetBarcode(Channel chl)
        {
            // Uses the channel's TestID, so a zero TestID gives the latest barcode.
            return GetBarcode(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID);
        }

        /// <summary>
        /// 获取通道电池条码，如果不传入testid则获取最新的
        /// </summary>
        /// <param name="strSvrIP">测试服务器IP</param>
        /// <param name="btDevType">设备类型</param>
        /// <param name="nDevID">设备ID</param>
        /// <param name="nUnitID">机箱号</param>
        /// <param name="nChlID">通道号</param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static string GetBarcode(string strSvrIP, byte btDevType, int nDevID, int nUnitID, int nChlID, uint nTestID = 0)
        {
            // Is9S types get an empty barcode.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return "";
            }
            string strSql = "select battery_code from ";
            Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
            // Newer servers read the live test table for test 0 and the per-test h_test table
            // otherwise; older servers use barcode_current and barcode_history.
            if ((int)svrVer >= 0x800)//V0.2.0.2及以上
            {
                if (nTestID == 0)
                {
                    strSql += " test ";
                }
                else
                {
                    string strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, nDevID, nUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(strTable))
                    {
                        // A blank history suffix returns an empty barcode.
                        return string.Empty;
                    }
                    strSql += " h_test" + strTable + " ";
                }
            }
            else
            {
                if (nTestID == 0)
                {
                    strSql += " barcode_current ";
                }
                else
                {
                    strSql += " barcode_history ";
                }
            }

            strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, nDevID) + " and unit_id = " + nUnitID + " and chl_id = " + nChlID;
            // A specific test is matched by test_id; test 0 takes the row with the highest
            // test_id.
            if (nTestID != 0)
            {
                strSql += " and test_id = " + nTestID;
            }
            else
            {
                strSql += " order by test_id desc limit 1";
            }

            string str = "";
            // Row 0's battery_code passes through StrChg.ChangeBarcode twice before it is
            // returned.
            str = StrChg.ChangeBarcode(StrChg.ChangeBarcode(Sql.ParseStr(MySqlHelper.Execute(strSvrIP, strSql), 0, "battery_code")));
            return str;
        }

        #endregion 获取条码

        #region 获取起止时间

        /// <summary>
        /// 获取测试开始时间
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID">默认测试id</param>
        /// <returns></returns>
        public static string GetStartTime(Channel chl, uint nTestID = 0)
        {
            // Formats without milliseconds; test 0 reads the newest test.
            return GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }
        /// <summary>
        /// 获取测试开始时间
        /// </summary>
        /// <returns></returns>
        public static string GetStartTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, bool bShowMs = false)
        {
            // Both an Is9S rejection (DateTime.MinValue) and a missing history table (default
            // DateTime, the same value) produce the empty string below.
            DateTime dt = GetStartDateTime(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID);
            if (dt == DateTime.MinValue || dt.Year == 1)
            {
                return string.Empty;
            }
            // bShowMs adds a three-digit millisecond part, for example "2020-01-02 03:04:05.678".
            if (bShowMs)
            {
                return dt.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            else
            {
                return dt.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// 获取测试开始时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetStartDateTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0)
        {
            // Is9S types return DateTime.MinValue, which GetStartTime turns into an empty string.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return DateTime.MinValue;
            }
            string strSql = "select start_time from ";
            // Test 0 reads the live test table and takes the highest test_id row; a stored test
            // reads the history table matching the server version.
            if (nTestID == 0)
            {
                strSql += " test ";
            }
            else
            {
                Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
                if ((int)svrVer >= 0x800)
                {
                    string strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(strTable))
                    {
                        // default(DateTime) equals DateTime.MinValue, so callers see the same
                        // value as for Is9S.
                        return default(DateTime);
                    }
                    strSql += " h_test" + strTable + " ";
                }
                else
                {
                    strSql += " h_test ";
                }
             
            }

            strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, (int)sDevID);
            strSql += " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
            if (nTestID != 0)
            {
                strSql += " and test_id = " + nTestID;
            }
            else
            {
                strSql += " order by test_id desc limit 1";
            }
            // Only row 0's start_time is parsed.
            DateTime dt = Sql.ParseDateTime(MySqlHelper.Execute(strSvrIP, strSql), 0, "start_time");
            return dt;
        }
        /// <summary>
        /// 获取测试结束时间
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID">默认测试id</param>
        /// <returns></returns>
        public static string GetEndTime(Channel chl, uint nTestID = 0)
        {
            // Formats without milliseconds; test 0 reads the newest test.
            return GetEndTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
        }
        /// <summary>
        /// 获取测试结束时间
        /// </summary>
        /// <returns></returns>
        public static string GetEndTime(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID = 0, bool bShowMs = false)
        {
            // Is9S types get an empty string.
            if (DevType.Is9S(btDevType))
            {
                LogErrDevType();
                return "";
            }
            string strSql = "select end_time from ";
            if (nTestID == 0)
            {
                // Test 0 reads the live test table, newest test_id first.
                strSql += " test ";
            }
            else
            {
                Version.ServerVersion svrVer = GetSvrVersion(strSvrIP);
                if ((int)svrVer >= 0x800)
                {
                    string strTable = LookForTableName(strSvrIP, (DevType.type)btDevType, (int)sDevID, (int)btUnitID, nChlID, nTestID);
                    if (string.IsNullOrWhiteSpace(strTable))
                    {
                        // A blank history suffix returns an empty string.
                        return string.Empty;
                    }
                    strSql += " h_test" + strTable + " ";
                }
                else
                {
                    strSql += " h_test ";
                }
            }

            strSql += " where dev_uid = " + ValueValidate.MakeDevUid(btDevType, (int)sDevID);
            strSql += " and unit_id = " + btUnitID + " and chl_id = " + nChlID;
            if (nTestID != 0)
            {
                strSql += " and test_id = " + nTestID;
            }
            else
            {
                strSql += " order by test_id desc limit 1";
            }
            string str = "";
            DateTime dt = Sql.ParseDateTime(MySqlHelper.Execute(strSvrIP, strSql), 0, "end_time");
            // Only times in 1970 or later are formatted; earlier values, such as an unset time,
            // give an empty string.
            if (dt.Year >= 1970)
            {
                if (bShowMs)
                {
                    str = dt.ToString("yyyy-MM-dd HH:mm:ss.fff");
                }
                else
                {
                    str = dt.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            return str;
        }

        #endregion 获取起止时间
    }
}
