/*
 * Runs a small HTTP API that lets another program query the run state, start or stop the export,
 * and import or export the settings, all through JSON POST bodies. StartListenServer stores the
 * start and stop callbacks, the log output and the shared settings object in static properties,
 * then binds an HttpListener and starts a background thread that accepts requests one after
 * another. Each request goes from ClientRequestCallback to AnalysisClientRequest, which reads the
 * body, deserializes it as ReportApiCallRequest<string> and dispatches on CallType to one Exec
 * method. That method sets the HTTP status and returns the response JSON, which the callback
 * writes back. Responses have two result levels: ResponeResultCode says whether the request itself
 * was understood, and ExecResultCode says how the command went. RestartListenServer reuses the
 * stored arguments, so it depends on an earlier StartListenServer call having stored them.
 */
using DravoTor.CommonModule;
using DravoTor.ApiTypes;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using static DravoTor.ApiTypes.ErrorStateInfo;

namespace DravoTor.ExternalInteract
{
    /// <summary>
    /// All state is static and shared by the listen thread and every request callback, which run on
    /// thread-pool threads and can overlap.
    /// </summary>
    public static class ReportApiServer
    {
        /// <summary>
        /// Invoked on a pool task that is not awaited. It fills the ErrorStateInfo it is given and
        /// returns success.
        /// </summary>
        static private Func<ErrorStateInfo, bool> StartExportFunc { get; set; }
        /// <summary>
        /// The first argument is passed as true, marking the stop as a remote one.
        /// </summary>
        static private Func<bool, ErrorStateInfo, bool> StopExportFunc { get; set; }
        /// <summary>
        /// Its token is checked by the listen loop only between accepted requests.
        /// </summary>
        static private CancellationTokenSource ListenSource { get; set; } = null;

        static private OutPut DisplayLogs { get; set; }
        static private HttpListener ReportApiListerner { get; set; } = null;
        /// <summary>
        /// This is the same instance the caller passed in, not a copy. Imports clone into it in
        /// place, so the caller sees the new values.
        /// </summary>
        static private SystemConfig SysConfig { get; set; }

        #region 输出提示
        /// <summary>
        /// Tips without a level are logged as BussinessLogic.
        /// </summary>
        static private void SendTip(string str)
        {
            SendTip(Common.Log.Leaver.BussinessLogic, str);
        }

        static private void SendTip(Common.Log.Leaver leaver, string str)
        {
            // Tips are dropped while no output tool or text box is set, for example before
            // StartListenServer has run.
            if (DisplayLogs != null && DisplayLogs.RichTextBoxOutput != null)
            {
                DisplayLogs.SendTip(leaver, str);
            }
        }
        #endregion

        //对 象 序 列 化 为 j s o n
        static private string ToJsonString(this object obj)
        {
            // Uses Newtonsoft defaults, so enums and codes go out as numbers and null properties
            // are kept.
            return JsonConvert.SerializeObject(obj);
        }

        //解 序 列 化 为 对 象
        static private void DeserializeObject<TRealType>(string json, out TRealType result)
        {
            // An empty or "null" body gives null, while malformed JSON throws, which
            // AnalysisClientRequest turns into a 500.
            result = JsonConvert.DeserializeObject<TRealType>(json);
        }

