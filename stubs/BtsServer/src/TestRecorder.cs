using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using MySql.Data.MySqlClient;
using Proto;

namespace BtsServer
{
    /// <summary>
    /// Records tests in the BTS database bts63 (Common/sql/bts63.sql) as the BTS server does, for
    /// the 0x800 layout where each test day has its own tables (suffix yyyyMMdd, made with
    /// create_day_tables): at the start the test's row in test, test_table and h_test&lt;day&gt;, its
    /// channel map in h_bts612_chlmap&lt;day&gt; and its step program, as hex text of the step
    /// protocol (Proto.ProtoStep), in bts613_step and h_bts613_step&lt;day&gt; (one row a step) or, for
    /// a Plus device, bts_step_modify85 and h_bts85_step&lt;day&gt; (one row the whole program); at the
    /// end the end time, the record count and finish status 106 (bts_dfdata_finish&lt;day&gt;).
    /// </summary>
    public class TestRecorder
    {
        private readonly string _strConn;

        public TestRecorder(DbSettings db)
        {
            _strConn = db.ConnectionString;
        }

        private static string DaySuffix(DateTime day)
        {
            return day.ToString("yyyyMMdd");
        }

        /// <summary>
        /// The device's next test number: one above the highest in test.
        /// </summary>
        public uint NextTestID(ChlState chl)
        {
            using (MySqlConnection conn = Open())
            {
                object max = Command(conn, "SELECT MAX(test_id) FROM test WHERE dev_uid = @dev_uid",
                    "@dev_uid", chl.DevUid).ExecuteScalar();
                return max == null || max is DBNull ? 1 : Convert.ToUInt32(max) + 1;
            }
        }

