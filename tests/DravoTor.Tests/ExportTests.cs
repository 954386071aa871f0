extern alias mysqldata;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Network;
using Xunit;
using static DravoTor.Tests.StandIns;
using MySqlClient = mysqldata::MySql.Data.MySqlClient;

namespace DravoTor.Tests
{
    /// <summary>
    /// The export (DataProcess) as the main window joins it: made with the settings, started with
    /// StartExportThread, then Run() or RunHisData() when StartInitFinish reports success. It runs
    /// against the BTS server stand-in (a process on a free port with a PELVITO device of its own:
    /// this file's ids 281-289 less 256, 25-33, as a device number is one byte on the wire), MariaDB (bts63, and the target database `report` of Common/sql/report.sql
    /// with account report/report) and the web interface stand-in. Each test's target tables have a
    /// name of their own and are dropped afterwards; the bts63 rows of its device are deleted.
    /// </summary>
    public class ExportTests
    {
        private const string SvrIP = "127.0.0.1";
        private const string TargetDb = "report";

        /// <summary>
        /// The BTS server stand-in with one PELVITO device (unit 1, channels 1 and 2) and a test on
        /// channel 1-1 (2 cycles of a 2 s charge, 1 s rest and 2 s discharge, a record a second)
        /// starting nStartAfter seconds after the stand-in.
        /// </summary>
        private static StandIn BtsServer(ushort nDevId, int nStartAfter = 0, int nCycles = 2)
        {
            string strDevice = "{ \"Type\": \"PELVITO\", \"Id\": " + nDevId + ", \"Version\": 1, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";
            string strTest = "{ \"Type\": \"PELVITO\", \"DevId\": " + nDevId + ", \"Unit\": 1, \"Chl\": 1, \"StepName\": \"export-test.xml\", \"TestName\": \"ExportTests\", "
                + "\"Creator\": \"ExportTests\", \"Barcode\": \"EXP-" + nDevId + "\", \"Cycles\": " + nCycles + ", \"CapacityAh\": 0.002, \"StartAfter\": " + nStartAfter + ", "
                + "\"Steps\": [ { \"Type\": \"CC_Chg\", \"Curr\": 0.5, \"Volt\": 4.2, \"Time\": 2, \"RecordTime\": 1 }, "
                + "{ \"Type\": \"Rest\", \"Time\": 1, \"RecordTime\": 1 }, "
                + "{ \"Type\": \"CC_DChg\", \"Curr\": 0.5, \"Volt\": 3.0, \"Time\": 2, \"RecordTime\": 1 } ] }";
            return StandIns.BtsServer(strDevice, strTest);
        }

        /// <summary>
        /// The web interface stand-in; the bodies it receives are kept in its folder.
        /// </summary>
        private static StandIn WebInterface(int nPort = 0)
        {
            return new StandIn("WebInterface", (nPort2, strDir) => string.Format("{0} \"{1}\"", nPort2, Path.Combine(strDir, "received")), nPort);
        }

        private static List<string> Received(StandIn web)
        {
            string strDir = Path.Combine(web.Dir, "received");
            return Directory.Exists(strDir)
                ? Directory.GetFiles(strDir).OrderBy(p => p, StringComparer.Ordinal).Select(File.ReadAllText).ToList()
                : new List<string>();
        }