        #region 接收监听客户端请求
        /// <summary>
        /// Runs once per accepted request. The new GUID appears in every tip and log line of this
        /// request so they can be matched.
        /// </summary>
        static private void ClientRequestCallback(IAsyncResult ar)
        {
            string guidStr = Guid.NewGuid().ToString();

            try
            {
                SendTip(string.Format(Common.Resource.Resource1.newConnGuid, guidStr));

                // If the listener has been stopped this throws, and the catch below only logs it,
                // so no response is written.
                var context = ReportApiListerner.EndGetContext(ar);

                HttpListenerRequest request = context.Request;
                HttpListenerResponse response = context.Response;
                response.ContentType = "text/plain;charset=UTF-8";//告诉客户端返回的ContentType类型为纯文本格式，编码为UTF-8
                response.AddHeader("Content-type", "text/plain");//添加响应头信息
                response.ContentEncoding = Encoding.UTF8;
                string responseJson = null;
                string errStr;

                // Every path through AnalysisClientRequest assigns responseJson and the status
                // code, so the bytes below are always built from a real response.
                var analSucc = AnalysisClientRequest(request, response, out responseJson, out errStr);

                if (analSucc)
                {
                    SendTip(string.Format(Common.Resource.Resource1.reportApiAnalysisComplete, guidStr));
                    Common.LogFile.LogHit($"guid={guidStr}的请求解析完成.");
                }
                else
                {
                    // The tip shows only the short status description, while the log file gets
                    // errStr, which for exceptions includes the full exception text.
                    SendTip(string.Format(Common.Resource.Resource2.reportApiAnalysisFail, guidStr, response.StatusDescription));
                    Common.LogFile.LogErr(string.Format(Common.Resource.Resource2.reportApiAnalysisFail, guidStr, errStr));
                }

                Common.LogFile.LogHit($"guid={guidStr}的请求响应json为  {responseJson}");

                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(responseJson);

                // Disposing the output stream sends the body and ends the response; without it the
                // client would keep waiting.
                using(System.IO.Stream output = response.OutputStream)
                {
                    output.Write(buffer, 0, buffer.Length);
                }

                SendTip(string.Format(Common.Resource.Resource1.reportApiResponseComplete, guidStr));
            }
            catch (Exception ex)
            {
                SendTip(string.Format(Common.Resource.Resource2.reportApiAnalysisExcept, guidStr, ex.Message));
                Common.LogFile.LogErr(string.Format(Common.Resource.Resource2.reportApiAnalysisExcept, guidStr, ex));
            }
        }

        /// <summary>
        /// Returns false for a wrong method, an empty body, an unknown call type or an exception
        /// while reading and parsing. Failures of a known command still return true, with the
        /// details carried in ExecResultCode.
        /// </summary>
        static private bool AnalysisClientRequest(HttpListenerRequest request, HttpListenerResponse response, out string responseJson, out string errMsg)
        {
            try
            {
                // Any method other than POST is refused with 405 and CallType 0.
                if (!(request.HttpMethod == "POST" && request.InputStream != null))
                {
                    errMsg = Common.Resource.Resource.notPostOrDataIsNull;
                    responseJson = GetAnalFailPackJson(response, ReportApiCallType.Unknow, errMsg, 405);
                    return false;
                }
                // The body is read in 2048-byte chunks until Read returns 0. For example, a
                // 5000-byte body reads 2048, 2048, 904, then 0, giving countLeng 5000.
                var allbytes = new List<byte>();
                var buffer = new byte[2048];
                int getByteLeng = 0;
                int countLeng = 0;
                do
                {
                    getByteLeng = request.InputStream.Read(buffer, 0, buffer.Length);
                    countLeng += getByteLeng;
                    allbytes.AddRange(new ArraySegment<byte>(buffer, 0, getByteLeng));
                }
                while (getByteLeng != 0);

                //将字节转码为字符串.传入入参的字符集，通过该字符集进行编码.
                var responseString = Encoding.UTF8.GetString(allbytes.ToArray(), 0, countLeng);
                //反序列化得到入参信息
                DeserializeObject(responseString, out ReportApiCallRequest<string> requestPack);
                // An empty body or the literal null deserializes to null and is answered with 415.
                if (requestPack == null)
                {
                    errMsg = Common.Resource.Resource.paramEmpty;
                    responseJson = GetAnalFailPackJson(response, ReportApiCallType.Unknow, errMsg, 415);
                    return false;
                }

                // CallType is a plain int, so any number outside the handled values, including 0,
                // reaches default and is answered with 400, echoing the number.
                switch ((ReportApiCallType)requestPack.CallType)
                {
                    case ReportApiCallType.QueryRunState:
                        responseJson = ExecQueryRunState(requestPack, response, out errMsg);
                        break;
                    case ReportApiCallType.StartDataExport:
                        responseJson = ExecStartDataExport(requestPack, response, out errMsg);
                        break;
                    case ReportApiCallType.StopDataExport:
                        responseJson = ExecStopDataExport(requestPack, response, out errMsg);
                        break;
                    case ReportApiCallType.ImportConfig:
                        responseJson = ExecImportConfig(requestPack, response, out errMsg);
                        break;
                    case ReportApiCallType.ExportConfig:
                        responseJson = ExecExportConfig(requestPack, response, out errMsg);
                        break;
                    default:
                        errMsg = string.Format(Common.Resource.Resource1.unknowCallType, requestPack.CallType);
                        responseJson = GetAnalFailPackJson(response, (ReportApiCallType)requestPack.CallType, errMsg, 400);
                        return false;
                }

                // For every known call type this overwrites the status set by the Exec method, so
                // the HTTP status ends as 200 even when ExecResultCode reports a failure.
                response.StatusDescription = "OK";
                response.StatusCode = (int)HttpStatusCode.OK;

                return true;
            }
            catch (Exception ex)
            {
                // The client gets only the resource text. The exception is appended afterwards to
                // the message that goes to the log.
                errMsg = Common.Resource.Resource.exceptionWhenReceive;
                responseJson = GetAnalFailPackJson(response, ReportApiCallType.Unknow, errMsg, 500);
                errMsg = errMsg + ex.ToString();

                return false;
            }
        }

