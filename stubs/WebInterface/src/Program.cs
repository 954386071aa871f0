// Stand-in for the user's own web interface that DravoTor's export uploads to (export type
// InterfaceUpload): the receiving server is the user's, so this small program plays it for runs by
// hand and for the tests. It listens on http://127.0.0.1:<port>/ (any path), keeps every body it is
// POSTed in a folder (0001.json, 0002.xml, ... in arrival order) and answers as UploadConfigWnd's
// default success rule reads it: {"Success":true,"Status":1} for a JSON body, or the same JSON as
// the method's result in a SOAP 1.1 envelope for a SOAP call (whose <data> element holds the JSON).
// A body that is not valid JSON (or a SOAP call whose data is not) is kept too and answered with
// {"Success":false,"Status":0,"Message":...}. GET <url>?wsdl returns a WSDL naming the SOAP methods
// given on the command line, so the export's check of the address passes.
//
//     mono WebInterface.exe <port> [folder (default: received beside the program)] [SOAP method ...]
//
// It runs until it reads a line on standard input or is ended.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebInterface
{
    internal static class Program
    {
        private static string _folder;
        private static readonly List<string> _methods = new List<string>();
        private static int _count;

        private static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int nPort))
            {
                Console.Error.WriteLine("usage: WebInterface <port> [folder] [SOAP method ...]");
                return 2;
            }
            _folder = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "received"));
            Directory.CreateDirectory(_folder);
            for (int i = 2; i < args.Length; i++)
            {
                _methods.Add(args[i]);
            }
            if (_methods.Count == 0)
            {
                _methods.Add("UploadData");
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", nPort));
            listener.Start();
            Console.WriteLine("WebInterface listening on http://127.0.0.1:{0}/, bodies in {1}", nPort, _folder);
            Thread thread = new Thread(() => Serve(listener)) { IsBackground = true };
            thread.Start();
            Console.In.ReadLine();
            listener.Close();
            return 0;
        }

        private static void Serve(HttpListener listener)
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
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    try { context.Response.Abort(); } catch (Exception) { }
                }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod != "POST")
            {
                bool bWsdl = request.Url.Query.Equals("?wsdl", StringComparison.OrdinalIgnoreCase);
                Reply(context, 200, bWsdl ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8",
                    bWsdl ? Wsdl(request.Url.GetLeftPart(UriPartial.Path)) : "WebInterface stand-in: POST JSON or SOAP here");
                return;
            }
            string strBody;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                strBody = reader.ReadToEnd();
            }
            bool bSoap = strBody.TrimStart().StartsWith("<");
            int n = Interlocked.Increment(ref _count);
            File.WriteAllText(Path.Combine(_folder, string.Format("{0:D4}.{1}", n, bSoap ? "xml" : "json")), strBody, new UTF8Encoding(false));

            string strMethod = string.Empty;
            string strJson = strBody;
            if (bSoap)
            {
                Match method = Regex.Match(strBody, @"<soap:Body>\s*<(\w+)", RegexOptions.Singleline);
                strMethod = method.Success ? method.Groups[1].Value : "Unknown";
                Match data = Regex.Match(strBody, @"<data>(.*?)</data>", RegexOptions.Singleline);
                strJson = data.Success ? WebUtility.HtmlDecode(data.Groups[1].Value) : string.Empty;
            }
            string strAnswer;
            try
            {
                JToken.Parse(strJson);
                strAnswer = JsonConvert.SerializeObject(new { Success = true, Status = 1, Message = string.Empty });
            }
            catch (JsonException ex)
            {
                strAnswer = JsonConvert.SerializeObject(new { Success = false, Status = 0, Message = "not valid JSON: " + ex.Message });
            }
            Console.WriteLine("{0:D4} {1} {2} bytes{3}", n, bSoap ? "SOAP " + strMethod : "JSON", strBody.Length, strAnswer.Contains("true") ? string.Empty : " (refused)");
            if (bSoap)
            {
                string strEnvelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                    + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + string.Format("<{0}Response xmlns=\"http://tempuri.org/\"><{0}Result>{1}</{0}Result></{0}Response>", strMethod, SecurityElement.Escape(strAnswer))
                    + "</soap:Body></soap:Envelope>";
                Reply(context, 200, "text/xml; charset=utf-8", strEnvelope);
            }
            else
            {
                Reply(context, 200, "application/json; charset=utf-8", strAnswer);
            }
        }

        private static string Wsdl(string strUrl)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<wsdl:definitions xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\" targetNamespace=\"http://tempuri.org/\">");
            sb.Append("<wsdl:portType name=\"WebInterfaceSoap\">");
            foreach (string strMethod in _methods)
            {
                sb.AppendFormat("<wsdl:operation name=\"{0}\"/>", strMethod);
            }
            sb.Append("</wsdl:portType>");
            sb.AppendFormat("<wsdl:service name=\"WebInterface\"><wsdl:port name=\"WebInterfaceSoap\"><soap:address location=\"{0}\"/></wsdl:port></wsdl:service>", SecurityElement.Escape(strUrl));
            sb.Append("</wsdl:definitions>");
            return sb.ToString();
        }

        private static void Reply(HttpListenerContext context, int nStatus, string strContentType, string strBody)
        {
            byte[] data = Encoding.UTF8.GetBytes(strBody);
            context.Response.StatusCode = nStatus;
            context.Response.ContentType = strContentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
