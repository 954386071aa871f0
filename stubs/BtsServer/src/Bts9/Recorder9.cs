using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using MySql.Data.MySqlClient;

namespace BtsServer.Bts9
{
    /// <summary>
    /// Records the 9.x mode's tests in the 9-series database bts902 (Common/sql/bts9.sql) as
    /// that server does and Common.MySqlHelper9 reads it: a channel is its lower machine's NUID
    /// (dev_nuid) and real channel (chl_id). At the start the test's row in bts902_test (start time,
    /// row and column = unit and channel, the step program as the start sent it, njob middle code, in
    /// step_data, the start packet's body in test_info), the program as XML in bts902_step_xml and
    /// each barcode in the month's bts902_barcode_h_yyyyMM; a program loaded again (reset step) is a
    /// new step_data and a new XML revision; at the end end_time and the record count (test_datasn).
    /// Times are PackTime milliseconds.
    /// </summary>
    public class Recorder9
    {
        private readonly string _strConn;

        public Recorder9(DbSettings db)
        {
            _strConn = db.ConnectionString;
        }

        /// <summary>
        /// The channel's next test number: one above its highest in bts902_test.
        /// </summary>
        public uint NextTestID(uint nNuid, int nRealChlID)
        {
            using (MySqlConnection conn = Open())
            {
                object max = Command(conn, "SELECT MAX(test_id) FROM bts902_test WHERE dev_nuid = @nuid AND chl_id = @chl",
                    "@nuid", nNuid, "@chl", nRealChlID).ExecuteScalar();
                return max == null || max is DBNull ? 1 : Convert.ToUInt32(max) + 1;
            }
        }

        public void RecordStart(Chl9 chl, uint nTestID, DateTime start, byte[] stepData, byte[] testInfo, Step9 step, string strBarcode)
        {
            using (MySqlConnection conn = Open())
            {
                Command(conn, "INSERT INTO bts902_test (dev_nuid, chl_id, test_id, chl_idrow, chl_idcol, bgn_time, end_time, test_datasn, step_data, test_info) "
                    + "VALUES (@nuid, @chl, @test, @row, @col, @bgn, 0, 0, @step, @info)",
                    "@nuid", chl.Nuid, "@chl", chl.Chl.RealChlID, "@test", nTestID, "@row", chl.Chl.UnitID, "@col", chl.Chl.ChlID,
                    "@bgn", PackTime.ToUInt64(start), "@step", stepData, "@info", testInfo).ExecuteNonQuery();
                RecordStepXml(conn, chl, nTestID, step);
                if (!string.IsNullOrWhiteSpace(strBarcode))
                {
                    RecordBarcode(conn, chl.Nuid, chl.Chl.RealChlID, nTestID, strBarcode, start);
                }
            }
        }

        /// <summary>
        /// A program loaded again into the channel's running test.
        /// </summary>
        public void RecordStep(Chl9 chl, uint nTestID, byte[] stepData, Step9 step)
        {
            using (MySqlConnection conn = Open())
            {
                Command(conn, "UPDATE bts902_test SET step_data = @step WHERE dev_nuid = @nuid AND chl_id = @chl AND test_id = @test",
                    "@nuid", chl.Nuid, "@chl", chl.Chl.RealChlID, "@test", nTestID, "@step", stepData).ExecuteNonQuery();
                RecordStepXml(conn, chl, nTestID, step);
            }
        }

        private static void RecordStepXml(MySqlConnection conn, Chl9 chl, uint nTestID, Step9 step)
        {
            object max = Command(conn, "SELECT MAX(modify_id) FROM bts902_step_xml WHERE dev_nuid = @nuid AND chl_id = @chl AND test_id = @test",
                "@nuid", chl.Nuid, "@chl", chl.Chl.RealChlID, "@test", nTestID).ExecuteScalar();
            uint nModify = max == null || max is DBNull ? 0 : Convert.ToUInt32(max) + 1;
            Command(conn, "INSERT INTO bts902_step_xml (dev_nuid, dev_type, unit_id, chl_id, test_id, modify_id, step_name, step) "
                + "VALUES (@nuid, @type, @unit, @chl, @test, @modify, @name, @xml)",
                "@nuid", chl.Nuid, "@type", (byte)DevType.type.type_virPwr, "@unit", chl.Chl.UnitID, "@chl", chl.Chl.RealChlID,
                "@test", nTestID, "@modify", nModify, "@name", step.TestName, "@xml", StepXml(step)).ExecuteNonQuery();
        }

        /// <summary>
        /// The program as StepStartXmlInfo.GetStep9 reads it back (XmlSerializer of Step9).
        /// </summary>
        private static string StepXml(Step9 step)
        {
            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                new System.Xml.Serialization.XmlSerializer(typeof(Step9)).Serialize(writer, step);
                return writer.ToString();
            }
        }

        /// <summary>
        /// A barcode of a test, in the month's barcode table (made when missing).
        /// </summary>
        public void RecordBarcode(uint nNuid, int nRealChlID, uint nTestID, string strBarcode, DateTime scan)
        {
            using (MySqlConnection conn = Open())
            {
                RecordBarcode(conn, nNuid, nRealChlID, nTestID, strBarcode, scan);
            }
        }

        private static void RecordBarcode(MySqlConnection conn, uint nNuid, int nRealChlID, uint nTestID, string strBarcode, DateTime scan)
        {
            string sfx = scan.ToString("yyyyMM");
            Command(conn, "CALL create_barcode_table(@sfx)", "@sfx", sfx).ExecuteNonQuery();
            Command(conn, "INSERT INTO `bts902_barcode_h_" + sfx + "` (dev_nuid, chl_id, test_id, barcode, scan_time) VALUES (@nuid, @chl, @test, @barcode, @scan)",
                "@nuid", nNuid, "@chl", nRealChlID, "@test", nTestID, "@barcode", strBarcode, "@scan", PackTime.ToUInt64(scan)).ExecuteNonQuery();
        }

        public void RecordEnd(uint nNuid, int nRealChlID, uint nTestID, uint nRecords, DateTime end)
        {
            using (MySqlConnection conn = Open())
            {
                Command(conn, "UPDATE bts902_test SET end_time = @end, test_datasn = @sn WHERE dev_nuid = @nuid AND chl_id = @chl AND test_id = @test",
                    "@nuid", nNuid, "@chl", nRealChlID, "@test", nTestID, "@end", PackTime.ToUInt64(end), "@sn", nRecords).ExecuteNonQuery();
            }
        }

        private MySqlConnection Open()
        {
            MySqlConnection conn = new MySqlConnection(_strConn);
            conn.Open();
            return conn;
        }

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