        /// <summary>
        /// Builds the reply for a request that was not understood: ResponeResultCode 1, while the
        /// Exec fields keep their defaults (ExecResultCode -1, ExecResultData null).
        /// </summary>
        static private string GetAnalFailPackJson(HttpListenerResponse response, ReportApiCallType callType, string errMsg, int statusCode = 400)
        {
            var responsePack = new ReportApiCallResponse()
            {
                CallType = (int)callType,
                ResponeResultCode = 1,
                ResponeMessage = errMsg
            };

            response.StatusDescription = "Error";
            response.StatusCode = statusCode;

            return ToJsonString(responsePack);
        }

        /// <summary>
        /// Builds the reply for a command that threw: the request counts as understood
        /// (ResponeResultCode 0), but ExecResultCode is 1 and ExecResultMessage carries the
        /// exception message.
        /// </summary>
        static private string GetAnalExceptPackJson(HttpListenerResponse response, int callType, string errMsg, string statusDesc = null, int statusCode = 500)
        {
            statusDesc = statusDesc ?? Common.Resource.Resource.httpErrTip500;

            var responsePack = new ReportApiCallResponse<string>()
            {
                CallType = callType,
                ResponeResultCode = 0,
                ResponeMessage = string.Empty,
                ExecResultCode = 1,
                ExecResultMessage = errMsg,
                ExecResultData = string.Empty,
            };

            response.StatusDescription = "Unknown Error";
            response.StatusCode = statusCode;

            return ToJsonString(responsePack);
        }

        /// <summary>
        /// Cannot fail. It returns MainFrom.CurState as its integer value in ExecResultData, with
        /// both result codes 0.
        /// </summary>
        static private string ExecQueryRunState(ReportApiCallRequest<string> requestPack, HttpListenerResponse response, out string errMsg)
        {
            //返回执行结果
            RunState curState = MainFrom.CurState;

            var responsePack = new ReportApiCallResponse<int>()
            {
                CallType = requestPack.CallType,
                ResponeResultCode = 0,
                ResponeMessage = string.Empty,
                ExecResultCode = 0,
                ExecResultMessage = string.Empty,
                ExecResultData = (int)curState
            };
            errMsg = string.Empty;

            response.StatusDescription = "OK";
            response.StatusCode = (int)HttpStatusCode.OK;

            return ToJsonString(responsePack);
        }

