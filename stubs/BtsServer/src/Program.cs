// BtsServer: a stand-in for the BTS server, the host program on the test machine that commands the
// battery-test devices and that DravoTor's client library (Network) and export program
// (DravoTor) talk to. That server is not rebuilt here; this plain console program takes its place
// so that the project's code can run: it listens on 127.0.0.1, speaks the BTSCS frame through the
// project's own packet classes (Proto), serves the devices, units and channels of its settings
// file (BtsServer.json beside it), runs the tests the settings start with a simulated cell, records
// them in the bts63 database as the BTS server does and writes their data files in the layout
// Common.Ndc.NdcFile reads. It stands for no device firmware and checks no rights.
//
// Usage: mono BtsServer.exe [--port N] [--settings PATH] [--ignore-stdin] [--bts9 [--port9 N]]
// With --bts9 it also serves the settings as a 9.x server (the 9-series protocol of Client9, the
// bts902 database) on Port9 (stubs/BtsServer/src/Bts9).
// Stops on Ctrl+C, SIGTERM, or the end of its standard input (unless --ignore-stdin).
using System;
using System.IO;
using System.Threading;

namespace BtsServer
{
    internal static class Program
    {
        private static readonly ManualResetEvent _stop = new ManualResetEvent(false);

        private static int Main(string[] args)
        {
            string strSettings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BtsServer.json");
            int nPort = 0;
            bool bIgnoreStdin = false;
            bool bBts9 = false;
            int nPort9 = 0;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out nPort) && nPort > 0 && nPort < 65536)
                {
                    i++;
                }
                else if (args[i] == "--settings" && i + 1 < args.Length)
                {
                    strSettings = args[++i];
                }
                else if (args[i] == "--ignore-stdin")
                {
                    bIgnoreStdin = true;
                }
                else if (args[i] == "--bts9")
                {
                    bBts9 = true;
                }
                else if (args[i] == "--port9" && i + 1 < args.Length && int.TryParse(args[i + 1], out nPort9) && nPort9 > 0 && nPort9 < 65536)
                {
                    i++;
                }
                else
                {
                    Console.Error.WriteLine("usage: BtsServer.exe [--port N] [--settings PATH] [--ignore-stdin] [--bts9 [--port9 N]]");
                    return 2;
                }
            }

            Settings settings;
            ServerState state;
            try
            {
                settings = Settings.Load(strSettings);
                if (nPort > 0)
                {
                    settings.Port = nPort;
                }
                if (nPort9 > 0)
                {
                    settings.Port9 = nPort9;
                }
                state = new ServerState(settings);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("BtsServer: settings {0}: {1}", strSettings, ex.Message);
                return 1;
            }

            Handlers handlers = new Handlers(state);
            Listener listener = new Listener(settings.Port, Framing.Btscs, handlers.Dispatch);
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("BtsServer: cannot listen on 127.0.0.1:{0}: {1}", settings.Port, ex.Message);
                return 1;
            }
            Bts9.Handlers9 handlers9 = null;
            Listener listener9 = null;
            if (bBts9)
            {
                handlers9 = new Bts9.Handlers9(new Bts9.State9(state));
                listener9 = new Listener(settings.Port9, Bts9.Framing9.Bts9, handlers9.Dispatch);
                try
                {
                    listener9.Start();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("BtsServer: cannot listen on 127.0.0.1:{0}: {1}", settings.Port9, ex.Message);
                    listener.Stop();
                    return 1;
                }
                Console.WriteLine("BtsServer: 9.x listening on 127.0.0.1:{0}", settings.Port9);
            }
            Console.WriteLine("BtsServer: listening on 127.0.0.1:{0}", settings.Port);

            Stubs.StopSignals.Watch(_stop, !bIgnoreStdin);

            // The second: tests move on; the real-time data push goes here too.
            Thread tick = new Thread(() =>
            {
                while (!_stop.WaitOne(1000))
                {
                    state.Tick();
                    handlers.PushRtData(listener.Sessions);
                    if (handlers9 != null)
                    {
                        handlers9.State.Tick();
                        handlers9.PushRtData(listener9.Sessions);
                    }
                }
            }) { IsBackground = true, Name = "tick" };
            tick.Start();

            _stop.WaitOne();
            Console.WriteLine("BtsServer: stopping");
            listener.Stop();
            listener9?.Stop();
            tick.Join(2000);
            state.Flush(true);
            return 0;
        }
    }
}
