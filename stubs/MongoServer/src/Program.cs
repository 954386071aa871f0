// MongoServer: a stand-in for a MongoDB server, the database that DravoTor's export (DataProcess,
// through Common.MongoDbHelper over the MongoDB.Driver package) writes to when the export target is
// MongoDB. MongoDB is not rebuilt here: this plain console program listens on 127.0.0.1 and speaks as
// much of the MongoDB wire protocol as the driver sends for the helper's calls (the OP_QUERY and
// OP_MSG handshake, ping, buildInfo, insert, update with upsert, find with filter/sort/skip/limit,
// count, aggregate with $match/$group/$count/$sort/$skip/$limit, listCollections, listIndexes,
// createIndexes), and keeps the databases, collections, documents and indexes it is sent in memory
// (gone when it stops), answering each command from them. Filters match by equality and the
// comparison operators; unique indexes are enforced. With --user and --pwd it takes the SCRAM-SHA-256
// login of that one user (and refuses others); without, it refuses logins. It checks no rights.
//
// Usage: mono MongoServer.exe [--port N] [--user NAME --pwd PASSWORD] [--ignore-stdin]   (port 27017 by default)
// Stops on Ctrl+C, SIGTERM, or the end of its standard input (unless --ignore-stdin).
using System;
using System.Threading;

namespace MongoServer
{
    internal static class Program
    {
        private static readonly ManualResetEvent _stop = new ManualResetEvent(false);

        private static int Main(string[] args)
        {
            int nPort = 27017;
            bool bIgnoreStdin = false;
            string strUser = null;
            string strPwd = string.Empty;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out nPort) && nPort > 0 && nPort < 65536)
                {
                    i++;
                }
                else if (args[i] == "--user" && i + 1 < args.Length)
                {
                    strUser = args[++i];
                }
                else if (args[i] == "--pwd" && i + 1 < args.Length)
                {
                    strPwd = args[++i];
                }
                else if (args[i] == "--ignore-stdin")
                {
                    bIgnoreStdin = true;
                }
                else
                {
                    Console.Error.WriteLine("usage: MongoServer.exe [--port N] [--user NAME --pwd PASSWORD] [--ignore-stdin]");
                    return 2;
                }
            }

            Listener listener = new Listener(nPort, new Commands(new Store(), new Scram(strUser, strPwd)));
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("MongoServer: cannot listen on 127.0.0.1:{0}: {1}", nPort, ex.Message);
                return 1;
            }
            Console.WriteLine("MongoServer: listening on 127.0.0.1:{0}", nPort);

            Stubs.StopSignals.Watch(_stop, !bIgnoreStdin);

            _stop.WaitOne();
            Console.WriteLine("MongoServer: stopping");
            listener.Stop();
            return 0;
        }
    }
}
