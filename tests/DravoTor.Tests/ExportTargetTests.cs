using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using MongoDB.Bson;
using Network;
using Xunit;
using static DravoTor.Tests.StandIns;

namespace DravoTor.Tests
{
    /// <summary>
    /// The export (DataProcess, started as the main window starts it) to MongoDB, TDengine and SQL
    /// Server, each against its stand-in (stubs/MongoServer, stubs/TDengine, stubs/SqlServer) and the
    /// BTS server stand-in, all started as processes on free ports. The BTS server stand-in runs a
    /// test on channel 1-1 of a PELVITO device (35 MongoDB, 36 TDengine, 37 SQL Server: 291-293
    /// as the one byte a device number travels in) with steps of a second; the bts63 rows it and
    /// the export make for the device are deleted afterwards.
    /// </summary>
    public class ExportTargetTests
    {
        private const string SvrIP = "127.0.0.1";
        private const string TargetDb = "dravotor_export";

        /// <summary>
        /// The BTS server stand-in with one PELVITO device whose channel 1-1 runs a test of two
        /// cycles: charge, rest, discharge, 1 s each, a record every second.
        /// </summary>
        private static StandIn StartBtsServer(int nPort, ushort nDevId)
        {
            string strDevice = "{ \"Type\": \"PELVITO\", \"Id\": " + nDevId + ", \"Version\": 1, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }";
            string strTest = "{ \"Type\": \"PELVITO\", \"DevId\": " + nDevId + ", \"Unit\": 1, \"Chl\": 1, \"StepName\": \"export.xml\", \"TestName\": \"export " + nDevId + "\", "
                + "\"Creator\": \"ExportTargetTests\", \"Barcode\": \"EXP-" + nDevId + "\", \"Cycles\": 2, \"CapacityAh\": 0.05, \"StartAfter\": 0, \"Steps\": [ "
                + "{ \"Type\": \"CC_Chg\", \"Curr\": 0.5, \"Volt\": 4.2, \"Time\": 1, \"RecordTime\": 1 }, "
                + "{ \"Type\": \"Rest\", \"Time\": 1, \"RecordTime\": 1 }, "
                + "{ \"Type\": \"CC_DChg\", \"Curr\": 0.5, \"Volt\": 3.0, \"Time\": 1, \"RecordTime\": 1 } ] }";
            return StandIns.BtsServer(strDevice, strTest, nPort: nPort);
        }

        /// <summary>
        /// Settings as a fresh program has them, with every part (channel status, device info, step
        /// set, cycle, step, record, log) going to the target database, tables made when missing.
        /// </summary>
        private static SystemConfig ExportSettings(ExportEnum.DataBaseType sqlType, int nPort, string strUser, string strPwd)
        {
            SystemConfig sysConfig = new SystemConfig();
            sysConfig.Init(true);
            ExportSet export = sysConfig.ExportSql;
            export.SqlType = sqlType;
            export.SqlIP = SvrIP;
            export.SqlPort = nPort.ToString();
            export.SqlName = TargetDb;
            export.SqlUser = strUser;
            export.SqlPwd = strPwd;
            export.AutoCreateTable = true;
            export.AutoCreateTableColumn = true;
            export.HasChlStatus = true;
            export.ChlStatusExportType = ExportEnum.ExportType.ExportSql;
            export.HasDevInfo = true;
            export.DevInfoExportType = ExportEnum.ExportType.ExportSql;
            export.HasStepSet = true;
            export.StepSetExportType = ExportEnum.ExportType.ExportSql;
            export.HasCycle = true;
            export.CycleExportType = ExportEnum.ExportType.ExportSql;
            export.HasStep = true;
            export.StepExportType = ExportEnum.ExportType.ExportSql;
            export.HasRecord = true;
            export.RecordExportType = ExportEnum.ExportType.ExportSql;
            export.HasLog = true;
            export.LogExportType = ExportEnum.ExportType.ExportSql;
            return sysConfig;
        }

        /// <summary>
        /// The tables of the channel status, the device info and a test's step set, cycles, steps,
        /// records and log.
        /// </summary>
        private static string[] ExportTables(ExportSet export)
        {
            return new[] { export.ChlStatusTableName, export.DevInfoTableName, export.StepSetTableName, export.CycleTableName,
                export.StepTableName, export.RecordTableName, export.LogTableName };
        }

        /// <summary>
        /// Starts the export as the main window does (StartExportThread, Run on a successful
        /// StartInitFinish) with the client on the BTS server stand-in's port, waits until
        /// each count is above 0, then stops it.
        /// </summary>
        private static void RunExport(SystemConfig sysConfig, int nBtsPort, Func<long>[] counts)
        {
            int nOldPort = OnLineEx.Port;
            OnLineEx.Port = nBtsPort;
            DataProcess dataProcess = null;
            try
            {
                // The export's tips go to the log file only when a text box is set (that needs a
                // display).
                dataProcess = new DataProcess(sysConfig, new OutPut(TipBox(), "ExportTargetTests"), new Common.SysConfigParam(), false);
                int nInit = 0;
                dataProcess.StartInitFinish += (s, e) =>
                {
                    if (s is bool b && b)
                    {
                        dataProcess.Run();
                        nInit = 1;
                    }
                    else
                    {
                        nInit = -1;
                    }
                };
                // The first cycle of the test is done before the export looks at it.
                Thread.Sleep(4000);
                dataProcess.StartExportThread(0);
                Assert.True(WaitFor(() => nInit != 0, 30), "the export's start check does not finish");
                Assert.True(nInit == 1, "the export's start check fails: " + LastLog());
                Assert.True(WaitFor(() => counts.All(c => c() > 0), 30), "rows per table (channel status, device info, step set, cycle, step, record, log): "
                    + string.Join(", ", counts.Select(c => c())) + "; log: " + LastLog());
            }
            finally
            {
                dataProcess?.StopExportThread();
                OnLineEx.Port = nOldPort;
            }
        }

