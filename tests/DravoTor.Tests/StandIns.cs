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
using Common;
using Network;
using Xunit;
using MySqlClient = mysqldata::MySql.Data.MySqlClient;

namespace DravoTor.Tests
{
    /// <summary>
    /// A stand-in program (stubs/NAME: BtsServer, MongoServer, TDengine, SqlServer, WebInterface) as a
    /// process in a folder of its own, what it prints collected; stopped by the end of its input.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly Process _process;
        private readonly List<string> _output = new List<string>();
        public readonly string Dir;

        public int Port { get; }

        /// <summary>
        /// Starts stubs/strName/bin/Debug/net48/strName.exe with the arguments args(port, folder) gives
        /// (it may write settings in the folder) and waits until it prints strReady.
        /// </summary>
        public StandIn(string strName, Func<int, string, string> args, int nPort = 0, string strReady = "listening on")
        {
            Port = nPort > 0 ? nPort : StandIns.FreePort();
            Dir = Path.Combine(Path.GetTempPath(), strName + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            string strExe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "..", "..", "..", "..", "..", "stubs", strName, "bin", "Debug", "net48", strName + ".exe"));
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
            Assert.True(StandIns.WaitFor(() => Has(strReady), 20), strName + " does not listen: " + Text);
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

        public bool Has(string strPart)
        {
            lock (_output)
            {
                return _output.Any(p => p.Contains(strPart));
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

        /// <summary>
        /// Stops the stand-in as its usage says: a line (the web interface stand-in waits for one),
        /// then the end of its standard input.
        /// </summary>
        public void Stop()
        {
            if (_process.HasExited)
            {
                return;
            }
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

        public void Dispose()
        {
            Stop();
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
    /// What the tests against the stand-ins share: the BTS server stand-in, free ports, waiting, a
    /// client that records its events, and deleting a device's bts63 rows.
    /// </summary>
    internal static class StandIns
    {
        private const string SvrIP = "127.0.0.1";

        /// <summary>
        /// The BTS server stand-in (stubs/BtsServer) on nPort (a free one if 0) with the devices and
        /// tests given (JSON objects, comma separated), writing to bts63 unless bDatabase is false.
        /// </summary>
        internal static StandIn BtsServer(string strDevices, string strTests = "", string strVersion = "ver1888", int nPort = 0, bool bDatabase = true)
        {
            return new StandIn("BtsServer", (nPort2, strDir) =>
            {
                string strSettings = Path.Combine(strDir, "BtsServer.json");
                File.WriteAllText(strSettings, "{ \"Port\": " + nPort2 + ", \"ServerVersion\": \"" + strVersion + "\", "
                    + "\"ServerVersionText\": \"BtsServer stand-in(2024.6.1)\", "
                    + (bDatabase ? "\"Database\": { \"Host\": \"127.0.0.1\", \"Port\": 3306, \"User\": \"BtsClient\", \"Password\": \"<mysql-password>\", \"Name\": \"bts63\" }, " : string.Empty)
                    + "\"DataDir\": \"NdcData\", \"Devices\": [ " + strDevices + " ], \"Tests\": [ " + strTests + " ] }");
                return string.Format("--port {0} --settings \"{1}\"", nPort2, strSettings);
            }, nPort);
        }

        internal static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return nPort;
        }

        internal static bool WaitFor(Func<bool> done, int nSeconds)
        {
            DateTime end = DateTime.Now.AddSeconds(nSeconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// A client on the port (with bPlus it lists every device type at once, the Plus devices
        /// too), and the events it sent to its parent.
        /// </summary>
        internal static Client Connect(int nPort, List<NetEvent> listEvent, bool bPlus)
        {
            int nOldPort = OnLineEx.Port;
            OnLineEx.Port = nPort;
            try
            {
                Client client = new Client(SvrIP, null);
                client.AllowUndefinedDev = bPlus;
                client.OnLineMsg += e =>
                {
                    lock (listEvent)
                    {
                        listEvent.Add(e);
                    }
                };
                return client;
            }
            finally
            {
                OnLineEx.Port = nOldPort;
            }
        }

        /// <summary>
        /// A client logged in to the stand-in, returned once done tells the devices' channels are read.
        /// </summary>
        internal static Client Connect(StandIn server, List<NetEvent> listEvent, bool bPlus, Func<Client, bool> done)
        {
            Client client = Connect(server.Port, listEvent, bPlus);
            Assert.True(WaitFor(() => Events(listEvent, NetEvent.type.GetSvrVersion).Count > 0, 10), "no login: " + server.Text);
            Assert.True(WaitFor(() => done(client), 20), server.Text + "channels: "
                + string.Join(" ", client.LookForAllChls().Select(p => string.Format("{0}-{1}-{2}-{3}", p.DevType, p.DevID, p.UnitID, p.ChlID))));
            return client;
        }

        internal static List<NetEvent> Events(List<NetEvent> listEvent, NetEvent.type t)
        {
            lock (listEvent)
            {
                return listEvent.Where(p => p.MsgType == t).ToList();
            }
        }

        /// <summary>
        /// The first event of the type after nSkip of them, waited for.
        /// </summary>
        internal static NetEvent Wait(List<NetEvent> listEvent, NetEvent.type t, int nSkip = 0)
        {
            Assert.True(WaitFor(() => Events(listEvent, t).Count > nSkip, 10), "no " + t);
            return Events(listEvent, t)[nSkip];
        }

        /// <summary>
        /// The rows a query gives, its values @p0, @p1, ... the args.
        /// </summary>
        internal static DataTable Query(string strConn, string strSql, params object[] args)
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

        /// <summary>
        /// The rows of a bts63 table for a device (its dev_uid, or the column strColumn).
        /// </summary>
        internal static int Rows(string strTable, uint uiDevUid, string strColumn = "dev_uid")
        {
            string strConn = string.Format("Server={0};Database=bts63;User Id={1};Password={2};SslMode=None", SvrIP, MySqlHelper.UserName, MySqlHelper.Pwd);
            return Convert.ToInt32(Query(strConn, string.Format("SELECT COUNT(*) FROM `{0}` WHERE `{1}` = @p0", strTable, strColumn), uiDevUid).Rows[0][0]);
        }

        /// <summary>
        /// The rows of the device in every bts63 table that has a dev_uid column.
        /// </summary>
        internal static void DeleteRows(uint uiDevUid)
        {
            DataView tables = MySqlHelper.Execute(SvrIP, "SELECT table_name FROM information_schema.columns WHERE table_schema = 'bts63' AND column_name = 'dev_uid'");
            if (tables == null)
            {
                return;
            }
            string strConn = string.Format("Server={0};Database=bts63;User Id={1};Password={2};SslMode=None", SvrIP, MySqlHelper.UserName, MySqlHelper.Pwd);
            using (MySqlClient.MySqlConnection conn = new MySqlClient.MySqlConnection(strConn))
            {
                conn.Open();
                foreach (DataRowView row in tables)
                {
                    MySqlClient.MySqlCommand cmd = new MySqlClient.MySqlCommand(string.Format("DELETE FROM `{0}` WHERE dev_uid = @uid", row[0]), conn);
                    cmd.Parameters.AddWithValue("@uid", uiDevUid);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