        public void RecordStart(ChlState chl, uint nTestID, TestSettings test, Step step, string strNdcPath, DateTime start)
        {
            string sfx = DaySuffix(start);
            using (MySqlConnection conn = Open())
            {
                Command(conn, "CALL create_day_tables(@sfx)", "@sfx", sfx).ExecuteNonQuery();
                using (MySqlTransaction tran = conn.BeginTransaction())
                {
                    object[] key = { "@dev_uid", chl.DevUid, "@unit_id", chl.UnitID, "@chl_id", chl.ChlID, "@test_id", nTestID };
                    Command(conn, "INSERT INTO test (dev_uid, unit_id, chl_id, test_id, table_name, start_time, battery_code, creator, ndc_path) "
                        + "VALUES (@dev_uid, @unit_id, @chl_id, @test_id, @sfx, @start, @barcode, @creator, @ndc)",
                        key.Concat(new object[] { "@sfx", sfx, "@start", start, "@barcode", test.Barcode, "@creator", test.Creator, "@ndc", strNdcPath }).ToArray())
                        .ExecuteNonQuery();
                    Command(conn, "REPLACE INTO test_table (dev_uid, unit_id, chl_id, test_id, table_name) VALUES (@dev_uid, @unit_id, @chl_id, @test_id, @sfx)",
                        key.Concat(new object[] { "@sfx", sfx }).ToArray()).ExecuteNonQuery();
                    Command(conn, "INSERT INTO h_test" + sfx + " (dev_uid, unit_id, chl_id, test_id, step_id, creator, batch_no, info, remark, "
                        + "step_name, test_name, test_guid, battery_code, ndc_path, start_time, table_name) VALUES (@dev_uid, @unit_id, @chl_id, "
                        + "@test_id, @step_id, @creator, @batch, '', '', @step_name, @test_name, @guid, @barcode, @ndc, @start, @sfx)",
                        key.Concat(new object[] { "@step_id", step.ListStep[0].StepID, "@creator", test.Creator, "@batch", test.TestName,
                            "@step_name", test.StepName, "@test_name", test.TestName, "@guid", Guid.NewGuid().ToString(), "@barcode", test.Barcode,
                            "@ndc", strNdcPath, "@start", start, "@sfx", sfx }).ToArray()).ExecuteNonQuery();

                    // The channel map of the test: the main channel's own row (chl_type 1, aux 0), then
                    // its aux channels with their kind (Common.DataFlag.type) as chl_type.
                    string strMap = "INSERT INTO h_bts612_chlmap" + sfx + " (dev_uid, unit_id, chl_map_id, test_id, aux_chl_map_id, chl_type, real_chl_id) "
                        + "VALUES (@dev_uid, @unit_id, @chl_id, @test_id, @aux, @type, @real)";
                    Command(conn, strMap, key.Concat(new object[] { "@aux", 0, "@type", (int)ChlType.type.CHLTYPE_XWJ, "@real", chl.RealChlID }).ToArray())
                        .ExecuteNonQuery();
                    foreach (AuxState aux in chl.ListAux)
                    {
                        Command(conn, strMap, key.Concat(new object[] { "@aux", aux.AuxID, "@type", (int)aux.Kind, "@real", aux.AuxID }).ToArray())
                            .ExecuteNonQuery();
                    }

                    if (DevType.IsPlus(chl.DevType))
                    {
                        string strHex = Hex(step.ListStep, step);
                        Command(conn, "REPLACE INTO bts_step_modify85 (dev_uid, chl_id, test_id, modify_index, step_data) VALUES (@dev_uid, @chl_id, @test_id, 1, @data)",
                            key.Concat(new object[] { "@data", strHex }).ToArray()).ExecuteNonQuery();
                        Command(conn, "REPLACE INTO h_bts85_step" + sfx + " (dev_uid, test_id, step_data) VALUES (@dev_uid, @test_id, @data)",
                            key.Concat(new object[] { "@data", strHex }).ToArray()).ExecuteNonQuery();
                    }
                    else
                    {
                        // bts613_step holds the program running now, so the channel's earlier one goes.
                        Command(conn, "DELETE FROM bts613_step WHERE dev_uid = @dev_uid AND unit_id = @unit_id AND chl_id = @chl_id", key).ExecuteNonQuery();
                        foreach (StepItem item in step.ListStep)
                        {
                            object[] row = key.Concat(new object[] { "@type", (byte)item.StepTypee, "@step_id", item.StepID,
                                "@data", Hex(new List<StepItem> { item }, step) }).ToArray();
                            Command(conn, "INSERT INTO bts613_step (dev_uid, unit_id, chl_id, step_type, step_id, step_data) "
                                + "VALUES (@dev_uid, @unit_id, @chl_id, @type, @step_id, @data)", row).ExecuteNonQuery();
                            Command(conn, "INSERT INTO h_bts613_step" + sfx + " (dev_uid, unit_id, chl_id, test_id, step_type, step_id, step_data) "
                                + "VALUES (@dev_uid, @unit_id, @chl_id, @test_id, @type, @step_id, @data)", row).ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// A change of the test's program (Client.SendResetStep): the new program under the next
        /// modify_index (bts_step_modify per step, or bts_step_modify85 whole on a Plus device,
        /// where the start's program is index 1), its names in test_modify, and on a binary device
        /// bts613_step holds it from now on.
        /// </summary>
        public void RecordModify(ChlState chl, uint nTestID, TestSettings test, Step step)
        {
            bool bPlus = DevType.IsPlus(chl.DevType);
            using (MySqlConnection conn = Open())
            {
                using (MySqlTransaction tran = conn.BeginTransaction())
                {
                    object[] key = { "@dev_uid", chl.DevUid, "@unit_id", chl.UnitID, "@chl_id", chl.ChlID, "@test_id", nTestID };
                    object max = bPlus
                        ? Command(conn, "SELECT MAX(modify_index) FROM bts_step_modify85 WHERE dev_uid = @dev_uid AND chl_id = @chl_id AND test_id = @test_id", key).ExecuteScalar()
                        : Command(conn, "SELECT MAX(modify_index) FROM bts_step_modify WHERE dev_uid = @dev_uid AND unit_id = @unit_id AND chl_id = @chl_id AND test_id = @test_id", key).ExecuteScalar();
                    int nIndex = (max == null || max is DBNull ? 0 : Convert.ToInt32(max)) + 1;
                    key = key.Concat(new object[] { "@index", nIndex }).ToArray();
                    if (bPlus)
                    {
                        Command(conn, "INSERT INTO bts_step_modify85 (dev_uid, chl_id, test_id, modify_index, step_data) VALUES (@dev_uid, @chl_id, @test_id, @index, @data)",
                            key.Concat(new object[] { "@data", Hex(step.ListStep, step) }).ToArray()).ExecuteNonQuery();
                    }
                    else
                    {
                        Command(conn, "DELETE FROM bts613_step WHERE dev_uid = @dev_uid AND unit_id = @unit_id AND chl_id = @chl_id", key).ExecuteNonQuery();
                        foreach (StepItem item in step.ListStep)
                        {
                            object[] row = key.Concat(new object[] { "@type", (byte)item.StepTypee, "@step_id", item.StepID,
                                "@data", Hex(new List<StepItem> { item }, step) }).ToArray();
                            Command(conn, "INSERT INTO bts_step_modify (dev_uid, unit_id, chl_id, test_id, modify_index, step_type, step_id, step_data) "
                                + "VALUES (@dev_uid, @unit_id, @chl_id, @test_id, @index, @type, @step_id, @data)", row).ExecuteNonQuery();
                            Command(conn, "INSERT INTO bts613_step (dev_uid, unit_id, chl_id, step_type, step_id, step_data) "
                                + "VALUES (@dev_uid, @unit_id, @chl_id, @type, @step_id, @data)", row).ExecuteNonQuery();
                        }
                    }
                    Command(conn, "INSERT INTO test_modify (dev_uid, unit_id, chl_id, test_id, modify_index, step_id, creator, batch_no, info, step_name, test_name, test_guid) "
                        + "VALUES (@dev_uid, @unit_id, @chl_id, @test_id, @index, @step_id, @creator, @batch, '', @step_name, @test_name, @guid)",
                        key.Concat(new object[] { "@step_id", step.ListStep[0].StepID, "@creator", test.Creator, "@batch", test.TestName,
                            "@step_name", test.StepName, "@test_name", test.TestName, "@guid", Guid.NewGuid().ToString() }).ToArray()).ExecuteNonQuery();
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// A test taken onto another channel (a move, an upgrade move or a history continue) as the
        /// new channel's test nToTestID: a row of h_bts_step_move, chained to the move that made the
        /// source test when there was one (first_test_index the chain's first test, dev_uid in the
        /// high 32 bits; cur_move_index counting from 1), with the source's last record.
        /// </summary>
        public void RecordMove(ChlState chlFrom, uint nFromTestID, uint nMaxSeqID, ChlState chlTo, uint nToTestID)
        {
            using (MySqlConnection conn = Open())
            {
                object[] from = { "@dev_uid", chlFrom.DevUid, "@unit_id", chlFrom.UnitID, "@chl_id", chlFrom.ChlID, "@test_id", nFromTestID };
                ulong nFirst = ((ulong)chlFrom.DevUid << 32) | nFromTestID;
                int nIndex = 1;
                using (MySqlDataReader reader = Command(conn, "SELECT first_test_index, cur_move_index FROM h_bts_step_move WHERE move_dev_uid = @dev_uid "
                    + "AND move_unit_id = @unit_id AND move_chl_id = @chl_id AND move_test_id = @test_id", from).ExecuteReader())
                {
                    if (reader.Read())
                    {
                        nFirst = Convert.ToUInt64(reader[0]);
                        nIndex = Convert.ToInt32(reader[1]) + 1;
                    }
                }
                Command(conn, "REPLACE INTO h_bts_step_move (dev_uid, unit_id, chl_id, test_id, move_dev_uid, move_unit_id, move_chl_id, move_test_id, "
                    + "cur_move_index, first_test_index, max_seq_id) VALUES (@dev_uid, @unit_id, @chl_id, @test_id, @to_uid, @to_unit, @to_chl, @to_test, "
                    + "@index, @first, @seq)", from.Concat(new object[] { "@to_uid", chlTo.DevUid, "@to_unit", chlTo.UnitID, "@to_chl", chlTo.ChlID,
                        "@to_test", nToTestID, "@index", nIndex, "@first", nFirst, "@seq", nMaxSeqID }).ToArray()).ExecuteNonQuery();
            }
        }

        public void RecordEnd(ChlState chl, uint nTestID, uint nRecords, DateTime end)
        {
            using (MySqlConnection conn = Open())
            {
                object[] key = { "@dev_uid", chl.DevUid, "@unit_id", chl.UnitID, "@chl_id", chl.ChlID, "@test_id", nTestID, "@end", end, "@rec", nRecords };
                string strWhere = " WHERE dev_uid = @dev_uid AND unit_id = @unit_id AND chl_id = @chl_id AND test_id = @test_id";
                object sfx = Command(conn, "SELECT table_name FROM test" + strWhere, key).ExecuteScalar();
                Command(conn, "UPDATE test SET end_time = @end" + strWhere, key).ExecuteNonQuery();
                if (sfx == null || sfx is DBNull)
                {
                    return;
                }
                Command(conn, "UPDATE h_test" + sfx + " SET end_time = @end, rec_num = @rec" + strWhere, key).ExecuteNonQuery();
                Command(conn, "REPLACE INTO bts_dfdata_finish" + sfx + " (dev_uid, unit_id, chl_id, test_id, finish_status) "
                    + "VALUES (@dev_uid, @unit_id, @chl_id, @test_id, 106)", key).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The steps as one step packet of the step protocol, in hex text (two characters a byte) as
        /// ProtoStep.StepFromProto reads it back.
        /// </summary>
        private static string Hex(List<StepItem> listItem, Step step)
        {
            BTSPLUS.TPacketStepData.Builder packet = BTSPLUS.TPacketStepData.CreateBuilder();
            foreach (StepItem item in listItem)
            {
                packet.StepInfoList.Add(ProtoStep.StepItemToProto(item, step.StandardCap)
                    .SetStepID((uint)item.StepID).SetStepType((uint)item.StepTypee).Build());
            }
            packet.GlobalRecord = ProtoStep.StepRecordToProto(step.WholePrt);
            packet.GlobalProtect = ProtoStep.StepPrtToProto(step.WholePrt);
            MemoryStream stream = new MemoryStream();
            packet.Build().WriteTo(stream);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in stream.ToArray())
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        private MySqlConnection Open()
        {
            MySqlConnection conn = new MySqlConnection(_strConn);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// A command with its parameters given as name, value, name, value ...
        /// </summary>
        private static MySqlCommand Command(MySqlConnection conn, string strSql, params object[] nameValues)
        {
            MySqlCommand cmd = new MySqlCommand(strSql, conn);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
            }
            return cmd;
        }
    }
}
