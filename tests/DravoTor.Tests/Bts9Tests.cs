/*
 * Runs the 9.x client and the GUID file download against a separate server process, started per
 * test through StandIn with a settings file written into that process's own folder. Each client
 * test saves the static OnLine9.Port, points it at the process's 9.x port and restores it in a
 * finally block, and Download does the same with OnLineEx.Port. Events raised by the client are
 * appended under a lock by the OnLineMsg handler and read back through Last, while WaitFor polls
 * until a condition holds or ten seconds pass. Rows in bts902 for the test devices are deleted by
 * dev_nuid both before and after each client test, so a failed earlier run does not leave rows
 * that the counts would see.
 */
extern alias mysqldata;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using BTS9.Business;
using Common;
using Network;
using Xunit;
using static DravoTor.Tests.StandIns;
using MySqlClient = mysqldata::MySql.Data.MySqlClient;

namespace DravoTor.Tests
{
    /// <summary>
    /// The 9.x client (Network.Client9) against the stand-in's 9.x mode (stubs/BtsServer --bts9), and
    /// the GUID file download (DownloadStepGuidFileManager) against its BTSCS mode, each stand-in a
    /// process on free ports with settings and a GUID folder of its own. Devices 271-279; the bts902
    /// rows a test makes for them are deleted afterwards.
    /// </summary>
    public class Bts9Tests
    {
        /// <summary>
        /// The same address is given to the client and to every MySqlHelper9 call, so the checks
        /// read from the host that the client talks to.
        /// </summary>
        private const string SvrIP = "127.0.0.1";

        /// <summary>
        /// The stand-in in its 9.x mode on free ports (the 9.x one in nPort9), with a GUID folder
        /// (GuidFiles) in its own.
        /// </summary>
        private static StandIn Bts9Server(string strDevices, out int nPort9, string strTempBoxes = "")
        {
            // Two separate free ports are taken: nPort for the server's main port and nPort9Free
            // for its 9.x port.
            int nPort = FreePort();
            int nPort9Free = FreePort();
            // The value is copied into a local because C# does not let a lambda capture an out
            // parameter, and the settings lambda below needs the 9.x port.
            nPort9 = nPort9Free;
            // The lambda receives a port and the process's folder, writes the settings file there,
            // and returns the argument line; the last argument names the main port on 127.0.0.1.
            return new StandIn("BtsServer", (nPort2, strDir) =>
            {
                // The GUID tests later put their .step, .sim and .cnd files into this folder
                // through server.Dir.
                Directory.CreateDirectory(Path.Combine(strDir, "GuidFiles"));
                string strSettings = Path.Combine(strDir, "BtsServer.json");
                // strDevices and strTempBoxes are pasted unquoted into JSON arrays, so callers
                // pass comma-separated JSON objects; the default empty strTempBoxes gives an empty
                // TempBoxes9 array. Both databases use the same server on port 3306 and differ
                // only in schema name, bts63 or bts902.
                File.WriteAllText(strSettings, "{ \"Port\": " + nPort2 + ", \"Port9\": " + nPort9Free + ", "
                    + "\"Database\": { \"Host\": \"127.0.0.1\", \"Port\": 3306, \"User\": \"BtsClient\", \"Password\": \"<mysql-password>\", \"Name\": \"bts63\" }, "
                    + "\"Database9\": { \"Host\": \"127.0.0.1\", \"Port\": 3306, \"User\": \"BtsClient\", \"Password\": \"<mysql-password>\", \"Name\": \"bts902\" }, "
                    + "\"Devices\": [ " + strDevices + " ], \"TempBoxes9\": [ " + strTempBoxes + " ] }");
                return string.Format("--settings \"{0}\" --bts9", strSettings);
            }, nPort, "listening on 127.0.0.1:" + nPort);
        }

        /// <summary>
        /// The lock matches the one the OnLineMsg handler takes when it adds events. LastOrDefault
        /// returns null until an event of that type arrives, which is what the WaitFor conditions
        /// test for.
        /// </summary>
        private static NetEvent Last(List<NetEvent> listEvent, NetEvent.type t)
        {
            lock (listEvent)
            {
                return listEvent.LastOrDefault(p => p.MsgType == t);
            }
        }

