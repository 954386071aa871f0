using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace Common
{
    /// <summary>
    /// The database of a 9-series server (Common/sql/bts9.sql): database bts902 at the server's
    /// IP, read and written as BtsClient. A channel is found by its lower machine's NUID (dev_nuid)
    /// and real channel (chl_id); its tests are the rows of bts902_test, end_time 0 while one runs.
    /// </summary>
    public static class MySqlHelper9
    {
        public static string DbName { get; set; } = "bts902";

        public static string UserName { get; set; } = "BtsClient";

        public static string Pwd { get; set; } = "<mysql-password>";

        public static string Port { get; set; } = "3306";

        private const string CharSet = "utf8";

        public static DataView Execute(string strIP, string strSql)
        {
            return Query(strIP, strSql);
        }

        public static int ExecuteNonQuery(string strIP, string strSql)
        {
            return MySqlHelper.ExecuteNonQuery(strIP, DbName, UserName, Pwd, Port, strSql, CharSet);
        }

        public static bool ExistTableSchema(string strIP, string strTableName)
        {
            DataView dv = Query(strIP, "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @db AND TABLE_NAME = @tbl",
                new MySqlParameter("@db", DbName), new MySqlParameter("@tbl", strTableName));
            return dv.Count > 0;
        }

        /// <summary>
        /// The names of the tables whose name starts with strPrefix, newest (greatest) first.
        /// </summary>
        public static List<string> GetLikeTableName(string strIP, string strPrefix)
        {
            string strLike = strPrefix.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%";
            DataView dv = Query(strIP, "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = @db AND TABLE_NAME LIKE @tbl",
                new MySqlParameter("@db", DbName), new MySqlParameter("@tbl", strLike));
            List<string> list = new List<string>();
            for (int i = 0; i < dv.Count; i++)
            {
                list.Add(Sql.ParseStr(dv, i, "TABLE_NAME"));
            }
            return list.OrderByDescending(name => name, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// The test running on the channel now, or nDefault when none runs.
        /// </summary>
        public static uint GetCurrTestID(string strIP, uint nZwjNuid, int nRealChlID, uint nDefault = 0)
        {
            DataView dv = Query(strIP, "SELECT test_id FROM bts902_test WHERE dev_nuid = @nuid AND chl_id = @chl AND end_time = 0 ORDER BY test_id DESC LIMIT 1",
                ChlParameters(nZwjNuid, nRealChlID));
            return dv.Count > 0 ? Sql.ParseUInt32(dv, 0, "test_id") : nDefault;
        }

        /// <summary>
        /// The channel's newest test, running or not; 0 when it has none.
        /// </summary>
        public static uint GetLastTestID(string strIP, uint nZwjNuid, int nRealChlID)
        {
            DataView dv = Query(strIP, "SELECT test_id FROM bts902_test WHERE dev_nuid = @nuid AND chl_id = @chl ORDER BY test_id DESC LIMIT 1",
                ChlParameters(nZwjNuid, nRealChlID));
            return dv.Count > 0 ? Sql.ParseUInt32(dv, 0, "test_id") : 0;
        }

        /// <summary>
        /// The test's row; all 0 when there is none.
        /// </summary>
        public static SqlStartInfo9 GetStartInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            SqlStartInfo9 info = new SqlStartInfo9();
            DataView dv = Query(strIP, "SELECT bgn_time, end_time, chl_idrow, chl_idcol, test_datasn FROM bts902_test WHERE dev_nuid = @nuid AND chl_id = @chl AND test_id = @test",
                ChlParameters(nZwjNuid, nRealChlID, nTestID));
            if (dv.Count > 0)
            {
                info.bgn_time = Sql.ParseUInt64(dv, 0, "bgn_time");
                info.end_time = Sql.ParseUInt64(dv, 0, "end_time");
                info.chl_idrow = Sql.ParseInt32(dv, 0, "chl_idrow");
                info.chl_idcol = Sql.ParseInt32(dv, 0, "chl_idcol");
                info.test_datasn = Sql.ParseUInt64(dv, 0, "test_datasn");
            }
            return info;
        }

        public static ulong GetStartTimeUInt64(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            return GetStartInfo(strIP, nZwjNuid, nRealChlID, nTestID).bgn_time;
        }

        /// <summary>
        /// The test's step program (step_data, njob middle code), start information (test_info) and
        /// channel image (chl_image); null when there is no such test. Step is null when step_data is
        /// empty or does not read.
        /// </summary>
        public static StepImageTestInfo GetStepImageTestInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            DataView dv = Query(strIP, "SELECT step_data, test_info, chl_image FROM bts902_test WHERE dev_nuid = @nuid AND chl_id = @chl AND test_id = @test",
                ChlParameters(nZwjNuid, nRealChlID, nTestID));
            if (dv.Count == 0)
            {
                return null;
            }
            StepImageTestInfo info = new StepImageTestInfo();
            info.Step = ReadStep9(Sql.ParseBytes(dv, 0, "step_data"));
            info.TestInfo = Sql.ParseBytes(dv, 0, "test_info");
            info.ChlImageBuf = Sql.ParseBytes(dv, 0, "chl_image");
            return info;
        }

        /// <summary>
        /// The step program of njob middle code (as NjobFile.WriteMidCodeData writes it): the test
        /// information, the start step, the step count and each step (length and bytes); null when
        /// data is empty or cut short.
        /// </summary>
        private static Step9 ReadStep9(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            try
            {
                BTS9.TestInfoTS testInfo = new BTS9.TestInfoTS();
                int nPos = testInfo.Decode(data, 0);
                uint nStartStepID = 0, nCount = 0;
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStartStepID, false);
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nCount, false);
                Step9 step = new Step9();
                step.TestName = testInfo.StepName;
                step.StepName = testInfo.StepFileName;
                step.Creator = testInfo.Creator;
                step.SN = testInfo.Sn;
                step.BatteryStyle = testInfo.BatteryType;
                step.StartStepID = nStartStepID;
                for (uint i = 0; i < nCount; i++)
                {
                    uint nLen = 0;
                    nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nLen, false);
                    if (nLen > data.Length - nPos)
                    {
                        throw new ArgumentException(string.Format("工步{0}长度{1}超出数据", i + 1, nLen));
                    }
                    byte[] buf = new byte[nLen];
                    nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref buf);
                    step.ListStep.Add(buf);
                }
                return step;
            }
            catch (ArgumentException ex)
            {
                LogFile.LogErr(string.Format("工步数据解析失败:{0}", ex.Message));
                return null;
            }
        }

        /// <summary>
        /// The test's end; 1970-01-01 00:00 (end_time 0) while it runs or when there is no such test.
        /// </summary>
        public static DateTime GetEndTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            return PackTime.ToDateTime(GetStartInfo(strIP, nZwjNuid, nRealChlID, nTestID).end_time);
        }

        /// <summary>
        /// The channel's newest barcode of the test, from the monthly barcode tables
        /// (bts902_barcode_h_yyyyMM), newest table first; empty when there is none.
        /// </summary>
        public static string GetBarcode(Channel chl, uint nTestID)
        {
            if (chl == null || chl.Zwj == null)
            {
                return string.Empty;
            }
            foreach (string strTable in GetLikeTableName(chl.SvrIP, "bts902_barcode_h_"))
            {
                DataView dv = Query(chl.SvrIP, "SELECT barcode FROM `" + strTable.Replace("`", "``")
                    + "` WHERE dev_nuid = @nuid AND chl_id = @chl AND test_id = @test ORDER BY scan_time DESC LIMIT 1",
                    ChlParameters(chl.Zwj.Nuid, chl.RealChlID, nTestID));
                if (dv.Count > 0)
                {
                    return Sql.ParseStr(dv, 0, "barcode");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The step program (XML) the test started with, its newest revision (modify_id); null when
        /// there is none.
        /// </summary>
        public static StepStartXmlInfo GetXmlInfoFromSql(string strIP, byte btDevType, byte btUnitID, int nRealChlID, uint nZwjNuid, uint nTestID)
        {
            MySqlParameter[] parameters = ChlParameters(nZwjNuid, nRealChlID, nTestID)
                .Concat(new[] { new MySqlParameter("@type", btDevType), new MySqlParameter("@unit", btUnitID) }).ToArray();
            DataView dv = Query(strIP, "SELECT step_name, step, advanced_prt, adapter_info, adapter_df FROM bts902_step_xml"
                + " WHERE dev_nuid = @nuid AND dev_type = @type AND unit_id = @unit AND chl_id = @chl AND test_id = @test ORDER BY modify_id DESC LIMIT 1",
                parameters);
            if (dv.Count == 0)
            {
                return null;
            }
            StepStartXmlInfo xmlInfo = new StepStartXmlInfo();
            xmlInfo.StepName = Sql.ParseStr(dv, 0, "step_name");
            xmlInfo.StepXmlInfo = Sql.ParseStr(dv, 0, "step");
            xmlInfo.AdvancedPrtXmlInfo = Sql.ParseStr(dv, 0, "advanced_prt");
            xmlInfo.AdapterXmlInfo = Sql.ParseStr(dv, 0, "adapter_info");
            xmlInfo.AdapterMapXmlInfo = Sql.ParseStr(dv, 0, "adapter_df");
            xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(nZwjNuid, btUnitID, nRealChlID, nTestID));
            return xmlInfo;
        }

        private static MySqlParameter[] ChlParameters(uint nZwjNuid, int nRealChlID, uint nTestID = 0)
        {
            return new[] { new MySqlParameter("@nuid", nZwjNuid), new MySqlParameter("@chl", nRealChlID), new MySqlParameter("@test", nTestID) };
        }

        /// <summary>
        /// An empty view when the query fails.
        /// </summary>
        private static DataView Query(string strIP, string strSql, params MySqlParameter[] parameters)
        {
            DataSet ds = MySqlHelper.GetDataSetPort(strIP, DbName, UserName, Pwd, Port, strSql, CharSet, parameters);
            if (ds == null || ds.Tables.Count == 0)
            {
                return new DataView();
            }
            return ds.Tables[0].DefaultView;
        }
    }
}
