extern alias mysqldata;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Common;
using Network;
using Xunit;
using MySqlClient = mysqldata::MySql.Data.MySqlClient;

namespace DravoTor.Tests
{
    /// <summary>
    /// The export (DataProcess) as the main window joins it: made with the settings, started with
    /// StartExportThread, then Run() or RunHisData() when StartInitFinish reports success. It runs
    /// against the BTS server stand-in (a process on a free port with a PELVITO device of its own:
    /// this file's ids 281-289 less 256, 25-33, as a device number is one byte on the wire), MariaDB (bts63, and the target database `report` of 001_Common/sql/report.sql
    /// with account report/report) and the web interface stand-in. Each test's target tables have a
    /// name of their own and are dropped afterwards; the bts63 rows of its device are deleted.
    /// </summary>
    public class ExportTests
    {
        private const string SvrIP = "127.0.0.1";
        private const string TargetDb = "report";

        private static string RepoPath(params string[] parts)
        {
            return Path.GetFullPath(Path.Combine(new[] { AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".." }.Concat(parts).ToArray()));
        }

        /// <summary>
        /// A stand-in program (BtsServer or WebInterface) as a process; what it prints collected.
        /// </summary>
        private sealed class StandIn : IDisposable
        {
            private readonly Process _process;
            private readonly List<string> _output = new List<string>();
            public readonly string Dir;
            public int Port { get; }

            public StandIn(string strExe, Func<int, string, string> args, string strReady)
            {
                Port = FreePort();
                Dir = Path.Combine(Path.GetTempPath(), "ExportTests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Dir);
                Assert.True(File.Exists(strExe), strExe + " is not built");
                bool bMono = Type.GetType("Mono.Runtime") != null;
                string strArgs = args(Port, Dir);
                _process = new Process
                {
                    StartInfo = new ProcessStartInfo(bMono ? "mono" : strExe, bMono ? "\"" + strExe + "\" " + strArgs : strArgs)
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        WorkingDirectory = Dir,
                    },
                };
                _process.OutputDataReceived += (s, e) => Add(e.Data);
                _process.ErrorDataReceived += (s, e) => Add(e.Data);
                _process.Start();
                _process.BeginOutputReadLine();
                _process.BeginErrorReadLine();
                Assert.True(WaitFor(() => Text.Contains(strReady), 20), "the stand-in does not listen: " + Text);
            }

            private void Add(string strLine)
            {
                if (strLine != null)
                {
                    lock (_output)
                    {
                        _output.Add(strLine);
                    }
                }
            }

            public string Text
            {
                get
                {
                    lock (_output)
                    {
                        return string.Join(Environment.NewLine, _output);
                    }
                }
            }

            public void Dispose()
            {
                if (!_process.HasExited)
                {
                    try
                    {
                        _process.StandardInput.WriteLine();
                        _process.StandardInput.Close();
                    }
                    catch (IOException)
                    {
                    }
                    if (!_process.WaitForExit(10000))
                    {
                        _process.Kill();
                        _process.WaitForExit(5000);
                    }
                }
                _process.Dispose();
                try
                {
                    Directory.Delete(Dir, true);
                }
                catch (IOException)
                {
                }
            }
        }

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
            return new StandIn(RepoPath("stubs", "BtsServer", "bin", "Debug", "net48", "BtsServer.exe"), (nPort, strDir) =>
            {
                string strSettings = Path.Combine(strDir, "BtsServer.json");
                File.WriteAllText(strSettings, "{ \"Port\": " + nPort + ", \"ServerVersion\": \"ver1888\", "
                    + "\"ServerVersionText\": \"BtsServer stand-in(2024.6.1)\", "
                    + "\"Database\": { \"Host\": \"127.0.0.1\", \"Port\": 3306, \"User\": \"BtsClient\", \"Password\": \"<mysql-password>\", \"Name\": \"bts63\" }, "
                    + "\"DataDir\": \"NdcData\", \"Devices\": [ " + strDevice + " ], \"Tests\": [ " + strTest + " ] }");
                return string.Format("--port {0} --settings \"{1}\"", nPort, strSettings);
            }, "listening on");
        }

        /// <summary>
        /// The web interface stand-in; the bodies it receives are kept in its folder.
        /// </summary>
        private static StandIn WebInterface()
        {
            return new StandIn(RepoPath("stubs", "WebInterface", "bin", "Debug", "net48", "WebInterface.exe"),
                (nPort, strDir) => string.Format("{0} \"{1}\"", nPort, Path.Combine(strDir, "received")), "listening on");
        }

        private static List<string> Received(StandIn web)
        {
            string strDir = Path.Combine(web.Dir, "received");
            return Directory.Exists(strDir)
                ? Directory.GetFiles(strDir).OrderBy(p => p, StringComparer.Ordinal).Select(File.ReadAllText).ToList()
                : new List<string>();
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return nPort;
        }

        private static bool WaitFor(Func<bool> done, int nSeconds)
        {
            DateTime end = DateTime.Now.AddSeconds(nSeconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(100);
            }
            return true;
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
            // Status ("Status") has no value in DataProcess.GetChlStatusValue, so a row with it has
            // one value less than columns and MySQL refuses it: it is left out.
            set.ListChlStatus.Remove(ExportEnum.ChlStatus.Status);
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

        private static DataTable Query(string strConn, string strSql, params object[] args)
        {
            using (MySqlClient.MySqlConnection conn = new MySqlClient.MySqlConnection(strConn))
            {
                conn.Open();
                MySqlClient.MySqlCommand cmd = new MySqlClient.MySqlCommand(strSql, conn);
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                DataTable table = new DataTable();
                new MySqlClient.MySqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }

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

        [Fact]
        public void RunningTest_LandsInTheMySqlTarget()
        {
            const string strPrefix = "xt25_";
            const ushort nDevId = 25;
            Clean(strPrefix, nDevId);
            try
            {
                using (StandIn server = BtsServer(nDevId))
                using (Export export = new Export(Settings(strPrefix), server.Port))
                {
                    export.WaitStarted();
                    Assert.True(WaitFor(() => Count(strPrefix + "record") >= 10 && Count(strPrefix + "cycle") >= 2, 40),
                        "tables: " + string.Join(", ", TargetTables(strPrefix).Select(t => t + " " + Count(t))) + Environment.NewLine + server.Text);
                    foreach (string strTable in new[] { "channel_status", "devinfo", "schedule", "step", "log" })
                    {
                        Assert.True(Count(strPrefix + strTable) > 0, strTable + " empty; tables: " + string.Join(", ", TargetTables(strPrefix).Select(t => t + " " + Count(t))));
                    }
                }
            }
            finally
            {
                Clean(strPrefix, nDevId);
            }
        }
    }
}