        /// <summary>
        /// The 9.x lower machine of a device: 0x90000000 + device type * 0x10000 + device id.
        /// </summary>
        private static uint Nuid(DevType.type devType, ushort sDevID)
        {
            // The three parts occupy separate bits, so OR gives the same result as the sum in the
            // summary: the device type byte is in bits 16-23 and the id in bits 0-15. For id 271
            // (0x010F) the result is 0x90TT010F, where TT is the type's byte value.
            return 0x90000000u | ((uint)(byte)devType << 16) | sDevID;
        }

        /// <summary>
        /// This connection string names the same schema as the Database9 entry in the settings, so
        /// the test reads and deletes the rows that the server writes.
        /// </summary>
        private const string Bts902Conn = "Server=127.0.0.1;Database=bts902;User Id=BtsClient;Password=<mysql-password>;SslMode=None";

        /// <summary>
        /// One DELETE runs for each pair of table and nuid. With two fixed tables, k barcode tables
        /// and two nuids, that is 2 × (2 + k) statements on one open connection.
        /// </summary>
        private static void DeleteRows9(params uint[] nuids)
        {
            using (MySqlClient.MySqlConnection conn = new MySqlClient.MySqlConnection(Bts902Conn))
            {
                conn.Open();
                List<string> tables = new List<string> { "bts902_test", "bts902_step_xml" };
                // The barcode tables are found by their name prefix, so every table with that
                // prefix is cleaned.
                tables.AddRange(MySqlHelper9.GetLikeTableName(SvrIP, "bts902_barcode_h_"));
                foreach (string strTable in tables)
                {
                    foreach (uint nNuid in nuids)
                    {
                        // A table name cannot be a parameter, so it is put in backticks with any
                        // backtick doubled. The nuid is passed as a parameter.
                        using (MySqlClient.MySqlCommand cmd = new MySqlClient.MySqlCommand("DELETE FROM `" + strTable.Replace("`", "``") + "` WHERE dev_nuid = @nuid", conn))
                        {
                            cmd.Parameters.AddWithValue("@nuid", nNuid);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The rows of the channel's barcode in the monthly barcode tables.
        /// </summary>
        private static int BarcodeRows(uint nNuid, int nRealChlID, string strBarcode)
        {
            // COUNT(*) is summed over every barcode table with the prefix. A barcode written once
            // gives 1 no matter how many tables exist, and a duplicate in any table raises the sum
            // to 2 or more.
            return MySqlHelper9.GetLikeTableName(SvrIP, "bts902_barcode_h_").Sum(strTable => Convert.ToInt32(Query(Bts902Conn,
                "SELECT COUNT(*) FROM `" + strTable.Replace("`", "``") + "` WHERE dev_nuid = @p0 AND chl_id = @p1 AND barcode = @p2", nNuid, nRealChlID, strBarcode).Rows[0][0]));
        }

        /// <summary>
        /// A single session on devices 271 and 272 covers login, the channel list, a test start in
        /// two pieces, barcodes, a jump, the chamber, and the stop.
        /// </summary>
        [Fact]
        public void Client9LogsInStartsAndStopsATest()
        {
            uint nNuid = Nuid(DevType.type.Bts4, 271);
            uint nNuid2 = Nuid(DevType.type.Bts8, 272);
            // Device 271 has one unit with channels 1 and 2, each with a Temp aux. Device 272 has
            // two units with one channel each and one Volt aux, which gives the aux counts 2 and 1
            // checked below.
            string strDevices = "{ \"Type\": \"Bts4\", \"Id\": 271, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ], \"Aux\": [ { \"Unit\": 1, \"Chl\": 1, \"AuxId\": 1, \"Kind\": \"Temp\" }, { \"Unit\": 1, \"Chl\": 2, \"AuxId\": 2, \"Kind\": \"Temp\" } ] }, "
                + "{ \"Type\": \"Bts8\", \"Id\": 272, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1 ] }, { \"Id\": 2, \"Channels\": [ 1 ] } ], \"Aux\": [ { \"Unit\": 1, \"Chl\": 1, \"AuxId\": 1, \"Kind\": \"Volt\" } ] }";
            // OnLine9.Port is static and shared, so it is saved here and put back in the finally
            // block whatever the test does.
            int nOldPort = OnLine9.Port;
            try
            {
                DeleteRows9(nNuid, nNuid2);
                // Chamber controller 279 is declared with 3 boxes and 2 areas. The later wait on
                // LookForTempBoxArea(279, 3) expecting two areas depends on these numbers.
                using (StandIn server = Bts9Server(strDevices, out int nPort9, "{ \"Nuid\": 279, \"Name\": \"TB-279\", \"Boxes\": 3, \"Areas\": 2 }"))
                {
                    // The port is set before the Client9 is built. The test makes no separate
                    // connect call and goes straight to waiting for svrOnline.
                    OnLine9.Port = nPort9;
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client9 client = new Client9(SvrIP, null, "10.0.0"))
                    {
                        // The handler locks the list because the test thread reads it at the same
                        // time through Last and Count.
                        client.OnLineMsg += e =>
                        {
                            lock (listEvent)
                            {
                                listEvent.Add(e);
                            }
                        };
                        // server.Text is added to the failure message so that the server's output
                        // shows up when the login never comes.
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.svrOnline) != null, 10), "no svrOnline: " + server.Text);
                        Assert.Equal("9.1.5.20240601", client.SvrVerStr);
                        // The ordinal sort makes the joined string independent of the order in
                        // which the client lists its channels.
                        Func<string> chls = () => string.Join(" ", client.LookForAllChls()
                            .Select(p => string.Format("{0}-{1}-{2}", p.DevID, p.UnitID, p.ChlID)).OrderBy(p => p, StringComparer.Ordinal));
                        Assert.True(WaitFor(() => chls() == "271-1-1 271-1-2 272-1-1 272-2-2", 10), "channels: " + chls());
                        Assert.Equal(new ushort[] { 271, 272 }, client.LookForAllDev().Select(p => p.DevID).ToArray());
                        Assert.Equal(2, client.LookForAuxChls(nNuid).Count);
                        Assert.Equal(1, client.LookForAuxChls(nNuid2).Count);

                        // The channel is looked up with type_virPwr, while its Zwj nuid is built
                        // from Bts4, and the two are asserted to match.
                        Channel chl = client.LookForChl(DevType.type.type_virPwr, 271, 1, 1);
                        Assert.Equal(nNuid, chl.Zwj.Nuid);
                        // The work type is checked only after real-time data has arrived, because
                        // before that WorkStatus is null.
                        Assert.True(WaitFor(() => chl.WorkStatus != null, 10), "no real-time data");
                        Assert.Equal(WorkType.type.WT_STOP, chl.WorkTypee);

                        // The start: the program in pieces, then the start; the channel works and
                        // bts902 has the test, its program and its barcode.
                        Step9 step = new Step9 { TestName = "Bts9Tests", StepName = "j.njob", Creator = "J", StartStepID = 1 };
                        // A 70000-byte piece and a 3-byte piece are sent. Two SetStep9 answers are
                        // expected for them, and bts902 must return both lengths unchanged.
                        step.ListStep.Add(Enumerable.Repeat((byte)1, 70000).ToArray());
                        step.ListStep.Add(new byte[] { 2, 2, 2 });
                        // The barcode is set before StartTest so that it is stored with the new
                        // test.
                        chl.Barcode = "J-271-1";
                        client.StartTest(step, new List<Channel> { chl });
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.Start9) != null, 10), "no start answer: " + server.Text);
                        // A Result of 0 counts as success here and in the rest of the file, and a
                        // refusal is seen as a nonzero Result.
                        Assert.Equal(0u, Last(listEvent, NetEvent.type.Start9).Result);
                        Assert.Equal(2, listEvent.Count(p => p.MsgType == NetEvent.type.SetStep9));
                        Assert.True(WaitFor(() => chl.WorkTypee == WorkType.type.WT_CHG, 10), "the channel does not work");
                        // GetCurrTestID returns 0 once the test has stopped, as asserted after
                        // SendStop, so a nonzero value here means a test is running.
                        uint nTestID = MySqlHelper9.GetCurrTestID(SvrIP, nNuid, 1);
                        Assert.NotEqual(0u, nTestID);
                        Assert.Equal(nTestID, chl.RtTestID);
                        StepImageTestInfo info = MySqlHelper9.GetStepImageTestInfo(SvrIP, nNuid, 1, nTestID);
                        Assert.Equal("Bts9Tests", info.Step.TestName);
                        Assert.Equal(new[] { 70000, 3 }, info.Step.ListStep.Select(p => p.Length).ToArray());
                        Assert.Equal("J-271-1", MySqlHelper9.GetBarcode(chl, nTestID));
                        Assert.Equal("Bts9Tests", MySqlHelper9.GetXmlInfoFromSql(SvrIP, (byte)DevType.type.type_virPwr, 1, 1, nNuid, nTestID).GetStep9().TestName);

                        // New barcodes of two channels in one call go in one packet: each recorded once.
                        Channel chl2 = client.LookForChl(DevType.type.type_virPwr, 271, 1, 2);
                        // Both BarcodeDefine entries go into a single call. The first channel's
                        // new barcode must then appear in exactly one barcode row.
                        client.StartRestBarcode(new List<Channel> { chl, chl2 }, new List<BarcodeDefine>
                        {
                            new BarcodeDefine { DevType = (byte)chl.DevType, DevID = 271, UnitID = 1, ChlID = 1, Barcode = "J-271-1b" },
                            new BarcodeDefine { DevType = (byte)chl2.DevType, DevID = 271, UnitID = 1, ChlID = 2, Barcode = "J-271-2b" },
                        });
                        Assert.True(WaitFor(() => MySqlHelper9.GetBarcode(chl2, 0) == "J-271-2b", 10), "no barcode of the second channel");
                        Assert.Equal(1, BarcodeRows(nNuid, 1, "J-271-1b"));

                        // A jump, and the upload check (a working channel is still writing).
                        client.SendJump(new List<Channel> { chl }, new List<int> { 2 });
                        Assert.True(WaitFor(() => chl.StepID == 2, 10), "no jump");
                        // The private method is found by name through reflection, so renaming
                        // AsyncCheckChlUploadDF makes GetMethod return null and the test fail. Its
                        // Task result is false while the channel still has data uploading.
                        MethodInfo check = typeof(Client9).GetMethod("AsyncCheckChlUploadDF", BindingFlags.NonPublic | BindingFlags.Instance);
                        Assert.False(((Task<bool>)check.Invoke(client, null)).Result);
                        Assert.True(chl.IsUploadingDF);

                        // The chamber: list, rename, bind the channel to area 1 of chamber 3 (the area
                        // held stays the client's through the list that follows), set and run the area.
                        client.SendGetTempBoxCtrlList();
                        Assert.True(WaitFor(() => client.LookForTempBoxArea(279, 3).Count == 2, 10), "no chamber");
                        // The area object is fetched before the rename and the bind and then
                        // checked directly. The client must update this same instance when the
                        // list comes back, not replace it.
                        TempBoxArea area = client.LookForTempBoxArea(279, 3, 1);
                        client.SendSetTempBoxCtrlName(279, "CK-Chamber-36");
                        client.SendChlBindTempBox(new List<Channel> { chl }, 279, 3, 1);
                        Assert.True(WaitFor(() => area.BindChannels.Contains(chl), 10), "not bound");
                        Assert.Equal("CK-Chamber-36", client.LookForTempBoxController(279).Name);
                        // The area is set to 40 and 60, and only the 40 is checked, as
                        // CtrlTemperature.
                        client.SendSetTempBoxCmd(279, 3, 1, 40, 60);
                        client.SendTempBoxOperationCmd(279, 3, 1, (TempBoxEnum.TempBoxMsgMode)1);
                        Assert.True(WaitFor(() => area.CtrlTemperature == 40 && (byte)area.RunState == 1, 10), "the area is not set");
                        // An area list naming a channel the client does not have binds only the known one.
                        List<TempBoxArea> areas = new List<TempBoxArea>();
                        PackTempBoxBindChl bound = new PackTempBoxBindChl { Nuid = 279, TempBoxIndex = 3, AreaID = 1 };
                        bound.ListBindChl.Add(new PackBindChl { ZwjNuid = nNuid, DevID = 271, UnitID = 1, RealChlID = 1 });
                        bound.ListBindChl.Add(new PackBindChl { ZwjNuid = nNuid, DevID = 271, UnitID = 1, RealChlID = 9 });
                        typeof(Client9).GetMethod("UpdateTempBoxAreaList", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(client, new object[] { new List<PackTempBoxBindChl> { bound }, areas, 1, 3, 279 });
                        Assert.Equal(new[] { chl }, areas[0].BindChannels);
                        // FileShare.ReadWrite lets the log be read while the logger still has it
                        // open for writing.
                        using (StreamReader reader = new StreamReader(new FileStream(LogFile.GetInstance().CurrentLogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        {
                            // The log must contain no line that marks a command from this server's
                            // 9.x address as unrecognized.
                            Assert.DoesNotContain("[" + SvrIP + ":" + nPort9 + "] 不识别命令", reader.ReadToEnd());
                        }

                        // The stop: the channel stops, the test ends in bts902.
                        client.SendStop(new List<Channel> { chl }, false);
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.Stop9) != null, 10), "no stop answer");
                        Assert.Equal(0u, Last(listEvent, NetEvent.type.Stop9).Result);
                        Assert.True(WaitFor(() => chl.WorkTypee == WorkType.type.WT_STOP, 10), "the channel still works");
                        // After the stop, bts902 has no running test for the channel, and the
                        // earlier test has a nonzero end_time.
                        Assert.Equal(0u, MySqlHelper9.GetCurrTestID(SvrIP, nNuid, 1));
                        Assert.NotEqual(0ul, MySqlHelper9.GetStartInfo(SvrIP, nNuid, 1, nTestID).end_time);

                        // Client9's own tables are made in bts902.
                        Assert.True(MySqlHelper9.ExistTableSchema(SvrIP, "usergroup"));
                        Assert.True(MySqlHelper9.ExistTableSchema(SvrIP, "userinfo"));
                        // "not served" in the server's output would mean it received a command it
                        // did not answer.
                        Assert.DoesNotContain("not served", server.Text);
                    }
                }
            }
            finally
            {
                OnLine9.Port = nOldPort;
                // The rows are deleted again after the run so that the other tests and later runs
                // start without them.
                DeleteRows9(nNuid, nNuid2);
            }
        }