        /// <summary>
        /// Export settings: every data type to the MySQL target `report` (tables named with the
        /// prefix, made by the export), the default fields and titles, timers of one second.
        /// </summary>
        private static SystemConfig Settings(string strPrefix)
        {
            SystemConfig cfg = new SystemConfig();
            cfg.Init(true);
            ExportSet set = cfg.ExportSql;
            set.SetDefaultParam();
            set.SqlType = ExportEnum.DataBaseType.MySql;
            set.SqlIP = SvrIP;
            set.SqlPort = "3306";
            set.SqlName = TargetDb;
            set.SqlUser = "report";
            set.SqlPwd = "report";
            set.SqlCharacter = "utf8";
            set.AutoCreateTable = true;
            set.AutoCreateTableColumn = true;
            set.HasChlStatus = set.HasStepSet = set.HasCycle = set.HasStep = set.HasRecord = set.HasLog = set.HasDevInfo = true;
            set.ChlStatusExportType = set.StepSetExportType = set.CycleExportType = set.StepExportType = set.RecordExportType
                = set.LogExportType = set.DevInfoExportType = ExportEnum.ExportType.ExportSql;
            set.ChlStatusTableName = strPrefix + "channel_status";
            set.StepSetTableName = strPrefix + "schedule";
            set.CycleTableName = strPrefix + "cycle";
            set.StepTableName = strPrefix + "step";
            set.RecordTableName = strPrefix + "record";
            set.LogTableName = strPrefix + "log";
            set.DevInfoTableName = strPrefix + "devinfo";
            cfg.ChlStatusTimer = cfg.TestDataTimer = cfg.DevInfoTimer = "1";
            cfg.ChlStatusInterval = cfg.TestDataInterval = cfg.DevInfoInterval = ExportEnum.IntervalType.Sec;
            cfg.RepeatStartCount = "0";
            return cfg;
        }

        /// <summary>
        /// A started export as MainFrom joins it: StartExportThread, then on StartInitFinish
        /// Run() (or RunHisData() when IsExportHisData); the result of the start is kept.
        /// </summary>
        private sealed class Export : IDisposable
        {
            public readonly DataProcess Process;
            public bool? Started;
            public bool Finished;
            public bool HisFinished;
            private readonly int _nOldPort;

            public Export(SystemConfig cfg, int nServerPort)
            {
                _nOldPort = OnLineEx.Port;
                OnLineEx.Port = nServerPort;
                Process = new DataProcess(cfg, new OutPut(null, "ExportTests"), new Common.SysConfigParam(), false);
                Process.StartInitFinish += (s, e) =>
                {
                    bool bSuccess = s is bool b && b;
                    if (bSuccess)
                    {
                        if (cfg.IsExportHisData)
                        {
                            Process.RunHisData();
                        }
                        else
                        {
                            Process.Run();
                        }
                    }
                    Started = bSuccess;
                };
                Process.ExportFinish += (s, e) => Finished = true;
                Process.ExportHisFinish += (s, e) => HisFinished = true;
                Process.StartExportThread(0);
            }

            public void WaitStarted()
            {
                Assert.True(WaitFor(() => Started.HasValue, 30), "no StartInitFinish");
                Assert.True(Started.Value, "the export did not start");
            }

            public void Dispose()
            {
                Process.StopExportThread();
                OnLineEx.Port = _nOldPort;
            }
        }

        private static string TargetConn => string.Format("Server={0};Database={1};User Id=report;Password=report;SslMode=None;CharSet=utf8", SvrIP, TargetDb);

        private static List<string> TargetTables(string strPrefix)
        {
            return Query(TargetConn, "SELECT table_name FROM information_schema.tables WHERE table_schema = @p0 AND table_name LIKE @p1", TargetDb, strPrefix + "%")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
        }

        private static int Count(string strTable)
        {
            try
            {
                return Convert.ToInt32(Query(TargetConn, "SELECT COUNT(*) FROM `" + strTable + "`").Rows[0][0]);
            }
            catch (MySqlClient.MySqlException)
            {
                return 0;
            }
        }

        private static string BtsConn => string.Format("Server={0};Database=bts63;User Id=BtsClient;Password=<mysql-password>;SslMode=None", SvrIP);

        /// <summary>
        /// The test's target tables, and its device's rows in bts63 (every table with a dev_uid).
        /// </summary>
        private static void Clean(string strPrefix, ushort nDevId)
        {
            foreach (string strTable in TargetTables(strPrefix))
            {
                Query(TargetConn, "DROP TABLE `" + strTable + "`");
            }
            uint uiDevUid = ValueValidate.MakeDevUid(DevType.type.PELVITO, nDevId);
            foreach (DataRow row in Query(BtsConn, "SELECT table_name FROM information_schema.columns WHERE table_schema = 'bts63' AND column_name = 'dev_uid'").Rows)
            {
                Query(BtsConn, "DELETE FROM `" + row[0] + "` WHERE dev_uid = @p0", uiDevUid);
            }
        }

