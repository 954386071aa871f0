// NetworkClient: the short example of the client library (Network). It connects Network.Client
// to a BTS server (or the stand-in stubs/BtsServer), waits for the login, prints the devices and
// channels the client found (LookForAllDev, LookForAllChls) and each channel's status, then exits;
// with --watch it prints the channels' status again every few seconds until Ctrl+C.
//
// Usage: mono NetworkClient.exe ADDRESS [--port N] [--plus] [--watch SECONDS] [--timeout SECONDS]
//   --plus   asks the device list in one Plus request (Client.AllowUndefinedDev), so that the
//            devices of every type, the Plus ones too, are listed
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using Network;

namespace NetworkClient
{
    internal static class Program
    {
        /// <summary>
        /// Returns 2 when the arguments don't parse, 1 when the login isn't seen in time, and 0
        /// after printing once; with a positive watch interval it never returns by itself.
        /// </summary>
        private static int Main(string[] args)
        {
            string strIP = null;
            int nPort = 0;
            int nWatch = 0;
            int nTimeout = 15;
            bool bPlus = false;
            // For example, "host --port 9000 --watch 5" gives address host, port 9000 and a
            // 5-second watch. An option whose value fails to parse, an unknown dash option or a
            // second address falls through to the final branch.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out nPort))
                {
                    i++;
                }
                else if (args[i] == "--watch" && i + 1 < args.Length && int.TryParse(args[i + 1], out nWatch))
                {
                    i++;
                }
                else if (args[i] == "--timeout" && i + 1 < args.Length && int.TryParse(args[i + 1], out nTimeout))
                {
                    i++;
                }
                else if (args[i] == "--plus")
                {
                    bPlus = true;
                }
                else if (strIP == null && !args[i].StartsWith("-"))
                {
                    strIP = args[i];
                }
                else
                {
                    // Clearing the address forces the usage message even when an address was
                    // already read.
                    strIP = null;
                    break;
                }
            }
            if (strIP == null)
            {
                Console.Error.WriteLine("usage: NetworkClient.exe ADDRESS [--port N] [--plus] [--watch SECONDS] [--timeout SECONDS]");
                return 2;
            }
            // A zero or negative port (e.g. "--port -5") keeps the library's own port, which the
            // status messages below also print.
            if (nPort > 0)
            {
                OnLineEx.Port = nPort;
            }

            // Login counts as done only when both the online event and the version event have been
            // signalled.
            ManualResetEvent online = new ManualResetEvent(false);
            ManualResetEvent version = new ManualResetEvent(false);
            Client client = new Client(strIP, null);
            client.AllowUndefinedDev = bPlus;
            // An offline message is only printed; it doesn't reset either event, so a later drop
            // doesn't affect the waits.
            client.OnLineMsg += e =>
            {
                if (e.MsgType == NetEvent.type.svrOnline)
                {
                    Console.WriteLine("server {0}:{1} online", strIP, OnLineEx.Port);
                    online.Set();
                }
                else if (e.MsgType == NetEvent.type.GetSvrVersion)
                {
                    Console.WriteLine("server version {0} ({1})", client.SvrVerStr, client.SvrVersion);
                    version.Set();
                }
                else if (e.MsgType == NetEvent.type.svrOffline)
                {
                    Console.WriteLine("server {0}:{1} offline", strIP, OnLineEx.Port);
                }
            };

            try
            {
                // The waits short-circuit: the version wait starts only after the online one
                // succeeds, and each gets the full timeout. So failure can take up to twice
                // nTimeout seconds.
                if (!online.WaitOne(TimeSpan.FromSeconds(nTimeout)) || !version.WaitOne(TimeSpan.FromSeconds(nTimeout)))
                {
                    Console.Error.WriteLine("no login at {0}:{1} within {2} s", strIP, OnLineEx.Port, nTimeout);
                    return 1;
                }
                // The devices' channel maps follow the device list; wait until they stop changing.
                WaitForChannels(client, nTimeout);

                PrintDevices(client);
                PrintChannels(client);
                // Zero or a negative interval skips the loop; a positive one repeats forever,
                // sleeping nWatch seconds before each reprint.
                while (nWatch > 0)
                {
                    Thread.Sleep(nWatch * 1000);
                    PrintChannels(client);
                }
                return 0;
            }
            finally
            {
                // Runs on every return path, including the failed-login exit, so the client is
                // disposed before the process ends.
                client.Dispose();
            }
        }

        /// <summary>
        /// Polls every 200 ms and compares a "devices/channels" count string with the previous
        /// poll. It returns after 10 unchanged polls in a row or at the deadline; a timeout is
        /// silent and printing goes ahead. For example, "3/24" seen on 11 polls returns after about
        /// 2.2 s.
        /// </summary>
        private static void WaitForChannels(Client client, int nTimeout)
        {
            DateTime end = DateTime.Now.AddSeconds(nTimeout);
            string strLast = null;
            int nSame = 0;
            while (DateTime.Now < end && nSame < 10)
            {
                Thread.Sleep(200);
                string strNow = client.LookForAllDev().Count + "/" + client.LookForAllChls().Count;
                // A poll with no channels resets the counter, so an empty channel list is never
                // taken as settled.
                nSame = strNow == strLast && client.LookForAllChls().Count > 0 ? nSame + 1 : 0;
                strLast = strNow;
            }
        }

        private static void PrintDevices(Client client)
        {
            List<Device> listDev = client.LookForAllDev();
            Console.WriteLine("{0} devices:", listDev.Count);
            // Sorting by type, then number, keeps the output order stable between runs.
            foreach (Device dev in listDev.OrderBy(p => p.DevType).ThenBy(p => p.DevID))
            {
                // The " at IP" suffix appears only when the device reports a non-empty address.
                Console.WriteLine("  {0}-{1} version {2} {3}{4}", dev.DevType, dev.DevID, dev.Version, dev.IsOnline ? "online" : "offline",
                    string.IsNullOrEmpty(dev.IP) ? string.Empty : " at " + dev.IP);
            }
        }

        private static void PrintChannels(Client client)
        {
            List<Channel> listChl = client.LookForAllChls();
            // The time stamp tells the repeated watch listings apart.
            Console.WriteLine("{0} channels at {1:HH:mm:ss}:", listChl.Count, DateTime.Now);
            foreach (Channel chl in listChl.OrderBy(p => p.DevType).ThenBy(p => p.DevID).ThenBy(p => p.UnitID).ThenBy(p => p.ChlID))
            {
                // Voltage and current print with three decimals, and the charge and discharge
                // capacities with four. The auxiliary-channel count is appended only when there is
                // at least one.
                Console.WriteLine("  {0}-{1}-{2}-{3}: {4}, cycle index {5} step {6} {7}, {8:0.000} V {9:0.000} A, {10:0.0000}/{11:0.0000} Ah, step time {12}{13}",
                    chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.WorkTypee, chl.Cycle, chl.StepID, chl.StepType,
                    chl.Volt, chl.Curr, chl.CCap, chl.DCap, chl.TestTime,
                    chl.ListAuxChl.Count > 0 ? string.Format(", {0} aux", chl.ListAuxChl.Count) : string.Empty);
            }
        }
    }
}
