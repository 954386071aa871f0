// SqlServer: a stand-in for Microsoft SQL Server, the export target that DravoTor reaches through
// Common.SqlServerHelper (System.Data.SqlClient). No database engine is rebuilt here: this plain console
// program listens on 127.0.0.1, speaks as much of TDS 7.4 as SqlClient needs for the helper's calls
// (pre-login without encryption, login, SQL batches, RPC sp_executesql, bulk load) and keeps databases,
// tables and rows in memory, answering each statement from that state. It understands only the
// statement shapes the helper and DataProcess send (Engine.cs lists them); anything else is answered
// with a syntax error. Logins are not checked. What it keeps is lost when it stops.
//
// Usage: mono SqlServer.exe [--port N] [--db NAME]... [--ignore-stdin]
// The port is 1433 unless given; each --db makes an empty database (master always exists).
// Stops on Ctrl+C, SIGTERM, or the end of its standard input (unless --ignore-stdin).
using System;
using System.Collections.Generic;
using System.Threading;

namespace SqlServer
{
    internal static class Program
    {
        private static readonly ManualResetEvent _stop = new ManualResetEvent(false);

        private static int Main(string[] args)
        {
            int nPort = 1433;
            bool bIgnoreStdin = false;
            List<string> lstDb = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out nPort) && nPort > 0 && nPort < 65536)
                {
                    i++;
                }
                else if (args[i] == "--db" && i + 1 < args.Length && args[i + 1].Length > 0)
                {
                    lstDb.Add(args[++i]);
                }
                else if (args[i] == "--ignore-stdin")
                {
                    bIgnoreStdin = true;
                }
                else
                {
                    Console.Error.WriteLine("usage: SqlServer.exe [--port N] [--db NAME]... [--ignore-stdin]");
                    return 2;
                }
            }

            Store store = new Store();
            foreach (string strDb in lstDb)
            {
                store.AddDatabase(strDb);
            }
            Listener listener = new Listener(nPort, new Engine(store));
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("SqlServer: cannot listen on 127.0.0.1:{0}: {1}", nPort, ex.Message);
                return 1;
            }
            Console.WriteLine("SqlServer: listening on 127.0.0.1:{0}", nPort);

            Stubs.StopSignals.Watch(_stop, !bIgnoreStdin);

            _stop.WaitOne();
            listener.Stop();
            try
            {
                Console.WriteLine("SqlServer: stopped");
            }
            catch (Exception)
            {
                // The output may be gone with the program that started this one.
            }
            return 0;
        }
    }
}
