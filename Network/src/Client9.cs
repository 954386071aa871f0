/*
 * Acts as the network client for one server. OnCmd hands each received packet to a response
 * handler. Those handlers rebuild the device and channel tables, apply realtime values, complete
 * queued commands and keep a temperature chamber controller tree in step with the server. A
 * session runs in a fixed order: OnConnectSuccess queues the connect command under NUID 0,
 * OnRespConnect requests the device list and sends login, OnRespGetDevList enables heartbeats and
 * calls UpdateDevice for each device, and each UpdateDevice asks for that device's channel tree,
 * which OnRespSelectDev turns into Channel objects. Multi-step commands go through per-NUID queues
 * that replies and timeouts advance, while simple commands are sent directly with SendCmd. Some
 * operations also read or change the server's MySQL tables through MySqlHelper9.
 */
using BTS9;
using BTS9.Business;
using Common;
using Common.Version;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Network
{
    /// <summary>
    /// Server client: keeps per-device channel tables, a per-NUID queue of multi-step commands, and
    /// the temperature chamber tree, all rebuilt from server responses.
    /// </summary>
    public class Client9 : OnLine9, IClient, OnLineInterface9
    {
        /// <summary>
        /// Suffix appended to a server address to tag it as this server kind; Filter9sSvrIP strips
        /// it again.
        /// </summary>
        public static readonly string EndTag9s = "(9.1)";

        #region 数据

        /// <summary>
        /// Counts packets whose handling threw during this connection. OnConnectSuccess resets it
        /// to 0, and OnCmd resets it when it reaches 100 and drops the link.
        /// </summary>
        private int _errPacketCount = 0;
        /// <summary>
        /// Connection-level flag that gates SendCmdHeartBeat. OnRespConnect clears it and
        /// OnRespGetDevList sets it, so heartbeats pause between a connect reply and the next
        /// device list.
        /// </summary>
        private bool _isLogined;
        /// <summary>
        /// User-level login state, separate from _isLogined. SetUserLoginSuccess sets it, LoginOut
        /// clears it, and the constructor presets it in debug or simulation mode.
        /// </summary>
        private bool _isUserLogin;
        /// <summary>
        /// Taken around the edits to _listChl in UpdateDevice and OnRespSelectDev. The LookFor
        /// methods read _listChl without taking it.
        /// </summary>
        private object _lockListChl = new object();
        /// <summary>
        /// Holds Device entries (ChlType virDev) and Channel entries together. That is why the
        /// channel lookups filter out virDev, and why UpdateDevice removes the old Device object
        /// before adding the new one.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        /// <summary>
        /// Keyed by the packed uid from ValueValidate.MakeDevUid(type, id). UpdateDevice overwrites
        /// the entry on every device-list reply, so LookForDev returns the newest Device object.
        /// </summary>
        protected Dictionary<uint, Device> _dicDev = new Dictionary<uint, Device>();
        /// <summary>
        /// Per device uid, the device's main channels sorted by unit and channel, with Index
        /// renumbered from 0. OnRespSelectDev replaces the whole list, and LookForChls hands out
        /// the stored list itself.
        /// </summary>
        private Dictionary<uint, List<Channel>> _dicChlInDev = new Dictionary<uint, List<Channel>>();
        /// <summary>
        /// Per device uid, main channels keyed by MakeUnitChl(unit, chl). OnRespSelectDev reads the
        /// old table to carry running values over before it swaps in the new one.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, Channel>> _dicChls = new Dictionary<uint, Dictionary<uint, Channel>>();
        /// <summary>
        /// Per Zwj NUID, main channels keyed by RealChlID. LookForChl(nuid, unit, chl) scans the
        /// values by UnitID and ChlID instead of looking up by key.
        /// </summary>
        private Dictionary<uint, Dictionary<int, Channel>> _dicChlReal = new Dictionary<uint, Dictionary<int, Channel>>();
        /// <summary>
        /// Per Zwj NUID, the Aux-type channels from OnRespSelectDev. These channels are never added
        /// to _listChl, so only LookForAuxChls reaches them.
        /// </summary>
        private Dictionary<uint, List<Channel>> _dicAuxChl = new Dictionary<uint, List<Channel>>();
        /// <summary>
        /// Stamped by SetUserLoginSuccess. Until then it holds the construction time.
        /// </summary>
        private DateTime _timeUserLogin = DateTime.Now;
        /// <summary>
        /// 该用户所在的用户组的权限
        /// </summary>
        private BTSCS.PacketGetPopedomResp.UGroupInfo _currUserGroup = new BTSCS.PacketGetPopedomResp.UGroupInfo();
        /// <summary>
        /// 当前用户登录的用户信息
        /// </summary>
        private BTSCS.PacketGetPopedomResp.UserInfo _currUserInfo = new BTSCS.PacketGetPopedomResp.UserInfo();
        /// <summary>
        /// Filled from a successful connect reply, with its last ".R5" suffix cut off.
        /// </summary>
        private String _svrVerStr = String.Empty;
        /// <summary>
        /// Starts at VER_9_0. In this class it changes only through the SvrVersion setter.
        /// </summary>
        private ServerVersion _svrVer = ServerVersion.VER_9_0;
        private String _parentVer = "10.0.0";  //上位机版本
        /// <summary>
        /// Per-NUID command queues. Only the head of each list is in flight; the rest wait until a
        /// response or a timeout removes the head.
        /// </summary>
        private Dictionary<uint, List<CmdToSvr9>> _dicSendCmdList = new Dictionary<uint, List<CmdToSvr9>>();
        /// <summary>
        /// Held while the check packet is built and sent and _sendChlUploadDFTime is stamped, so
        /// two senders cannot interleave one send with another's timestamp.
        /// </summary>
        private readonly object _sendCheckDFSyncLock = new object();
        /// <summary>
        /// Held while the reply updates every channel's IsUploadingDF flag and stamps
        /// _receiveChlUploadDFTime. It is separate from the send lock, so a reply can be processed
        /// while a send is in progress.
        /// </summary>
        private readonly object _receiveCheckDFSyncLock = new object();
        /// <summary>
        /// Both times start at DateTime.MinValue. AsyncCheckChlUploadDF treats a reply as fresh
        /// only when the receive time is strictly later than the send time.
        /// </summary>
        private DateTime _sendChlUploadDFTime = DateTime.MinValue;
        private DateTime _receiveChlUploadDFTime = DateTime.MinValue;
        /// <summary>
        /// Wait limit in milliseconds for the upload-file check in AsyncCheckChlUploadDF, polled in
        /// 100 ms steps, so at most 200 polls.
        /// </summary>
        private const int _chlUploadDFTimeOut = 20000;
        #endregion
        #region 属性
        /// <summary>
        /// Returns the shared _listChl itself, Device entries included. Callers should filter on
        /// ChlType virDev the way LookForAllChls does.
        /// </summary>
        public List<Channel> ListAllChl
        {
            get
            {
                return _listChl;
            }
        }

        /// <summary>
        /// 该用户所在的用户组的权限
        /// </summary>
        public BTSCS.PacketGetPopedomResp.UGroupInfo UserGroup
        {
            get
            {
                return _currUserGroup;
            }
        }

        /// <summary>
        /// 当前用户登录的用户信息
        /// </summary>
        public BTSCS.PacketGetPopedomResp.UserInfo UserInfo
        {
            get
            {
                return _currUserInfo;
            }
        }

        /// <summary>
        /// 当前登录用户名
        /// </summary>
        public String CurrUserName
        {
            get
            {
                // Reads the name from _currUserInfo, which SetUserLoginSuccess replaces. In debug
                // or simulation mode the constructor fills it before any login.
                return UserInfo.UserStr;
            }
        }

        /// <summary>
        /// 用户是否登录
        /// </summary>
        public bool IsUserLogin
        {
            get
            {
                return _isUserLogin;
            }
        }

        public String SvrVerStr
        {
            // Set from the connect reply in OnRespConnect. The setter lets callers replace it
            // afterwards.
            get { return _svrVerStr; }
            set { _svrVerStr = value; }
        }
        public ServerVersion SvrVersion
        {
            get { return _svrVer; }
            set { _svrVer = value; }
        }

        /// <summary>
        /// Window length in seconds. AddCurveData compares it with TimeSpan.TotalSeconds, and a
        /// value of 0 or less disables curve recording entirely.
        /// </summary>
        private int _rtCurveTime = 0;
        /// <summary>
        /// rt曲线保存时间，小于等于0为不保存
        /// </summary>
        public int RtCurveTime
        {
            get { return _rtCurveTime; }
            set { _rtCurveTime = value; }
        }
        #endregion

        #region 构造
        /// <summary>
        /// In debug or simulation mode the user counts as logged in as an admin from the start, so
        /// no login response is needed.
        /// </summary>
        public Client9(String strIP, Object parent, String strParentVer, bool bStart = true)
            : base(strIP, parent, bStart)
        {
            // Stored for later use by this client. The connect packet built in SendConnect carries
            // its own fixed version text instead of this value.
            _parentVer = strParentVer;
            // Either debug switch from TestSimuIni enables the preset admin identity. Otherwise
            // the user stays logged out until SetUserLoginSuccess is called.
            if (TestSimuIni.IsBTSClientDebug() || TestSimuIni.IsDeBugMode())
            {
                _isUserLogin = true;
                _currUserGroup.IsAdmin = true;
                // The group and user fields are byte arrays filled through StrChg.StrToByte, not
                // strings.
                _currUserGroup.UserGroup = StrChg.StrToByte("admin");
                _currUserInfo.User = StrChg.StrToByte("admin");
                _currUserInfo.Pwd = StrChg.StrToByte("bramedor");
                _currUserInfo.UserGroup = StrChg.StrToByte("admin");
            }
        }
        #endregion

        #region 基础函数
        /// <summary>
        /// Queues a command for one NUID. It is sent at once only when it becomes the sole entry;
        /// otherwise it waits until SendNextCmd or ResendCmd pops the commands ahead of it. A null
        /// command is logged and dropped.
        /// </summary>
        protected void SaveCmd(uint nZwjNuid, CmdToSvr9 cmd)
        {
            if (cmd == null)
            {
                LogErr("发送命令为空");
                return;
            }
            // Each NUID gets its queue on first use. Queues stay in the dictionary even when
            // empty, until OnDisconnet or a login timeout clears all of them.
            if (!_dicSendCmdList.ContainsKey(nZwjNuid))
            {
                List<CmdToSvr9> list = new List<CmdToSvr9>();
                _dicSendCmdList.Add(nZwjNuid, list);
            }
            _dicSendCmdList[nZwjNuid].Add(cmd);
            // A count of 1 means nothing was in flight for this NUID, so this command starts the
            // queue.
            if (_dicSendCmdList[nZwjNuid].Count == 1)
            {
                _dicSendCmdList[nZwjNuid][0].SendCmd();
            }
        }
        /// <summary>
        /// 发送命令给服务器之后，收到服务器回应之后SendNextCmd
        /// </summary>
        /// <param name="resp">服务器回应包</param>
        /// <param name="listCmdType">所有可能的命令类型</param>
        /// <returns></returns>
        private CmdToSvr9 SendNextCmd(Packet resp, List<CmdToSvr9.CmdType> listCmdType)
        {
            // With a null response the NUID and the result both stay 0, so the call acts on queue
            // 0 and treats the reply as a success.
            uint nZwjNuid = 0;
            uint nPackResult = 0;
            if (resp != null)
            {
                nZwjNuid = resp.NUID;
                nPackResult = resp.Result;
            }
            CmdToSvr9 currCmd = null;
            if (!_dicSendCmdList.ContainsKey(nZwjNuid))
            {
                return currCmd;
            }
            // This is the live queue, so the removals below change what ResendCmd and GetLastCmd
            // see straight away.
            List<CmdToSvr9> list = _dicSendCmdList[nZwjNuid];
            if (list.Count <= 0)
            {
                return currCmd;
            }
            // A null head would block the queue for good, so it is dropped. No further command is
            // sent on this call.
            if (list[0] == null)
            {
                LogErr(string.Format("设备0x{0:X8}发送队列中首条命令为null", nZwjNuid));
                list.RemoveAt(0);
                return currCmd;
            }
            // A reply whose type list does not contain the head's type changes nothing and returns
            // null. Such a reply belongs to a directly sent packet, not to a queued command.
            if (listCmdType.Contains(list[0].CurrCmdType))
            {
                currCmd = list[0];
                // On success the head may still have sub-packets to send. It is removed only when
                // SendNextCmd reports it has nothing left, and then the next queued command
                // starts.
                if (nPackResult == 0)
                {
                    if (!list[0].SendNextCmd())
                    {
                        // Removing before sending the next command keeps the new command at index
                        // 0, where ResendCmd and later replies look for it.
                        list.RemoveAt(0);
                        if (list.Count > 0)
                        {
                            list[0].SendCmd();
                        }
                    }
                }
                else
                {
                    // A non-zero result abandons the head and starts the next command, so one
                    // failure does not stall the NUID.
                    list.RemoveAt(0);
                    if (list.Count > 0)
                    {
                        list[0].SendCmd();
                    }
                }
            }
            // Returns the head that matched even after it was removed, so callers can read its
            // step or config for the parent event.
            return currCmd;
        }
        /// <summary>
        /// Convenience overload that wraps a single command type in a one-element list for the
        /// private SendNextCmd.
        /// </summary>
        protected CmdToSvr9 SendNextCmd(Packet resp, CmdToSvr9.CmdType cmdType)
        {
            List<CmdToSvr9.CmdType> listType = new List<CmdToSvr9.CmdType>();
            listType.Add(cmdType);
            return SendNextCmd(resp, listType);
        }
        /// <summary>
        /// 重发命令
        /// </summary>
        override protected void ResendCmd()
        {
            // Set only when a Login-type head times out. The finally block then clears every
            // queue, including queues whose heads had not timed out.
            bool bClear = false;
            try
            {
                // Queues to advance are collected during the dictionary walk and changed only
                // after it ends.
                List<List<CmdToSvr9>> timeOutList = null;
                // The calls below resend commands or log but never add or remove dictionary keys,
                // so the foreach enumeration stays valid.
                foreach (KeyValuePair<uint, List<CmdToSvr9>> pair in _dicSendCmdList)
                {
                    List<CmdToSvr9> list = pair.Value;
                    if (list.Count > 0)
                    {
                        CmdToSvr9 firstCmd = list[0];
                        // A null head is advanced like a timed-out one, so one bad entry cannot
                        // stop its NUID's queue.
                        if (firstCmd == null)
                        {
                            LogErr(string.Format("0x{0:X8}首条命令为null", pair.Key));
                            if (timeOutList == null)
                            {
                                timeOutList = new List<List<CmdToSvr9>>();
                            }
                            timeOutList.Add(list);
                            continue;
                        }
                        //命令超时必须在300ms以上，防止出现错误
                        if (firstCmd.IsTimeOut(300))
                        {
                            // While AllowResend returns true, the head is resent and stays in
                            // place, so its reply or a later timeout still finds it at index 0.
                            if (firstCmd.AllowResend())
                            {
                                firstCmd.ResendCmd();
                                LogErr(firstCmd.AllowResendLog(pair.Key));
                            }
                            else
                            {
                                LogErr(firstCmd.TimeOutLog(pair.Key));
                                //如果没有收到登录包回应，需要重连
                                if (firstCmd.CurrCmdType == CmdToSvr9.CmdType.Login)
                                {
                                    LogErr(string.Format("登录包未收到回应，网络断开重连"));
                                    Disconnect();
                                    bClear = true;
                                    // Returning here skips the advancing step below. Queues
                                    // already put in timeOutList are not moved on, and the finally
                                    // block clears them along with every other queue.
                                    return;
                                }
                                if (timeOutList == null)
                                {
                                    timeOutList = new List<List<CmdToSvr9>>();
                                }
                                timeOutList.Add(list);
                            }
                        }
                    }
                }
                if (timeOutList != null)
                {
                    // Each collected queue loses exactly one entry, then its new head is sent. For
                    // example, a queue of [A timed out, B, C] becomes [B, C], and B is sent.
                    for (int i = 0; i < timeOutList.Count; i++)
                    {
                        // Removes the timed-out or null head, then starts the next command in the
                        // same queue if there is one.
                        if (timeOutList[i].Count > 0)
                        {
                            // The count check guards against a queue that is already empty when
                            // the loop reaches it.
                            timeOutList[i].RemoveAt(0);
                        }
                        if (timeOutList[i].Count > 0)
                        {
                            timeOutList[i][0].SendCmd();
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
                try
                {
                    if (bClear)
                    {
                        // Runs after the early return as well, because finally blocks always
                        // execute. The reconnect therefore starts with no queued commands.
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
        /// Returns the head, the command currently in flight, for the NUID, or null when there is
        /// none.
        /// </summary>
        protected CmdToSvr9 GetLastCmd(uint nZwjNuid)
        {
            CmdToSvr9 lastCmd = null;
            if (!_dicSendCmdList.ContainsKey(nZwjNuid))
            {
                return lastCmd;
            }
            List<CmdToSvr9> list = _dicSendCmdList[nZwjNuid];
            if (list.Count <= 0)
            {
                return lastCmd;
            }
            return list[0];
        }
        #endregion

        #region 查找
        /// <summary>
        /// 根据实际设备类型和id查组合通道列表，返回组合通道在通道列表中的下标
        /// </summary>
        /// <param name="btDevType">通道设备类型</param>
        /// <param name="sDevID">通道设备id</param>
        /// <returns></returns>
        public List<int> LookForCombDevIDByRealDevID(byte btDevType, UInt16 sDevID)
        {
            List<int> listIndex = new List<int>();
            return listIndex;
        }
        /// <summary>
        /// The key is the packed device uid from MakeDevUid, the same key UpdateDevice stores
        /// under. Returns null when the device is unknown or a lookup throws.
        /// </summary>
        public Device LookForDev(DevType.type devType, UInt16 sDevID)
        {
            try
            {
                // MakeDevUid packs the type and the ID into one uint. The same packing is used as
                // the key when UpdateDevice stores the device, so a mismatch in type (for example
                // passing a type other than type_virPwr) finds nothing.
                uint devUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
                if (_dicDev.ContainsKey(devUid))
                {
                    return _dicDev[devUid];
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找设备异常:{0}", ex.ToString()));
            }
            return null;
        }
        public List<Device> LookForAllDev(DevType.type devType = 0)
        {
            List<Device> list = new List<Device>();
            try
            {
                // Sorted by packed uid so callers get a stable device order. A devType of 0 means
                // all types.
                foreach (var table in _dicDev.OrderBy(table => table.Key))
                {
                    // Comparing with 0 works because the default parameter value casts 0 to
                    // DevType.type.
                    if (devType == 0)
                    {
                        list.Add(table.Value);
                    }
                    else if (devType == table.Value.DevType)
                    {
                        list.Add(table.Value);
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找所有设备异常:{0}", ex.ToString()));
            }
            return list;
        }
        /// <summary>
        /// Looks up by lower-machine NUID, unit and channel ID, as carried in realtime items.
        /// Returns null when the NUID has no table or no channel matches.
        /// </summary>
        public Channel LookForChl(uint nZwjNuid, int nUnitID, int nChlID)
        {
            try
            {
                if (_dicChlReal.ContainsKey(nZwjNuid))
                {
                    // The RealChlID keys are not used for this lookup. Every value in the NUID's
                    // table is scanned and compared on UnitID and ChlID.
                    var list = _dicChlReal[nZwjNuid].Where(table =>
                    {
                        return (table.Value.UnitID == nUnitID && table.Value.ChlID == nChlID);
                    });
                    // Count() and First() each walk the filtered sequence, so the match is found
                    // twice. The first match wins when several channels match.
                    if (list.Count() > 0)
                    {
                        var pair = list.First();
                        return pair.Value;
                    }
                }
                return null;
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Looks up by device uid, then by packed unit/channel key; both tables are filled by
        /// OnRespSelectDev.
        /// </summary>
        public Channel LookForChl(DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            try
            {
                // The device type is packed the same way as in LookForDev, so the table built by
                // OnRespSelectDev is found only with type_virPwr.
                uint devUid = ValueValidate.MakeDevUid((byte)devType, nDevID);
                if (_dicChls.ContainsKey(devUid))
                {
                    // MakeUnitChl is the same packing OnRespSelectDev uses to fill the inner
                    // table. Any other packing would miss every entry.
                    uint unitChlUid = ValueValidate.MakeUnitChl((uint)nUnitID, (uint)nChlID);
                    if (_dicChls[devUid].ContainsKey(unitChlUid))
                    {
                        return _dicChls[devUid][unitChlUid];
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找通道异常:{0}", ex.ToString()));
            }
            return null;
        }
        /// <summary>
        /// Device entries (virDev) share _listChl with the channels and are always excluded here. A
        /// devType of 0 means all device types.
        /// </summary>
        public List<Channel> LookForAllChls(DevType.type devType = 0)
        {
            List<Channel> list = new List<Channel>();
            try
            {
                if (devType == 0)
                {
                    // ToList copies the filtered entries into a new list, so callers can change
                    // the result without touching _listChl.
                    list = _listChl.Where(table => { return (table.ChlType != ChlType.virDev); }).ToList();
                }
                else
                {
                    list = _listChl.Where(table => { return (table.ChlType != ChlType.virDev) && (table.DevType == devType); }).ToList();
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找所有通道异常2:{0}", ex.ToString()));
            }
            return list;
        }
        /// <summary>
        /// 查找设备内所有通道
        /// </summary>
        /// <param name="sDevID">设备id</param>
        /// <returns></returns>
        public List<Channel> LookForChls(DevType.type devType, UInt16 sDevID)
        {
            List<Channel> list = new List<Channel>();
            try
            {
                uint devUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
                if (_dicChlInDev.ContainsKey(devUid))
                {
                    // Returns the stored list itself, so changes a caller makes to it show up in
                    // _dicChlInDev until the next OnRespSelectDev replaces it.
                    list = _dicChlInDev[devUid];
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找所有通道异常:{0}", ex.ToString()));
            }
            return list;
        }
        public List<Channel> LookForChls(Common.DevType.type devType, UInt16 sDevID, byte btUnitID)
        {
            List<Channel> list = new List<Channel>();
            try
            {
                uint devUid = ValueValidate.MakeDevUid((byte)devType, sDevID);
                if (_dicChlInDev.ContainsKey(devUid))
                {
                    // Filtering by UnitID builds a new list, unlike the overload without a unit,
                    // which returns the stored list.
                    list = _dicChlInDev[devUid].Where(table => { return table.UnitID == btUnitID; }).ToList();
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找单元内所有通道异常:{0}", ex.ToString()));
            }
            return list;
        }
        /// <summary>
        /// 通过中位机唯一id查找所有辅助通道
        /// </summary>
        /// <param name="ZwjNuid"></param>
        /// <returns></returns>
        public List<Channel> LookForAuxChls(UInt32 ZwjNuid)
        {
            List<Channel> list = new List<Channel>();
            try
            {
                if (_dicAuxChl.ContainsKey(ZwjNuid))
                {
                    // Returns the stored aux list for the NUID, or a new empty list when the NUID
                    // has no aux table.
                    list = _dicAuxChl[ZwjNuid];
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找所有通道异常:{0}", ex.ToString()));
            }
            return list;
        }
        public List<Channel> LookForSelectedChl()
        {
            List<Channel> list = new List<Channel>();
            try
            {
                // Selection is read from each Channel's IsSelect flag, so the result reflects
                // whatever the UI last set on those objects.
                list = _listChl.Where(table => { return table.IsSelect && (table.ChlType != ChlType.virDev); }).ToList();
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找选中通道异常:{0}", ex.ToString()));
            }
            return list;
        }
        public Channel LookForMouseInChl()
        {
            try
            {
                // Only the first channel flagged IsMouseIn is returned, in _listChl order.
                var listChl = _listChl.Where(table => { return table.IsMouseIn && (table.ChlType != ChlType.virDev); }).ToList();
                if (listChl.Count > 0)
                {
                    return listChl[0];
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找鼠标所在通道异常:{0}", ex.ToString()));
            }
            return null;
        }
        #endregion

        #region 联机命令
        /// <summary>
        /// Resets the decode-error count for the new session, then starts the connect handshake and
        /// brings the user and barcode tables up to date.
        /// </summary>
        override protected void OnConnectSuccess()
        {
            _errPacketCount = 0;
            LogHit("连接成功");
            // SendConnect only queues the command under NUID 0 and sends it. The two MySQL tasks
            // that follow run at once, without waiting for the reply.
            SendConnect();
            CreateUserTable();
            // Widens the barcode columns of the server's barcode history tables if needed. Like
            // CreateUserTable, it runs on every successful connect.
            CheckBarcodeFiledLength();
        }

        override protected void OnDisconnet()
        {
            try
            {
                // The steps below each have their own try block, so a failure while marking
                // channels offline still lets the queues clear and the parent hear of the
                // disconnect.
                LogNetWork(Log.Leaver.Packet, string.Format("断开连接"));
                try
                {
                    // Every channel is marked offline before the parent is told, so the display
                    // never shows live channels on a dead link.
                    foreach (Channel chl in _listChl)
                    {
                        chl.IsOnline = false;
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("Client.OnDisconnet 断开连接设置通道离线异常:{0}", ex.ToString()));
                }
                try
                {
                    // Queued commands belong to the old connection and would be resent into the
                    // new one otherwise.
                    _dicSendCmdList.Clear();
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("Client.OnDisconnet 断开连接清空发送队列异常:{0}", ex.ToString()));
                }
                // svrOffline carries this client as the sender and no channel data.
                SendMsgToParent(NetEvent.type.svrOffline, 0, 0, 0, this, null, null, null, null);
                // The base class runs last, after this class has cleared its own state.
                base.OnDisconnet();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Client.OnDisconnet 断开连接异常:{0}", ex.ToString()));
            }
        }
        override protected void OnTimer()
        {
            // Adds nothing to the base timer. Resends come through the ResendCmd override.
            base.OnTimer();
        }

        /// <summary>
        /// 接收到数据包之后解析数据包
        /// </summary>
        /// <param name="nCmd"></param>
        /// <param name="listRecBuf"></param>
        override protected void OnCmd(UInt32 nCmd, List<byte> listRecBuf)
        {
            try
            {
                // The raw code is kept in nCmd for the switch below. cmd is rewritten only to
                // produce readable log text.
                PacketBase.Cmds cmd = (PacketBase.Cmds)nCmd;
                // Only codes above respTag are responses. Subtracting respTag gives the request
                // code, which is used only in the log text.
                if (cmd > PacketBase.Cmds.respTag)
                {
                    cmd = (PacketBase.Cmds)((int)cmd - (int)PacketBase.Cmds.respTag);
                    // Realtime data arrives constantly and is left out of the debug log to keep it
                    // readable.
                    if ((PacketBase.Cmds)nCmd != PacketBase.Cmds.GetRTResp)
                    {
                        LogDebug("接收回应:" + cmd.ToString() + " " + StrChg.BufToStr16(listRecBuf.ToArray()));
                    }
                    // The switch uses the original response code, not the reduced request code
                    // held in cmd.
                    switch ((PacketBase.Cmds)nCmd)
                    {
                        case PacketBase.Cmds.sendConnectResp:
                            OnRespConnect(listRecBuf);
                            break;
                        case PacketBase.Cmds.StopResp:
                            OnRespStop(listRecBuf);
                            break;
                        case PacketBase.Cmds.ContinueResp:
                            OnRespContinue(listRecBuf);
                            break;
                        case PacketBase.Cmds.sendLoginResp:
                            OnRespLogin(listRecBuf);
                            break;
                        case PacketBase.Cmds.heartBeatResp:
                            OnRespHeartBeat(listRecBuf);
                            break;
                        case PacketBase.Cmds.GetDevListResp:
                            OnRespGetDevList(listRecBuf);
                            break;
                        case PacketBase.Cmds.SelectZwjResp:
                            OnRespSelectDev(listRecBuf);
                            break;
                        case PacketBase.Cmds.GetRTResp:
                            OnRespRT(listRecBuf);
                            break;
                        case PacketBase.Cmds.GetExportListResp:
                            OnRespGetExportList(listRecBuf);
                            break;
                        case PacketBase.Cmds.SendStepResp:
                            OnRespSetStep(listRecBuf);
                            break;
                        case PacketBase.Cmds.StartResp:
                            OnRespStart(listRecBuf);
                            break;
                        case PacketBase.Cmds.JumpResp:
                            OnRespJump(listRecBuf);
                            break;
                        case PacketBase.Cmds.ClearAlarmResp:
                            OnRespClearAlarm(listRecBuf);
                            break;
                        case PacketBase.Cmds.ChlReBarcodeResp:
                            OnRespRestBarcode(listRecBuf);
                            break;
                        case PacketBase.Cmds.SetAuxChlMapResp:
                            OnRespSetAuxChlMap(listRecBuf);
                            break;
                        case PacketBase.Cmds.SetChlTestInfoSrcResp:
                            OnRespSetTestInfoSrc(listRecBuf);
                            break;
                        case PacketBase.Cmds.SetChlImageResp:
                            OnRespSetChlImage(listRecBuf);
                            break;
                        case PacketBase.Cmds.SetChlStausResp:
                            OnRespSetChlStatus(listRecBuf);
                            break;
                        case PacketBase.Cmds.CheckChlUploadDFResp:
                            OnRespSendCheckChlUploadDF(listRecBuf);
                            break;
                        case PacketBase.Cmds.BindChlTempBoxResp:
                            OnRespChlBindTempBox(listRecBuf);
                            break;
                        case PacketBase.Cmds.UnBindChlTempBoxResp:
                            OnRespChlUnBindTempBox(listRecBuf);
                            break;
                        case PacketBase.Cmds.SendTempBoxCtrlListResp:
                            OnRespGetTempBoxCtrlList(listRecBuf);
                            break;
                        case PacketBase.Cmds.SendTempBoxCtrlRunDataResp:
                            OnRespGetTempBoxCtrlRunData(listRecBuf);
                            break;
                        case PacketBase.Cmds.SetTempBoxProtocalResp:
                            OnRespSetTempBoxProtocal(listRecBuf);
                            break;
                        case PacketBase.Cmds.TempBoxCtrlCmdResp:
                            OnRespSetTempBoxCmd(listRecBuf);
                            break;
                        case PacketBase.Cmds.TempBoxCtrlOperationCmdResp:
                            OnRespTempBoxOperationCmd(listRecBuf);
                            break;
                        case PacketBase.Cmds.SetTempBoxCtrlNameResp:
                            OnRespSetTempBoxCtrlName(listRecBuf);
                            break;
                        default:
                            // A response code with no handler is logged and its bytes are still
                            // trimmed by the block after the try.
                            LogErr(string.Format("不识别命令：0x{0:X}", nCmd));
                            break;
                    }
                }
                else
                {
                    // Codes at or below respTag are logged as raw data and treated as unknown.
                    // Their bytes are trimmed the same way as a handled packet.
                    LogDebug("接收数据:" + cmd.ToString() + " " + StrChg.BufToStr16(listRecBuf.ToArray()));
                    LogErr(string.Format("不识别命令：0x{0:X}", nCmd));
                }
            }
            catch (System.Exception ex)
            {
                LogErr(string.Format("解析回应包0x{0:X}异常:{1}", nCmd, ex.ToString()));
                // The whole receive buffer is emptied, not just the failing packet, so any further
                // packets already buffered are discarded too.
                listRecBuf.Clear();
                // After 100 decode failures in one session the link is dropped so the stream
                // resyncs on reconnect. The counter is reset first.
                _errPacketCount++;
                if (_errPacketCount >= 100)
                {
                    LogErr(string.Format("本次联机解包失败次数{0},断开自动重连", _errPacketCount));
                    _errPacketCount = 0;
                    Disconnect();
                }
                int nDataLen = Packet.GetPacketLenFromData(listRecBuf);
                if (nDataLen <= listRecBuf.Count)
                {
                    listRecBuf.RemoveRange(0, nDataLen);
                }
                else
                {
                    listRecBuf.Clear();
                }
                return;
            }

            {
                // Drops exactly one packet's length. If the buffer holds less than the stated
                // length, the whole buffer is dropped.
                int nDataLen = Packet.GetPacketLenFromData(listRecBuf);
                if (nDataLen <= listRecBuf.Count)
                {
                    listRecBuf.RemoveRange(0, nDataLen);
                }
                else
                {
                    listRecBuf.Clear();
                }
            }
        }
        #endregion

        #region 心跳
        override protected void SendCmdHeartBeat()
        {
            // Heartbeats start only after the device list response sets _isLogined.
            if (_isLogined)
            {
                // The heartbeat carries no payload. Its reply is decoded by OnRespHeartBeat and
                // causes no further action.
                PacketEmpty p = new PacketEmpty(PacketBase.Cmds.heartBeat);

                SendCmd(p);
            }
        }

        private void OnRespHeartBeat(List<byte> data)
        {
            PacketEmpty p = new PacketEmpty(PacketBase.Cmds.heartBeatResp);
            // A negative Decode result means the packet could not be parsed. The heartbeat reply
            // changes no state either way.
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("心跳回应解包失败"));
                return;
            }
        }
        #endregion

        #region 获取服务器信号和版本求终端是否需要升级

        /// <summary>
        /// Connect goes through the queue under NUID 0, so a missing reply is retried by ResendCmd
        /// and ends in a disconnect.
        /// </summary>
        private void SendConnect()
        {
            // The connect handshake is a queued command. Its reply is matched through
            // CmdType.Login, which lets ResendCmd retry it and disconnect when it goes unanswered.
            CmdLogin9 p = new CmdLogin9(this);
            p.Cmd.DevType = BTS.eMIDDLETYPE.Client;
            p.Cmd.ClientType = BTS.eMIDDLETYPE.Client;
            p.Cmd.ClientVerStr = "9.1.5.7.20240105.R5";
            // NUID 0 is the queue used by the connect command. A reply handled by SendNextCmd with
            // a null packet also falls onto this queue.
            SaveCmd(0, p);
        }

        private void OnRespConnect(List<byte> data)
        {
            PacketConnectResp pack = new PacketConnectResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("联机回应解包失败"));
                return;
            }
            // A Result of 0 is the only success value checked here. Any other value is logged and
            // drops the connection.
            if (pack.Result == 0)
            {
                _svrVerStr = pack.SvrVerStr;
                // Strips the last ".R5" suffix from the server version, e.g. "9.1.5.R5" becomes
                // "9.1.5".
                if (!String.IsNullOrWhiteSpace(_svrVerStr) && _svrVerStr.Contains(".R5"))
                {
                    // The Contains check above means LastIndexOf finds a match here, so only text
                    // after the last occurrence is lost. For example, "9.1.R5.2.R5" becomes
                    // "9.1.R5.2".
                    int nIndex = _svrVerStr.LastIndexOf(".R5");
                    if (nIndex >= 0)
                    {
                        _svrVerStr = _svrVerStr.Substring(0, nIndex);
                    }
                }
                // Cleared so heartbeats pause until the new device list arrives. The list request
                // goes out before the login packet.
                _isLogined = false;
                // The false argument asks for real devices. SendGetDevList is only called with
                // false in this class.
                SendGetDevList(false);
                SendLogin();
                // The parent learns the server is online before the device list arrives, so its
                // channel view may be empty at first.
                SendMsgToParent(NetEvent.type.svrOnline, 0, 0, 0, this, null, null, null, null);
            }
            else
            {
                // The failing result value is written to the log before the disconnect.
                LogFile.LogErr("联机回应:" + pack.Result);
                Disconnect();
            }
            // Runs on failure as well, so the connect command always leaves queue 0.
            SendNextCmd(pack, CmdToSvr9.CmdType.Login);
        }
        #endregion

        #region 登录
        private void SendLogin()
        {
            // The login packet is sent directly, not queued, so a lost login reply is not retried
            // by ResendCmd.
            PacketLogin p = new PacketLogin();
            SendCmd(p);
        }

        private void OnRespLogin(List<byte> data)
        {
            // The login reply is only decoded, and no flag depends on it. Heartbeats are enabled
            // by the device list reply instead.
            PacketEmpty p = new PacketEmpty(PacketBase.Cmds.sendLoginResp);
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("登录回应解包失败"));
                return;
            }
        }
        #endregion 登录

        #region 获得设备列表
        private void SendGetDevList(bool bVirDev)
        {
            PacketGetDevList p = new PacketGetDevList();
            // true is encoded as 1 and false as 0 in the request's DeviceType field.
            p.DeviceType = (UInt32)(bVirDev ? 1 : 0);
            SendCmd(p);
        }
        private void OnRespGetDevList(List<byte> data)
        {
            PacketGetDevListResp pack = new PacketGetDevListResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取设备列表回应解包失败"));
                return;
            }
            // The log line is written only for a non-empty list, while _isLogined below is set
            // either way.
            if (pack.ListDev.Count > 0)
            {
                // The value logged is the response's device type flag cast to DevType, not a
                // count.
                LogHit(string.Format("获取设备列表回应,是否虚拟设备:{0}", (DevType.type)pack.DeviceType));
            }
            // Marks the session ready for heartbeats even when the list is empty.
            _isLogined = true;
            // Each listed device gets its own UpdateDevice call, and so its own select request and
            // updateDev9 event.
            for (int i = 0; i < pack.ListDev.Count; i++)
            {
                PackDev devInfo = pack.ListDev[i];
                UpdateDevice(devInfo);
            }
        }

        /// <summary>
        /// 更新设备
        /// </summary>
        /// <param name="devInfo"></param>
        private void UpdateDevice(PackDev devInfo)
        {
            // A fresh Device is built on every list reply. Channels are re-pointed at it below
            // instead of the old object being updated.
            Device dev = new Device();
            // The type is fixed to type_virPwr whatever the server sends, which matches the type
            // OnRespSelectDev later uses to look the device up.
            dev.DevType = Common.DevType.type.type_virPwr;
            dev.SvrIP = SvrIP;
            dev.DevID = (ushort)devInfo.DevID;
            // DevStatus is 1 when the packet's online flag is non-zero and 2 otherwise. The
            // dev.IsOnline test below is read after this is set.
            dev.DevStatus = devInfo.IsOnline != 0 ? (byte)1 : (byte)2;
            lock (_lockListChl)
            {
                // ToList takes a snapshot, so removing the old Device entry inside the loop does
                // not break the enumeration.
                var table = _listChl.Where(chl => chl.DevType == dev.DevType && chl.DevID == dev.DevID).ToList();
                foreach (Channel chl in table)
                {
                    // Channels keep their data but are pointed at the new Device object. The old
                    // Device entry is removed so there is exactly one per device.
                    if (chl.GetType() != typeof(Device))
                    {
                        // An offline device forces its channels offline. An online one leaves them
                        // as they are until OnRespSelectDev rebuilds them.
                        if (!dev.IsOnline)
                        {
                            chl.IsOnline = false;
                            chl.IsXwjOnline = false;
                        }
                        chl.Dev = dev;
                        // Every aux channel of the device has IsXwjOnline cleared, whether the
                        // device is online or not. A later OnRespSelectDev rebuild replaces these
                        // channels anyway.
                        foreach (AuxChl auxChl in chl.ListAuxChl)
                        {
                            auxChl.IsXwjOnline = false;
                        }
                    }
                    else
                    {
                        _listChl.Remove(chl);
                    }
                }
                // The new Device is appended after the old one is removed, which leaves one virDev
                // entry per device in _listChl.
                _listChl.Add(dev);
            }
            LogHit(string.Format("更新设备状态,设备类型:{0},设备号{1},是否在线{2}", dev.DevType, dev.DevID, dev.IsOnline));
            //更新设备的连接状态后，重新请求组通道信息
            uint nKey = ValueValidate.MakeDevUid((byte)dev.DevType, dev.DevID);
            // The reply, handled in OnRespSelectDev, looks the device up in _dicDev. This reply is
            // handled after the current packet finishes, so the assignment below is in place when
            // it arrives.
            SendSelectDev(false, dev.DevID);
            _dicDev[nKey] = dev;
            // The event carries the new Device object, so the parent sees the updated status
            // straight away.
            SendMsgToParent(NetEvent.type.updateDev9, 0, 0, 0, dev, null, null, null, null);
        }
        #endregion

        #region 引用中位机操作

        public void SendSelectDev(bool bVirDev, UInt16 sDevID)
        {
            PacketSelectZwj p = new PacketSelectZwj();
            // Same 1/0 encoding as SendGetDevList. UpdateDevice always passes false.
            p.DeviceType = bVirDev ? 1 : 0;
            p.DevID = sDevID;
            SendCmd(p);
        }
        /// <summary>
        /// Rebuilds every channel of one device from the server tree. Old channels are found
        /// through _dicChls before that table is replaced at the end, so running values carry over
        /// to the new objects.
        /// </summary>
        private void OnRespSelectDev(List<byte> data)
        {
            PacketSelectZwjResp resp = new PacketSelectZwjResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("引用中位机回应解包失败"));
                return;
            }
            // If UpdateDevice has not stored the device yet, the reply is logged and ignored, and
            // the old channel tables stay in place.
            Device dev = LookForDev(DevType.type.type_virPwr, (ushort)resp.DevInfo.DevID);
            if (dev == null)
            {
                LogErr(string.Format("设备{0}不存在", resp.DevInfo.DevID));
                return;
            }
            uint nKey = ValueValidate.MakeDevUid((byte)dev.DevType, dev.DevID);
            //出于效率考虑，在当前方法内直接修改通道列表
            //存储通道信息
            Dictionary<uint, ChlLock> pair = ChlLock.LoadLockedDic(SvrIP, (byte)DevType.type.type_virPwr, (ushort)resp.DevInfo.DevID);
            Dictionary<uint, Channel> dicChl = new Dictionary<uint, Channel>();
            // Counts main channels across all Zwj items in arrival order. The value is overwritten
            // by the sorted numbering after the loop.
            int nIndex = 0;
            List<Channel> listAllChl = new List<Channel>();
            dev.Version = ((Packet)resp).DevVer;
            // The device's Zwj list is rebuilt from the reply, so Zwj items missing from the reply
            // disappear.
            dev.ListZwj.Clear();
            foreach (PackZwj packZwj in resp.DevInfo.ListZwj)
            {
                List<Channel> listAux = new List<Channel>();
                Dictionary<int, Channel> pairRealChl = new Dictionary<int, Channel>();
                ZwjItem zwjItem = new ZwjItem();
                zwjItem.IsOnline = packZwj.IsOnline != 0;
                zwjItem.Nuid = (uint)packZwj.ZwjNuid;
                zwjItem.DevType = packZwj.DevType;
                zwjItem.FirewareVer = packZwj.FirewareVer;
                zwjItem.HardwareVer = packZwj.HardwareVer;
                zwjItem.ZwjSn = packZwj.ZwjSn;
                zwjItem.ZwjIP = packZwj.ZwjIP;
                zwjItem.ZwjName = packZwj.DevName;
                dev.ListZwj.Add(zwjItem);
                foreach (PackUnit unit in packZwj.ListUnit)
                {
                    foreach (PackChlWithStatus packChl in unit.ListChl)
                    {
                        // Only Chl and Aux entries become channels. An entry of any other type is
                        // skipped.
                        if (packChl.Chl.ChlType == BTS.EnumChlType.Chl)
                        {
                            Channel chl = new Channel();
                            chl.Dev = dev;
                            chl.SvrIP = SvrIP;
                            chl.Zwj = zwjItem;
                            chl.DevType = Common.DevType.type.type_virPwr;
                            chl.DevID = (ushort)resp.DevInfo.DevID;
                            chl.UnitID = packChl.Chl.UnitID;
                            // ChlID is set from RealChlID, so for main channels the two IDs are
                            // equal and the lookups by ChlID and RealChlID agree.
                            chl.ChlID = (int)packChl.Chl.RealChlID;
                            chl.RealChlID = (int)packChl.Chl.RealChlID;
                            chl.IsOnline = zwjItem.IsOnline;
                            chl.IsXwjOnline = zwjItem.IsOnline;
                            chl.ZwjNuid = packChl.Chl.ZwjNuid;
                            chl.AuxIndex = packChl.Chl.AuxIndex;
                            // Without range data a channel keeps its default ranges and an empty
                            // step-range list.
                            if (unit.Range != null)
                            {
                                chl.ListStepRange.AddRange(unit.Range.ListChgCurrRange);
                                if (unit.Range.ListChgCurrRange.Count > 0)
                                {
                                    // The channel's range is the largest in each list. For
                                    // example, charge ranges {1, 5, 10} give ChgCurrRange 10,
                                    // while all three still go into ListStepRange.
                                    chl.ChgCurrRange = unit.Range.ListChgCurrRange.Max();
                                }
                                if (unit.Range.ListDChgCurrRange.Count > 0)
                                {
                                    chl.DchgCurrRange = unit.Range.ListDChgCurrRange.Max();
                                }
                                if (unit.Range.ListVoltRange.Count > 0)
                                {
                                    chl.VoltRange = (UInt32)(unit.Range.ListVoltRange.Max());
                                }
                            }
                            chl.Index = nIndex++;
                            // The lock table is keyed by MakeUint32(unit, chl), a different
                            // packing from the MakeUnitChl key used by _dicChls.
                            uint key = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                            if (pair.ContainsKey(key))
                            {
                                chl.LockInfo = pair[key];
                            }
                            uint nUuid = ValueValidate.MakeUnitChl((UInt32)chl.UnitID, (UInt32)chl.ChlID);
                            // A later channel with the same packed unit and channel key replaces
                            // the earlier entry in this dictionary, though both stay in
                            // listAllChl.
                            dicChl[nUuid] = chl;
                            pairRealChl[chl.RealChlID] = chl;
                            // Must run before _dicChls[nKey] is replaced further down; after that
                            // the old channel can no longer be found.
                            Channel oldChl = LookForChl(chl.DevType, (int)chl.DevID, chl.UnitID, chl.ChlID);
                            if (oldChl != null)
                            {
                                chl.Cycle = oldChl.Cycle;
                                chl.StepID = oldChl.StepID;
                                chl.StepType = oldChl.StepType;
                                chl.WorkType = oldChl.WorkType;
                                chl.TestTime = oldChl.TestTime;
                                chl.Volt = oldChl.Volt;
                                chl.Curr = oldChl.Curr;
                                chl.IR = oldChl.IR;
                                chl.Temp = oldChl.Temp;
                                chl.CCap = oldChl.CCap;
                                chl.DCap = oldChl.DCap;
                                chl.CEng = oldChl.CEng;
                                chl.DEng = oldChl.DEng;
                                chl.CurrStepRange = oldChl.CurrStepRange;
                                chl.PrtCode = oldChl.PrtCode;
                                chl.TestID = oldChl.TestID;
                                chl.TotalTime = oldChl.TotalTime;
                                chl.SeqID = oldChl.SeqID;
                                chl.CurrSeqID = oldChl.CurrSeqID;
                                // SeqID is assigned twice; the second assignment has no further
                                // effect.
                                chl.SeqID = oldChl.SeqID;
                                chl.VoiceLightState = oldChl.VoiceLightState;
                                chl.ForbidResume = oldChl.ForbidResume;
                                chl.RtTestID = oldChl.RtTestID;
                                chl.ChlRtParam9 = oldChl.ChlRtParam9;
                                chl.ListRtValue9 = oldChl.ListRtValue9;
                            }
                            listAllChl.Add(chl);
                        }
                        else if (packChl.Chl.ChlType == BTS.EnumChlType.Aux)
                        {
                            // Aux channels map their row and column to AuxMapUnitID and
                            // AuxMapChlID. They get no Index, lock info or carried-over values,
                            // and go only into _dicAuxChl.
                            Channel chl = new Channel();
                            chl.Dev = dev;
                            chl.SvrIP = SvrIP;
                            chl.Zwj = zwjItem;
                            chl.DevType = Common.DevType.type.type_virPwr;
                            chl.DevID = (ushort)resp.DevInfo.DevID;
                            chl.UnitID = packChl.Chl.UnitID;
                            chl.ChlID = (int)packChl.Chl.RealChlID;
                            chl.AuxMapUnitID = packChl.Chl.ChlRow;
                            chl.AuxMapChlID = packChl.Chl.ChlCol;
                            chl.RealChlID = (int)packChl.Chl.RealChlID;
                            chl.IsOnline = zwjItem.IsOnline;
                            chl.IsXwjOnline = zwjItem.IsOnline;
                            chl.ZwjNuid = packChl.Chl.ZwjNuid;
                            chl.UnitNuid = packChl.Chl.UnitNuid;
                            chl.AuxIndex = packChl.Chl.AuxIndex;
                            listAux.Add(chl);
                        }
                    }
                }
                // This block runs once per Zwj item, and listAllChl keeps growing. For a device
                // with Zwj A (4 channels) and B (4 channels), the first pass removes the old
                // entries and adds A's 4, and the second removes those 4 and adds all 8, so each
                // channel ends up once.
                lock (_lockListChl)
                {
                    //问题：通道列表的发送包内容一致，于是假设刷新之后的通道列表一定有相同的DevCount和ZwjCount
                    //去掉原有的通道列表，不包括中位机列表
                    var listOld = _listChl.Where(table => table.DevType == Common.DevType.type.type_virPwr && table.DevID == resp.DevInfo.DevID && (table.ChlType != ChlType.virDev)).ToList();
                    foreach (Channel chl in listOld)
                    {
                        _listChl.Remove(chl);
                    }
                    _listChl.AddRange(listAllChl);
                }
                // Both per-NUID tables are replaced for each Zwj item in the reply. NUIDs absent
                // from the reply keep their previous tables.
                _dicChlReal.Remove(zwjItem.Nuid);
                _dicChlReal[zwjItem.Nuid] = pairRealChl;
                _dicAuxChl.Remove(zwjItem.Nuid);
                _dicAuxChl[zwjItem.Nuid] = listAux;
            }
            // Index is renumbered by unit and then channel across all lower machines. The counter
            // set in the loop only kept insertion order.
            listAllChl = listAllChl.OrderBy(table => table.UnitID).ThenBy(table => table.ChlID).ToList();
            for (int i = 0; i < listAllChl.Count; i++)
            {
                // Index becomes the channel's position in the sorted list. For example, unit 1
                // channels 1-2 and unit 2 channel 1 get 0, 1 and 2.
                listAllChl[i].Index = i;
            }

            _dicChls.Remove(nKey);
            _dicChls[nKey] = dicChl;
            _dicChlInDev.Remove(nKey);
            _dicChlInDev[nKey] = listAllChl;
            //需要更新所有设备区域
            SendMsgToParent(NetEvent.type.GetChlList9, (byte)dev.DevType, dev.DevID, 0, dev, null, null, null, null);
        }
        #endregion

        #region 获取即时数据
        /// <summary>
        /// Applies one realtime batch. Items for unknown channels are logged and skipped, and
        /// auxiliary items (AuxID not 0) are ignored.
        /// </summary>
        private void OnRespRT(List<byte> data)
        {
            PacketRTData rtPacket = new PacketRTData();
            if (rtPacket.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            // One timestamp is shared by every item in the batch, so all curve points from this
            // packet have the same AbsTime.
            DateTime dt = DateTime.Now;
            for (int i = 0; i < rtPacket.ListRt.Count; i++)
            {
                PackRtDataItem item = rtPacket.ListRt[i];
                // Realtime items carry the NUID, unit and channel, which matches the key shape of
                // the _dicChlReal lookup.
                Channel chl = LookForChl(item.DevNuid, (int)item.UnitID, (int)item.ChlID);
                if (chl == null)
                {
                    LogFile.LogDebug(string.Format("查找通道{0}-{1}-{2}失败", item.DevNuid, item.UnitID, item.ChlID));
                    continue;
                }
                // The aux check comes after the lookup, so an aux item for an unknown channel is
                // logged as a failed lookup first.
                if (item.AuxID != 0)
                {
                    continue;
                }
                // A new test ID means a new test, so the cached realtime parameters are reset and
                // a re-query is flagged.
                if (chl.RtTestID != item.TestID)
                {
                    chl.ChlRtParam9 = new ChlRtParam();
                    // bRequery and bTestIDChange are only set here. Code outside this class must
                    // clear them.
                    chl.bRequery = true;
                    chl.bTestIDChange = true;
                }
                chl.StepID = (uint)item.StepID;
                // The wire step type is mapped to the client's step type through
                // BTS.ChangeStepType before it is stored.
                chl.StepType = BTS.ChangeStepType(item.StepType);
                chl.Cycle = item.CycleCount;
                chl.WorkStatus = new WorkStatus(item.WorkStatus);
                // Milliseconds from whole seconds plus nanoseconds, e.g. 12 s and 345,000,000 ns
                // give 12,345 ms.
                chl.TestTime = item.StepTime * 1000 + item.StepTimeNs / 1000000;
                chl.CurrStepRange = (float)item.CurrStepRange;
                chl.PrtCode = item.PrtCode;
                chl.WarningCode = item.WarningCode;
                chl.RtTestID = item.TestID;
                // Current and voltage are converted to base units through SystemUnit. Capacity is
                // cast directly, without conversion.
                chl.Curr = SystemUnit.ToBaseValue(item.Curr, Unit.UnitIndex.Cur);
                chl.Volt = SystemUnit.ToBaseValue(item.Volt, Unit.UnitIndex.Vot);
                chl.Cap = (double)item.Cap;
                chl.ListRtValue9 = item.ListCustomRt;

                // Runs after the values are stored, because AddCurveData reads Volt, Curr and
                // CurrStepRange from the channel.
                AddCurveData(chl, dt);
            }
        }

        /// <summary>
        /// 添加曲线数据
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="dt"></param>
        private void AddCurveData(Channel chl, DateTime dt)
        {
            if (RtCurveTime > 0)
            {
                // A NaN voltage or current is not stored as a curve point. The trimming below is
                // skipped too, so old points stay until the next valid sample.
                if (Double.IsNaN(chl.Volt) || Double.IsNaN(chl.Curr))
                {
                    return;
                }
                RtCurveItem rtItem = new RtCurveItem();
                rtItem.Volt = chl.Volt;
                rtItem.Curr = chl.Curr;
                rtItem.Range = chl.CurrStepRange;
                rtItem.AbsTime = dt;
                chl.ListRtCurveData.Add(rtItem);
                // Drops samples from the front until the oldest is within the window. With a 60 s
                // window, a sample taken 61 s before the newest is removed. Null entries are
                // always dropped.
                while (chl.ListRtCurveData.Count > 0)
                {
                    if (chl.ListRtCurveData[0] != null)
                    {
                        if ((rtItem.AbsTime - chl.ListRtCurveData[0].AbsTime).TotalSeconds <= RtCurveTime)
                        {
                            break;
                        }
                    }
                    chl.ListRtCurveData.RemoveAt(0);
                }
            }
        }
        #endregion

        #region 获取报表列表
        private void OnRespGetExportList(List<byte> data)
        {
            // The export list reply is only decoded, and nothing is stored or forwarded.
            PacketGetExportList pack = new PacketGetExportList();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
        }
        #endregion

        #region 停止
        /// <summary>
        /// 发送按紧急停止
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="bAllowStopWhenPause">暂停模式下允许停止为true</param>
        public void SendStop(List<Channel> listChl, bool bAllowStopWhenPause)
        {
            List<Channel> list = new List<Channel>();
            foreach (Channel chl in listChl)
            {
                // Only channels whose work type allows a stop are kept. bAllowStopWhenPause widens
                // that to paused channels, as WorkType.AllowStop decides.
                if (WorkType.AllowStop(chl.WorkTypee, chl.DevType, bAllowStopWhenPause))
                {
                    list.Add(chl);
                }
            }
            if (list.Count <= 0)
            {
                LogHit("要停止的通道个数为0");
                return;
            }
            // Channels are grouped by their ZwjItem reference, so each Zwj gets one Stop packet
            // addressed to its NUID. Channels with no Zwj form a null group that is skipped.
            var chlGroup = list.GroupBy(chl => chl.Zwj);
            foreach (var group in chlGroup.ToList())
            {
                ZwjItem zwj = group.Key;
                List<Channel> chl = group.ToList();
                uint nZwjNuid = 0;
                if (zwj != null)
                {
                    nZwjNuid = zwj.Nuid;
                }

                if (zwj == null || chl.Count == 0)
                {
                    continue;
                }
                PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.Stop);
                pack.NUID = nZwjNuid;
                string strChl = pack.SetChl(chl);
                LogHit("发送停止命令:" + strChl);
                // Stop is sent directly, not queued. OnRespStop therefore finds a matching queue
                // head only when a queued command is itself waiting on a Stop reply.
                SendCmd(pack);
            }
        }
        public void SendStopAll(DevType.type devType, UInt16 sDevID, bool bAllowStopWhenPause)
        {
            // Stops every main channel of the device from _dicChlInDev, still filtered by
            // AllowStop in SendStop.
            var listChl = LookForChls(devType, sDevID);
            SendStop(listChl, bAllowStopWhenPause);
        }
        private void OnRespStop(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.StopResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            List<CmdToSvr9.CmdType> listType = new List<CmdToSvr9.CmdType>();
            listType.Add(CmdToSvr9.CmdType.Stop);
            var currCmd = SendNextCmd(pack, listType);
            // A non-null result means the reply completed a queued Stop step that has its own
            // follow-up, so the plain Stop event is sent only when no queued command matched.
            if (currCmd == null)
            {
                SendMsgToParent(null, pack, NetEvent.type.Stop9, pack.ListChl, null, null, null, null);
            }
        }
        #endregion 停止

        #region 接续 暂停
        public void SendContinue(List<Channel> listChl)
        {
            // Unlike SendStop, there is no work-type filter. Every channel with a Zwj is included.
            var chlGroup = listChl.GroupBy(chl => chl.Zwj);
            foreach (var group in chlGroup.ToList())
            {
                ZwjItem zwj = group.Key;
                List<Channel> chl = group.ToList();
                uint nZwjNuid = 0;
                if (zwj != null)
                {
                    nZwjNuid = zwj.Nuid;
                }

                if (zwj == null || chl.Count == 0)
                {
                    continue;
                }
                PacketContinue pack = new PacketContinue();

                string strChl = pack.SetChl(chl);
                pack.NUID = nZwjNuid;
                LogHit("发送接续命令:" + strChl);
                SendCmd(pack);
            }
        }
        /// <summary>
        /// A Continue reply may also end a queued move or reset-step sequence. In that case the
        /// parent gets the matching move or reset event with its step instead of Continue.
        /// </summary>
        private void OnRespContinue(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.ContinueResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            List<CmdToSvr9.CmdType> listType = new List<CmdToSvr9.CmdType>();
            // Stop and Continue replies both can end a queued sequence, so both types are accepted
            // here.
            listType.Add(CmdToSvr9.CmdType.Stop);
            listType.Add(CmdToSvr9.CmdType.Continue);
            var cmdToSvr = SendNextCmd(pack, listType);
            if (cmdToSvr != null)
            {
                // Any match that is not a move is reported as ResetStep9. GetResetStep returns a
                // null step when the command is not a CmdResetStep9.
                if (cmdToSvr is CmdChlMove9)
                {
                    SendMsgToParent(cmdToSvr, pack, NetEvent.type.ChlMove9, pack.ListChl, GetMoveStep(cmdToSvr), null, null, null);
                }
                else
                {
                    SendMsgToParent(cmdToSvr, pack, NetEvent.type.ResetStep9, pack.ListChl, GetResetStep(cmdToSvr), null, null, null);
                }
                return;
            }
            SendMsgToParent(null, pack, NetEvent.type.Continue9, pack.ListChl, null, null, null, null);
        }
        #endregion 接续

        #region 跳转
        /// <summary>
        /// Only the first entry of listSubStep is sent, truncated to 16 bits. An empty list throws.
        /// </summary>
        public void SendJump(List<Common.Channel> listChl, List<int> listSubStep)
        {
            var chlGroup = listChl.GroupBy(chl => chl.Zwj);
            foreach (var group in chlGroup.ToList())
            {
                ZwjItem zwj = group.Key;
                List<Channel> chl = group.ToList();
                uint nZwjNuid = 0;
                if (zwj != null)
                {
                    nZwjNuid = zwj.Nuid;
                }

                if (zwj == null || chl.Count == 0)
                {
                    continue;
                }
                PacketJump pack = new PacketJump();
                pack.JumpStepID = (UInt16)listSubStep[0];

                string strChl = pack.SetChl(chl);
                pack.NUID = nZwjNuid;
                LogHit("发送跳转命令:" + strChl);
                SendCmd(pack);
            }
        }
        private void OnRespJump(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.JumpResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            // Jump replies are not matched against the queues. They go straight to the parent with
            // the reply's channels.
            SendMsgToParent(null, pack, NetEvent.type.Jump9, pack.ListChl, null, null, null, null);
        }
        #endregion 跳转

        #region 取消告警
        public void SendGetAlarm(DevType.type devType, UInt16 sDevID, bool bClearAllDevAlarm, List<Channel> listChl)
        {
            var chlGroup = listChl.GroupBy(chl => chl.Zwj);
            foreach (var group in chlGroup.ToList())
            {
                ZwjItem zwj = group.Key;
                List<Channel> chl = group.ToList();
                uint nZwjNuid = 0;
                if (zwj != null)
                {
                    nZwjNuid = zwj.Nuid;
                }

                if (zwj == null || chl.Count == 0)
                {
                    continue;
                }
                // The packet carries only the channels. The device type, device ID and clear-all
                // flag are not put into it here.
                PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.ClearAlarm);

                string strChl = pack.SetChl(chl);
                pack.NUID = nZwjNuid;
                LogHit("发送取消告警命令:" + strChl);
                SendCmd(pack);
            }
        }
        private void OnRespClearAlarm(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.ClearAlarmResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            // Alarm-clear replies bypass the queues and go straight to the parent.
            SendMsgToParent(null, pack, NetEvent.type.ClearAlarm9, pack.ListChl, null, null, null, null);
        }
        #endregion 取消告警

        #region 禁用 复位
        public void SendSetChlDisable(List<Channel> listChl)
        {
            var chlGroup = listChl.GroupBy(chl => chl.Zwj);
            foreach (var group in chlGroup.ToList())
            {
                ZwjItem zwj = group.Key;
                List<Channel> chl = group.ToList();
                uint nZwjNuid = 0;
                if (zwj != null)
                {
                    nZwjNuid = zwj.Nuid;
                }

                if (zwj == null || chl.Count == 0)
                {
                    continue;
                }
                // The disable request is a SetChlStaus packet carrying only the grouped channels.
                PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.SetChlStaus);

                string strChl = pack.SetChl(chl);
                pack.NUID = nZwjNuid;
                LogHit("发送通道禁用命令:" + strChl);
                SendCmd(pack);
            }
        }
        /// <summary>
        /// EChlStat_Free = 0 asks the server to return the channels to the free state.
        /// </summary>
        public void SendResetChlStatus(List<Channel> listChl, bool bAllow = true)
        {
            var chlGroup = listChl.GroupBy(chl => chl.Zwj);
            foreach (var group in chlGroup.ToList())
            {
                ZwjItem zwj = group.Key;
                List<Channel> chl = group.ToList();
                uint nZwjNuid = 0;
                if (zwj != null)
                {
                    nZwjNuid = zwj.Nuid;
                }

                if (zwj == null || chl.Count == 0)
                {
                    continue;
                }
                PacketResetChlStatus pack = new PacketResetChlStatus();
                pack.EChlStat_Free = 0;
                string strChl = pack.SetChl(chl);
                pack.NUID = nZwjNuid;
                LogHit("发送通道复位命令:" + strChl);
                SendCmd(pack);
            }
        }
        #endregion 禁用 复位

        #region 启动 工步

        /// <summary>
        /// Channels that are not allowed to start are left out. Each one that is started gets fresh
        /// realtime parameters, so values from the previous test do not carry into the new one.
        /// </summary>
        public void StartTest(Step9 step, List<Common.Channel> listChl)
        {
            List<Channel> list = new List<Channel>();
            foreach (Channel chl in listChl)
            {
                if (WorkType.AllowStart(chl.WorkTypee))
                {
                    // The reset happens before grouping, so a channel with no Zwj gets fresh
                    // parameters even though no start is sent for it.
                    chl.ChlRtParam9 = new ChlRtParam();
                    list.Add(chl);
                }
            }
            if (list.Count <= 0)
            {
                LogFile.LogHit("没有要启动的通道");
                return;
            }
            var chlGroup = list.GroupBy(chl => chl.Zwj);
            foreach (var group in chlGroup.ToList())
            {
                ZwjItem zwj = group.Key;
                List<Channel> chl = group.ToList();
                uint nZwjNuid = 0;
                if (zwj != null)
                {
                    nZwjNuid = zwj.Nuid;
                }

                if (zwj == null || chl.Count == 0)
                {
                    continue;
                }
                // CmdStart9 is queued so its sub-packets and the start command go out in order,
                // with each SetStep or Start reply moving it on.
                CmdStart9 p = new CmdStart9(this);
                p.ListChl = chl;
                p.Step = step;
                SaveCmd(nZwjNuid, p);
            }
        }

        /// <summary>
        /// 响应设置工步指令
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSetStep(List<byte> data)
        {
            PacketSetStepResp pack = new PacketSetStepResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            // A reply with no channels is still passed to SendNextCmd and the parent.
            if (pack.ListChl.Count == 0)
            {
                LogHit(string.Format("发送工步信息回应,通道个数为0"));
            }
            else
            {
                LogDebug(string.Format("发送工步信息回应,通道:{0},包序号:{1},包总数:{2}", pack.ChlStr(), pack.SubPacketIndex, pack.PacketCount));
            }
            List<CmdToSvr9.CmdType> listType = new List<CmdToSvr9.CmdType>();
            listType.Add(CmdToSvr9.CmdType.Start);
            listType.Add(CmdToSvr9.CmdType.Stop);
            listType.Add(CmdToSvr9.CmdType.Continue);
            // Start, Stop and Continue heads are all accepted, so a step download inside a move or
            // reset sequence also moves forward on this reply.
            CmdToSvr9 currCmd = SendNextCmd(pack, listType);
            // Sent to the parent for every sub-packet reply, with the queued command that matched,
            // or null.
            SendMsgToParent(currCmd, pack, NetEvent.type.SetStep9, null);
        }

        /// <summary>
        /// 停止之后发启动工步
        /// </summary>
        /// <param name="data"></param>
        private void OnRespStart(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.StartResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            LogHit(string.Format("发送启动指令回应,通道:{0},result：{1}", pack.ChlStr(), pack.Result));
            // The Start9 event is sent even when no head matched, in which case the command and
            // the step are null.
            CmdToSvr9 jsonCmd = SendNextCmd(pack, CmdToSvr9.CmdType.Start);
            SendMsgToParent(jsonCmd, pack, NetEvent.type.Start9, pack.ListChl, GetStartStep(jsonCmd), null, null, null);
        }
        /// <summary>
        /// This helper and the two after it each return the Step only when the command is of its
        /// exact type, and null for any other command or null.
        /// </summary>
        private Step9 GetStartStep(CmdToSvr9 cmdToSvr)
        {
            Step9 oriStep = null;
            if (cmdToSvr == null)
            {
                return oriStep;
            }
            if (cmdToSvr is CmdStart9)
            {
                oriStep = ((CmdStart9)cmdToSvr).Step;
            }
            return oriStep;
        }
        private Step9 GetResetStep(CmdToSvr9 cmdToSvr)
        {
            Step9 oriStep = null;
            if (cmdToSvr == null)
            {
                return oriStep;
            }
            if (cmdToSvr is CmdResetStep9)
            {
                oriStep = ((CmdResetStep9)cmdToSvr).Step;
            }
            return oriStep;
        }
        private Step9 GetMoveStep(CmdToSvr9 cmdToSvr)
        {
            Step9 oriStep = null;
            if (cmdToSvr == null)
            {
                return oriStep;
            }
            if (cmdToSvr is CmdChlMove9)
            {
                oriStep = ((CmdChlMove9)cmdToSvr).Step;
            }
            return oriStep;
        }
        /// <summary>
        /// 重新加载工步
        /// </summary>
        /// <param name="step"></param>
        /// <param name="listChl"></param>
        public void StartRestStep(Step9 step, List<Common.Channel> listChl)
        {
            List<Channel> list = new List<Channel>();
            foreach (Channel chl in listChl)
            {
                // Unlike StartTest, realtime parameters are not reset, because the test continues
                // with a reloaded step.
                if (WorkType.AllowResetStep(chl.WorkTypee))
                {
                    list.Add(chl);
                }
            }
            if (list.Count <= 0)
            {
                LogFile.LogHit("没有要重置工步的通道");
                return;
            }
            var chlGroup = list.GroupBy(chl => chl.Zwj);
            foreach (var group in chlGroup.ToList())
            {
                ZwjItem zwj = group.Key;
                List<Channel> chl = group.ToList();
                uint nZwjNuid = 0;
                if (zwj != null)
                {
                    nZwjNuid = zwj.Nuid;
                }

                if (zwj == null || chl.Count == 0)
                {
                    continue;
                }
                // Queued like CmdStart9, and completed through the Continue replies that
                // OnRespContinue turns into ResetStep9 events.
                CmdResetStep9 p = new CmdResetStep9(this);
                p.Step = step;
                p.ListChl = chl;
                SaveCmd(nZwjNuid, p);
            }
        }

        /// <summary>
        /// Builds a barcode change per lower machine, using the channel's current test ID and start
        /// record from MySQL. A channel with no matching entry in listBarcode gets no barcode item.
        /// </summary>
        public void StartRestBarcode(List<Channel> listChl, List<BarcodeDefine> listBarcode)
        {
            try
            {
                var chlGroup = listChl.GroupBy(chl => chl.Zwj);
                foreach (var group in chlGroup.ToList())
                {
                    ZwjItem zwj = group.Key;
                    List<Channel> chl = group.ToList();
                    uint nZwjNuid = 0;
                    if (zwj != null)
                    {
                        nZwjNuid = zwj.Nuid;
                    }

                    if (zwj == null || chl.Count == 0)
                    {
                        continue;
                    }
                    PacketModifyBarcode p = new PacketModifyBarcode();
                    string strChl = p.SetChl(chl);
                    p.NUID = nZwjNuid;
                    p.ListBarcode = new List<PackBarcode>();
                    p.ListTestID = new List<PackTestID>();
                    p.ListStartTime = new List<UInt64>();
                    int nCount = chl.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        var presentChl = chl[i];
                        PackBarcode list_barcode = new PackBarcode();
                        // Device type, NUID and unit NUID come from the channel's Zwj, while DevID
                        // comes from the channel.
                        list_barcode.DevType = (byte)presentChl.Zwj.DevType;
                        list_barcode.DevID = (short)presentChl.DevID;
                        list_barcode.DevNuid = presentChl.Zwj.Nuid;        //不用中位机的设备内序号，采用驱动板唯一设备号
                        list_barcode.UnitNuid = presentChl.Zwj.UnitNuid;
                        list_barcode.UnitID = (byte)presentChl.UnitIDDisplay;
                        list_barcode.ChlID = (byte)presentChl.RealChlID;
                        // The match uses DevType/DevID/UnitID/ChlID, while the packet itself uses
                        // UnitIDDisplay and RealChlID.
                        int nBarcodeIndex = listBarcode.FindIndex(item => { return item.DevType == (byte)presentChl.DevType && item.DevID == presentChl.DevID && item.UnitID == presentChl.UnitID && item.ChlID == presentChl.ChlID; });
                        if (nBarcodeIndex != -1)
                        {
                            list_barcode.Barcode = listBarcode[nBarcodeIndex].Barcode;
                        }

                        // Both lookups go to MySQL for every channel, so a large selection means
                        // many queries before anything is sent.
                        uint nTestID = MySqlHelper9.GetCurrTestID(presentChl.SvrIP, presentChl.Zwj.Nuid, presentChl.RealChlID, 0);
                        SqlStartInfo9 startInfo = MySqlHelper9.GetStartInfo(presentChl.SvrIP, presentChl.Zwj.Nuid, presentChl.RealChlID, nTestID);
                        // Every channel still gets a PackBarcode entry, but only a non-blank
                        // barcode gets a PackBarcodeItem, with index 0 and the current time as
                        // scan time.
                        if (!String.IsNullOrWhiteSpace(list_barcode.Barcode))
                        {
                            PackBarcodeItem packBarcodeItem = new PackBarcodeItem();
                            packBarcodeItem.Barcode = list_barcode.Barcode;
                            packBarcodeItem.BarcodeIndex = 0;
                            packBarcodeItem.ScanTime = DateTime.Now;
                            list_barcode.ListBarcode = new List<PackBarcodeItem>();
                            list_barcode.ListBarcode.Add(packBarcodeItem);
                        }
                        p.ListBarcode.Add(list_barcode);

                        PackTestID testInfo = new PackTestID();
                        testInfo.DeviceType = (byte)presentChl.Zwj.DevType;
                        testInfo.DevID = presentChl.DevID;
                        testInfo.ZwjNuid = presentChl.Zwj.Nuid;
                        testInfo.UnitNuid = presentChl.Zwj.UnitNuid;
                        testInfo.UnitID = (byte)presentChl.UnitIDDisplay;
                        testInfo.RealChlID = (byte)presentChl.RealChlID;
                        // Column and row come from the start record, not from the channel's own
                        // UnitID and ChlID.
                        testInfo.ChlCol = (byte)startInfo.chl_idcol;
                        testInfo.ChlRow = (byte)startInfo.chl_idrow;
                        testInfo.TestID = nTestID;
                        testInfo.StartTime = startInfo.bgn_time;
                        testInfo.StopTime = startInfo.end_time;
                        testInfo.SeqID = (uint)startInfo.test_datasn;
                        p.ListTestID.Add(testInfo);
                        // ListStartTime is kept parallel to ListTestID, one entry per channel in
                        // the same order.
                        p.ListStartTime.Add(startInfo.bgn_time);
                    }
                    LogHit("发送重置条码命令:" + strChl);
                    // The barcode change is sent directly. OnRespRestBarcode forwards the reply
                    // without touching the queues.
                    SendCmd(p);
                }
            }
            catch (System.Exception ex)
            {
                // An exception stops the remaining groups. Packets already sent for earlier groups
                // are not undone.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 响应重置条码指令
        /// </summary>
        /// <param name="data"></param>
        private void OnRespRestBarcode(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.ChlReBarcodeResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            SendMsgToParent(null, pack, NetEvent.type.RestBarcode9, pack.ListChl, null, null, null, null);
        }
        #endregion

        #region 设置辅助通道映射
        public void SendSetAuxChlMap(List<AuxChlMap> listAuxChlMaps)
        {
            if (listAuxChlMaps.Count > 0)
            {
                PacketSetAuxChlMap p = new PacketSetAuxChlMap();
                // All maps go to the NUID of the first map's main lower machine. An empty list
                // sends nothing.
                p.NUID = listAuxChlMaps[0].MidNuid_Main;
                // ChlCount is the number of maps, so the packet declares exactly as many entries
                // as it carries.
                p.ChlCount = (UInt32)(listAuxChlMaps.Count());
                p.ListAuxChlMaps = listAuxChlMaps;
                LogHit("发送辅助通道映射命令");
                SendCmd(p);
            }
        }
        private void OnRespSetAuxChlMap(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.SetAuxChlMapResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            // The map reply goes to the parent as updateChlMap without touching the queues.
            SendMsgToParent(null, pack, NetEvent.type.updateChlMap, pack.ListChl, null, null, null, null);
        }
        #endregion 设置辅助通道映射

        #region 设置通道测试记录信息来源
        private void OnRespSetTestInfoSrc(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.SetChlTestInfoSrcResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            List<CmdToSvr9.CmdType> listType = new List<CmdToSvr9.CmdType>();
            listType.Add(CmdToSvr9.CmdType.Continue);
            // Test-info-source replies move a queued Continue-type head forward, such as a move
            // sequence.
            CmdToSvr9 currCmd = SendNextCmd(pack, listType);
            SendMsgToParent(currCmd, pack, NetEvent.type.SetChlTestInfoSrc9, pack.ListChl, null, null, null, null);
        }
        #endregion

        #region 通道转移
        private void OnRespSetChlImage(List<byte> data)
        {
            PacketSendChlImageResp pack = new PacketSendChlImageResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            if (pack.ListChl.Count == 0)
            {
                LogHit(string.Format("发送工步镜像回应,通道个数为0"));
            }
            else
            {
                LogDebug(string.Format("发送工步镜像回应,通道:{0},包序号:{1},包总数:{2}", pack.ChlStr(), pack.SubPacketIndex, pack.PacketCount));
            }
            List<CmdToSvr9.CmdType> listType = new List<CmdToSvr9.CmdType>();
            listType.Add(CmdToSvr9.CmdType.Continue);
            // Image replies can come in several sub-packets. Each one is passed to SendNextCmd,
            // which removes the head only when it has nothing left to send.
            CmdToSvr9 currCmd = SendNextCmd(pack, listType);
            SendMsgToParent(currCmd, pack, NetEvent.type.SetChlImage9);
        }

        private void OnRespSetChlStatus(List<byte> data)
        {
            PacketSetChlStatusResp pack = new PacketSetChlStatusResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            List<CmdToSvr9.CmdType> listType = new List<CmdToSvr9.CmdType>();
            listType.Add(CmdToSvr9.CmdType.Continue);
            // Status replies move a Continue-type head forward, the same as image and
            // test-info-source replies.
            CmdToSvr9 currCmd = SendNextCmd(pack, listType);
            SendMsgToParent(currCmd, pack, NetEvent.type.SetChlStatus9);
        }

        /// <summary>
        /// Queues a test move from source to target on the target's lower-machine queue. Step,
        /// start info and image are read from the source's last test in MySQL. The move is
        /// abandoned when no image info exists.
        /// </summary>
        public void SendMoveChl(Channel sourceChl, Channel targetChl)
        {
            try
            {
                if (sourceChl == null)
                {
                    LogFile.LogHit("迁移的源通道为空");
                    return;
                }
                if (targetChl == null)
                {
                    LogFile.LogHit("迁移的目标通道为空");
                    return;
                }
                CmdChlMove9 cmd = new CmdChlMove9(this);
                cmd.TargetChl = targetChl;
                cmd.SourceChl = sourceChl;
                uint currTestID = MySqlHelper9.GetCurrTestID(sourceChl.SvrIP, sourceChl.Zwj.Nuid, sourceChl.RealChlID);

                // Everything read below uses the source's last test ID.
                uint lastTestID = MySqlHelper9.GetLastTestID(sourceChl.SvrIP, sourceChl.Zwj.Nuid, sourceChl.RealChlID);
                StepImageTestInfo info = MySqlHelper9.GetStepImageTestInfo(sourceChl.SvrIP, sourceChl.Zwj.Nuid, sourceChl.RealChlID, lastTestID);

                if (info == null)
                {
                    LogFile.LogErr(string.Format("源通道{0}获取启动信息为空", sourceChl));
                    return;
                }

                // The XML step is parsed only when the start info exists. A null parse leaves the
                // image info's own step in use.
                StepStartXmlInfo stepStartInfo = MySqlHelper9.GetXmlInfoFromSql(sourceChl.SvrIP, (byte)sourceChl.DevType, sourceChl.UnitID, sourceChl.RealChlID, sourceChl.Zwj.Nuid, lastTestID);
                Step9 oriStep = null;
                if (stepStartInfo != null)
                {
                    oriStep = stepStartInfo.GetStep9();
                    if (oriStep != null)
                    {
                        // The parsed step takes its test name from the XML record's StepName.
                        oriStep.TestName = stepStartInfo.StepName;
                    }
                }

                // The XML step, when it parses, takes the place of the step stored with the image
                // info.
                if (oriStep != null)
                {
                    info.Step = oriStep;
                }

                UInt64 startTime = MySqlHelper9.GetStartTimeUInt64(sourceChl.SvrIP, sourceChl.Zwj.Nuid, sourceChl.RealChlID, lastTestID);
                String barcode = MySqlHelper9.GetBarcode(sourceChl, lastTestID);
                cmd.SourceBarcode = barcode;
                cmd.Step = info.Step;
                cmd.SourceStartInfo = info.TestInfo;
                // Buffers of 1028 bytes or less are not used as an image. Longer ones lose their
                // 4-byte length prefix.
                if (info.ChlImageBuf != null && info.ChlImageBuf.Length > 1028)
                {
                    //跳过Packet解析命令头明文长度前4个字节
                    cmd.ImageBuf = info.ChlImageBuf.Skip(4).ToArray();
                }
                // These fields are read from info.Step after the optional XML replacement above,
                // so they describe whichever step the command will carry.
                cmd.SourceTestInfo.StartStepID = info.Step.StartStepID;
                cmd.SourceTestInfo.Creator = info.Step.Creator;
                cmd.SourceTestInfo.Sn = info.Step.SN;
                cmd.SourceTestInfo.StepName = info.Step.TestName;
                cmd.SourceTestInfo.StepFileName = info.Step.StepName;
                cmd.SourceTestInfo.BatteryType = info.Step.BatteryStyle;
                cmd.SourceTestInfo.StartTime = startTime;
                // The move command records the current user name at the time it is queued.
                cmd.UserName = CurrUserName;
                SaveCmd(targetChl.Zwj.Nuid, cmd);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion 通道转移

        #region 判断双寄临时数据文件是否存在
        /// <summary>
        /// Records the send time under the lock. AsyncCheckChlUploadDF compares it with the reply
        /// time to tell a fresh reply from an old one.
        /// </summary>
        private void SendCheckChlUploadDF(List<Channel> listChl, bool bIsChlMove = true)
        {
            //采用简易方式，同一时间在该函数中只能判断一台设备中的临时数据文件是否存在
            lock (_sendCheckDFSyncLock)
            {
                PacketCheckChlUploadDF p = new PacketCheckChlUploadDF();
                p.IsChlMove = (byte)(bIsChlMove ? 1 : 0);
                p.ListChlInfo = new List<PackChlEx>();
                foreach (Channel chl in listChl)
                {
                    PackChlEx packChl = new PackChlEx();
                    packChl.DevID = (UInt16)chl.DevID;
                    // The type and both NUIDs come from the channel's Zwj. The reply handler
                    // matches on these same fields when it sets IsUploadingDF.
                    packChl.DevType = chl.Zwj.DevType;
                    packChl.ZwjNuid = chl.Zwj.Nuid;
                    packChl.UnitNuid = chl.Zwj.UnitNuid;
                    packChl.UnitID = (byte)chl.UnitIDDisplay;
                    packChl.RealChlID = (byte)chl.RealChlID;
                    // Row and column carry the channel's UnitID and ChlID, while UnitID in the
                    // packet carries UnitIDDisplay.
                    packChl.ChlRow = (byte)chl.UnitID;
                    packChl.ChlCol = (byte)chl.ChlID;
                    packChl.AuxIndex = 0;
                    p.ListChlInfo.Add(packChl);
                }
                SendCmd(p);
                // Stamped after SendCmd returns, while the send lock is still held.
                _sendChlUploadDFTime = DateTime.Now;
            }
        }
        private void OnRespSendCheckChlUploadDF(List<byte> data)
        {
            PacketCheckChlUploadDFResp pack = new PacketCheckChlUploadDFResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("解包失败"));
                return;
            }
            lock (_receiveCheckDFSyncLock)
            {
                List<PackChlEx> listCurrChl = pack.ListChlInfo;
                // Every known channel is set: true when listed in the reply, false otherwise, so
                // channels missing from the reply are cleared.
                foreach (Channel chl in LookForAllChls())
                {
                    if (chl == null || chl.Zwj == null)
                    {
                        continue;
                    }
                    // A channel counts as listed only when all six fields match. One differing
                    // field, such as the unit NUID, clears its flag.
                    if (listCurrChl.Any(respChl => respChl.DevID == chl.DevID && respChl.DevType == chl.Zwj.DevType && respChl.UnitID == chl.UnitIDDisplay
                        && respChl.RealChlID == chl.RealChlID && respChl.ZwjNuid == chl.Zwj.Nuid && respChl.UnitNuid == chl.Zwj.UnitNuid))
                    {
                        chl.IsUploadingDF = true;
                    }
                    else
                    {
                        chl.IsUploadingDF = false;
                    }
                }
                // Stamped after every flag is set, so a poller that sees the new time also sees
                // the updated flags.
                _receiveChlUploadDFTime = DateTime.Now;
            }
            // The parent gets the reply's own channel list, not the Channel objects whose flags
            // were set.
            SendMsgToParent(null, pack, NetEvent.type.CheckChlUploadDF9, pack.ListChlInfo, null, null, null, null);
        }
        /// <summary>
        /// Returns true on timeout. The reply counts only if its timestamp is later than this send.
        /// </summary>
        private async Task<bool> AsyncCheckChlUploadDF()
        {
            // Checks every main channel of every device, not a chosen subset.
            List<Channel> listChl = LookForAllChls();
            SendCheckChlUploadDF(listChl);
            // The polling loop runs on a thread-pool thread through Task.Run, so the awaiting
            // caller's thread is not blocked by the sleeps.
            bool bIsTimeOut = await Task.Run(() =>
            {
                int nTime = 0;
                bool bTimeOut = false;
                while (true)
                {
                    if (_receiveChlUploadDFTime > _sendChlUploadDFTime)
                    {
                        break;
                    }
                    // The wait is counted in 100 ms steps, not read from a clock. Each
                    // Thread.Sleep can take longer than 100 ms, so the real wait can exceed the
                    // 20000 ms limit.
                    nTime += 100;
                    if (nTime >= _chlUploadDFTimeOut)
                    {
                        bTimeOut = true;
                        break;
                    }
                    Thread.Sleep(100);
                }
                return bTimeOut;
            });
            return bIsTimeOut;
        }
        #endregion

        #region 创建用户表
        /// <summary>
        /// Each table is created and seeded only when it is missing, so existing user data is never
        /// overwritten.
        /// </summary>
        private void CreateUserTable()
        {
            try
            {
                // Checks the schema first, so the script below, including its DROP, runs only when
                // the table is missing.
                if (!MySqlHelper9.ExistTableSchema(SvrIP, "usergroup"))
                {
                    String sql = string.Format("DROP TABLE IF EXISTS `usergroup`;" +
                      "CREATE TABLE `usergroup`  (" +
                      "  `id` int(11) UNSIGNED NOT NULL AUTO_INCREMENT," +
                      "  `groupname` varchar(40) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT ''," +
                      "  `popedomcode` bigint(20) UNSIGNED NULL DEFAULT 0," +
                      "  `isadmin` tinyint(3) NULL DEFAULT 0," +
                      "  `remark` varchar(200) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT ''," +
                      "  `popedomcodeex` varchar(128) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT ''," +
                      "  PRIMARY KEY (`id`) USING BTREE" +
                      ") ENGINE = InnoDB AUTO_INCREMENT = 4 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Dynamic;" +
                      "INSERT INTO `usergroup` VALUES (1, 'admin', 0, 1, '', '');" +
                      "INSERT INTO `usergroup` VALUES (2, 'bramedor', 0, 0, '', '00B83FB3ECFFF4FF0B00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000');" +
                      "INSERT INTO `usergroup` VALUES (3, 'dalbenor', 0, 0, '', '00380E006CE314E40200000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000');" +
                      " ");
                    // The whole script runs in one call, so the table and its three seed rows are
                    // created together.
                    MySqlHelper9.ExecuteNonQuery(SvrIP, sql);
                    LogFile.LogHit("创建9系列服务器用户组表usergroup");
                }
                // Checked on its own, so a missing userinfo table is created even when usergroup
                // already exists, and the reverse.
                if (!MySqlHelper9.ExistTableSchema(SvrIP, "userinfo"))
                {
                    string sql = string.Format("DROP TABLE IF EXISTS `userinfo`;" +
                      "CREATE TABLE `userinfo`  (" +
                      "  `id` int(11) UNSIGNED NOT NULL AUTO_INCREMENT," +
                      "  `user_name` varchar(40) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL DEFAULT ''," +
                      "  `pass_word` varchar(40) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT ''," +
                      "  `email` varchar(40) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT ''," +
                      "  `groupname` varchar(40) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT ''," +
                      "  `remark` varchar(200) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT ''," +
                      "  PRIMARY KEY (`id`) USING BTREE" +
                      ") ENGINE = InnoDB AUTO_INCREMENT = 4 CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Dynamic;" +
                      "INSERT INTO `userinfo` VALUES (1, 'admin', 'bramedor', '', 'admin', '');" +
                      "INSERT INTO `userinfo` VALUES (2, 'bramedor', '123456', '', 'bramedor', '');" +
                      "INSERT INTO `userinfo` VALUES (3, 'dalbenor', '123456', '', 'dalbenor', '');" +
                      " ");
                    MySqlHelper9.ExecuteNonQuery(SvrIP, sql);
                    LogFile.LogHit("创建9系列服务器用户信息表userinfo");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 用户管理接口
        /// <summary>
        /// Replaces both user objects with the caller's, and the UserGroup, UserInfo and
        /// CurrUserName properties return these from then on.
        /// </summary>
        public void SetUserLoginSuccess(BTSCS.PacketGetPopedomResp.UGroupInfo userGroup, BTSCS.PacketGetPopedomResp.UserInfo userInfo)
        {
            _currUserGroup = userGroup;
            _currUserInfo = userInfo;
            _isUserLogin = true;
            _timeUserLogin = DateTime.Now;
            // Writes a login action record with the user's name and an empty detail text.
            LogAction.WriteLine(LogAction.LogType.LogIn, userInfo.UserStr, "");
        }
        public void LoginOut()
        {
            // Only the flag is cleared. The previous group and user objects stay in place until
            // the next SetUserLoginSuccess.
            _isUserLogin = false;
        }
        #endregion


        /// <summary>
        /// 检查barcode表的barcode字段和barcode_pallet字段的长度是否符合
        /// </summary>
        private void CheckBarcodeFiledLength()
        {
            try
            {
                // Finds every table whose name matches the prefix, so each per-period barcode
                // table is checked on its own.
                var barcodeList = MySqlHelper9.GetLikeTableName(SvrIP, "bts902_barcode_h_");
                foreach (var table in barcodeList)
                {
                    // The table name is escaped for a quoted SQL string: backslashes are doubled
                    // and single quotes doubled.
                    string sql = "SELECT COLUMN_NAME, CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + table.Replace("\\", "\\\\").Replace("'", "''") + "'";
                    DataView dataView = MySqlHelper9.Execute(SvrIP, sql);
                    if (dataView == null || dataView.Count == 0)
                    {
                        continue;
                    }
                    int barcodeLength = 0;
                    int barcodePalletLength = 0;
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        string column = Sql.ParseStr(dataView, i, "COLUMN_NAME");
                        int maxLen = Sql.ParseInt32(dataView, i, "CHARACTER_MAXIMUM_LENGTH");
                        // String.Equals here is an ordinal, case-sensitive match on the column
                        // name.
                        if (column.Equals("barcode"))
                        {
                            barcodeLength = maxLen;
                        }
                        else if (column.Equals("barcode_pallet"))
                        {
                            barcodePalletLength = maxLen;
                        }
                    }
                    // A column missing from the result leaves its length at 0, which counts as too
                    // short. Both columns are altered when either is short, so a short barcode
                    // column also rewrites a barcode_pallet column that was long enough.
                    if (barcodeLength < PackBarcode.MaxBarcodeLength || barcodePalletLength < PackBarcode.MaxBarcodeLength)
                    {
                        // Backticks in the name are doubled for a quoted identifier.
                        sql = string.Format("ALTER TABLE `{0}` MODIFY COLUMN `barcode` VARCHAR({1})", table.Replace("`", "``"), PackBarcode.MaxBarcodeLength);
                        MySqlHelper9.ExecuteNonQuery(SvrIP, sql);
                        sql = string.Format("ALTER TABLE `{0}` MODIFY COLUMN `barcode_pallet` VARCHAR({1})", table.Replace("`", "``"), PackBarcode.MaxBarcodeLength);
                        MySqlHelper9.ExecuteNonQuery(SvrIP, sql);
                        LogFile.LogHit(string.Format("修改9系列服务器数据库表{0} barcode字段和barcode_pallet字段长度为{1}", table, PackBarcode.MaxBarcodeLength));
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 筛选出纯IP
        /// </summary>
        /// <param name="svrIP"></param>
        /// <returns></returns>
        public static string Filter9sSvrIP(string svrIP)
        {
            // Removes every occurrence of the tag, not only a trailing one.
            return svrIP.Replace(Client9.EndTag9s, "");
        }

        /// <summary>
        /// 温控箱控制器列表
        /// </summary>
        private List<TempBoxController> _listTempBoxController = new List<TempBoxController>();
        /// <summary>
        /// Returns the shared controller list, which the update methods change in place when list
        /// replies arrive.
        /// </summary>
        public List<TempBoxController> ListTempBoxController
        {
            get
            {
                return _listTempBoxController;
            }
        }

        /// <summary>
        /// 绑定通道温箱温区
        /// </summary>
        public void SendChlBindTempBox(List<Channel> listChl, uint tempBoxCtrlNUID, byte tempBoxIndex, byte areaID)
        {
            if (listChl.Count <= 0)
            {
                LogHit("要绑定温箱温区的通道个数为0");
                return;
            }
            PacketSetChlBindTempBox p = new PacketSetChlBindTempBox();
            // Bind and unbind packets are routed by the chamber controller's NUID, not a lower
            // machine's.
            p.NUID = tempBoxCtrlNUID;
            // The controller NUID is also written into the payload, beside the routing NUID in the
            // packet header.
            p.TempBoxCtrlNuid = tempBoxCtrlNUID;
            p.TempBoxIndex = tempBoxIndex;
            p.TempboxArea = areaID;
            foreach (Channel chl in listChl)
            {
                PackBindChl bindChl = new PackBindChl();
                bindChl.DevID = chl.DevID;
                bindChl.UnitID = (byte)chl.UnitID;
                bindChl.RealChlID = (byte)chl.RealChlID;
                bindChl.ZwjNuid = chl.Zwj.Nuid;
                // Each bind entry identifies the channel by device ID, unit, real channel ID and
                // Zwj NUID. Those are the same fields UpdateTempBoxAreaList matches on when it
                // rebuilds the bindings.
                p.ListBindChl.Add(bindChl);
            }
            // SetChl also returns a text list of the channels, used only for the log line.
            string strChl = p.SetChl(listChl);
            LogHit(string.Format("发送绑定温箱命令{0}_{1}_{2}:  ", tempBoxCtrlNUID, tempBoxIndex, areaID) + strChl);
            SendCmd(p);
        }
        private void OnRespChlBindTempBox(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.BindChlTempBoxResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("通道绑定温箱回应解包失败"));
                return;
            }
            // A failed bind sends no event to the parent and does not request the list again.
            if (pack.Result == 0)
            {
                // After a successful bind the controller list is requested again, which also
                // refreshes the run data.
                SendGetTempBoxCtrlList();
                SendMsgToParent(NetEvent.type.ChlBindTempBox9, 0, 0, 0, this, null, null, null, null);
            }
        }

        /// <summary>
        /// 解绑通道温箱温区
        /// </summary>
        public void SendChlUnBindTempBox(List<Channel> listChl, uint tempBoxCtrlNUID, byte tempBoxIndex, byte areaID, bool unBindAllChl = false)
        {
            // With unBindAllChl set, a null or empty list is accepted, because the action code
            // alone asks the server to unbind every channel.
            if (!unBindAllChl)
            {
                if (listChl == null || listChl.Count <= 0)
                {
                    LogHit("要解除绑定温箱温区的通道个数为0");
                    return;
                }
            }
            PacketSetChlUnBindTempBox p = new PacketSetChlUnBindTempBox();
            p.NUID = tempBoxCtrlNUID;
            p.TempBoxCtrlNuid = tempBoxCtrlNUID;
            p.TempBoxIndex = tempBoxIndex;
            p.TempboxArea = areaID;
            p.unBindAction = (byte)(unBindAllChl ? 2 : 1);    //unBindAllChl为false时解除绑定列表中的通道，unBindAllChl为true时解除绑定设备的所有通道
            string strChl = string.Empty;
            if (listChl != null)
            {
                strChl = p.SetChl(listChl);
                foreach (Channel chl in listChl)
                {
                    PackBindChl unBindChl = new PackBindChl();
                    unBindChl.DevID = chl.DevID;
                    unBindChl.UnitID = (byte)chl.UnitID;
                    unBindChl.RealChlID = (byte)chl.RealChlID;
                    unBindChl.ZwjNuid = chl.Zwj.Nuid;
                    p.ListUnBindChl.Add(unBindChl);
                }
            }

            LogHit(string.Format("发送解除绑定温箱命令{0}_{1}_{2}_{3}:  ", tempBoxCtrlNUID, tempBoxIndex, areaID, unBindAllChl) + strChl);
            SendCmd(p);
        }
        private void OnRespChlUnBindTempBox(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.UnBindChlTempBoxResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("通道解除绑定温箱回应解包失败"));
                return;
            }
            // A successful unbind only notifies the parent. Unlike bind, it does not request the
            // controller list again.
            if (pack.Result == 0)
            {
                SendMsgToParent(NetEvent.type.ChlUnBindTempBox9, 0, 0, 0, this, null, null, null, null);
            }
        }

        /// <summary>
        /// 设置温箱协议
        /// </summary>
        public void SendSetTempBoxProtocal(uint tempBoxCtrlNUID, byte tempBoxIndex, TempBoxConfig tempBoxConfig)
        {
            // Wrapped in a queued command so the reply can be matched to the config that was sent.
            CmdSetTempBoxProtocal9 cmd = new CmdSetTempBoxProtocal9(this);
            cmd.Cmd.NUID = tempBoxCtrlNUID;
            cmd.Cmd.TempBoxIndex = tempBoxIndex;
            cmd.Cmd.Config = tempBoxConfig;
            LogHit(string.Format("发送温箱协议{0}_{1}:  ", tempBoxCtrlNUID, tempBoxIndex) + tempBoxConfig.ToString());
            // Queued per controller, so the confirmation event can carry the config, NUID and
            // index that were sent.
            SaveCmd(tempBoxCtrlNUID, cmd);
        }

        /// <summary>
        /// 发送设置温箱协议之后的处理
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSetTempBoxProtocal(List<byte> data)
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.SetTempBoxProtocalResp);
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置温箱协议回应解包失败"));
                return;
            }
            // A failed reply skips SendNextCmd, so the queued head stays until ResendCmd times it
            // out or resends it.
            if (pack.Result == 0)
            {
                List<CmdToSvr9.CmdType> listType = new List<CmdToSvr9.CmdType>();
                listType.Add(CmdToSvr9.CmdType.SetTempBoxProtocal);
                CmdToSvr9 cmdToSvr = SendNextCmd(pack, listType);
                if (cmdToSvr != null && cmdToSvr is CmdSetTempBoxProtocal9)
                {
                    CmdSetTempBoxProtocal9 cmd = cmdToSvr as CmdSetTempBoxProtocal9;
                    // The event carries the config, NUID and box index stored in the matched
                    // command, not values taken from the reply.
                    SendMsgToParent(cmdToSvr, pack, NetEvent.type.SendTempBoxProtocalSuccess9, cmd.Cmd.Config, cmd.Cmd.NUID, cmd.Cmd.TempBoxIndex);
                }
            }
            else
            {
                SendMsgToParent(NetEvent.type.SendTempBoxProtocalFail9, 0, 0, 0, this);
            }
        }

        /// <summary>
        /// 设置温箱参数（温度、湿度）
        /// </summary>
        public void SendSetTempBoxCmd(uint tempBoxCtrlNUID, byte tempBoxIndex, byte areaID, float tempture, float humdity)
        {
            // Temperature and humidity go out directly in one packet, without queuing.
            // OnRespSetTempBoxCmd only decodes the reply.
            PacketSetTempBoxCtrlCmd pack = new PacketSetTempBoxCtrlCmd();
            pack.NUID = tempBoxCtrlNUID;
            pack.TempBoxIndex = tempBoxIndex;
            pack.TempboxArea = areaID;
            pack.TemptureValue = tempture;
            pack.HumidityValue = humdity;
            LogHit(string.Format("发送设置温箱温湿度命令{0}_{1}_{2}:  {3},{4}", tempBoxCtrlNUID, tempBoxIndex, areaID, tempture, humdity));
            SendCmd(pack);
        }

        /// <summary>
        /// 发送设置温箱温度、湿度之后的处理
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSetTempBoxCmd(List<byte> data)
        {
            // The reply is only checked for a clean decode. No state changes and the parent is not
            // notified.
            PacketSetTempBoxCtrlCmdResp pack = new PacketSetTempBoxCtrlCmdResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("OnRespSetTempBoxCmd解包失败"));
                return;
            }
        }

        /// <summary>
        /// 发送设置温箱操作命令
        /// </summary>
        public void SendTempBoxOperationCmd(uint tempBoxCtrlNUID, byte tempBoxIndex, byte areaID, TempBoxEnum.TempBoxMsgMode operationID)
        {
            PacketTempBoxCtrlOperationCmd pack = new PacketTempBoxCtrlOperationCmd();
            pack.NUID = tempBoxCtrlNUID;
            pack.TempBoxIndex = tempBoxIndex;
            pack.TempboxArea = areaID;
            // The operation enum is sent as its numeric value.
            pack.OperationID = (UInt32)operationID;
            LogHit(string.Format("发送设置温箱操作指令命令{0}_{1}_{2}:  {3}", tempBoxCtrlNUID, tempBoxIndex, areaID, operationID));
            SendCmd(pack);
        }

        /// <summary>
        /// 发送设置温箱操作之后的处理
        /// </summary>
        /// <param name="data"></param>
        private void OnRespTempBoxOperationCmd(List<byte> data)
        {
            PacketTempBoxCtrlOperationCmdResp pack = new PacketTempBoxCtrlOperationCmdResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("OnRespTempBoxOperationCmd解包失败"));
                return;
            }
        }

        /// <summary>
        /// 设置温箱控制器名称
        /// </summary>
        public void SendSetTempBoxCtrlName(uint tempBoxCtrlNUID, string tempBoxCtrlName)
        {
            PacketSetTempBoxProperty pack = new PacketSetTempBoxProperty();
            pack.NUID = tempBoxCtrlNUID;
            pack.TempBoxCtrlName = tempBoxCtrlName;
            LogHit(string.Format("发送设置温箱控制器名称命令{0}:  {1}", tempBoxCtrlNUID, tempBoxCtrlName));
            SendCmd(pack);
        }
        private void OnRespSetTempBoxCtrlName(List<byte> data)
        {
            PacketSetTempBoxPropertyResp pack = new PacketSetTempBoxPropertyResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("OnRespTempBoxOperationCmd解包失败"));
                return;
            }
            if (pack.Result == 0)
            {
                // The event carries the NUID and name taken from the reply.
                SendMsgToParent(NetEvent.type.SetTempBoxCtrlName9, 0, 0, 0, this, pack.NUID, pack.TempBoxCtrlName);
            }
        }

        /// <summary>
        /// 发送获取温箱控制器列表命令
        /// </summary>
        public void SendGetTempBoxCtrlList()
        {
            // The reply is handled by OnRespGetTempBoxCtrlList, which also asks for the run data.
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.sendTempBoxCtrlList);
            SendCmd(pack);
        }
        private void OnRespGetTempBoxCtrlList(List<byte> data)
        {
            PacketGetTempBoxCtrlListResp pack = new PacketGetTempBoxCtrlListResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("PacketGetTempBoxCtrlListResp解包失败"));
                return;
            }
            //成功
            if (pack.Result == 0)
            {
                // The tree is updated first, so the run-data reply requested next finds the
                // controllers, boxes and areas it updates.
                UpdateTempBoxControlerList(pack.ListTempBoxCtrl);
                SendGetTempBoxCtrlRunData();
                SendMsgToParent(NetEvent.type.GetTempBoxCtrlList9, 0, 0, 0, this);
            }
        }

        /// <summary>
        /// 发送获取温箱数据命令
        /// </summary>
        public void SendGetTempBoxCtrlRunData()
        {
            PacketEmpty pack = new PacketEmpty(PacketBase.Cmds.sendTempBoxCtrlRunData);
            SendCmd(pack);
        }
        private void OnRespGetTempBoxCtrlRunData(List<byte> data)
        {
            PacketSendTempBoxCtrlRunDataResp pack = new PacketSendTempBoxCtrlRunDataResp();
            if (pack.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("PacketSendTempBoxCtrlRunDataResp解包失败"));
                return;
            }
            //成功
            if (pack.Result == 0)
            {
                // Run data only fills objects that already exist, so it is applied after at least
                // one list reply.
                UpdateTempBoxControlerData(pack.ListCtrlRunData);
                SendMsgToParent(NetEvent.type.GetTempBoxCtrlRunDatas9, 0, 0, 0, this);
            }
        }

        /// <summary>
        /// Syncs controllers with the server list. Ones missing from it are removed, and the rest
        /// are updated in place so references held by the UI stay valid.
        /// </summary>
        private void UpdateTempBoxControlerList(List<PackTempBoxCtrlInfo> listTempBoxCtrlPack)
        {
            try
            {
                #region 从列表中移除
                // Walks backwards so RemoveAt does not shift the items still to be visited.
                for (int i = _listTempBoxController.Count - 1; i >= 0; i--)
                {
                    TempBoxController item = _listTempBoxController[i];
                    var target = listTempBoxCtrlPack.Where(pack => pack.ZwjInfo != null && pack.ZwjInfo.ZwjNuid == item.NUID).FirstOrDefault();
                    if (target == null)
                    {
                        _listTempBoxController.RemoveAt(i);
                        continue;
                    }
                }
                #endregion

                #region 添加到列表中
                foreach (PackTempBoxCtrlInfo pack in listTempBoxCtrlPack)
                {
                    if (pack == null || pack.ZwjInfo == null)
                    {
                        continue;
                    }
                    // NUIDs are compared as int here, while the run-data path compares a uint NUID
                    // with the same property.
                    int nuid = pack.ZwjInfo.ZwjNuid;
                    TempBoxController target = _listTempBoxController.Where(item => item.NUID == nuid).FirstOrDefault();
                    bool isInList = false;
                    if (target == null)
                    {
                        // isInList is true for a new controller, which is added only after it has
                        // been filled in.
                        isInList = true;
                        target = new TempBoxController();
                        target.NUID = nuid;
                    }
                    target.DevID = pack.ZwjInfo.DevID;
                    target.Name = pack.ZwjInfo.DevName;
                    target.SN = pack.ZwjInfo.ZwjSn;
                    target.IP = pack.ZwjInfo.ZwjIP;
                    target.FirewareVer = pack.ZwjInfo.FirewareVer;
                    target.HardwareVer = pack.ZwjInfo.HardwareVer;
                    // Only the value 1 counts as online. Any other value marks the controller
                    // offline.
                    target.IsOnline = pack.IsOnline == 1 ? true : false;
                    target.BulidTime = pack.BulidTime.ToDateTime();
                    // The boxes are synced before a new controller is added, so it enters the list
                    // fully populated.
                    UpdateTempBoxList(pack.ListTempBoxInfo, target.ListTempBox, target.NUID);
                    if (isInList)
                    {
                        _listTempBoxController.Add(target);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void UpdateTempBoxList(List<PackTempBoxInfo> listTempBoxPack, List<TempBox> listTempBox, int ctrlNuid)
        {
            try
            {
                #region 从列表中移除
                for (int i = listTempBox.Count - 1; i >= 0; i--)
                {
                    TempBox item = listTempBox[i];
                    // Boxes are matched to the reply by index. A box whose index is no longer
                    // reported is removed with its areas.
                    var target = listTempBoxPack.Where(pack => pack.TempBoxIndex == item.Index).FirstOrDefault();
                    if (target == null)
                    {
                        listTempBox.RemoveAt(i);
                        continue;
                    }
                }
                #endregion

                #region 添加到列表中
                foreach (PackTempBoxInfo pack in listTempBoxPack)
                {
                    TempBox target = listTempBox.Where(item => item.Index == pack.TempBoxIndex).FirstOrDefault();
                    bool isInList = false;
                    if (target == null)
                    {
                        isInList = true;
                        target = new TempBox();
                        target.Index = (UInt32)pack.TempBoxIndex;
                        // New boxes take the controller's NUID, which the area matching later
                        // compares against the bind entries' Nuid.
                        target.CtrlNUID = ctrlNuid;
                    }
                    target.TempBoxProtocalName = pack.TempBoxProtocalName;
                    target.Ip = pack.IP;
                    int areaCount = pack.TempBoxAreaCount;
                    // The area count comes from each box's own entry, so boxes under one
                    // controller can have different numbers of areas.
                    UpdateTempBoxAreaList(pack.ListBindChl, target.ListTempBoxArea, areaCount, (int)target.Index, target.CtrlNUID);
                    if (isInList)
                    {
                        listTempBox.Add(target);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Makes sure areas 1..areaCount exist, then syncs each area's bound channels with the
        /// server list.
        /// </summary>
        private void UpdateTempBoxAreaList(List<PackTempBoxBindChl> listTempBoxBindChlPack, List<TempBoxArea> listTempBoxArea, int areaCount, int tempBoxIndex, int ctrlNuid)
        {
            try
            {
                #region 确认温区数量
                // Trims areas with IDs above the count, then fills in missing IDs. For example,
                // with areaCount 3 and existing areas {1, 2, 5}, area 5 is removed and area 3 is
                // appended, giving {1, 2, 3}.
                if (listTempBoxArea.Count > 0)
                {
                    for (int i = listTempBoxArea.Count - 1; i >= 0; i--)
                    {
                        if (listTempBoxArea[i].AreaID > areaCount)
                        {
                            listTempBoxArea.RemoveAt(i);
                        }
                    }
                }
                for (int i = 0; i < areaCount; i++)
                {
                    TempBoxArea target = listTempBoxArea.Where(item => item.AreaID == i + 1).FirstOrDefault();
                    bool isInList = false;
                    if (target == null)
                    {
                        isInList = true;
                        target = new TempBoxArea();
                        target.AreaID = (Byte)(i + 1);
                        target.TempBoxIndex = tempBoxIndex;
                        target.CtrlNUID = ctrlNuid;
                    }
                    if (isInList)
                    {
                        listTempBoxArea.Add(target);
                    }
                }
                #endregion

                #region 从温区对象中的绑定通道列表中移除已经解绑的
                foreach (PackTempBoxBindChl pack in listTempBoxBindChlPack)
                {
                    // Bindings are found by area ID, box index and controller NUID. A bind entry
                    // for an area that does not exist is skipped.
                    TempBoxArea target = listTempBoxArea.Where(item => item.AreaID == pack.AreaID && item.TempBoxIndex == pack.TempBoxIndex && item.CtrlNUID == pack.Nuid).FirstOrDefault();
                    if (target == null)
                    {
                        continue;
                    }
                    // Walks backwards so RemoveAt does not skip the next bound channel.
                    for (int i = target.BindChannels.Count - 1; i >= 0; i--)
                    {
                        Channel item = target.BindChannels[i];
                        var bindChlTarget = pack.ListBindChl.Where(ch => item.DevID == ch.DevID && item.UnitID == ch.UnitID && item.RealChlID == ch.RealChlID && item.Zwj.Nuid == ch.ZwjNuid).FirstOrDefault();
                        if (bindChlTarget == null)
                        {
                            target.BindChannels.RemoveAt(i);
                            continue;
                        }
                    }
                    #endregion

                    #region 添加绑定通道到温区对象中
                    foreach (PackBindChl ch in pack.ListBindChl)
                    {
                        Channel target1 = target.BindChannels.Where(item => item.DevID == ch.DevID && item.UnitID == ch.UnitID && item.RealChlID == ch.RealChlID && item.Zwj.Nuid == ch.ZwjNuid).FirstOrDefault();
                        if (target1 == null)
                        {
                            // New bound channels are resolved from _listChl. A channel with no
                            // match is left out.
                            target1 = _listChl.Where(item => item.DevID == ch.DevID && item.UnitID == ch.UnitID && item.RealChlID == ch.RealChlID && item.Zwj?.Nuid == ch.ZwjNuid).FirstOrDefault();
                            if (target1 != null)
                            {
                                target.BindChannels.Add(target1);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Applies run data only to controllers already known from the list response. Unknown NUIDs
        /// are skipped.
        /// </summary>
        private void UpdateTempBoxControlerData(List<PackTempBoxCtrlRunData> listTempBoxCtrlDataPack)
        {
            try
            {
                // Null entries in the run-data list are skipped instead of ending the update.
                foreach (PackTempBoxCtrlRunData pack in listTempBoxCtrlDataPack)
                {
                    if (pack == null)
                    {
                        continue;
                    }
                    uint nuid = pack.Nuid;
                    TempBoxController target = _listTempBoxController.Where(item => item.NUID == nuid).FirstOrDefault();
                    if (target == null)
                    {
                        continue;
                    }
                    UpdateTempBoxRunData(pack.ListTempBoxData, target.ListTempBox, target.NUID);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void UpdateTempBoxRunData(List<PackTempBoxRunData> listTempBoxDataPack, List<TempBox> listTempBox, int ctrlNuid)
        {
            try
            {
                foreach (PackTempBoxRunData pack in listTempBoxDataPack)
                {
                    // Run data names its box by TempBoxID, which is compared with the Index set
                    // from the list reply.
                    TempBox target = listTempBox.Where(item => item.Index == pack.TempBoxID).FirstOrDefault();
                    if (target == null)
                    {
                        continue;
                    }
                    UpdateTempBoxAreaRunData(pack.ListState, target.ListTempBoxArea);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void UpdateTempBoxAreaRunData(List<PackTempAreaState> listTempBoxAreaDataPack, List<TempBoxArea> listTempBoxArea)
        {
            try
            {
                foreach (PackTempAreaState pack in listTempBoxAreaDataPack)
                {
                    TempBoxArea target = listTempBoxArea.Where(item => item.AreaID == pack.AreaID).FirstOrDefault();
                    if (target == null)
                    {
                        continue;
                    }
                    // The raw run state is cast to the area status enum. The other status fields
                    // are stored as sent.
                    target.RunState = (TempBoxEnum.TempBoxAreaRunStatus)pack.RunState;
                    target.StatusValue = pack.State;
                    // Any non-zero CtrlParamEnable value enables the control parameters.
                    target.IsEnableCtrlParam = pack.CtrlParamEnable == 0 ? false : true;
                    target.CtrlTemperature = pack.CtrlTemperature;
                    target.CtrlHumidity = pack.CtrlHumidity;
                    target.ParamEnValue = pack.ParamEn;
                    // Sample lists are replaced, not appended, so each area holds only the latest
                    // readings.
                    target.SampTemperature = new List<float>();
                    foreach (float ber in pack.TemperatureSamp)
                    {
                        target.SampTemperature.Add(ber);
                    }
                    target.SampHumidity = new List<float>();
                    foreach (float ber in pack.HumiditySamp)
                    {
                        target.SampHumidity.Add(ber);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public TempBoxController LookForTempBoxController(int nuid)
        {
            try
            {
                // Returns the first controller with the NUID, or null. The catch blocks also
                // return null.
                var result = _listTempBoxController.Where(item => item.NUID == nuid);
                return result.FirstOrDefault();
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找温箱控制器异常:{0}", ex.ToString()));
            }
            return null;
        }

        public List<TempBox> LookForAllTempBox()
        {
            List<TempBox> listTempBox = new List<TempBox>();
            try
            {
                foreach (TempBoxController ctrl in _listTempBoxController)
                {
                    // Collects the boxes of all controllers into a new list. The box objects are
                    // the same ones held in the tree.
                    listTempBox.AddRange(ctrl.ListTempBox);
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找温箱异常:{0}", ex.ToString()));
            }
            return listTempBox;
        }

        public List<TempBox> LookForTempBox(int nuid)
        {
            List<TempBox> listTempBox = new List<TempBox>();
            try
            {
                var ctrl = _listTempBoxController.Where(item => item.NUID == nuid).FirstOrDefault();
                if (ctrl != null)
                {
                    // An unknown NUID gives an empty list rather than null.
                    listTempBox.AddRange(ctrl.ListTempBox);
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找温箱异常:{0}", ex.ToString()));
            }
            return listTempBox;
        }

        public TempBox LookForTempBox(int nuid, int index)
        {
            try
            {
                var ctrl = _listTempBoxController.Where(item => item.NUID == nuid).FirstOrDefault();
                if (ctrl != null)
                {
                    // Returns null both for an unknown NUID and for an unknown box index.
                    return ctrl.ListTempBox.Where(item => item.Index == index).FirstOrDefault();
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找温箱异常:{0}", ex.ToString()));
            }
            return null;
        }

        public List<TempBoxArea> LookForAllTempBoxArea()
        {
            List<TempBoxArea> listTempBoxArea = new List<TempBoxArea>();
            try
            {
                foreach (TempBoxController ctrl in _listTempBoxController)
                {
                    foreach (TempBox tempBox in ctrl.ListTempBox)
                    {
                        // Flattens the areas of every box of every controller into a new list.
                        listTempBoxArea.AddRange(tempBox.ListTempBoxArea);
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找温区异常:{0}", ex.ToString()));
            }
            return listTempBoxArea;
        }

        public List<TempBoxArea> LookForTempBoxArea(int nuid)
        {
            List<TempBoxArea> listTempBoxArea = new List<TempBoxArea>();
            try
            {
                var ctrl = _listTempBoxController.Where(item => item.NUID == nuid).FirstOrDefault();
                if (ctrl != null)
                {
                    foreach (var tempBox in ctrl.ListTempBox)
                    {
                        // Areas from every box under the one controller, in box order.
                        listTempBoxArea.AddRange(tempBox.ListTempBoxArea);
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找温区异常:{0}", ex.ToString()));
            }
            return listTempBoxArea;
        }

        public List<TempBoxArea> LookForTempBoxArea(int nuid, int index)
        {
            List<TempBoxArea> listTempBoxArea = new List<TempBoxArea>();
            try
            {
                var ctrl = _listTempBoxController.Where(item => item.NUID == nuid).FirstOrDefault();
                if (ctrl != null)
                {
                    TempBox tempBox = ctrl.ListTempBox.Where(item => item.Index == index).FirstOrDefault();
                    if (tempBox != null)
                    {
                        // An unknown NUID or box index gives an empty list.
                        listTempBoxArea.AddRange(tempBox.ListTempBoxArea);
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找温区异常:{0}", ex.ToString()));
            }
            return listTempBoxArea;
        }

        public TempBoxArea LookForTempBoxArea(int nuid, int index, int areaID)
        {
            try
            {
                var ctrl = _listTempBoxController.Where(item => item.NUID == nuid).FirstOrDefault();
                if (ctrl != null)
                {
                    TempBox tempBox = ctrl.ListTempBox.Where(item => item.Index == index).FirstOrDefault();
                    if (tempBox != null)
                    {
                        // Returns null when the controller, the box or the area is not found.
                        return tempBox.ListTempBoxArea.Where(item => item.AreaID == areaID).FirstOrDefault();
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找温区异常:{0}", ex.ToString()));
            }
            return null;
        }
    }
}