        /// <summary>
        /// Only the state check is answered synchronously. The start itself runs on a pool task
        /// that is not awaited, so the response reports None as soon as the state was Standby.
        /// Errors from StartExportFunc show up only later, through QueryRunState.
        /// </summary>
        static private string ExecStartDataExport(ReportApiCallRequest<string> requestPack, HttpListenerResponse response, out string errMsg)
        {
            try
            {
                ErrorStateInfo errInfo = new ErrorStateInfo();

                // This is a first check only; MainFrom's StartExport checks the state again under
                // its lock, since another start may come in between.
                if (MainFrom.CurState != RunState.Standby)
                {
                    errInfo.ErrorState = ErrorCode.StateNotAllowStart;
                }
                else
                {
                    Task<bool> startTask = Task.Run<bool>(() =>
                    {
                        return StartExportFunc(errInfo);
                    });
                }
                //返回执行结果
                var responsePack = new ReportApiCallResponse<string>()
                {
                    CallType = requestPack.CallType,
                    ResponeResultCode = 0,
                    ResponeMessage = string.Empty,
                    ExecResultCode = (int)errInfo.ErrorState,
                    ExecResultMessage = errInfo.ToString(),
                    ExecResultData = string.Empty
                };
                // Each of the command handlers ends the same way: any non-None ErrorState becomes
                // 500 with the error text, and None becomes 200.
                if (errInfo.ErrorState != ErrorCode.None)
                {
                    errMsg = errInfo.ToString();
                    response.StatusDescription = "Unknown Error";
                    response.StatusCode = (int)HttpStatusCode.InternalServerError;
                }
                else
                {
                    errMsg = string.Empty;
                    response.StatusDescription = "OK";
                    response.StatusCode = (int)HttpStatusCode.OK;
                }

                return ToJsonString(responsePack);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return GetAnalExceptPackJson(response, requestPack.CallType, errMsg);
            }
        }

        /// <summary>
        /// Unlike start, the stop callback runs synchronously, so its errors are in errInfo before
        /// the response is built.
        /// </summary>
        static private string ExecStopDataExport(ReportApiCallRequest<string> requestPack, HttpListenerResponse response, out string errMsg)
        {
            try
            {
                ErrorStateInfo errInfo = new ErrorStateInfo();
                // Only Running is accepted here, and because the callback gets true as its first
                // argument, MainFrom's StopExport also refuses a remote stop while the state is
                // Starting.
                if (MainFrom.CurState != RunState.Running)
                {
                    errInfo.ErrorState = ErrorCode.StateNotAllowStop;
                }
                else
                {
                    StopExportFunc(true, errInfo);
                }
                //返回执行结果
                var responsePack = new ReportApiCallResponse<string>()
                {
                    CallType = requestPack.CallType,
                    ResponeResultCode = 0,
                    ResponeMessage = string.Empty,
                    ExecResultCode = (int)errInfo.ErrorState,
                    ExecResultMessage = errInfo.ToString(),
                    ExecResultData = string.Empty
                };
                if (errInfo.ErrorState != ErrorCode.None)
                {
                    errMsg = errInfo.ToString();
                    response.StatusDescription = "Unknown Error";
                    response.StatusCode = (int)HttpStatusCode.InternalServerError;
                }
                else
                {
                    errMsg = string.Empty;
                    response.StatusDescription = "OK";
                    response.StatusCode = (int)HttpStatusCode.OK;
                }

                return ToJsonString(responsePack);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return GetAnalExceptPackJson(response, requestPack.CallType, errMsg);
            }
        }

        /// <summary>
        /// CallArg is the path of an ini file to load. There is no run-state check here, unlike the
        /// settings dialogs in the window.
        /// </summary>
        static private string ExecImportConfig(ReportApiCallRequest<string> requestPack, HttpListenerResponse response, out string errMsg)
        {
            try
            {
                ErrorStateInfo errInfo = new ErrorStateInfo();
                // A missing, blank or nonexistent path is reported as ConfigImportPathNotExist
                // before anything is loaded.
                if (string.IsNullOrWhiteSpace(requestPack.CallArg) || !File.Exists(requestPack.CallArg))
                {
                    errInfo.ErrorState = ErrorCode.ConfigImportPathNotExist;
                }
                else if(!SystemConfig.LoadConfigByIni(requestPack.CallArg, errInfo).Clone(SysConfig))
                {
                    errInfo.ErrorState = ErrorCode.ConfigImportExcept;
                }
                //返回执行结果
                var responsePack = new ReportApiCallResponse<string>()
                {
                    CallType = requestPack.CallType,
                    ResponeResultCode = 0,
                    ResponeMessage = string.Empty,
                    ExecResultCode = (int)errInfo.ErrorState,
                    ExecResultMessage = errInfo.ToString(),
                    ExecResultData = string.Empty
                };
                if(errInfo.ErrorState != ErrorCode.None)
                {
                    errMsg = errInfo.ToString();
                    response.StatusDescription = "Unknown Error";
                    response.StatusCode = (int)HttpStatusCode.InternalServerError;
                }
                else
                {
                    errMsg = string.Empty;
                    response.StatusDescription = "OK";
                    response.StatusCode = (int)HttpStatusCode.OK;
                }

                return ToJsonString(responsePack);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return GetAnalExceptPackJson(response, requestPack.CallType, errMsg);
            }
        }