        private static string Tables(string strPrefix)
        {
            return string.Join(", ", TargetTables(strPrefix).Select(t => t + " " + Count(t)));
        }

        /// <summary>
        /// The export's progress row in bts63 (pelvito_info, or pelvito_h_info for a history run)
        /// of the device's channel 1-1 and a data type; 0 when there is none.
        /// </summary>
        private static uint ExportIndex(ushort nDevId, ExportEnum.ExportDataType t, bool bHis = false)
        {
            DataTable table = Query(BtsConn, "SELECT export_index FROM " + (bHis ? "pelvito_h_info" : "pelvito_info")
                + " WHERE dev_uid = @p0 AND unit_id = 1 AND chl_id = 1 AND data_type = @p1", ValueValidate.MakeDevUid(DevType.type.PELVITO, nDevId), (int)t);
            return table.Rows.Count == 0 ? 0 : Convert.ToUInt32(table.Rows[0][0]);
        }

        [Fact]
        public void RunningTest_LandsInTheMySqlTarget()
        {
            const string strPrefix = "xt25_";
            const ushort nDevId = 25;
            Clean(strPrefix, nDevId);
            try
            {
                SystemConfig cfg = Settings(strPrefix);
                cfg.ExportSql.DicStepSetUnit[ExportEnum.StepSet.Time] = Unit.UnitIndex.s;
                using (StandIn server = BtsServer(nDevId))
                using (Export export = new Export(cfg, server.Port))
                {
                    export.WaitStarted();
                    // 2 cycles of 5 records, a log record at the first and the last; the last cycle
                    // of a test that is not a capacity test (WorkType Dc) is held back as unfinished.
                    Assert.True(WaitFor(() => Count(strPrefix + "record") == 10 && Count(strPrefix + "log") == 2 && Count(strPrefix + "cycle") >= 1
                        && Count(strPrefix + "step") >= 5 && Count(strPrefix + "schedule") == 3 && Count(strPrefix + "channel_status") == 1
                        && Count(strPrefix + "devinfo") == 1, 40), "tables: " + Tables(strPrefix) + Environment.NewLine + server.Text);
                    DataTable status = Query(TargetConn, "SELECT Device_Code, Unit_Code, Channel_Code, packBarCode FROM `" + strPrefix + "channel_status`");
                    Assert.Equal(new object[] { "25", "1", "1", "EXP-25" }, status.Rows[0].ItemArray);
                    DataTable records = Query(TargetConn, "SELECT seq_id, voltage, barcode FROM `" + strPrefix + "record` ORDER BY CAST(seq_id AS UNSIGNED)");
                    Assert.Equal(Enumerable.Range(1, 10).Select(n => n.ToString()), records.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                    Assert.All(records.Rows.Cast<DataRow>(), r => Assert.Equal("EXP-25", r[2].ToString()));
                    // The step program from bts63 with its set values: charge, rest, discharge (time in s).
                    DataTable schedule = Query(TargetConn, "SELECT step_type, step_time, setting_voltage, setting_current FROM `" + strPrefix + "schedule` ORDER BY CAST(step_id AS UNSIGNED)");
                    Assert.Equal(new[] { "cc_chg|2|4.2000|0.5000", "rest|1||", "cc_dchg|2||0.5000" }, schedule.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
                    Assert.Equal(10u, ExportIndex(nDevId, ExportEnum.ExportDataType.RecordLayer));
                    Assert.Equal(1, Query(BtsConn, "SELECT * FROM report_export WHERE dev_uid = @p0", ValueValidate.MakeDevUid(DevType.type.PELVITO, nDevId)).Rows.Count);
                }
            }
            finally
            {
                Clean(strPrefix, nDevId);
            }
        }

        [Fact]
        public void StoppedExport_ResumesAfterTheLastExportedSequence()
        {
            const string strPrefix = "xt26_";
            const ushort nDevId = 26;
            Clean(strPrefix, nDevId);
            try
            {
                // 7 cycles, 35 records: enough to stop after more than 20 exported records.
                using (StandIn server = BtsServer(nDevId, 0, 7))
                {
                    SystemConfig cfg = Settings(strPrefix);
                    uint nFirst;
                    using (Export export = new Export(cfg, server.Port))
                    {
                        export.WaitStarted();
                        Assert.True(WaitFor(() => Count(strPrefix + "record") >= 25, 40), "tables: " + Tables(strPrefix));
                    }
                    // Stopped while the test runs: the last exported record is kept in bts63.
                    Thread.Sleep(2000);
                    nFirst = ExportIndex(nDevId, ExportEnum.ExportDataType.RecordLayer);
                    Assert.True(nFirst >= 25 && nFirst < 35, "export index " + nFirst);
                    // For a database target the export resumes from the last sequence in the
                    // target table (the table pelvito_info names); the rows stay and are marked to
                    // tell them from the ones the second run sends.
                    Assert.Equal(Enumerable.Range(1, (int)nFirst).Select(n => n.ToString()),
                        Query(TargetConn, "SELECT seq_id FROM `" + strPrefix + "record` ORDER BY CAST(seq_id AS UNSIGNED)").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                    Query(TargetConn, "UPDATE `" + strPrefix + "record` SET barcode = 'first run'");
                    Assert.True(WaitFor(() => server.Text.Contains("finished, 35 records"), 30), server.Text);
                    using (Export export = new Export(cfg, server.Port))
                    {
                        export.WaitStarted();
                        Assert.True(WaitFor(() => ExportIndex(nDevId, ExportEnum.ExportDataType.RecordLayer) == 35 && Count(strPrefix + "record") >= 35, 30), "tables: " + Tables(strPrefix));
                        Thread.Sleep(1000);
                        // The records after the last exported one come, and the 20 before it again
                        // (DataProcess.GetRecordStartSeq; the row of the same key is replaced).
                        DataTable records = Query(TargetConn, "SELECT seq_id, barcode FROM `" + strPrefix + "record` ORDER BY CAST(seq_id AS UNSIGNED)");
                        Assert.Equal(Enumerable.Range(1, 35).Select(n => n.ToString()), records.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                        Assert.Equal(Enumerable.Range(1, 35).Select(n => n < nFirst - 20 ? "first run" : "EXP-26"), records.Rows.Cast<DataRow>().Select(r => r[1].ToString()));
                    }
                }
            }
            finally
            {
                Clean(strPrefix, nDevId);
            }
        }

        [Fact]
        public void DeadTarget_FailsTheStart()
        {
            const string strPrefix = "xt27_";
            const ushort nDevId = 27;
            try
            {
                using (StandIn server = BtsServer(nDevId, 1000))
                {
                    SystemConfig cfg = Settings(strPrefix);
                    cfg.ExportSql.SqlPort = FreePort().ToString();
                    using (Export export = new Export(cfg, server.Port))
                    {
                        Assert.True(WaitFor(() => export.Started.HasValue, 40), "no StartInitFinish");
                        Assert.False(export.Started.Value);
                        Assert.Empty(TargetTables(strPrefix));
                    }
                }
            }
            finally
            {
                Clean(strPrefix, nDevId);
            }
        }

        /// <summary>
        /// Settings that send only the channel status, to the web interface at the URL.
        /// </summary>
        private static SystemConfig WebSettings(string strUrl)
        {
            SystemConfig cfg = Settings("xtweb_");
            ExportSet set = cfg.ExportSql;
            set.HasStepSet = set.HasCycle = set.HasStep = set.HasRecord = set.HasLog = set.HasDevInfo = false;
            set.ChlStatusExportType = ExportEnum.ExportType.InterfaceUpload;
            set.ChlStatusUrl = strUrl;
            set.bChlStatusWebserver = false;
            return cfg;
        }

        [Fact]
        public void ChannelStatus_GoesToTheWebInterface()
        {
            const ushort nDevId = 28;
            try
            {
                using (StandIn server = BtsServer(nDevId, 0, 1))
                using (StandIn web = WebInterface())
                using (Export export = new Export(WebSettings("http://127.0.0.1:" + web.Port + "/"), server.Port))
                {
                    export.WaitStarted();
                    Assert.True(WaitFor(() => Received(web).Any(b => b.Contains("EXP-28")), 20), web.Text + Environment.NewLine + server.Text);
                    string strBody = Received(web).First(b => b.Contains("EXP-28"));
                    Assert.Contains("\"Channel_Code\"", strBody);
                    Assert.Contains("\"Device_Code\"", strBody);
                }
            }
            finally
            {
                Clean("xtweb_", nDevId);
            }
        }

        [Fact]
        public void FailedUpload_IsSentAgain()
        {
            const ushort nDevId = 29;
            try
            {
                using (StandIn server = BtsServer(nDevId, 0, 1))
                {
                    StandIn web = WebInterface();
                    int nPort = web.Port;
                    using (Export export = new Export(WebSettings("http://127.0.0.1:" + nPort + "/"), server.Port))
                    {
                        export.WaitStarted();
                        Assert.True(WaitFor(() => Received(web).Any(b => b.Contains("EXP-29")), 20), web.Text);
                        // The interface goes away: the uploads fail; when it is back they arrive again.
                        web.Dispose();
                        Thread.Sleep(3000);
                        web = WebInterface(nPort);
                        Assert.True(WaitFor(() => Received(web).Any(b => b.Contains("EXP-29")), 20), web.Text);
                    }
                    web.Dispose();
                }
            }
            finally
            {
                Clean("xtweb_", nDevId);
            }
        }

        [Fact]
        public void DebugMode_SendsNothing()
        {
            const ushort nDevId = 30;
            string strIni = Path.Combine(BTS.ConfigDir(), "DravoTor.ini");
            string strOld = File.Exists(strIni) ? File.ReadAllText(strIni) : null;
            try
            {
                IniFile.Write(strIni, "PELVITO", "DEBUG", "1");
                using (StandIn server = BtsServer(nDevId, 0, 1))
                using (StandIn web = WebInterface())
                using (Export export = new Export(WebSettings("http://127.0.0.1:" + web.Port + "/"), server.Port))
                {
                    export.WaitStarted();
                    Thread.Sleep(5000);
                    Assert.Empty(Received(web));
                }
            }
            finally
            {
                if (strOld == null)
                {
                    File.Delete(strIni);
                }
                else
                {
                    File.WriteAllText(strIni, strOld);
                }
                Clean("xtweb_", nDevId);
            }
        }

        [Fact]
        public void Cycles_GoToTheDatabaseWhileRecordsDoNot()
        {
            const string strPrefix = "xt33_";
            const ushort nDevId = 33;
            Clean(strPrefix, nDevId);
            try
            {
                SystemConfig cfg = Settings(strPrefix);
                cfg.ExportSql.HasRecord = false;
                cfg.ExportSql.RecordExportType = ExportEnum.ExportType.InterfaceUpload;
                using (StandIn server = BtsServer(nDevId))
                using (Export export = new Export(cfg, server.Port))
                {
                    export.WaitStarted();
                    // The first cycle reaches the table with the tail of its rows.
                    Assert.True(WaitFor(() => Count(strPrefix + "cycle") >= 1 && Count(strPrefix + "step") >= 5, 40), "tables: " + Tables(strPrefix) + Environment.NewLine + server.Text);
                }
            }
            finally
            {
                Clean(strPrefix, nDevId);
            }
        }

        [Theory]
        [InlineData(false, 31)]
        [InlineData(true, 32)]
        public void FinishedTest_IsExportedFromHistory(bool bFilter, ushort nDevId)
        {
            string strPrefix = "xt" + nDevId + "_";
            Clean(strPrefix, nDevId);
            try
            {
                using (StandIn server = BtsServer(nDevId, 0, 1))
                {
                    Assert.True(WaitFor(() => server.Text.Contains("finished, 5 records"), 20), server.Text);
                    SystemConfig cfg = Settings(strPrefix);
                    cfg.ExportSql.HasChlStatus = cfg.ExportSql.HasDevInfo = false;
                    cfg.IsExportHisData = true;
                    // The filtered history runs through the day set last, as the unfiltered one does.
                    cfg.IsExportHisFilter = bFilter;
                    cfg.ExportHisFilterDevId = bFilter ? nDevId.ToString() : string.Empty;
                    cfg.ExecuteType = ExportEnum.ExecuteTypes.OnlyHis;
                    cfg.IsHisDataFromFirst = cfg.IsHisDataToCurr = false;
                    cfg.HisDataTimeType = ExportEnum.HistoryTimeTypes.StartTime;
                    // The range is in days (GetHistoryExportTask ends it at 23:59:59 of the last
                    // day; GetTableName takes the day tables h_test<day> from the first day on and
                    // would leave out today's with a time of day after midnight).
                    cfg.HisDataFromTime = DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-dd");
                    cfg.HisDataToTime = DateTime.Now.AddMinutes(5).ToString("yyyy-MM-dd");
                    using (Export export = new Export(cfg, server.Port))
                    {
                        export.WaitStarted();
                        Assert.True(WaitFor(() => Count(strPrefix + "record") == 5 && Count(strPrefix + "step") == 3 && Count(strPrefix + "log") == 2, 30),
                            "tables: " + Tables(strPrefix));
                        Assert.True(WaitFor(() => ExportIndex(nDevId, ExportEnum.ExportDataType.RecordLayer, true) == 5, 10), "no pelvito_h_info row");
                    }
                }
            }
            finally
            {
                Clean(strPrefix, nDevId);
            }
        }

        [Fact]
        public void StepSetWithoutAStartTime_AddsNoRowToTheInsert()
        {
            // A test whose start time is not found (MySql.GetStartTime gives "") yields no values.
            DataProcess process = new DataProcess(Settings("xtset_"), new OutPut(null, "ExportTests"), new Common.SysConfigParam(), false);
            List<string> listRows = new List<string>();
            typeof(DataProcess).GetMethod("GetStepItemDataMysql", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(process, new object[] { new Channel(), 1u, new Step(), new StepItem(), "B", "", "", 1u, new Dictionary<ExportEnum.StepSet, string>(), listRows, new ChlTestData() });
            Assert.Empty(listRows);
        }

        [Fact]
        public void MongoWriteSummary_GivesEachChannelsSequenceRange()
        {
            SystemConfig cfg = Settings("xtsum_");
            DataProcess process = new DataProcess(cfg, new OutPut(null, "ExportTests"), new Common.SysConfigParam(), false);
            Dictionary<ExportEnum.StepSet, string> titles = cfg.ExportSql.DicStepSetDisplayTitle;
            Func<uint, object> doc = n => new Dictionary<string, object> { [titles[ExportEnum.StepSet.Chl]] = "25-1-1", [titles[ExportEnum.StepSet.data_no]] = n, [titles[ExportEnum.StepSet.PC_Name]] = "pc" };
            var batch = new List<Tuple<DataProcess.ExportDataInfo, string, string, List<object>>>
            {
                Tuple.Create(new DataProcess.ExportDataInfo { DataType = ExportEnum.ExportDataType.StepSet }, "xtsum_schedule", "replace", new List<object> { doc(3), doc(5) }),
            };
            System.Text.StringBuilder log = new System.Text.StringBuilder();
            process.ExecuteMongoDbTip(batch, ref log);
            Assert.Equal("25-1-1" + ExportEnum.Text(ExportEnum.ExportDataType.StepSet) + "(3~5)", log.ToString());
        }
    }
}
