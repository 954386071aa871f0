/*
 * Tests for the settings and report-API layer: saving and reloading the settings file, checking
 * export database settings, and driving the HTTP report API in-process. The API test starts the
 * listener on a free loopback port with a SystemConfig it keeps hold of, posts CallType/CallArg
 * JSON bodies through Post, and reads ExecResultCode and ExecResultData from each reply. The first
 * test writes the real settings file under BTS.ConfigDir(), and the API test writes export files
 * there too.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Common;
using DravoTor;
using DravoTor.ApiTypes;
using DravoTor.ExternalInteract;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoTor.Tests
{
    public class StartTests
    {
        [Fact]
        public void SavedConfigIsLoadedBackWithChangedValues()
        {
            // The loaded object is changed and saved, so the later LoadConfig has to read these
            // values back from disk rather than from defaults.
            SystemConfig cfg = SystemConfig.LoadConfig();
            cfg.ChlStatusTimer = "17";
            cfg.ChlStatusInterval = ExportEnum.IntervalType.Sec;
            cfg.ReportApiSettings.ServerPort = 9107;
            cfg.ExportSql.SqlName = "report_db";
            SystemConfig.SaveConfig(cfg);

            SystemConfig back = SystemConfig.LoadConfig();
            Assert.Equal("17", back.ChlStatusTimer);
            // With the interval set to seconds, the stored "17" is expected to come back as 17000,
            // the text value scaled by 1000.
            Assert.Equal(17000, back.GetChlStatusTimer());
            Assert.Equal(9107, back.ReportApiSettings.ServerPort);
            Assert.Equal("report_db", back.ExportSql.SqlName);
            Assert.True(File.Exists(Path.Combine(BTS.ConfigDir(), "DravoTor.iconf")));
        }

        [Fact]
        public void ExportSettingsNeedTheDatabaseFieldsTheirDatabaseTypeUses()
        {
            // Starts from a fresh SystemConfig so Init(true) sets the fields that are not assigned
            // below.
            ExportSet set = new SystemConfig().ExportSql;
            set.Init(true);
            set.SqlIP = "127.0.0.1";
            set.SqlName = "report";
            set.SqlPort = "3306";
            string str = string.Empty;
            // CheckParam returns false and appends its messages to str; the test expects both
            // resource messages to be present.
            Assert.False(set.CheckParam(ref str));
            Assert.Contains(Common.Resource.Resource.DplSqlResoucrce6, str);
            Assert.Contains(Common.Resource.Resource.DplSqlResoucrce4, str);

            // Switching the database type to MongoDB should drop the DplSqlResoucrce6 message.
            set.SqlType = ExportEnum.DataBaseType.MongoDB;
            str = string.Empty;
            // If CheckParam passes, an empty string is checked, so the assertion holds whether it
            // passes or fails.
            Assert.DoesNotContain(Common.Resource.Resource.DplSqlResoucrce6, set.CheckParam(ref str) ? string.Empty : str);
        }

        [Fact]
        public void ApiAnswersRunStateAndRefusesStopInStandby()
        {
            int nPort;
            // Port 0 makes the OS pick a free port; the probe is stopped again so the API server
            // can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            SystemConfig cfg = new SystemConfig();
            cfg.ReportApiSettings.ServerIpAddrStr = "127.0.0.1";
            cfg.ReportApiSettings.ServerPort = nPort;
            bool bStopCalled = false;
            // The stop callback only sets bStopCalled, which lets the test see whether a refused
            // stop still reached it.
            ReportApiServer.StartListenServer(err => true, (b, err) => bStopCalled = true, new OutPut(null, "DravoTorTest"), cfg);
            try
            {
                // CallType 1 asks for the run state, which is returned as ExecResultData.
                JObject state = Post(nPort, "{\"CallType\":1,\"CallArg\":\"\"}", out HttpStatusCode codeState);
                Assert.Equal(HttpStatusCode.OK, codeState);
                Assert.Equal((int)RunState.Standby, (int)state["ExecResultData"]);

                // CallType 1001 asks for a stop; in Standby the reply carries StateNotAllowStop.
                JObject stop = Post(nPort, "{\"CallType\":1001,\"CallArg\":\"\"}", out _);
                Assert.Equal((int)ErrorStateInfo.ErrorCode.StateNotAllowStop, (int)stop["ExecResultCode"]);
                Assert.False(bStopCalled);

                // An imported settings file is copied into the settings object the window and the API share.
                SystemConfig file = new SystemConfig();
                file.TestDataTimer = "42";
                string strPath = Path.Combine(Path.GetTempPath(), "DravoTorImport.iconf");
                SystemConfig.SaveConfigByini(file, strPath);
                // The path goes through JsonConvert so that backslashes and quotes are escaped in
                // the request body.
                JObject import = Post(nPort, "{\"CallType\":1002,\"CallArg\":" + Newtonsoft.Json.JsonConvert.SerializeObject(strPath) + "}", out _);
                Assert.Equal((int)ErrorStateInfo.ErrorCode.None, (int)import["ExecResultCode"]);
                // cfg is the same object handed to StartListenServer, so the import shows up on it
                // directly.
                Assert.Equal("42", cfg.TestDataTimer);

                // An exported settings file stays in Config/: a name lands there, a path outside is refused.
                File.Delete(Path.Combine(BTS.ConfigDir(), "DravoTorExport.iconf"));
                JObject export = Post(nPort, "{\"CallType\":1003,\"CallArg\":\"DravoTorExport.iconf\"}", out _);
                Assert.Equal((int)ErrorStateInfo.ErrorCode.None, (int)export["ExecResultCode"]);
                Assert.True(File.Exists(Path.Combine(BTS.ConfigDir(), "DravoTorExport.iconf")));
                string strOutside = Path.Combine(Path.GetTempPath(), "DravoTorExport.iconf");
                // Deleting the file first means the check at the end shows that the refused export
                // wrote nothing.
                File.Delete(strOutside);
                JObject refused = Post(nPort, "{\"CallType\":1003,\"CallArg\":" + Newtonsoft.Json.JsonConvert.SerializeObject(strOutside) + "}", out _);
                Assert.Equal((int)ErrorStateInfo.ErrorCode.ConfigExportPathInvalid, (int)refused["ExecResultCode"]);
                Assert.False(File.Exists(strOutside));
            }
            finally
            {
                // In finally, so the listener is released even when an assertion fails.
                ReportApiServer.StopListenServer();
            }
        }

        /// <summary>
        /// Posts a JSON body to the local API and returns the parsed reply together with the HTTP
        /// status.
        /// </summary>
        private static JObject Post(int nPort, string strJson, out HttpStatusCode code)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create($"http://127.0.0.1:{nPort}/");
            request.Method = "POST";
            byte[] body = Encoding.UTF8.GetBytes(strJson);
            using (Stream s = request.GetRequestStream())
            {
                s.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // GetResponse throws on non-success statuses, so the error response is taken from
                // the exception and its body is still parsed.
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                code = response.StatusCode;
                return JObject.Parse(reader.ReadToEnd());
            }
        }
    }
}