        /// <summary>
        /// CallArg names the file to write the current settings to, and it must resolve inside the
        /// settings folder.
        /// </summary>
        static private string ExecExportConfig(ReportApiCallRequest<string> requestPack, HttpListenerResponse response, out string errMsg)
        {
            try
            {
                ErrorStateInfo errInfo = new ErrorStateInfo();
                if (string.IsNullOrWhiteSpace(requestPack.CallArg))
                {
                    errInfo.ErrorState = ErrorCode.ConfigExportPathInvalid;
                }
                else
                {
                    string saveStr = requestPack.CallArg;
                    try
                    {
                        // The file stays inside the settings folder: a name or a relative path is taken from there.
                        string configDir = Path.GetFullPath(Common.BTS.ConfigDir()) + Path.DirectorySeparatorChar;
                        // Relative names resolve against configDir, and a rooted CallArg replaces
                        // it entirely in Path.Combine. For example, with configDir
                        // "D:\App\Config\", "a.ini" becomes "D:\App\Config\a.ini" and passes,
                        // while "..\a.ini" becomes "D:\App\a.ini" and is refused.
                        saveStr = Path.GetFullPath(Path.Combine(configDir, saveStr));
                        if (!saveStr.StartsWith(configDir, StringComparison.OrdinalIgnoreCase))
                        {
                            errInfo.ErrorState = ErrorCode.ConfigExportPathInvalid;
                        }
                        else
                        {
                            // SaveConfigByini reports its own failure through errInfo, which the
                            // code below turns into the reply.
                            SystemConfig.SaveConfigByini(SysConfig, saveStr, errInfo);
                            Common.LogFile.LogHit($"远程API调用执行导出配置到: {saveStr}");
                        }
                    }
                    catch
                    {
                        // Any exception from resolving the path or saving is reported as an
                        // invalid path instead of reaching the outer catch.
                        errInfo.ErrorState = ErrorCode.ConfigExportPathInvalid;
                    }
                }
                //返回执行结果
                var responsePack = new ReportApiCallResponse<string>()
                {
                    CallType = requestPack.CallType,
                    ResponeResultCode = 0,
                    ResponeMessage = string.Empty,
                    ExecResultCode = (int)errInfo.ErrorState,
                    ExecResultMessage = errInfo.ToString(),
                    ExecResultData = string.Empty
                };
                if (errInfo.ErrorState != ErrorCode.None)
                {
                    errMsg = errInfo.ToString();
                    response.StatusDescription = "Unknown Error";
                    response.StatusCode = (int)HttpStatusCode.InternalServerError;
                }
                else
                {
                    errMsg = string.Empty;
                    response.StatusDescription = "OK";
                    response.StatusCode = (int)HttpStatusCode.OK;
                }

                return ToJsonString(responsePack);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return GetAnalExceptPackJson(response, requestPack.CallType, errMsg);
            }
        }
        #endregion

