/*
 * Fetches the GUID-keyed bytecode that a test needs and loads it into either a step tree or a flat
 * list of GuidFile records. Each GUID is first looked up in a local ByteCode cache folder, and
 * anything missing is queued as a DownloadItem. A DownloadGuidFileClient's events then work
 * through that queue in order, with _downloadIndex as the shared cursor. Received chunks are
 * decoded into the owning step or record and appended to the cache file. Sim files get a text
 * header and then converted rows. DownloadAllFinish decides whether a second pass is needed,
 * raises DownloadFinish and prunes old cache files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Common;
using Common.Nda;
using Nda = Common.Nda;
using MISC;
using GuidFile = Common.Nda.NdaFile.GuidFile;

namespace Network
{
    /// <summary>
    /// Each instance serves one step tree or one GuidFile list, depending on which constructor made
    /// it. A null _step marks list mode, and several methods branch on that. It is IDisposable only
    /// so the live download client can be released.
    /// </summary>
    public class DownloadStepGuidFileManager : IDisposable
    {
        /// <summary>
        /// Root step in step mode and null in list mode. SetParentHeartBeat and DownloadAllFinish
        /// use this null to tell the two modes apart.
        /// </summary>
        private Step _step;
        /// <summary>
        /// Step-mode owner. It is told to redraw the step through RefreshDisplayStep only when
        /// _bRefreshParentStep is true.
        /// </summary>
        private IStepDownloadStepGuidFile _parentStep;
        /// <summary>
        /// List-mode owner. It receives DownloadHeartBeat on progress and DownloadGuidFinish once
        /// the list is complete.
        /// </summary>
        private Common.IStepDownloadGuidFile _parentGuid;
        private Common.Channel _chl;
        private uint _testID;
        /// <summary>
        /// List-mode records. DownloadItem.Index points into this list, and DownloadAllFinish may
        /// append Expression records to it before a second pass.
        /// </summary>
        private List<Nda.NdaFile.GuidFile> _listGuidFile;
        /// <summary>
        /// Cursor into _listDownloadItem for the item currently requested. Every client event
        /// handler reads the item at this position, and each pass resets it to 0.
        /// </summary>
        private int _downloadIndex;
        /// <summary>
        /// Queue of files to fetch in the current pass. It is rebuilt from scratch by
        /// RunDownLoadStepCnd and RunDownLoadGuid.
        /// </summary>
        private List<DownloadItem> _listDownloadItem = new List<DownloadItem>();
        /// <summary>
        /// Null until InitDownloadClient runs. It is set back to null once the queue is exhausted
        /// or the reconnect limit is hit.
        /// </summary>
        private DownloadGuidFileClient _client;
        private IClient _parentClient;
        private bool _bRefreshParentStep = true;
        /// <summary>
        /// Counts calls to DownloadAllFinish. The follow-up scan that can start a second pass runs
        /// only while this is below 2, so only on the first call.
        /// </summary>
        private int _downLoadTimes;
        public Step Step
        {
            get { return _step; }
        }
        public Common.Channel Chl
        {
            get { return _chl; }
        }
        public uint TestID
        {
            get { return _testID; }
        }
        public IClient ParentClient
        {
            get { return _parentClient; }
            set { _parentClient = value; }
        }

        /// <summary>
        /// Set to true when a pass ends without queuing another. The public setter lets callers
        /// reset it.
        /// </summary>
        private bool _isDownloadFinish;
        public bool IsDownloadFinish
        {
            get { return _isDownloadFinish; }
            set { _isDownloadFinish = value; }
        }
        /// <summary>
        /// Raised synchronously on whichever thread finishes the last pass, which may be the
        /// constructor's thread or a client event thread.
        /// </summary>
        public event EventHandler DownloadFinish;

        /// <summary>
        /// Step-mode constructor. With a non-null parent the first pass starts here. If nothing
        /// needs downloading, completion is already recorded in IsDownloadFinish when this returns.
        /// With a null parent nothing starts, and the caller must call RunDownLoadStepCnd itself.
        /// </summary>
        public DownloadStepGuidFileManager(Step step, Common.Channel chl, IStepDownloadStepGuidFile parent, uint nTestID, bool bRefreshParentStep = true)
        {
            _step = step;
            _chl = chl;
            _parentStep = parent;
            _testID = nTestID;
            _bRefreshParentStep = bRefreshParentStep;

            if (parent != null)
            {
                RunDownLoadStepCnd();
            }
        }

        /// <summary>
        /// List-mode constructor. _step stays null, which selects the list-mode branches, and the
        /// pass starts immediately.
        /// </summary>
        public DownloadStepGuidFileManager(List<GuidFile> listGuidFile, Common.IStepDownloadGuidFile parent, Common.Channel chl, uint nTestID)
        {
            _parentGuid = parent;
            _chl = chl;
            _testID = nTestID;
            _listGuidFile = listGuidFile;
            RunDownLoadGuid(listGuidFile);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The client is released only when called from Dispose. No finalizer work is done for the
        /// false case.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                LogFile.LogDebug("DownloadStepGuidFileManager.Dispose");
                if (_client != null)
                {
                    _client.Dispose();
                    _client = null;
                }
            }
        }

        /// <summary>
        /// Rebuilds the queue from _step and then takes one of three routes. A non-empty queue
        /// creates the client, and the rest happens in its events. Cache hits with nothing to fetch
        /// go to DownloadAllFinish, which may start a second pass. No GUID content at all ends
        /// here.
        /// </summary>
        public void RunDownLoadStepCnd()
        {
            try
            {
                // Clearing the queue and cursor lets this run again for a second pass without
                // leftover items.
                _listDownloadItem.Clear();
                _downloadIndex = 0;
                bool bHasGuidFile = false;
                SetDownLoadCmd(_step, ref bHasGuidFile);

                if (_listDownloadItem.Count > 0)
                {
                    InitDownloadClient();
                }
                else
                {
                    // Cached files were decoded into the step, so DownloadAllFinish must still run
                    // to look for expression references that this decoding introduced.
                    if (bHasGuidFile)
                    {
                        DownloadAllFinish();
                    }
                    else
                    {
                        // Finish is reported on this path without DownloadAllFinish, so
                        // SetDecodeCndSignal, SetDecodeAdapterParam and cache pruning do not run
                        // here.
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                        if (_parentStep != null && _bRefreshParentStep)
                        {
                            _parentStep.RefreshDisplayStep(_step);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is routed to DownloadAllFinish so the owner still gets a completion
                // or a second pass instead of waiting.
                Common.LogFile.LogErr(string.Format("RunDownLoadStepCnd:{0}", ex.ToString()));
                DownloadAllFinish();
            }
        }

        /// <summary>
        /// Walks the step tree depth-first, recursing into substeps with the same flag. Cache hits
        /// are decoded immediately and misses go to _listDownloadItem. Condition and expression
        /// GUIDs are collected only for 4S normal devices, while Sim steps are handled for every
        /// device type.
        /// </summary>
        private void SetDownLoadCmd(Common.Step step, ref bool bHasGuidFile)
        {
            List<ConditionStep> listValidDel = new List<ConditionStep>();
            foreach (Common.StepItem stepItem in step.ListStep)
            {
                if (stepItem.StepTypee == StepType.type.SubStep)
                {
                    SetDownLoadCmd(stepItem.SubStep, ref bHasGuidFile);
                    continue;
                }

                if (DevType.Is4SNormal(_chl.DevType))
                {
                    listValidDel.Clear();
                    // These three lists run in parallel: index i in each refers to the same cached
                    // file's bytes, type and GUID.
                    List<byte[]> listTemp = new List<byte[]>();
                    List<byte[]> listGuild = new List<byte[]>();
                    List<GuidFile.Type> listType = new List<GuidFile.Type>();
                    foreach (Common.ConditionStep cndStep in stepItem.Limit.ListCondition)
                    {
                        // A StepValidateWait condition stands in for a Cmd payload of real
                        // conditions. Decoding that payload appends those conditions to the step,
                        // so the placeholder is scheduled for removal.
                        if (cndStep.ConditionType == ConditionStep.type.StepValidateWait)
                        {
                            AddDownloadGuidItem(cndStep, listTemp, listType, listGuild, stepItem, GuidFile.Type.Cmd);
                            listValidDel.Add(cndStep);
                        }
                        else if (cndStep.ConditionType == ConditionStep.type.Jump
                          || ((cndStep.ConditionType == ConditionStep.type.WriteVar || cndStep.ConditionType == ConditionStep.type.SimWrite)
                          && cndStep.GlobleType == ConditionStep.SetType.VarExpress))
                        {
                            // Jump conditions, and WriteVar or SimWrite conditions set by
                            // VarExpress, carry their expression in a separate Expression file
                            // under their own GUID.
                            AddDownloadGuidItem(cndStep, listTemp, listType, listGuild, stepItem, GuidFile.Type.Expression);
                        }
                    }
                    if (stepItem.Limit.LimitExpression1 != null)
                    {
                        AddDownloadGuidItem(stepItem.Limit.LimitExpression1, listTemp, listType, listGuild, stepItem, GuidFile.Type.Expression);
                    }
                    if (stepItem.Limit.LimitExpression2 != null)
                    {
                        AddDownloadGuidItem(stepItem.Limit.LimitExpression2, listTemp, listType, listGuild, stepItem, GuidFile.Type.Expression);
                    }
                    foreach (Common.ConditionStep item in stepItem.Atl.Safe.ListN2Group)
                    {
                        AddDownloadGuidItem(item, listTemp, listType, listGuild, stepItem, GuidFile.Type.Expression);
                    }
                    // Removal waits until after the loop because removing from ListCondition while
                    // enumerating it with foreach would throw. Placeholders are removed whether
                    // their payload was cached or queued.
                    foreach (Common.ConditionStep del in listValidDel)
                    {
                        stepItem.Limit.ListCondition.Remove(del);
                    }

                    // Decoding also waits for the scan to end, since Cmd decoding appends to
                    // ListCondition and ListN2Group, which the loops above enumerate.
                    for (int i = 0; i < listTemp.Count; i++)
                    {
                        bHasGuidFile = true;
                        // The whole cached file is decoded, so its length is passed as the byte
                        // count.
                        SetStepGuidFile(listTemp[i], listTemp[i].Count(), stepItem, listType[i], listGuild[i]);
                    }
                }
                if (stepItem.StepTypee == StepType.type.Sim)
                {
                    if (stepItem.Limit.simStep != null)
                    {
                        // The cached sim text file is parsed straight into simStep. On a miss or a
                        // parse failure the step is queued, and StepID is kept for the sim-info
                        // request.
                        string strTempPath = GetTempFilePath(stepItem.Limit.simStep.GUID.ToByteArray(), GuidFile.Type.Sim);
                        if (!LoadTempSimFile(stepItem.Limit.simStep, strTempPath))
                        {
                            _listDownloadItem.Add(new DownloadItem(stepItem, stepItem.Limit.simStep.GUID.ToByteArray(), GuidFile.Type.Sim)
                            {
                                StepID = stepItem.StepID,
                            });
                        }
                    }
                    else
                    {
                        LogFile.LogErr("stepItem.Limit.simStep = null");
                    }
                }
            }
        }

        /// <summary>
        /// A file that is missing, unreadable or empty counts as a miss. A miss is queued with
        /// stepItem so that SetGuidFile can decode the download back into that step. A hit goes
        /// into the three parallel lists for later decoding.
        /// </summary>
        private void AddDownloadGuidItem(Common.ConditionStep cnd, List<byte[]> listData, List<GuidFile.Type> listType, List<byte[]> listGuid, Common.StepItem stepItem, GuidFile.Type t)
        {
            string strTempPath = GetTempFilePath(cnd.GUID.ToByteArray(), t);
            byte[] temp = LoadGuidFile(strTempPath);
            if (temp != null && temp.Count() > 0)
            {
                listData.Add(temp);
                listType.Add(t);
                listGuid.Add(cnd.GUID.ToByteArray());
            }
            else
            {
                DownloadItem item = new DownloadItem(stepItem, cnd.GUID.ToByteArray(), t);
                _listDownloadItem.Add(item);
            }
        }

        /// <summary>
        /// Returns the whole file, or null when the file does not exist or reading throws. Callers
        /// treat null and a zero-length result alike as a cache miss.
        /// </summary>
        private byte[] LoadGuidFile(string strPath)
        {
            FileStream fs = null;
            try
            {
                if (!File.Exists(strPath))
                {
                    return null;
                }

                fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                int lenth = (int)fs.Length;
                return br.ReadBytes(lenth);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("LoadGuidFile:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        private bool LoadTempSimFile(SimStepParam simParam, string strPath)
        {
            StreamReader sr = null;
            try
            {
                if (simParam == null)
                {
                    return false;
                }

                if (!File.Exists(strPath))
                {
                    return false;
                }
                sr = new StreamReader(strPath, Encoding.UTF8);
                string content;
                content = sr.ReadLine();
                if (content == null)
                {
                    Common.LogFile.LogErr(string.Format("{0} Time Unit is null", strPath));
                    return false;
                }
                // int.Parse throws on a non-numeric line. The catch below turns that into a false
                // return.
                simParam.SetTimeUnit(int.Parse(content));
                content = sr.ReadLine();
                if (content == null)
                {
                    Common.LogFile.LogErr(string.Format("{0} Value Unit is null", strPath));
                    return false;
                }
                simParam.SetValueUnit(int.Parse(content));
                content = sr.ReadLine();
                if (content == null)
                {
                    Common.LogFile.LogErr(string.Format("{0} Index Lenth is null", strPath));
                    return false;
                }
                simParam.IndexLenth = int.Parse(content);
                content = sr.ReadLine();
                if (content == null)
                {
                    Common.LogFile.LogErr(string.Format("{0} Time Lenth is null", strPath));
                    return false;
                }
                simParam.TimeLenth = int.Parse(content);
                content = sr.ReadLine();
                if (content == null)
                {
                    Common.LogFile.LogErr(string.Format("{0} Value Lenth is null", strPath));
                    return false;
                }
                simParam.ValueLenth = int.Parse(content);
                content = sr.ReadLine();
                if (content == null)
                {
                    Common.LogFile.LogErr(string.Format("{0} Sim File Path is null", strPath));
                    return false;
                }
                simParam.OldSimPath = content;
                content = sr.ReadLine();
                if (content == null)
                {
                    Common.LogFile.LogErr(string.Format("{0} TimeType is null", strPath));
                    return false;
                }
                simParam.TimeTypee = (SimStepParam.TimeType)int.Parse(content);
                content = sr.ReadLine(); // ignore note line.
                simParam.StartRow = 9; // download sim file is form 9 line.
                // Eight lines have already been read, so counting starts at 8. Each remaining line
                // adds one, leaving nLine equal to the file's last line number.
                int nLine = 8;
                while ((content = sr.ReadLine()) != null) // calc end row.
                {
                    nLine++;
                }
                simParam.EndRow = nLine;
                // The param is marked local and pointed at the cache file only long enough for
                // SimFile to read the rows from disk.
                simParam.ResourceTypee = SimStepParam.ResourceType.local;
                simParam.SimPath = strPath;
                simParam.ListSimData = SimFile.LoadAndCheckTxtSimFile(simParam.SimPath, (int)simParam.StartRow, (int)simParam.EndRow, false);
                // Once the rows are in ListSimData, the param is marked server-sourced and its
                // path is cleared.
                simParam.ResourceTypee = SimStepParam.ResourceType.server;
                simParam.SimPath = string.Empty;
                // The range is renumbered to count data rows only. For a file with 8 header lines
                // and 100 rows, EndRow 108 becomes 108 - 8 = 100 and StartRow becomes 1.
                simParam.EndRow -= simParam.StartRow - 1;
                simParam.StartRow = 1;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("LoadTempSimFile:{0}", ex.ToString()));
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// List-mode counterpart of the step scan. A non-sim record that already holds data is
        /// skipped, which keeps a second pass from refetching it. Other records are filled from the
        /// cache or queued by list index. Unlike step mode, an empty queue here always goes through
        /// DownloadAllFinish.
        /// </summary>
        private void RunDownLoadGuid(List<GuidFile> listGuidFile)
        {
            try
            {
                _listDownloadItem.Clear();
                _downloadIndex = 0;
                byte[] temp = null;
                for (int i = 0; i < listGuidFile.Count; i++)
                {
                    GuidFile guidFile = listGuidFile[i];
                    if (guidFile.T != GuidFile.Type.Sim)
                    {
                        if (guidFile.Data == null || guidFile.Data.Count <= 0)
                        {
                            string strTempPath = GetTempFilePath(guidFile.GUID.ToByteArray(), guidFile.T);
                            temp = LoadGuidFile(strTempPath);
                            if (temp != null && temp.Count() > 0)
                            {
                                guidFile.Data = new List<byte>();
                                guidFile.Data.AddRange(temp);
                            }
                            else
                            {
                                // The list position i is how SetGuidFile and OnDownloadFinish
                                // later write results back to _listGuidFile.
                                DownloadItem item = new DownloadItem(i, guidFile.GUID.ToByteArray(), guidFile.T);
                                _listDownloadItem.Add(item);
                            }
                        }
                    }
                    else
                    {
                        string strTempPath = GetTempFilePath(guidFile.GUID.ToByteArray(), GuidFile.Type.Sim);
                        if (File.Exists(strTempPath) && LoadTempSimFile(guidFile.SimParam, strTempPath))
                        {
                            // SimFilePath is set only once the cached file has parsed successfully
                            // into SimParam.
                            guidFile.SimFilePath = strTempPath;
                        }
                        else
                        {
                            _listDownloadItem.Add(new DownloadItem(i, guidFile.GUID.ToByteArray(), GuidFile.Type.Sim)
                            {
                                StepID = guidFile.StepID,
                            });
                        }
                    }
                }

                if (_listDownloadItem.Count > 0)
                {
                    InitDownloadClient();
                }
                else
                {
                    DownloadAllFinish();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("RunDownLoadGuid:{0}", ex.ToString()));
                DownloadAllFinish();
            }
        }
        /// <summary>
        /// Nothing is requested here. Work begins when the client reports svrOnline, which calls
        /// StartDownloadSingleStep for the item at _downloadIndex.
        /// </summary>
        private void InitDownloadClient()
        {
            _client = new DownloadGuidFileClient(_chl.SvrIP, this, 265);
            _client.OnLineMsg += _client_OnLineMsg;
        }
        /// <summary>
        /// Translates client events into queue steps: msg1 carries a data chunk, msg2 ends the
        /// current item, msg3 fails it and msg4 brings a sim header. Exceptions are logged and
        /// swallowed so they do not reach the client, and the queue then waits for the next event.
        /// </summary>
        private void _client_OnLineMsg(NetEvent e)
        {
            try
            {
                switch (e.MsgType)
                {
                    case (NetEvent.type.svrOffline):
                        OnSvrOffline(e);
                        break;
                    case (NetEvent.type.svrOnline):
                        StartDownloadSingleStep();
                        break;
                    case NetEvent.type.msg1:
                        OnGuidData(e);
                        break;
                    case NetEvent.type.msg2:
                        OnDownloadFinish(e);
                        break;
                    case NetEvent.type.msg3:
                        OnDownloadFailed(e);
                        break;
                    case NetEvent.type.msg4:
                        OnDownloadSimHead(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("_client_OnLineMsg:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// After fewer than 5 connection attempts this only logs. The next svrOnline re-requests
        /// the same item, because the cursor has not moved. From 5 attempts on the current client,
        /// the pass is abandoned, and DownloadAllFinish runs with whatever was loaded.
        /// </summary>
        private void OnSvrOffline(NetEvent e)
        {
            if (_downloadIndex < _listDownloadItem.Count)
            {
                Common.LogFile.LogErr(string.Format("下载连接断开，当前下载工步序号:{0},GUID:{1},类型:{2}", _listDownloadItem[_downloadIndex].Index, StrChg.BufToStr16(_listDownloadItem[_downloadIndex].GUID), _listDownloadItem[_downloadIndex].T));
            }
            // The e.Client == _client test ignores offline events raised by any other client
            // instance.
            if (e.Client.ConnectCount >= 5 && e.Client == _client)         // 连续5次连接服务器失败，下载失败
            {
                LogFile.LogErr("连续5次连接服务器失败，下载失败");
                if (_downloadIndex < _listDownloadItem.Count)
                {
                    // The partial cache file is deleted so that a later scan does not take it for
                    // a complete hit.
                    File.Delete(GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, _listDownloadItem[_downloadIndex].T));
                }
                _client.Dispose();
                _client = null;
                DownloadAllFinish();
            }
        }
        /// <summary>
        /// Requests the item at _downloadIndex, or ends the pass once the cursor passes the last
        /// item. For sim items the server replies with a header (msg4) and then data chunks (msg1).
        /// Other types go straight to data chunks.
        /// </summary>
        private void StartDownloadSingleStep()
        {
            if (_downloadIndex >= _listDownloadItem.Count)
            {
                Common.LogFile.LogHit("GUID文件下载完成");
                _client.Dispose();
                _client = null;
                DownloadAllFinish();
                return;
            }
            Common.LogFile.LogHit(string.Format("开始下载工步序号:{0},GUID:{1},类型:{2}", _listDownloadItem[_downloadIndex].Index,
                StrChg.BufToStr16(_listDownloadItem[_downloadIndex].GUID), _listDownloadItem[_downloadIndex].T));
            if (_listDownloadItem[_downloadIndex].T == GuidFile.Type.Sim)
            {
                _client.SendGetSimFileInfo(_chl.DevType, _chl.DevID,
                    _chl.UnitID, _chl.ChlID, _testID, (byte)_listDownloadItem[_downloadIndex].StepID, _listDownloadItem[_downloadIndex].GUID);
            }
            else
            {
                // A null Step marks a list-mode item. Its Data is cleared so that SetGuidFile
                // starts a fresh list for this attempt.
                if (_listDownloadItem[_downloadIndex].Step == null)
                {
                    _listGuidFile[_listDownloadItem[_downloadIndex].Index].Data = null;
                }
                // Chunks are appended both to memory and to the cache file, so old content is
                // removed first. Otherwise a retried item would be stored twice.
                File.Delete(GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, _listDownloadItem[_downloadIndex].T));
                _client.SendGetZwjFileInfo(_listDownloadItem[_downloadIndex].GUID);
            }
            // Every request, chunk and item end sends a heartbeat in list mode, so the owner can
            // see that the download is still progressing.
            SetParentHeartBeat();
        }
        /// <summary>
        /// Msg1 is the received buffer and Msg2 the count of valid bytes in it. Only the first nLen
        /// bytes are used. A chunk arriving after the queue is exhausted is logged and dropped.
        /// </summary>
        private void OnGuidData(NetEvent e)
        {
            uint nLen = (uint)e.Msg2;
            List<byte> buf = new List<byte>();
            buf.AddRange((byte[])e.Msg1);
            Common.LogFile.LogDebug(string.Format("收到数据，长度:{0}", nLen));
            if (_downloadIndex >= _listDownloadItem.Count)
            {
                Common.LogFile.LogErr(string.Format("收到数据，但是当前数据已全部下载完成"));
                return;
            }
            SetGuidFile(buf, nLen);
            SetParentHeartBeat();
        }
        /// <summary>
        /// A sim item's cache file is complete at this point, so it is parsed into the owning
        /// step's simStep. For a list item it is parsed into the record's SimParam, and the
        /// record's SimFilePath is set too. Every item then advances the cursor and requests the
        /// next.
        /// </summary>
        private void OnDownloadFinish(NetEvent e)
        {
            if (_listDownloadItem[_downloadIndex].T == GuidFile.Type.Sim)
            {
                string strTempPath = GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, GuidFile.Type.Sim);
                if (_listDownloadItem[_downloadIndex].Step != null)
                {
                    Common.StepItem stepItem = _listDownloadItem[_downloadIndex].Step;
                    LoadTempSimFile(stepItem.Limit.simStep, strTempPath);
                }
                else
                {
                    _listGuidFile[_listDownloadItem[_downloadIndex].Index].SimFilePath = strTempPath;
                    SimStepParam param = _listGuidFile[_listDownloadItem[_downloadIndex].Index].SimParam;
                    LoadTempSimFile(param, strTempPath);
                }
            }
            _downloadIndex++;
            SetParentHeartBeat();
            StartDownloadSingleStep();
        }

        private void OnDownloadFailed(NetEvent e)
        {
            // A failed item's partial cache file is deleted and the next item is requested. It
            // stays unloaded until a later run downloads it.
            File.Delete(GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, _listDownloadItem[_downloadIndex].T));
            _downloadIndex++;
            SetParentHeartBeat();
            StartDownloadSingleStep();
        }

        /// <summary>
        /// The header's field widths and units are stored on the current item, because
        /// SaveGuidFileToDisk needs them to split and convert later chunks. The cache file is
        /// created or truncated with the fixed header that LoadTempSimFile expects.
        /// </summary>
        private void OnDownloadSimHead(NetEvent e)
        {
            MISC.PacketGetSimInfoResp resp = e.Msg1 as PacketGetSimInfoResp;
            if (resp == null)
            {
                Common.LogFile.LogErr("resp = null");
                return;
            }
            Common.LogFile.LogDebug(string.Format("收到Sim头信息，index len:{0},time len:{1}time unit:{2}, value len:{3}, value unit:{4}, simPath:{5}, timetype:{6}",
                resp.IndexLen, resp.TimeLen, resp.TimeUnit, resp.ValueLen, resp.ValueUnit, StrChg.ByteToStr(resp.ListSimPath.ToArray(), true), resp.TimeType));
            if (_downloadIndex >= _listDownloadItem.Count)
            {
                Common.LogFile.LogErr(string.Format("收到数据，但是当前数据已全部下载完成"));
                return;
            }

            _listDownloadItem[_downloadIndex].IndexLen = resp.IndexLen;
            _listDownloadItem[_downloadIndex].TimeLen = resp.TimeLen;
            _listDownloadItem[_downloadIndex].ValueLen = resp.ValueLen;
            _listDownloadItem[_downloadIndex].TimeUnit = resp.TimeUnit;
            _listDownloadItem[_downloadIndex].ValueUnit = resp.ValueUnit;
            _listDownloadItem[_downloadIndex].RealTimeUnit = resp.RealTimeUnit;
            _listDownloadItem[_downloadIndex].RealValueUnit = resp.RealValueUnit;
            _listDownloadItem[_downloadIndex].TimeType = resp.TimeType;

            string strTempPath = GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, GuidFile.Type.Sim);
            FileStream fs = null;
            try
            {
                fs = new FileStream(strTempPath, FileMode.Create, FileAccess.ReadWrite);
                StreamWriter sw = new StreamWriter(fs);
                // A non-zero RealTimeUnit means rows will be converted to unit RealTimeUnit - 1,
                // so the header records that target. For example, 1 is written as 0. When it is
                // zero, the server's TimeUnit is written and rows keep their units.
                if (resp.RealTimeUnit != 0)
                {
                    sw.WriteLine(resp.RealTimeUnit - 1);
                }
                else
                {
                    sw.WriteLine(resp.TimeUnit);
                }
                // Same rule for values: a non-zero RealValueUnit stores RealValueUnit - 1,
                // matching the conversion applied to each row.
                if (resp.RealValueUnit != 0)
                {
                    sw.WriteLine(resp.RealValueUnit - 1);
                }
                else
                {
                    sw.WriteLine(resp.ValueUnit);
                }
                sw.WriteLine(resp.IndexLen);
                sw.WriteLine(resp.TimeLen);
                sw.WriteLine(resp.ValueLen);
                string pathStr = StrChg.ByteToStr(resp.ListSimPath.ToArray(), true);
                // Plus device types send the path as UTF-8 and have it trimmed by StrChg.TrimByte.
                // Other types go through StrChg.ByteToStr.
                if (DevType.IsPlus(_chl.DevType))
                {
                    pathStr = System.Text.Encoding.UTF8.GetString(StrChg.TrimByte(resp.ListSimPath.ToArray()));
                }
                // A path of zero or one characters becomes an empty line. The line itself must
                // still be written, because LoadTempSimFile reads the header by position.
                if (pathStr.Length > 1)
                {
                    sw.WriteLine(pathStr);
                }
                else
                {
                    sw.WriteLine();
                }
                sw.WriteLine(resp.TimeType);
                sw.WriteLine("First line: TimeUnit ,Second line: ValueUnit ,Third line: IndexLength ,Fourth line: TimeLength ,Fifth line: ValueLength ,Sixth line: SimFilePath ,Seventh line: TimeType");

                sw.Flush();
                sw.Close();

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("OnDownloadSimHead:{0}", ex.ToString()));
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Only list mode has a heartbeat receiver. Step mode is recognised by _step being non-null
        /// and sends nothing.
        /// </summary>
        private void SetParentHeartBeat()
        {
            if (_step == null)
            {
                _parentGuid.DownloadHeartBeat();
            }
        }

        /// <summary>
        /// Step items are decoded into their step chunk by chunk. List items accumulate raw bytes
        /// in their record's Data. Every type, sim included, is also appended to the cache file.
        /// </summary>
        private void SetGuidFile(List<byte> listBuf, uint nLen)
        {
            if (_listDownloadItem[_downloadIndex].T != GuidFile.Type.Sim)
            {
                if (_listDownloadItem[_downloadIndex].Step != null)
                {
                    SetStepGuidFile(listBuf, nLen, _listDownloadItem[_downloadIndex].Step, _listDownloadItem[_downloadIndex].T, _listDownloadItem[_downloadIndex].GUID);
                }
                else
                {
                    if (_listGuidFile[_listDownloadItem[_downloadIndex].Index].Data == null)
                    {
                        _listGuidFile[_listDownloadItem[_downloadIndex].Index].Data = new List<byte>();
                    }
                    _listGuidFile[_listDownloadItem[_downloadIndex].Index].Data.AddRange(listBuf.GetRange(0, (int)nLen));
                }
            }
            SaveGuidFileToDisk(_listDownloadItem[_downloadIndex].GUID, _listDownloadItem[_downloadIndex].T, listBuf.GetRange(0, (int)nLen).ToArray());
        }
        /// <summary>
        /// Adapter that lets cached byte arrays go through the same decoder as downloaded chunks.
        /// </summary>
        private void SetStepGuidFile(byte[] buf, int nLen, Common.StepItem stepItem, GuidFile.Type t, byte[] guid)
        {
            List<byte> listBuf = new List<byte>();
            listBuf.AddRange(buf);
            SetStepGuidFile(listBuf, (uint)nLen, stepItem, t, guid);
        }
        /// <summary>
        /// A Cmd payload is read as nLen / 33 condition records: 99 bytes give 3 records, and a
        /// remainder is ignored. An Expression payload is decoded into every holder whose GUID
        /// matches: ListCondition, the two limit expressions and ListN2Group, the same places
        /// AddDownloadGuidItem queued it from.
        /// </summary>
        private void SetStepGuidFile(List<byte> listBuf, uint nLen, Common.StepItem stepItem, GuidFile.Type t, byte[] guid)
        {
            if (t == GuidFile.Type.Cmd)
            {
                int nCndCount = (int)nLen / 33;
                int nTempIndex = 0;
                for (int j = 0; j < nCndCount; j++)
                {
                    // The current scale comes from the step's own CurrRange when set and from the
                    // channel's ChgParalRange otherwise. A non-numeric CurrRange makes float.Parse
                    // throw.
                    float currRange = _chl.ChgParalRange;
                    if (!string.IsNullOrWhiteSpace(stepItem.Prt.CurrRange))
                    {
                        currRange = float.Parse(stepItem.Prt.CurrRange);
                    }
                    double scale = Unit.GetCurrScale(currRange, _chl.DevType);
                    int nFunIndex = nTempIndex;
                    // The condition type is read through the copy nFunIndex, so nTempIndex stays
                    // at the record start for the chosen decoder to consume.
                    ConditionStep.type conditionType = (ConditionStep.type)EncodeDecodeBase.DecodeByte(listBuf, ref nFunIndex);

                    if (conditionType == ConditionStep.type.DBCReadSignal)
                    {
                        DBCcndStep cndRead = stepItem.DecodeDBCCondition(listBuf, scale, ref nTempIndex);
                        stepItem.Limit.ListDBC.Add(cndRead);
                    }
                    else if (conditionType == ConditionStep.type.SmbusVoltageState || conditionType == ConditionStep.type.SmbusCurrentState)
                    {
                        SmbusCnd cndRead = stepItem.DecodeSmbusCnd(listBuf, scale, ref nTempIndex);
                        stepItem.Limit.ListSmbusCnd.Add(cndRead);
                    }
                    else if (ConditionStep.type.SendSignalToBms == conditionType)
                    {
                        stepItem.DecodeBmsTriggerSendSignal(listBuf, ref nTempIndex);
                    }
                    else if (ConditionStep.type.EnvironmentCtrl == conditionType)
                    {
                        stepItem.DecodeEnvironment(listBuf, ref nTempIndex);
                    }
                    else if (ConditionStep.type.AdapterPowerSetting == conditionType)
                    {
                        // The record ordinal j is the key into DicAdapterParamSetCnd. A missing
                        // entry passes null to the decoder.
                        AdapterCtrlWriteFunParam currDicVal = null;
                        if (stepItem.DicAdapterParamSetCnd != null && stepItem.DicAdapterParamSetCnd.ContainsKey(j))
                        {
                            currDicVal = stepItem.DicAdapterParamSetCnd[j];
                        }
                        stepItem.DecodeAdapterParamSet(listBuf, ref nTempIndex, currDicVal);
                    }
                    else
                    {
                        ConditionStep conditionStep;
                        // Device types ordered at or after BTS4002JF_50_150_6_500_60 use
                        // DecodeConditionF, which takes no scale. This relies on the declaration
                        // order of DevType.type.
                        if (_chl.DevType >= DevType.type.BTS4002JF_50_150_6_500_60)
                        {
                            conditionStep = stepItem.DecodeConditionF(listBuf, ref nTempIndex);
                        }
                        else
                        {
                            conditionStep = stepItem.DecodeCondition(listBuf, scale, ref nTempIndex);
                        }
                        if (conditionStep.ConditionType == ConditionStep.type.Jump)
                        {
                            // Jump conditions with these two JumpLine values go to ListN2Group
                            // instead of ListCondition.
                            if ((int)conditionStep.JumpLine == 65525 || (int)conditionStep.JumpLine == 65524)
                            {
                                stepItem.Atl.Safe.ListN2Group.Add(conditionStep);
                                continue;   // don't decode in below.
                            }
                        }
                        else if (conditionStep.ConditionType == ConditionStep.type.AdapterPowerSetting)
                        {
                            // The adapter function is attached only when the condition has an
                            // AdapterParamSetCnd and the dictionary holds an entry for ordinal j.
                            if (conditionStep.AdapterParamSetCnd != null)
                            {
                                if (stepItem.DicAdapterParamSetCnd != null && stepItem.DicAdapterParamSetCnd.ContainsKey(j))
                                {
                                    conditionStep.AdapterParamSetCnd.AdapterCtrlFun = stepItem.DicAdapterParamSetCnd[j];
                                }
                            }
                        }
                        stepItem.Limit.ListCondition.Add(conditionStep);
                    }
                }
            }
            else if (t == GuidFile.Type.Expression)
            {
                // One GUID can match several holders. Each match is decoded from the same bytes,
                // and a GUID with no match leaves the step unchanged.
                foreach (Common.ConditionStep cnd in stepItem.Limit.ListCondition)
                {
                    if (ValueValidate.ArrayEquals(cnd.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(cnd, listBuf);
                    }
                }
                if (stepItem.Limit.LimitExpression1 != null)
                {
                    if (ValueValidate.ArrayEquals(stepItem.Limit.LimitExpression1.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(stepItem.Limit.LimitExpression1, listBuf);
                    }
                }
                if (stepItem.Limit.LimitExpression2 != null)
                {
                    if (ValueValidate.ArrayEquals(stepItem.Limit.LimitExpression2.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(stepItem.Limit.LimitExpression2, listBuf);
                    }
                }
                foreach (Common.ConditionStep item in stepItem.Atl.Safe.ListN2Group)
                {
                    if (ValueValidate.ArrayEquals(item.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(item, listBuf);
                    }
                }
            }
        }

        /// <summary>
        /// Names the cache file after the GUID's hex string, with .cnd for Cmd, .step for
        /// Expression and .txt for Sim. The ByteCode folder is created on each call, which does
        /// nothing if it already exists. An unknown type is logged, and the path comes back without
        /// an extension.
        /// </summary>
        private string GetTempFilePath(byte[] guid, GuidFile.Type t)
        {
            string strPath = Common.BTS.ExePath() + "\\ByteCode";
            DirectoryInfo di = new DirectoryInfo(strPath);
            di.Create();
            string strTempPath = strPath + "\\" + StrChg.BufToStr16(guid);
            if (t == GuidFile.Type.Cmd)
            {
                strTempPath += ".cnd";
            }
            else if (t == GuidFile.Type.Expression)
            {
                strTempPath += ".step";
            }
            else if (t == GuidFile.Type.Sim)
            {
                strTempPath += ".txt";
            }
            else
            {
                Common.LogFile.LogErr(string.Format("暂不支持的文件类型:{0}", t));
            }
            return strTempPath;
        }
        /// <summary>
        /// Writes a received chunk to the cache. Sim chunks are appended as converted text records,
        /// and other types as the raw bytes.
        /// </summary>
        private void SaveGuidFileToDisk(byte[] guid, GuidFile.Type t, byte[] data)
        {
            // A sim chunk is dropped when any of the three header lengths is still 0, meaning no
            // header has arrived. FileMode.Open expects the file that OnDownloadSimHead created.
            // If it is missing, the exception is caught and logged.
            string strTempPath = GetTempFilePath(guid, t);
            FileStream fs = null;
            try
            {
                if (t == GuidFile.Type.Sim)
                {
                    if (_listDownloadItem[_downloadIndex].IndexLen == 0 || _listDownloadItem[_downloadIndex].TimeLen == 0 || _listDownloadItem[_downloadIndex].ValueLen == 0)
                    {
                        Common.LogFile.LogErr(string.Format("indexLen:{0}, Time Len:{1}, Value Len:{2}",
                            _listDownloadItem[_downloadIndex].IndexLen, _listDownloadItem[_downloadIndex].TimeLen, _listDownloadItem[_downloadIndex].ValueLen));
                        return;
                    }
                    fs = new FileStream(strTempPath, FileMode.Open, FileAccess.ReadWrite);
                    fs.Seek(0, SeekOrigin.End);
                    StreamWriter sw = new StreamWriter(fs);
                    int nIndex = 0;
                    List<byte> temp = new List<byte>();
                    temp.AddRange(data);
                    // Each record is IndexLen + TimeLen + ValueLen bytes, and the loop stops when
                    // the next record would not fit. With widths 4, 4, 4 and 30 bytes, two records
                    // are written and 6 bytes are left over.
                    while (nIndex <= data.Length)
                    {
                        // 通讯buf仿真数据，包含Index,Time,Value
                        if ((nIndex + _listDownloadItem[_downloadIndex].IndexLen + _listDownloadItem[_downloadIndex].TimeLen + _listDownloadItem[_downloadIndex].ValueLen) > data.Length)
                        {
                            break;
                        }
                        // The index field is consumed to keep the byte position correct but is not
                        // written. Each output line holds only time and value.
                        long index = BufToInt64(EncodeDecodeBase.DecodeBuf(temp, ref nIndex, _listDownloadItem[_downloadIndex].IndexLen));
                        double time = BufToInt64(EncodeDecodeBase.DecodeBuf(temp, ref nIndex, _listDownloadItem[_downloadIndex].TimeLen));

                        // Plus device types carry the value as a 4-byte float. Other types carry a
                        // signed integer of 1, 2, 4 or 8 bytes.
                        if (DevType.IsPlus(_chl.DevType))
                        {
                            float value = BufToFloat(EncodeDecodeBase.DecodeBuf(temp, ref nIndex, _listDownloadItem[_downloadIndex].ValueLen));
                            if (_listDownloadItem[_downloadIndex].RealTimeUnit != 0)
                            {
                                int srcTimeUnit = _listDownloadItem[_downloadIndex].TimeUnit;
                                // The target time unit is RealTimeUnit - 1. Only the pairs 1 to 0
                                // (multiply by 1000) and 0 to 1 (divide by 1000) change the time.
                                // For example, source 1 with RealTimeUnit 1 turns a time of 3 into
                                // 3000.
                                int dstTimeUnit = _listDownloadItem[_downloadIndex].RealTimeUnit - 1;
                                if (srcTimeUnit != dstTimeUnit)
                                {
                                    if (srcTimeUnit == 1 && dstTimeUnit == 0) time *= 1000;
                                    else if (srcTimeUnit == 0 && dstTimeUnit == 1) time /= 1000;
                                }
                            }
                            if (_listDownloadItem[_downloadIndex].RealValueUnit != 0)
                            {
                                // Value units 0, 1 and 2 are a factor of 1000 apart, and any other
                                // pairing leaves the value unchanged. For example, source 2 with
                                // RealValueUnit 1 gives target 0, so a value of 5 becomes 5000000.
                                int srcValueUnit = _listDownloadItem[_downloadIndex].ValueUnit;
                                int dstValueUnit = _listDownloadItem[_downloadIndex].RealValueUnit - 1;
                                if (srcValueUnit != dstValueUnit)
                                {
                                    if (srcValueUnit == 1 && dstValueUnit == 0) value *= 1000;
                                    else if (srcValueUnit == 2 && dstValueUnit == 1) value *= 1000;
                                    else if (srcValueUnit == 2 && dstValueUnit == 0) value *= 1000000;
                                    else if (srcValueUnit == 0 && dstValueUnit == 1) value /= 1000;
                                    else if (srcValueUnit == 1 && dstValueUnit == 2) value /= 1000;
                                    else if (srcValueUnit == 0 && dstValueUnit == 2) value /= 1000000;
                                }
                            }
                            sw.WriteLine(string.Format("{0} {1}", time, value));
                        }
                        else
                        {
                            // Integer values follow the same unit rules as the float branch, but
                            // in double arithmetic.
                            double value = BufToInt64(EncodeDecodeBase.DecodeBuf(temp, ref nIndex, _listDownloadItem[_downloadIndex].ValueLen));
                            if (_listDownloadItem[_downloadIndex].RealTimeUnit != 0)
                            {
                                int srcTimeUnit = _listDownloadItem[_downloadIndex].TimeUnit;
                                int dstTimeUnit = _listDownloadItem[_downloadIndex].RealTimeUnit - 1;
                                if (srcTimeUnit != dstTimeUnit)
                                {
                                    if (srcTimeUnit == 1 && dstTimeUnit == 0) time *= 1000;
                                    else if (srcTimeUnit == 0 && dstTimeUnit == 1) time /= 1000;
                                }
                            }
                            if (_listDownloadItem[_downloadIndex].RealValueUnit != 0)
                            {
                                int srcValueUnit = _listDownloadItem[_downloadIndex].ValueUnit;
                                int dstValueUnit = _listDownloadItem[_downloadIndex].RealValueUnit - 1;
                                if (srcValueUnit != dstValueUnit)
                                {
                                    if (srcValueUnit == 1 && dstValueUnit == 0) value *= 1000;
                                    else if (srcValueUnit == 2 && dstValueUnit == 1) value *= 1000;
                                    else if (srcValueUnit == 2 && dstValueUnit == 0) value *= 1000000;
                                    else if (srcValueUnit == 0 && dstValueUnit == 1) value /= 1000;
                                    else if (srcValueUnit == 1 && dstValueUnit == 2) value /= 1000;
                                    else if (srcValueUnit == 0 && dstValueUnit == 2) value /= 1000000;
                                }
                            }
                            sw.WriteLine(string.Format("{0} {1}", time, value));
                        }
                    }
                    sw.Flush();
                    sw.Close();
                }
                else
                {
                    // Append mode makes successive chunks concatenate. StartDownloadSingleStep
                    // deletes the file before each request so that appending starts from empty.
                    fs = new FileStream(strTempPath, FileMode.Append, FileAccess.Write);
                    BinaryWriter bw = new BinaryWriter(fs);
                    bw.Write(data);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SaveGuidFileToDisk:{0}", ex.ToString()));
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Decodes only 4-byte buffers through EncodeDecodeBase.DecodeFloat. Any other width yields
        /// 0.
        /// </summary>
        float BufToFloat(byte[] buf)
        {
            if (buf.Count() == 4)
            {
                int t = 0;
                return EncodeDecodeBase.DecodeFloat(buf, ref t);
            }
            return 0;
        }
        /// <summary>
        /// Reads a little-endian signed integer of 1, 2, 4 or 8 bytes, and any other width yields
        /// 0. For example, {0xFF, 0xFF} is cast to Int16 as -1 and stays -1 as a long.
        /// </summary>
        long BufToInt64(byte[] buf)
        {
            if (buf.Count() == 1)
            {
                return (sbyte)buf[0];
            }
            if (buf.Count() == 2)
            {
                return (Int16)(buf[0] | (buf[1] << 8));
            }
            else if (buf.Count() == 4)
            {
                // The Int32 result is sign-extended on conversion to long, so a 4-byte negative
                // value keeps its sign.
                return ((Int32)0 | buf[0] | ((Int32)buf[1] << 8) | (Int32)(buf[2] << 16) | (Int32)(buf[3] << 24));
            }
            else if (buf.Count() == 8)
            {
                return ((Int64)0 | buf[0] | ((Int64)buf[1] << 8) | ((Int64)buf[2] << 16) | ((Int64)buf[3] << 24)
                    | ((Int64)buf[4] << 32) | ((Int64)buf[5] << 40) | ((Int64)buf[6] << 48) | ((Int64)buf[7] << 56));
            }
            return 0;
        }

        /// <summary>
        /// Ends a pass. On the first call only, it checks whether the decoded data references
        /// expressions not yet loaded, and if so starts a second pass. Otherwise it completes and
        /// raises DownloadFinish. The ByteCode cache is pruned on every call, including one that
        /// starts another pass.
        /// </summary>
        private void DownloadAllFinish()
        {
            try
            {
                _downLoadTimes++;
                bool hasGuidFile = false;
                List<GuidFile> _newGuidFiles = new List<GuidFile>();
                if (_step != null)
                {
                    // In step mode, the scan looks only at the top-level items of _step, not at
                    // substeps. It looks for Jump or VarExpress write conditions without an
                    // ExpressionName, which the first pass's Cmd decoding may have added.
                    if (_downLoadTimes < 2)
                    {
                        foreach (Common.StepItem stepItem in _step.ListStep)
                        {
                            foreach (Common.ConditionStep cndStep in stepItem.Limit.ListCondition)
                            {
                                if (cndStep.ConditionType == ConditionStep.type.Jump && string.IsNullOrWhiteSpace(cndStep.ExpressionName)
                                 || ((cndStep.ConditionType == ConditionStep.type.WriteVar || cndStep.ConditionType == ConditionStep.type.SimWrite)
                                 && cndStep.GlobleType == ConditionStep.SetType.VarExpress && string.IsNullOrWhiteSpace(cndStep.ExpressionName)))
                                {
                                    hasGuidFile = true;
                                    // This break exits only the condition loop. The check below
                                    // stops the outer item loop as well.
                                    break;
                                }
                            }

                            foreach (Common.ConditionStep cndStep in stepItem.Atl.Safe.ListN2Group)
                            {
                                if (cndStep.ConditionType == ConditionStep.type.Jump && string.IsNullOrWhiteSpace(cndStep.ExpressionName))
                                {
                                    hasGuidFile = true;
                                    break;
                                }
                            }
                            if (hasGuidFile)
                            {
                                break;
                            }
                        }
                    }

                    if (hasGuidFile)
                    {
                        // Runs synchronously. Because _downLoadTimes is now at least 2, the next
                        // DownloadAllFinish call skips this scan.
                        RunDownLoadStepCnd();
                    }
                    else
                    {
                        // Reached only when no second pass is started. Signal and adapter decoding
                        // run here, then the finish flag and event are set.
                        _step.SetDecodeCndSignal();
                        _step.SetDecodeAdapterParam();
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                    }
                    // The refresh happens whether or not a second pass was started, so the owner
                    // can redraw twice.
                    if (_parentStep != null && _bRefreshParentStep)
                    {
                        _parentStep.RefreshDisplayStep(_step);
                    }
                }
                else
                {
                    if (_downLoadTimes < 2)
                    {
                        foreach (Nda.NdaFile.GuidFile guidFile in _listGuidFile)
                        {
                            if (guidFile.T == GuidFile.Type.Cmd && guidFile.Data != null)
                            {
                                // Each 33-byte Cmd record is decoded into a throwaway
                                // ConditionStep only to find its GUID and type. The step data
                                // itself is not changed.
                                int nCndCount = guidFile.Data.Count / 33;
                                int nTempIndex = 0;
                                for (int i = 0; i < nCndCount; i++)
                                {
                                    ConditionStep cndStep = new ConditionStep();
                                    cndStep.DecodeCondition(guidFile.Data, 0, 0, ref nTempIndex);
                                    if (cndStep.ConditionType == ConditionStep.type.Jump
                                     || ((cndStep.ConditionType == ConditionStep.type.WriteVar || cndStep.ConditionType == ConditionStep.type.SimWrite) && cndStep.GlobleType == ConditionStep.SetType.VarExpress))
                                    {
                                        // A new Expression record is added for each Jump or
                                        // VarExpress write condition found. RunDownLoadGuid then
                                        // fetches these while skipping records that already hold
                                        // Data.
                                        _newGuidFiles.Add(new GuidFile(cndStep.GUID, GuidFile.Type.Expression));
                                        hasGuidFile = true;
                                    }
                                }
                            }
                        }
                        if (hasGuidFile)
                        {
                            _listGuidFile.AddRange(_newGuidFiles);
                        }
                    }

                    if (hasGuidFile)
                    {
                        RunDownLoadGuid(_listGuidFile);
                    }
                    else
                    {
                        // The owner's DownloadGuidFinish is called before IsDownloadFinish is set
                        // and before the event is raised.
                        _parentGuid.DownloadGuidFinish();
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                    }
                }

                // Deletes cache files whose last access is more than TestSimuIni.GetTempFileDays()
                // days old. With a limit of 30, a file last read 31 days ago is removed.
                DirectoryInfo di = new DirectoryInfo(Common.BTS.ExePath() + "\\ByteCode");
                if (di.Exists)
                {
                    FileInfo[] files = di.GetFiles();
                    foreach (FileInfo item in files)
                    {
                        if ((DateTime.Now - item.LastAccessTime).TotalDays > TestSimuIni.GetTempFileDays())
                        {
                            Common.LogFile.LogHit(string.Format("删除临时文件:{0}", item.FullName));
                            File.Delete(item.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("DownloadAllFinish:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// One queued file. Step is set in step mode and Index in list mode, and the other keeps
        /// its default. The header fields are filled only for sim items, in OnDownloadSimHead, and
        /// a 0 length means no header has arrived yet.
        /// </summary>
        private class DownloadItem
        {
            private byte _indexLen;
            private byte _timeLen;
            private byte _valueLen;
            private byte _timeUnit;
            private byte _valueUnit;
            private byte _RealTimeUnit;
            private byte _RealValueUnit;
            private byte _timeType;
            /// <summary>
            /// List-mode item. Step stays null, which SetGuidFile and OnDownloadFinish use to write
            /// results back to _listGuidFile.
            /// </summary>
            public DownloadItem(int index, byte[] guid, GuidFile.Type t)
            {
                Index = index;
                GUID = guid;
                T = t;
            }
            /// <summary>
            /// Step-mode item. Index stays 0 and is used only in log messages.
            /// </summary>
            public DownloadItem(Common.StepItem stepItem, byte[] guid, GuidFile.Type t)
            {
                Step = stepItem;
                GUID = guid;
                T = t;
            }
            public int Index { get; set; }
            public byte[] GUID { get; set; }
            public GuidFile.Type T { get; set; }

            /// <summary>
            /// 只有在类型为仿真文件时使用
            /// </summary>
            public int StepID { get; set; }
            public Common.StepItem Step { get; set; }

            public byte IndexLen
            {
                get { return _indexLen; }
                set { _indexLen = value; }
            }
            public byte TimeLen
            {
                get { return _timeLen; }
                set { _timeLen = value; }
            }
            public byte ValueLen
            {
                get { return _valueLen; }
                set { _valueLen = value; }
            }
            public byte TimeUnit
            {
                get { return _timeUnit; }
                set { _timeUnit = value; }
            }
            public byte ValueUnit
            {
                get { return _valueUnit; }
                set { _valueUnit = value; }
            }
            /// <summary>
            /// When zero, no time conversion is done. Otherwise the rows and header use unit
            /// RealTimeUnit - 1.
            /// </summary>
            public byte RealTimeUnit
            {
                get { return _RealTimeUnit; }
                set { _RealTimeUnit = value; }
            }
            /// <summary>
            /// Same convention for values: zero means no conversion, and otherwise the target unit
            /// is RealValueUnit - 1.
            /// </summary>
            public byte RealValueUnit
            {
                get { return _RealValueUnit; }
                set { _RealValueUnit = value; }
            }
            public byte TimeType
            {
                get { return _timeType; }
                set { _timeType = value; }
            }
        }
    }
}