        private static System.Windows.Forms.RichTextBox TipBox()
        {
            try
            {
                return new System.Windows.Forms.RichTextBox();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The end of today's program log (LogData beside the tests), for failure messages.
        /// </summary>
        private static string LastLog()
        {
            try
            {
                string strPath = LogFile.GetInstance().CurrentLogPath;
                using (FileStream stream = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(stream))
                {
                    string[] lines = reader.ReadToEnd().Split('\n');
                    return string.Join("\n", lines.Skip(Math.Max(0, lines.Length - 40)));
                }
            }
            catch (IOException ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// The rows of the device in every bts63 table that has a dev_uid column (the BTS server
        /// stand-in's test and the export's progress).
        /// </summary>
        private static void DeleteRows(ushort nDevId)
        {
            StandIns.DeleteRows(ValueValidate.MakeDevUid((byte)DevType.type.PELVITO, nDevId));
        }

        [Fact]
        public void Export_ToMongoDbStandIn_WritesStatusDevicesAndTheRunningTest()
        {
            const ushort nDevId = 35;
            int nBtsPort = FreePort();
            int nMongoPort = FreePort();
            try
            {
                using (StandIn bts = StartBtsServer(nBtsPort, nDevId))
                using (StandIn mongo = new StandIn("MongoServer", (nPort, strDir) => "--port " + nPort, nMongoPort))
                {
                    SystemConfig sysConfig = ExportSettings(ExportEnum.DataBaseType.MongoDB, nMongoPort, string.Empty, string.Empty);
                    ExportSet export = sysConfig.ExportSql;
                    Func<string, long> count = strTable =>
                    {
                        MongoDbHelper.Port = nMongoPort.ToString();
                        return MongoDbHelper.ExistsTable<BsonDocument>(SvrIP, TargetDb, strTable) ? MongoDbHelper.GetTableCount<BsonDocument>(SvrIP, TargetDb, strTable) : 0;
                    };
                    RunExport(sysConfig, nBtsPort, ExportTables(export).Select(t => (Func<long>)(() => count(t))).ToArray());
                }
            }
            finally
            {
                DeleteRows(nDevId);
            }
        }

        [Fact]
        public void Export_ToTDengineStandIn_WritesStatusDevicesAndTheRunningTest()
        {
            const ushort nDevId = 36;
            int nBtsPort = FreePort();
            int nTaosPort = FreePort();
            try
            {
                using (StandIn bts = StartBtsServer(nBtsPort, nDevId))
                using (StandIn taos = new StandIn("TDengine", (nPort, strDir) => "--port " + nPort + " --user root --password taosdata", nTaosPort))
                {
                    SystemConfig sysConfig = ExportSettings(ExportEnum.DataBaseType.TDengine, nTaosPort, "root", "taosdata");
                    // The rows of a super table, all its sub tables together.
                    Func<string, long> count = strTable => TaosHelper.Execute(SvrIP, "root", "taosdata", nTaosPort.ToString(), TargetDb, "SELECT * FROM `" + strTable + "`")?.Count ?? 0;
                    RunExport(sysConfig, nBtsPort, ExportTables(sysConfig.ExportSql).Select(t => (Func<long>)(() => count(t))).ToArray());
                }
            }
            finally
            {
                DeleteRows(nDevId);
            }
        }

        [Fact]
        public void Export_ToSqlServerStandIn_WritesStatusDevicesAndTheRunningTest()
        {
            const ushort nDevId = 37;
            int nBtsPort = FreePort();
            int nSqlPort = FreePort();
            try
            {
                using (StandIn bts = StartBtsServer(nBtsPort, nDevId))
                using (StandIn sql = new StandIn("SqlServer", (nPort, strDir) => "--port " + nPort + " --db " + TargetDb, nSqlPort))
                {
                    SystemConfig sysConfig = ExportSettings(ExportEnum.DataBaseType.SqlServer, nSqlPort, "sa", "export");
                    Func<string, long> count = strTable => SqlServerHelper.Execute(SvrIP, TargetDb, "sa", "export", nSqlPort, "select * from [" + strTable + "]")?.Count ?? 0;
                    RunExport(sysConfig, nBtsPort, ExportTables(sysConfig.ExportSql).Select(t => (Func<long>)(() => count(t))).ToArray());
                }
            }
            finally
            {
                DeleteRows(nDevId);
            }
        }
    }
}
