// TDengine: a stand-in for a TDengine time-series database server as DravoTor's TDengine export
// (Common.TaosHelper) reaches it, through the REST interface of its taosAdapter: POST /rest/sql or
// /rest/sql/<database> with one SQL statement as the body and Basic authentication, answered with
// JSON {"code":0,"column_meta":[[name,type,length]...],"data":[[...]...],"rows":n} or
// {"code":n,"desc":"..."}. No database engine is rebuilt: it keeps in memory the databases (with their
// precision), super tables, sub tables with their tags and the rows it is sent, and answers the
// statement shapes the helper and the export send (CREATE DATABASE, CREATE/ALTER STABLE, DESCRIBE,
// INSERT INTO ... USING ... TAGS ... VALUES, and SELECT columns FROM a table, super table or
// information_schema.ins_databases / ins_stables WHERE ... ORDER BY ... LIMIT) from that state.
// The error codes are this stand-in's own.
//
// Usage: mono TDengine.exe [--port N] [--user NAME] [--password PWD] [--ignore-stdin]
// (defaults 6041, root, taosdata). Stops on Ctrl+C, SIGTERM, or the end of its standard input
// (unless --ignore-stdin).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace TDengine
{
    internal static class Program
    {
        private static readonly ManualResetEvent _stop = new ManualResetEvent(false);

        private static int Main(string[] args)
        {
            int nPort = 6041;
            string strUser = "root";
            string strPwd = "taosdata";
            bool bIgnoreStdin = false;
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
                else if (args[i] == "--password" && i + 1 < args.Length)
                {
                    strPwd = args[++i];
                }
                else if (args[i] == "--ignore-stdin")
                {
                    bIgnoreStdin = true;
                }
                else
                {
                    Console.Error.WriteLine("usage: TDengine.exe [--port N] [--user NAME] [--password PWD] [--ignore-stdin]");
                    return 2;
                }
            }

            string strAuth = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUser + ":" + strPwd));
            Engine engine = new Engine();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", nPort));
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("TDengine: cannot listen on 127.0.0.1:{0}: {1}", nPort, ex.Message);
                return 1;
            }
            Console.WriteLine("TDengine: listening on 127.0.0.1:{0}", nPort);

            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    ThreadPool.QueueUserWorkItem(_ => Serve(context, engine, strAuth));
                }
            }) { IsBackground = true, Name = "http" }.Start();

            Stubs.StopSignals.Watch(_stop, !bIgnoreStdin);

            _stop.WaitOne();
            Console.WriteLine("TDengine: stopping");
            listener.Close();
            return 0;
        }

        /// <summary>
        /// One request: POST /rest/sql[/db] with the statement as the body.
        /// </summary>
        private static void Serve(HttpListenerContext context, Engine engine, string strAuth)
        {
            int nStatus = 200;
            object answer;
            try
            {
                string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                if (context.Request.HttpMethod != "POST" || path.Length < 2 || path.Length > 3 || path[0] != "rest" || path[1] != "sql")
                {
                    nStatus = 404;
                    answer = new { code = 0xFFFF, desc = "not found" };
                }
                else if (context.Request.Headers["Authorization"] != strAuth)
                {
                    nStatus = 401;
                    answer = new { code = 0x0357, desc = "Authentication failure" };
                }
                else
                {
                    string strSql;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        strSql = reader.ReadToEnd();
                    }
                    string strDb = path.Length == 3 ? Uri.UnescapeDataString(path[2]) : null;
                    answer = engine.Run(strDb, strSql);
                }
            }
            catch (Exception ex)
            {
                nStatus = 500;
                answer = new { code = 0xFFFF, desc = ex.Message };
            }
            try
            {
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.StatusCode = nStatus;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
