/*
 * Keeps one command queue per device, where only the head of each queue is on the wire at a time,
 * and runs a set of request and response pairs for device, channel and combined-device data.
 * SaveCmd adds to a queue. A matching response moves the queue on through SendNextCmd. ResendCmd,
 * which the base class drives, retries a head that has timed out, or drops it and tells the
 * parent. A connect sends login, and a disconnect marks all channels offline and empties every
 * queue. Most state sits in dictionaries keyed by the device uid from MakeDevUid; auxiliary frames
 * use MakeKey instead.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Common;
using Common.Log;
using System.Linq;
using Newtonsoft.Json;
using Proto;
using BTSCS;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        private Dictionary<uint, Dictionary<int, Common.Cail.CaliChannel>> _dicChlRealCail = new Dictionary<uint, Dictionary<int, Common.Cail.CaliChannel>>();
        private Dictionary<uint, Dictionary<int, Common.Cail.CailBox>> _dicXwjCailBox = new Dictionary<uint, Dictionary<int, Common.Cail.CailBox>>();
        /// <summary>
        /// Holds the auxiliary channel info bytes gathered over several response frames, keyed by
        /// MakeKey(type, device, unit), until the last frame arrives.
        /// </summary>
        private Dictionary<uint, List<byte>> _dicAuxBuf = new Dictionary<uint, List<byte>>();
        /// <summary>
        /// Held by ClearDevMap while it removes a device's channels from _listChl.
        /// </summary>
        private object _lockListChl = new object();
        /// <summary>
        /// Flat list of every known channel; ListAllChl returns this same list object.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        protected Dictionary<uint, Device> _dicDev = new Dictionary<uint, Device>();
        protected Dictionary<string, Device> _dicAdapterZwj = new Dictionary<string, Device>();
        /// <summary>
        /// The per-device channel maps below are keyed by device uid; ClearDevMap swaps each one
        /// for a fresh empty container.
        /// </summary>
        private Dictionary<uint, List<Channel>> _dicChlInDev = new Dictionary<uint, List<Channel>>();
        private Dictionary<uint, Dictionary<uint, Channel>> _dicChls = new Dictionary<uint, Dictionary<uint, Channel>>();
        private Dictionary<uint, Dictionary<int, ChlBase>> _dicChlReal = new Dictionary<uint, Dictionary<int, ChlBase>>();
        /// <summary>
        /// Maps keyed by combined device id; OnRespDelCombMap removes an entry once its delete
        /// response arrives.
        /// </summary>
        private Dictionary<int, List<BTSCS.CombMap>> _dicCombMap = new Dictionary<int, List<BTSCS.CombMap>>();
        private Dictionary<uint, bool> _dicCailTool = new Dictionary<uint, bool>();
        /// <summary>
        /// Per-device send queues keyed by device uid. Index 0 is the command waiting for its
        /// response; entries behind it are sent only after it leaves the queue.
        /// </summary>
        private Dictionary<uint, List<CmdToSvr>> _dicSendCmdList = new Dictionary<uint, List<CmdToSvr>>();
        private DateTime _timeUserLogin = DateTime.Now;
        private PacketGetPopedomResp.UGroupInfo _currUserGroup = new PacketGetPopedomResp.UGroupInfo();
        private PacketGetPopedomResp.UserInfo _currUserInfo = new PacketGetPopedomResp.UserInfo();
        public SysConfigParam sysConfig = new SysConfigParam();
        private string _dbRoot = string.Empty;
        private string _ndcRoot = string.Empty;
        private Dictionary<string, List<byte>> _dicPlusSubBuf = new Dictionary<string, List<byte>>();

        /// <summary>
        /// When either test flag is set, the client starts out marked as logged in, with an
        /// administrator group and preset user info in place of data from the server.
        /// </summary>
        public Client(string strIP, object parent, Common.Version.ClientVersion ver = Common.Version.ClientVersion.V0201, bool bStart = true)
            : base(strIP, DevType.type.devXwj, parent, (ushort)ver, bStart)
        {
            _version = (ushort)ver;
            if (Common.TestSimuIni.IsBTSClientDebug() || Common.TestSimuIni.IsDeBugMode())
            {
                _isUserLogin = true;
                _currUserGroup.IsAdmin = true;
                _currUserGroup.UserGroup = Common.StrChg.StrToByte("admin");
                _currUserInfo.User = Common.StrChg.StrToByte("admin");
                _currUserInfo.Pwd = Common.StrChg.StrToByte("bramedor");
                _currUserInfo.UserGroup = Common.StrChg.StrToByte("admin");
            }
        }

        public List<Channel> ListAllChl
        {
            get { return _listChl; }
        }

        public Dictionary<uint, bool> dicCailTool
        {
            get { return _dicCailTool; }
        }

        /// <summary>
        /// Counts every queued command across all devices, including the heads that are still
        /// waiting for a response.
        /// </summary>
        public int CmdCount
        {
            get
            {
                int nCount = 0;
                foreach (KeyValuePair<uint, List<CmdToSvr>> kv in _dicSendCmdList)
                {
                    nCount += kv.Value.Count;
                }
                return nCount;
            }
        }

        public int RtCurveTime
        {
            get { return _rtCurveTime; }
            set { _rtCurveTime = value; }
        }

        public PacketGetPopedomResp.UGroupInfo UserGroup
        {
            get { return _currUserGroup; }
        }

        public PacketGetPopedomResp.UserInfo UserInfo
        {
            get { return _currUserInfo; }
        }

        public string CurrUserName
        {
            get { return UserInfo.UserStr; }
        }

        public bool IsUserLogin
        {
            get { return _isUserLogin; }
        }

        public new bool Connected
        {
            get { return base.Connected; }
        }

        public Common.Version.ClientVersion Version
        {
            get { return (Common.Version.ClientVersion)_version; }
        }

        /// <summary>
        /// The server reports success as zero; any other value is treated as a failure.
        /// </summary>
        public static bool ResultSuccess(uint iResult)
        {
            return iResult == 0;
        }

        public static bool ResultSuccess(int iResult)
        {
            return iResult == 0;
        }

        /// <summary>
        /// Adds cmd to its device's queue and sends it only if it is now the only entry, so each
        /// device has at most one outstanding command. Example: empty queue, add A, count is 1 and
        /// A is sent; add B, count is 2 and B waits until A is removed by SendNextCmd or ResendCmd.
        /// </summary>
        protected void SaveCmd(DevType.type devType, int nDevID, CmdToSvr cmd)
        {
            if (cmd == null)
            {
                LogErr("发送命令为空");
                return;
            }

            uint uiDevUid = Common.ValueValidate.MakeDevUid((byte)devType, nDevID);
            if (!_dicSendCmdList.ContainsKey(uiDevUid))
            {
                _dicSendCmdList.Add(uiDevUid, new List<CmdToSvr>());
            }

            _dicSendCmdList[uiDevUid].Add(cmd);
            if (_dicSendCmdList[uiDevUid].Count == 1)
            {
                _dicSendCmdList[uiDevUid][0].SendCmd();
            }
        }

        /// <summary>
        /// Advances a device queue when a response arrives. The head counts only if its type is in
        /// listCmdType. The head is then removed and the next entry is sent when the result is
        /// nonzero, or when the head's own SendNextCmd returns false. Returns the matched head, or
        /// null when there was no queue, no head or no type match.
        /// </summary>
        private CmdToSvr SendNextCmd(DevType.type devType, ushort sDevID, List<CmdToSvr.CmdType> listCmdType, uint iResult = 0)
        {
            uint uiDevUid = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
            if (!_dicSendCmdList.ContainsKey(uiDevUid))
            {
                return null;
            }

            List<CmdToSvr> listCmd = _dicSendCmdList[uiDevUid];
            if (listCmd.Count <= 0)
            {
                return null;
            }

            // A null head is discarded here, but the entry behind it is not sent by this call.
            if (listCmd[0] == null)
            {
                LogErr(string.Format("设备{0}-{1}发送队列中首条命令为null", devType, sDevID));
                listCmd.RemoveAt(0);
                return null;
            }

            CmdToSvr cmdCurr = null;
            // A response whose type does not match the head leaves the queue unchanged, and null
            // is returned.
            if (listCmdType.Contains(listCmd[0].CurrCmdType))
            {
                cmdCurr = listCmd[0];
                // Example: success result and head.SendNextCmd() returns true, so the head stays
                // for its next stage. A nonzero result removes the head even if it had more
                // stages.
                bool bSendNext = !ResultSuccess(iResult) || !listCmd[0].SendNextCmd();
                if (bSendNext)
                {
                    listCmd.RemoveAt(0);
                    if (listCmd.Count > 0)
                    {
                        listCmd[0].SendCmd();
                    }
                }
            }
            return cmdCurr;
        }

        /// <summary>
        /// Single-type form of the list overload above.
        /// </summary>
        protected CmdToSvr SendNextCmd(DevType.type devType, ushort sDevID, CmdToSvr.CmdType cmdType, uint iResult = 0)
        {
            List<CmdToSvr.CmdType> listCmdType = new List<CmdToSvr.CmdType>();
            listCmdType.Add(cmdType);
            return SendNextCmd(devType, sDevID, listCmdType, iResult);
        }

        /// <summary>
        /// Checks the head of every device queue. Null heads, and timed-out heads that may not be
        /// resent, go into listDone, and the parent is told according to the command type. After
        /// the scan, each collected queue drops its head and sends the next entry.
        /// </summary>
        protected override void ResendCmd()
        {
            bool bClearAll = false;
            try
            {
                List<List<CmdToSvr>> listDone = null;
                foreach (KeyValuePair<uint, List<CmdToSvr>> kv in _dicSendCmdList)
                {
                    List<CmdToSvr> listCmd = kv.Value;
                    if (listCmd.Count <= 0)
                    {
                        continue;
                    }

                    CmdToSvr cmd = listCmd[0];
                    if (cmd == null)
                    {
                        LogErr(string.Format("{0}首条命令为null", kv.Key));
                        if (listDone == null)
                        {
                            listDone = new List<List<CmdToSvr>>();
                        }
                        listDone.Add(listCmd);
                        continue;
                    }

                    // A head that IsTimeOut(600) does not report as timed out is left waiting.
                    if (!cmd.IsTimeOut(600))
                    {
                        continue;
                    }

                    // While AllowResend(1) permits, the head is sent again in place and stays at
                    // the front of its queue.
                    if (cmd.AllowResend(1))
                    {
                        cmd.ResendCmd();
                        LogErr(cmd.AllowResendLog(kv.Key));
                        continue;
                    }

                    LogErr(cmd.TimeOutLog(kv.Key));
                    switch (cmd.CurrCmdType)
                    {
                        // A login that never got its answer disconnects and returns at once.
                        // Queues not yet scanned are skipped and listDone is not drained; instead
                        // the finally block empties every queue.
                        case CmdToSvr.CmdType.login:
                            LogErr(string.Format("登录包未收到回应，网络断开重连"));
                            Disconnect();
                            bClearAll = true;
                            return;
                        case CmdToSvr.CmdType.updateZwj:
                            {
                                CmdUpdateZwj cmdZwj = cmd as CmdUpdateZwj;
                                if (cmdZwj != null)
                                {
                                    SendMsgToParent(NetEvent.type.UpdateZwjTimeOut, cmdZwj.DevType, (ushort)cmdZwj.DevID, 0, null, null, null, null, null);
                                }
                            }
                            break;
                        case CmdToSvr.CmdType.updateXwj:
                            {
                                CmdUpdateXwj cmdXwj = cmd as CmdUpdateXwj;
                                CmdUpdateXwjPlus cmdXwjPlus = cmd as CmdUpdateXwjPlus;
                                if (cmdXwj != null)
                                {
                                    SendMsgToParent(NetEvent.type.UpdateXwjTimeOut, cmdXwj.DevType, (ushort)cmdXwj.DevID, 0, null, null, null, null, null);
                                }
                                if (cmdXwjPlus != null)
                                {
                                    SendMsgToParent(NetEvent.type.UpdateXwjTimeOut, cmdXwjPlus.DevType, cmdXwjPlus.DevID, 0, null, null, null, null, null);
                                }
                            }
                            break;
                        case CmdToSvr.CmdType.start:
                            // These four start types are cast to CmdStart76 for device and unit
                            // ids, so they must derive from it. CmdStart85 is reported with unit
                            // 0.
                            if (cmd is CmdStart80 || cmd is CmdStart81 || cmd is CmdStart82 || cmd is CmdStart83)
                            {
                                CmdStart76 cmdStart = (CmdStart76)cmd;
                                SendMsgToParent(NetEvent.type.StartTestTimeOut, cmdStart.DevType, (ushort)cmdStart.DevID, cmdStart.UnitID,
                                    cmd, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd), null);
                            }
                            else if (cmd is CmdStart85)
                            {
                                CmdStart85 cmdStartPlus = (CmdStart85)cmd;
                                SendMsgToParent(NetEvent.type.StartTestTimeOut, cmdStartPlus.DevType, cmdStartPlus.DevID, 0,
                                    cmd, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd), null);
                            }
                            break;
                        case CmdToSvr.CmdType.upgradeMove:
                            {
                                CmdUpgradeMovePlus cmdMove = cmd as CmdUpgradeMovePlus;
                                if (cmdMove != null)
                                {
                                    SendMsgToParent(NetEvent.type.UpgradeMoveTimeOut, cmdMove.DevType, cmdMove.DevID, 0,
                                        0, cmdMove.MoveToChl.ChlID, cmdMove.ChlIndex, null, null);
                                }
                            }
                            break;
                        case CmdToSvr.CmdType.searchBmsId:
                            if (cmd is PacketSearchBmsId)
                            {
                                base.SendMsgToParent(cmd, null, NetEvent.type.SearchBmsIdFail, null, null, null, null, null);
                            }
                            break;
                        case CmdToSvr.CmdType.hisContinue:
                            if (cmd is CmdHisContinue83 || cmd is CmdHisContinue)
                            {
                                base.SendMsgToParent(cmd, null, NetEvent.type.HisContinueTimeout, null, null, null, null, null);
                            }
                            break;
                    }

                    if (listDone == null)
                    {
                        listDone = new List<List<CmdToSvr>>();
                    }
                    listDone.Add(listCmd);
                }

                // CaliRemoveInfo is given the head before it is removed, and only then is the next
                // command sent.
                if (listDone != null)
                {
                    foreach (List<CmdToSvr> listCmd in listDone)
                    {
                        if (listCmd.Count > 0)
                        {
                            CaliRemoveInfo(listCmd[0]);
                            listCmd.RemoveAt(0);
                        }
                        if (listCmd.Count > 0)
                        {
                            listCmd[0].SendCmd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("重发数据异常:{0}", ex.ToString()));
            }
            finally
            {
                // bClearAll is set only on the login-timeout path, so all queues are cleared only
                // after that early return.
                try
                {
                    if (bClearAll)
                    {
                        _dicSendCmdList.Clear();
                    }
                }
                catch (Exception ex)
                {
                    LogErr(string.Format("清除命令异常:{0}", ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Returns the head of the queue, the command awaiting its response, not the most recently
        /// added one. Returns null when the device has no queue or its queue is empty.
        /// </summary>
        protected CmdToSvr GetLastCmd(DevType.type devType, ushort sDevID)
        {
            uint uiDevUid = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
            if (!_dicSendCmdList.ContainsKey(uiDevUid))
            {
                return null;
            }

            List<CmdToSvr> listCmd = _dicSendCmdList[uiDevUid];
            if (listCmd.Count <= 0)
            {
                return null;
            }
            return listCmd[0];
        }

        protected override void OnTimer()
        {
            base.OnTimer();
        }

        /// <summary>
        /// Resets the error packet counter and then sends login first, before anything else on the
        /// new connection.
        /// </summary>
        protected override void OnConnectSuccess()
        {
            _errPacketCount = 0;
            LogHit("连接成功");
            SendLogin();
        }

        /// <summary>
        /// Marks all channels offline, drops every queued command, notifies the parent with
        /// svrOffline and this client, then runs the base handling. Each step has its own try, so a
        /// failure in one step does not skip the later ones.
        /// </summary>
        protected override void OnDisconnet()
        {
            try
            {
                LogNetWork(Leaver.hit, string.Format("断开连接"));
                try
                {
                    foreach (Channel chl in _listChl)
                    {
                        chl.IsOnline = false;
                    }
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(string.Format("Client.OnDisconnet 断开连接设置通道离线异常:{0}", ex.ToString()));
                }

                try
                {
                    _dicSendCmdList.Clear();
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(string.Format("Client.OnDisconnet 断开连接清空发送队列异常:{0}", ex.ToString()));
                }

                SendMsgToParent(NetEvent.type.svrOffline, 0, 0, 0, this, null, null, null, null);
                base.OnDisconnet();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("Client.OnDisconnet 断开连接异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Only command 0x80, the login response, is handled here; any other command is only
        /// logged. The frame is then consumed from the buffer either way.
        /// </summary>
        protected override void OnResp(byte btCmd, List<byte> listRecBuf)
        {
            if (btCmd == 0x80)
            {
                OnRespSendLogin(listRecBuf);
            }
            else
            {
                LogErr(string.Format("不识别命令：0x{0:x}", btCmd));
            }

            // If the stated message length fits in the buffer, exactly that many bytes are removed
            // and the rest is kept. Example: a 30-byte buffer with length 20 leaves 10 bytes. A
            // length beyond the buffer discards all of it.
            ushort sMsgLen = Packet.GetMsgLenFromData(listRecBuf);
            if (sMsgLen <= listRecBuf.Count)
            {
                listRecBuf.RemoveRange(0, sMsgLen);
                return;
            }
            listRecBuf.Clear();
        }

        /// <summary>
        /// Resets the device's three channel maps to empty containers. Remove does nothing when the
        /// key is absent, so the following Add never hits a duplicate key. The device's channels
        /// are then taken out of the flat list under lock.
        /// </summary>
        void ClearDevMap(byte btDevType, ushort sDevID)
        {
            uint uiDevUid = Common.ValueValidate.MakeDevUid(btDevType, sDevID);

             _dicChls.Remove(uiDevUid);
            _dicChls.Add(uiDevUid, new Dictionary<uint, Channel>());

             _dicChlInDev.Remove(uiDevUid);
            _dicChlInDev.Add(uiDevUid, new List<Channel>());

             _dicChlReal.Remove(uiDevUid);
            _dicChlReal.Add(uiDevUid, new Dictionary<int, ChlBase>());

            lock (this._lockListChl)
            {

                // ToList copies the matches first, so removing from _listChl does not change the
                // sequence being enumerated.
                List<Channel> listDel = (from chl in _listChl where (byte)chl.DevType == btDevType && chl.DevID == sDevID select chl).ToList();
                foreach (Channel chl in listDel)
                {
                    this._listChl.Remove(chl);
                }
            }
        }

        void SendGetSubDevID(byte btDevType, ushort sDevID)
        {
            PacketGetSubDevList pkt = new PacketGetSubDevList();
            pkt.DevType = btDevType;
            pkt.DevID = sDevID;
            // The byte cast keeps only the low 8 bits of the device id; for example, 300 becomes
            // 44.
            pkt.DeviceID = (byte)sDevID;
            base.SendCmd(pkt);
        }

        /// <summary>
        /// Decode returns a negative value on failure. Each listed sub-device then gets its own
        /// channel info request.
        /// </summary>
        void OnRespGetSubDevID(List<byte> data)
        {
            PacketGetSubDevListResp pkt = new PacketGetSubDevListResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取子设备列表回应解包失败"));
                return;
            }

            foreach (byte byId in pkt.ListSubDevs)
            {
                SendGetChlInfo(pkt.DevType, pkt.DevID, byId);
            }
        }

        void SendGetChlInfo(byte btDevType, ushort sDevID, byte btSubDevID)
        {
            // Plus-type devices get no request of this kind.
            if (DevType.IsPlus(btDevType))
            {
                return;
            }
            PacketGetChlInfo70 pkt = new PacketGetChlInfo70();
            pkt.DevType = btDevType;
            pkt.DevID = sDevID;
            pkt.DeviceID = (byte)sDevID;
            pkt.SubDevID = btSubDevID;
            pkt.UnitID = btSubDevID;
            base.SendCmd(pkt);
        }

        // 设备类型 all
        void OnRespGetChlInfo(List<byte> data)
        {
            // Updates ranges for each channel found locally. The current and voltage ranges change
            // only when ChgRange is nonzero. The step range list is always replaced, and it is
            // left empty when the count is 0.
            PacketGetChlInfo70Resp pkt = new PacketGetChlInfo70Resp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取通道列表回应解包失败"));
                return;
            }

            for (int i = 0; i < pkt.ListChlInfo.Count; i++)
            {
                PacketGetChlInfo70Resp.ChlInfo chlinfo = pkt.ListChlInfo[i];
                Channel chl = LookForChl((DevType.type)pkt.DevType, pkt.DevID, chlinfo.SubDevID, chlinfo.ChlID);
                if (chlinfo != null && chl != null)
                {
                    if (chlinfo.ChgRange == 0)
                    {
                        Common.LogFile.LogDebug(string.Format("通道{0}电流量程为0", chl.ToString()));
                    }
                    else
                    {
                        chl.ChgCurrRange = chlinfo.ChgRange;
                        chl.DchgCurrRange = chlinfo.DChgRange;
                        chl.VoltRange = chlinfo.VoltRange;

                    }

                    chl.ListStepRange.Clear();
                    for (int nIndex = 0; nIndex < chlinfo.CurrStepRangeCount; nIndex++)
                    {
                        chl.ListStepRange.Add(chlinfo.CurrStepRange[nIndex]);
                    }

                }
            }

            // The parent is notified with the decoded packet even if no channel matched.
            base.SendMsgToParent(null, pkt, NetEvent.type.getChlInfo, null, null, null, null, null);
        }


        /// <summary>
        /// Packs device type into bits 24 to 31, device id into bits 8 to 23 and sub-device into
        /// bits 0 to 7. Example: type 2, device 5, sub-device 3 gives 0x02000503.
        /// </summary>
        uint MakeKey(byte btDevType, ushort sDevID, byte btSubDevID)
        {
            uint uiKey = (uint)btDevType;
            uiKey = (uiKey << 24) + ((uint)sDevID << 8) + btSubDevID;
            return uiKey;
        }

        /// <summary>
        /// Builds auxiliary channel info from several frames. Frame 1 starts a new buffer for the
        /// key. A later frame with no buffer is logged and dropped. EndFlag 2 decodes all the bytes
        /// gathered so far.
        /// </summary>
        void OnRespGetAuxChlInfo(List<byte> data)
        {

            PacketGetAuxChlInfoResp pkt = new PacketGetAuxChlInfoResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取通道列表回应解包失败"));
                return;
            }

            
            uint key = MakeKey(pkt.DevType, pkt.DevID, pkt.UnitID);

            if (pkt.FrameIndex == 1)
            {
               //清除buffer
               _dicAuxBuf[key] = new List<byte>();
            }
            else
            {
                if (!_dicAuxBuf.ContainsKey(key))
                {
                    LogErr(string.Format("{0}设备号{1}Buf为null", (DevType.type)pkt.DevType, pkt.DevID));
                    return;
                }
  
            }
            //获取AuxChlInfo，需要累加 byte数据，如果FrameIndex == 1;  需要先清空 Buffer

            _dicAuxBuf[key].AddRange(pkt.ListBuf);

            //EndFlag==2 时解析累加的数据
            if (pkt.EndFlag == 2)
            {
                // The buffer is kept after decoding and is replaced only when the next frame 1 for
                // this key arrives.
                List<PacketGetAuxChlInfoResp.AuxChlInfo> listAuxChl = pkt.DecodeAuxChl(_dicAuxBuf[key].ToArray());

               
                for (int i = 0; i < listAuxChl.Count; i++)
                {
                    this.SetAuxChlRange( listAuxChl[i]);
                }
            }
        }

        /// <summary>
        /// Only voltage-type auxiliary channels are looked up; an unknown channel is ignored.
        /// </summary>
        void SetAuxChlRange(PacketGetAuxChlInfoResp.AuxChlInfo auxChl)
        {
            AuxChl aux_chl = LookForAuxChl((DevType.type)auxChl.DevType, auxChl.DevID, auxChl.SubDevID,
                auxChl.ChlID, auxChl.AuxChlID, ChlType.type.AuxChlTypeVt);
            if (aux_chl == null)
            {
                return;
            }

            aux_chl.VoltRange = auxChl.VoltRange;
            aux_chl.TempRange = auxChl.TempRange;
            aux_chl.IrRange = auxChl.IrRange;
        }

        void SendGetVirDevList(byte btDevType)
        {
            PacketGetAllCombDev pkt = new PacketGetAllCombDev();
            pkt.DevType = btDevType;
            LogDebug(string.Format("获取设备类型{0}对应的超级映射设备列表", (DevType.type)btDevType));
            SendCmd(pkt);
        }

        /// <summary>
        /// Registers each combined device id and sends an updateDev event for it, using device type
        /// 0xff for combined devices. Maps are requested in a second loop, so every event goes out
        /// before any map request.
        /// </summary>
        void OnRespGetVirDevList(List<byte> data)
        {
            PacketGetAllCombDevResp pkt = new PacketGetAllCombDevResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取超级映射设备列表回应解包失败"));
                return;
            }

            string strlist = string.Empty;
            foreach (byte byDevID in pkt.ListDevID)
            {
                this.AddCombID(byDevID);        //超级映射设备
                strlist += byDevID.ToString() + " ";

                SendMsgToParent(NetEvent.type.updateDev, (byte)0xff, byDevID, 0, true, pkt.DevType);
            }
            if (pkt.ListDevID.Count > 0)
            {
                LogHit(string.Format("获取超级映射设备列表回应,原始设备类型:{0}, 设备号:{1}", (DevType.type)pkt.DevType, strlist));
            }
            foreach (byte byDevID in pkt.ListDevID)
            {
                this.SendGetCombMap(pkt.DevType, byDevID);
            }
        }

        void SendGetCombMap(byte btRealDevType, ushort sCombDevID)
        {
            PacketGetCombMap pkt = new PacketGetCombMap();
            pkt.DevID = sCombDevID;
            pkt.DevType = btRealDevType;
            // The id list carries only the low byte of the combined device id.
            pkt.ListDevID.Add((byte)sCombDevID);
            LogDebug(string.Format("获取真实设备类型{0},设备号{1}对应的超级映射设备列表", (DevType.type)btRealDevType, (int)sCombDevID));
            SendCmd(pkt);
        }

        /// <summary>
        /// Stores the received map for the combined device, then tells the parent through
        /// updateChlMap.
        /// </summary>
        void OnRespGetCombMap(List<byte> data)
        {
            PacketGetCombMapResp pkt = new PacketGetCombMapResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取超级映射回应解包失败"));
                return;
            }

            SetCombMap(pkt.DevID, pkt.ListCombMap);

            LogHit(string.Format("获取超级映射个数:{0}, 设备类型:{1}", pkt.ListCombMap.Count, pkt.DevType));
            SendMsgToParent(NetEvent.type.updateChlMap, 0xff, pkt.DevID, 0, pkt.DevType, 0, 0);

        }


        /// <summary>
        /// listCombMap must have at least one entry, because index 0 supplies the packet's device
        /// type; an empty list throws.
        /// </summary>
        public void SendSetCombMap(int nCombDevID, System.Collections.Generic.List<BTSCS.CombMap> listCombMap)
        {
            PacketSetCombMap pkt = new PacketSetCombMap();
            pkt.DevType = listCombMap[0].DevType;
            pkt.DevID = (ushort)nCombDevID;
            pkt.ListCombMap = listCombMap;
            LogHit(string.Format("设置超级映射，设备类型{0},超级设备号{1}", (DevType.type)listCombMap[0].DevType, (int)nCombDevID));

            base.SendCmd(pkt);
        }

        /// <summary>
        /// Whatever Result holds, the parent is notified and the map is requested again, so the
        /// local copy is refreshed from the server.
        /// </summary>
        void OnRespSetCombMap(List<byte> data)
        {
            PacketSetCombMapResp pkt = new PacketSetCombMapResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置超级映射回应解包失败"));
                return;
            }

            LogHit(string.Format("设置超级映射回应:{0},设备号：{1}，设备类型：{2}", pkt.Result, pkt.DevID, pkt.DevType));
            SendMsgToParent(NetEvent.type.updateDev, 0xff, pkt.DevID, 0, true, pkt.DevType, 0);

            SendGetCombMap(pkt.DevType, pkt.DevID);
        }

        /// <summary>
        /// Builds the delete packet from the locally cached map. When the device has no cached
        /// entries, nothing is sent.
        /// </summary>
        public void SendDelCombMap(int nCombID)
        {
            List<BTSCS.CombMap> listCombMap = LookForCombMap(nCombID);
            if (listCombMap.Count <= 0)
            {
                LogHit(string.Format("超级映射设备{0}通道个数为0，不需发送删除命令", (int)nCombID));
                return;
            }


            PacketDelCombMap pkt = new PacketDelCombMap();
            pkt.DevType = listCombMap[0].DevType;
            pkt.DevID = (ushort)nCombID;

            foreach (BTSCS.CombMap comb in listCombMap)
            {
                pkt.ListCombMap.Add(comb.Clone());
            }

            LogHit(string.Format("删除超级映射，设备类型{0},超级设备号{1}", (DevType.type)listCombMap[0].DevType, (int)nCombID));
            SendCmd(pkt);
        }

        /// <summary>
        /// The cached map for the device is removed once this response decodes, whatever its
        /// Result.
        /// </summary>
        void OnRespDelCombMap(List<byte> data)
        {
            PacketDelCombMapResp pkt = new PacketDelCombMapResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除超级映射回应解包失败"));
                return;
            }

            LogHit(string.Format("删除超级映射回应:{0},设备号：{1}，设备类型：{2}", pkt.Result, pkt.DevID, pkt.DevType));
            SendMsgToParent(NetEvent.type.DelCombMap, 0xff, pkt.DevID, 0, true, pkt.DevType, 0);


            if (this._dicCombMap.ContainsKey((int)pkt.DevID))
            {
                this._dicCombMap.Remove((int)pkt.DevID);
            }
        }
    }
}