        /// <summary>
        /// Devices 275 and 276 are used for a barcode change, alarm clear, aux map, disable and
        /// reset, refused continue, and moving a stopped test to another device.
        /// </summary>
        [Fact]
        public void Client9MovesATestAndRefusesWhatTheChannelsDoNotAllow()
        {
            uint nNuid = Nuid(DevType.type.Bts4, 275);
            uint nNuid2 = Nuid(DevType.type.Bts4, 276);
            string strDevices = "{ \"Type\": \"Bts4\", \"Id\": 275, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] } ] }, "
                + "{ \"Type\": \"Bts4\", \"Id\": 276, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1 ] } ] }";
            int nOldPort = OnLine9.Port;
            try
            {
                DeleteRows9(nNuid, nNuid2);
                using (StandIn server = Bts9Server(strDevices, out int nPort9))
                {
                    OnLine9.Port = nPort9;
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client9 client = new Client9(SvrIP, null, "10.0.0"))
                    {
                        client.OnLineMsg += e =>
                        {
                            lock (listEvent)
                            {
                                listEvent.Add(e);
                            }
                        };
                        // The wait is for all three channels to exist and to have real-time data,
                        // so the work-type checks below have data to compare.
                        Assert.True(WaitFor(() => client.LookForAllChls().Count == 3 && client.LookForAllChls().All(p => p.WorkStatus != null), 10), "no channels: " + server.Text);
                        Channel source = client.LookForChl(DevType.type.type_virPwr, 275, 1, 1);
                        Channel other = client.LookForChl(DevType.type.type_virPwr, 275, 1, 2);
                        Channel target = client.LookForChl(DevType.type.type_virPwr, 276, 1, 1);
                        Step9 step = new Step9 { TestName = "Bts9Move", StepName = "m.njob", StartStepID = 1 };
                        step.ListStep.Add(new byte[] { 1, 2, 3 });
                        step.ListStep.Add(new byte[] { 4, 5, 6 });
                        source.Barcode = "J-275-1";
                        client.StartTest(step, new List<Channel> { source });
                        Assert.True(WaitFor(() => source.WorkTypee == WorkType.type.WT_CHG, 10), "no start: " + server.Text);

                        // A new barcode for the running test, an alarm cleared, an aux map set.
                        client.StartRestBarcode(new List<Channel> { source }, new List<BarcodeDefine>
                        {
                            new BarcodeDefine { DevType = (byte)source.DevType, DevID = source.DevID, UnitID = source.UnitID, ChlID = source.ChlID, Barcode = "J-275-1b" },
                        });
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.RestBarcode9) != null, 10), "no barcode answer");
                        // The current test ID is read at this moment, so the new barcode must
                        // belong to the running test.
                        Assert.Equal("J-275-1b", MySqlHelper9.GetBarcode(source, MySqlHelper9.GetCurrTestID(SvrIP, nNuid, 1)));
                        client.SendGetAlarm(DevType.type.type_virPwr, 275, false, new List<Channel> { source });
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.ClearAlarm9) != null, 10), "no alarm answer");
                        Assert.Equal(0u, Last(listEvent, NetEvent.type.ClearAlarm9).Result);
                        // The map entry sets only MidNuid_Main. A Result of 0 in the updateChlMap
                        // answer is all that is checked.
                        client.SendSetAuxChlMap(new List<AuxChlMap> { new AuxChlMap { MidNuid_Main = nNuid } });
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.updateChlMap) != null, 10), "no aux map answer");
                        Assert.Equal(0u, Last(listEvent, NetEvent.type.updateChlMap).Result);

                        // A disabled channel refuses a start until it is reset.
                        client.SendSetChlDisable(new List<Channel> { other });
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.SetChlStatus9) != null, 10), "no disable answer");
                        client.StartTest(step, new List<Channel> { other });
                        // The refusal shows up as a SetStep9 answer with a nonzero Result, not as
                        // a Start9 event.
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.SetStep9) != null && Last(listEvent, NetEvent.type.SetStep9).Result != 0, 10), "the start is not refused");
                        client.SendResetChlStatus(new List<Channel> { other });
                        // No answer to the reset is waited for, so the 500 ms pause is the only
                        // gap between the reset and the next start.
                        Thread.Sleep(500);
                        client.StartTest(step, new List<Channel> { other });
                        Assert.True(WaitFor(() => other.WorkTypee == WorkType.type.WT_CHG, 10), "no start after the reset: " + server.Text);

                        // The stop; a continue of the stopped test is refused; the test moves to 276.
                        client.SendStop(new List<Channel> { source, other }, false);
                        Assert.True(WaitFor(() => source.WorkTypee == WorkType.type.WT_STOP && other.WorkTypee == WorkType.type.WT_STOP, 10), "no stop");
                        client.SendContinue(new List<Channel> { source });
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.Continue9) != null, 10), "no continue answer");
                        // Continue on the stopped test must come back with a nonzero Result.
                        Assert.NotEqual(0u, Last(listEvent, NetEvent.type.Continue9).Result);
                        // The move runs only after both channels have stopped. Device 276 then
                        // gets a new current test that keeps the name Bts9Move and the barcode
                        // J-275-1b.
                        client.SendMoveChl(source, target);
                        Assert.True(WaitFor(() => Last(listEvent, NetEvent.type.ChlMove9) != null, 10), "no move answer: " + server.Text);
                        Assert.Equal(0u, Last(listEvent, NetEvent.type.ChlMove9).Result);
                        Assert.True(WaitFor(() => target.WorkTypee == WorkType.type.WT_CHG, 10), "the moved test does not run");
                        uint nMoved = MySqlHelper9.GetCurrTestID(SvrIP, nNuid2, 1);
                        Assert.NotEqual(0u, nMoved);
                        Assert.Equal("Bts9Move", MySqlHelper9.GetStepImageTestInfo(SvrIP, nNuid2, 1, nMoved).Step.TestName);
                        Assert.Equal("J-275-1b", MySqlHelper9.GetBarcode(target, nMoved));
                        // The moved test is stopped through a whole-device stop on 276, not
                        // through the channel.
                        client.SendStopAll(DevType.type.type_virPwr, 276, false);
                        Assert.True(WaitFor(() => target.WorkTypee == WorkType.type.WT_STOP, 10), "no stop of the moved test");
                        Assert.DoesNotContain("not served", server.Text);
                    }
                }
            }
            finally
            {
                // OnLine9.Port is restored, and the rows of both devices are deleted, whether or
                // not the asserts passed.
                OnLine9.Port = nOldPort;
                DeleteRows9(nNuid, nNuid2);
            }
        }

        /// <summary>
        /// Collects the finish of a download.
        /// </summary>
        private static bool Download(Step step, Channel chl, int nPort)
        {
            // OnLineEx.Port is static, so it is swapped for the given port only for this call and
            // restored in the finally block.
            int nOldPort = OnLineEx.Port;
            OnLineEx.Port = nPort;
            try
            {
                using (DownloadStepGuidFileManager manager = new DownloadStepGuidFileManager(step, chl, null, 1))
                {
                    ManualResetEvent finished = new ManualResetEvent(false);
                    // The event only signals. The result also needs IsDownloadFinish, so a finish
                    // event with the flag still false counts as false.
                    manager.DownloadFinish += (s, e) => finished.Set();
                    manager.RunDownLoadStepCnd();
                    // The wait lasts at most 20000 ms. A timeout returns false without reading the
                    // flag, and the manager is disposed in either case.
                    return finished.WaitOne(20000) && manager.IsDownloadFinish;
                }
            }
            finally
            {
                OnLineEx.Port = nOldPort;
            }
        }

        /// <summary>
        /// The files are named with the GUID in "N" format (32 hex digits without hyphens) plus an
        /// extension for the kind: .step for an expression, .sim for simulation data, .cnd for
        /// conditions.
        /// </summary>
        [Fact]
        public void StepGuidFilesAreDownloadedAndDecoded()
        {
            // The 9.x port is discarded because the download uses only the main port, server.Port.
            using (StandIn server = Bts9Server("{ \"Type\": \"Bts4\", \"Id\": 273, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1 ] } ] }", out _))
            {
                Guid expression = Guid.NewGuid();
                Guid sim = Guid.NewGuid();
                // The expression is followed by three zero bytes. The asserts expect Expression
                // without them, so the zeros are removed during decoding.
                File.WriteAllBytes(Path.Combine(server.Dir, "GuidFiles", expression.ToString("N") + ".step"), System.Text.Encoding.UTF8.GetBytes("Volt>4.1\0\0\0"));
                // Each line holds a time and a value, and they are read back as the tuples (0,
                // 1500), (1000, -2500) and (2000, 0).
                File.WriteAllLines(Path.Combine(server.Dir, "GuidFiles", sim.ToString("N") + ".sim"), new[] { "0 1500", "1000 -2500", "2000 0" });
                // A condition file of 130 time conditions, more than one chunk.
                Guid conditions = Guid.NewGuid();
                // Each record is CndLength bytes long. Only the first byte of each is set, to the
                // Time type, and the rest stay zero.
                byte[] cndFile = new byte[130 * ConditionStep.CndLength];
                for (int i = 0; i < 130; i++)
                {
                    cndFile[i * ConditionStep.CndLength] = (byte)ConditionStep.type.Time;
                }
                File.WriteAllBytes(Path.Combine(server.Dir, "GuidFiles", conditions.ToString("N") + ".cnd"), cndFile);

                Step step = new Step();
                StepItem jump = new StepItem { StepID = 1, StepTypee = StepType.type.CC_Chg };
                ConditionStep cnd = new ConditionStep { ConditionType = ConditionStep.type.Jump, GUID = expression };
                jump.Limit.ListCondition.Add(cnd);
                // The StepValidateWait condition carries only the GUID of the condition file. Its
                // records are filled in by the download.
                jump.Limit.ListCondition.Add(new ConditionStep { ConditionType = ConditionStep.type.StepValidateWait, GUID = conditions });
                StepItem simItem = new StepItem { StepID = 2, StepTypee = StepType.type.Sim };
                simItem.Limit.simStep = new SimStepParam { GUID = sim };
                step.ListStep.Add(jump);
                step.ListStep.Add(simItem);
                // The channel is built directly and is not taken from a client. Only its address
                // and ids are used by the download.
                Channel chl = new Channel { SvrIP = SvrIP, DevType = DevType.type.Bts4, DevID = 273, UnitID = 1, ChlID = 1, RealChlID = 1 };

                Assert.True(Download(step, chl, server.Port), "no finish: " + server.Text);
                Assert.Equal("Volt>4.1", cnd.Expression);
                Assert.Equal("Volt>4.1", cnd.ExpressionName);
                Assert.Equal(new[] { Tuple.Create(0d, 1500d), Tuple.Create(1000d, -2500d), Tuple.Create(2000d, 0d) }, simItem.Limit.simStep.ListSimData.ToArray());
                // The simulation data is marked as coming from the server after the download.
                Assert.Equal(SimStepParam.ResourceType.server, simItem.Limit.simStep.ResourceTypee);

                // A second run takes the whole condition file from the cache.
                Step cached = new Step();
                cached.ListStep.Add(new StepItem { StepID = 1, StepTypee = StepType.type.CC_Chg });
                cached.ListStep[0].Limit.ListCondition.Add(new ConditionStep { ConditionType = ConditionStep.type.StepValidateWait, GUID = conditions });
                Assert.True(Download(cached, chl, server.Port), "no finish from the cache");
                // Only conditions of type Time are counted, so the StepValidateWait entry in the
                // list does not change the expected 130.
                Assert.Equal(130, cached.ListStep[0].Limit.ListCondition.Count(p => p.ConditionType == ConditionStep.type.Time));
            }
        }

        [Fact]
        public void MissingGuidFileEndsInTheFailurePath()
        {
            using (StandIn server = Bts9Server("{ \"Type\": \"Bts4\", \"Id\": 274, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1 ] } ] }", out _))
            {
                // A fresh GUID has no file in GuidFiles, so the server finds nothing for it.
                Guid missing = Guid.NewGuid();
                Step step = new Step();
                StepItem jump = new StepItem { StepID = 1, StepTypee = StepType.type.CC_Chg };
                ConditionStep cnd = new ConditionStep { ConditionType = ConditionStep.type.Jump, GUID = missing };
                jump.Limit.ListCondition.Add(cnd);
                step.ListStep.Add(jump);
                Channel chl = new Channel { SvrIP = SvrIP, DevType = DevType.type.Bts4, DevID = 274, UnitID = 1, ChlID = 1, RealChlID = 1 };

                // The download still finishes, with the event raised and IsDownloadFinish true,
                // and the expression stays empty.
                Assert.True(Download(step, chl, server.Port), "no finish: " + server.Text);
                Assert.Equal(string.Empty, cnd.Expression);
                // The expected message uses the GUID's default format with hyphens, while the
                // files on disk are named in "N" format.
                Assert.True(server.Has("no file of GUID " + missing), server.Text);
            }
        }
    }
}