        /// <summary>
        /// Nothing starts if any argument is null; the call only logs and returns, leaving the
        /// earlier static values as they were.
        /// </summary>
        static public void StartListenServer(Func<ErrorStateInfo, bool> startExportFunc, Func<bool, ErrorStateInfo, bool> stopExportFunc, OutPut displayTool, SystemConfig sysConfig)
        {
            try
            {
                if(startExportFunc == null || stopExportFunc == null || displayTool == null || sysConfig == null)
                {
                    Common.LogFile.LogErr("初始化Api监听服务器错误: 启动时提供的配置参数为null!");
                    return;
                }
                StartExportFunc = startExportFunc;
                StopExportFunc = stopExportFunc;
                SysConfig = sysConfig;

                DisplayLogs = displayTool;
                ListenSource = new CancellationTokenSource();
                // Each call creates a new listener and token source, replacing the previous ones
                // held in the static properties.
                ReportApiListerner = new HttpListener();

                // An empty address binds the "+" wildcard on the configured port. An unparsable
                // address stops the start before Start is called.
                if (string.IsNullOrWhiteSpace(SysConfig.ReportApiSettings.ServerIpAddrStr))
                {
                    ReportApiListerner.Prefixes.Add($"http://+:{SysConfig.ReportApiSettings.ServerPort}/");
                }
                else
                {
                    IPAddress ip;
                    if (IPAddress.TryParse(SysConfig.ReportApiSettings.ServerIpAddrStr, out ip))
                    {
                        ReportApiListerner.Prefixes.Add($"http://{SysConfig.ReportApiSettings.ServerIpAddrStr}:{SysConfig.ReportApiSettings.ServerPort}/");
                    }
                    else
                    {
                        SendTip(string.Format(Common.Resource.Resource1.reportApiConfigIpErr, SysConfig.ReportApiSettings.ServerIpAddrStr));
                        Common.LogFile.LogErr($"StartListenServer初始化监听服务器时,传入配置有误:{ToJsonString(sysConfig.ReportApiSettings)}");
                        return;
                    }
                }

                // Start can throw, for example when the port is taken; the outer catch then logs
                // it and no listen thread is started.
                ReportApiListerner.Start();

                var thLisener = new Thread(() =>
                {
                    try
                    {
                        // The listen thread applies the configured language before its first tips.
                        Common.BTS.RefreshLanguage(SysConfig.Language);

                        SendTip(Common.Resource.Resource.startReportApiCallListenThread);
                        Common.LogFile.LogHit(Common.Resource.Resource.startReportApiCallListenThread);

                        // Each pass waits until one request has been accepted; its callback then
                        // runs separately, so cancellation is seen only after the pending accept
                        // completes.
                        while (!ListenSource.Token.IsCancellationRequested)
                        {
                            ReportApiListerner.BeginGetContext(new AsyncCallback(ClientRequestCallback), null).AsyncWaitHandle.WaitOne();
                        }
                        SendTip(Common.Resource.Resource.stopReportApiCallListenThread);
                        Common.LogFile.LogHit(Common.Resource.Resource.stopReportApiCallListenThread);
                    }
                    catch (Exception ex)
                    {
                        SendTip(string.Format(Common.Resource.Resource1.PELVITOApiListenStartExceptTip, ex));
                        Common.LogFile.LogErr($"DBWBAPI调用功能监听请求异常:{ex}");
                    }
                })
                {
                    // A background thread does not keep the process alive after the window closes.
                    IsBackground = true,
                    Name = "ReportApiServer-StartListenServer",
                };

                thLisener.Start();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr($"DBWBAPI启动监听服务器异常:{ex}");
            }
        }

        /// <summary>
        /// Stops the listener first, which ends the pending accept, and then cancels the token so
        /// the loop can exit.
        /// </summary>
        static public void StopListenServer()
        {
            try
            {
                if (ReportApiListerner?.IsListening ?? false)
                {
                    ReportApiListerner.Stop();
                }
                ListenSource.Cancel();
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr($"停止监听服务器异常:{ex}");
            }
        }

        /// <summary>
        /// Reuses the stored callbacks and the shared SysConfig, so changed address or port values
        /// in it take effect on restart.
        /// </summary>
        static public void RestartListenServer()
        {
            StopListenServer();
            StartListenServer(StartExportFunc, StopExportFunc, DisplayLogs, SysConfig);
        }
    }
}
