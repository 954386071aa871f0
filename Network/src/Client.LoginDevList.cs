/*
 * Handles the client's login handshake, device discovery, per-device channel mapping and several
 * calibration replies for the partial Client class. Login runs SendLogin, then OnRespSendLogin,
 * then OnGetSvrVersion. When both client and server versions qualify, OnGetSvrVersion marks the
 * client logged in and requests device lists, either as one Plus request or as four per-type
 * requests. Each listed device goes through UpdateDevice, which replaces its Device in the shared
 * _listChl and _dicDev and then, depending on device family and online state, requests channel
 * maps, sub-device IDs, temperature maps, ZWJ IP and device info. OnReapGetChlMap rebuilds a
 * device's main and auxiliary channels from the map reply, carries over live values from the old
 * channels and resumes a pending move. The calibration handlers decode an XWJ payload out of a ZWJ
 * transmit reply, set the caller's result flag and write ranges, precision, board and version data
 * into the matching CailBox.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Linq;

using Common;
using BTSCS;
using Common.Cail;
using NetworkBase;

using BTSPLUS;

using ClientVersion = Common.Version.ClientVersion;
using ServerVersion = Common.Version.ServerVersion;
using type = Common.DevType.type;

namespace Network
{
    /// <summary>
    /// 客户端
    /// </summary>
    public partial class Client : OnLineEx, IClient
    {
        #region 校准         
        /// <summary>
        /// 获取放电电流基本信息回应
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnGetDisChgCurrBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Decodes the inner XWJ payload carried inside the ZWJ transmit reply; the outcome is
            // reported back through respMain.
            CaliXWJGetDisChgCurrBaseInfoResp resp = new CaliXWJGetDisChgCurrBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            // Only a Success code counts here; unlike the charge-current and voltage-limit
            // handlers, Warn is treated as failure and leaves the box untouched.
            respMain.cailResult = resp.Result == (uint)CailEnum.CaliResult.Success;
            if (!respMain.cailResult)
                return;

            // The box is found by device type, device ID and the board address from the reply, so
            // replies from different boards of one device update different boxes.
            CailBox box = this.GetCailBox((type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            // The pending calibration message supplies nRangeIndex; without it the handler cannot
            // tell which range slot the limits belong to, so nothing is written.
            CailMessage msg = this.GetCailMessage(respMain);
            if (msg == null)
                return;

            // Raw limits go through Unit.GetCurrRange and are then converted from mA to base
            // units; high, low and precision share one range index so the three arrays stay
            // aligned per range.
            box.DCRangeHigh[msg.nRangeIndex] = SystemUnit.ToBaseValue(Unit.GetCurrRange(resp.maxLimit), Unit.UnitIndex.mA);
            box.DCRangeLow[msg.nRangeIndex] = SystemUnit.ToBaseValue(Unit.GetCurrRange(resp.minLimit), Unit.UnitIndex.mA);
            box.DCPrecision[msg.nRangeIndex] = resp.precision;
        }
        private void OnGetChgCurrBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetChgCurrBaseInfoResp resp = new CaliXWJGetChgCurrBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            // Success and Warn are both accepted here, so a warned reply still fills the
            // charge-current range slots.
            respMain.cailResult = resp.Result == (uint)CailEnum.CaliResult.Success || 
                                    resp.Result == (uint)CailEnum.CaliResult.Warn;
            if (!respMain.cailResult)
                return;

            CailBox box = this.GetCailBox((type)respMain.DevType, respMain.DevID, resp.BoardAddr);

            CailMessage msg = this.GetCailMessage(respMain);          
            if (msg == null)
                return;

            // Same layout as the discharge handler, but the CC arrays are written at the message's
            // range index.
            box.CCRangeHigh[msg.nRangeIndex] = SystemUnit.ToBaseValue(Unit.GetCurrRange(resp.maxLimit), Unit.UnitIndex.mA);
            box.CCRangeLow[msg.nRangeIndex] = SystemUnit.ToBaseValue(Unit.GetCurrRange(resp.minLimit), Unit.UnitIndex.mA);
            box.CCPrecision[msg.nRangeIndex] = resp.precision;
        }
        private void OnSetVoltMaxMinLimitResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetVoltMaxMinLimitResp resp = new CaliXWJSetVoltMaxMinLimitResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            // Only the result flag is set; a voltage-limit set reply writes no box data, and Warn
            // counts as success.
            respMain.cailResult = resp.Result == (uint)CailEnum.CaliResult.Success ||
                                    resp.Result == (uint)CailEnum.CaliResult.Warn;
        }
        /// <summary>
        /// 获取电压基本信息回应
        /// </summary>
        /// <param name="respZwj"></param>
        /// <param name="respMain"></param>
        private void OnGetVoltBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetVoltBaseInfoResp resp = new CaliXWJGetVoltBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == (uint)CailEnum.CaliResult.Success;
            if (!respMain.cailResult)
                return;

            CailBox box = this.GetCailBox((type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            CailMessage msg = this.GetCailMessage(respMain);
            if (msg == null)
                return;

            // Voltage limits are converted from mV directly, without the GetCurrRange mapping that
            // the current handlers apply.
            box.CVRangeHigh[msg.nRangeIndex] = SystemUnit.ToBaseValue(resp.maxLimit, Unit.UnitIndex.mV);
            box.CVRangeLow[msg.nRangeIndex] = SystemUnit.ToBaseValue(resp.minLimit, Unit.UnitIndex.mV);
            box.CVPrecision[msg.nRangeIndex] = resp.precision;
        }

        private void OnGetBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetBaseInfoResp resp = new CaliXWJGetBaseInfoResp();
            resp.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = resp.Result == (uint)CailEnum.CaliResult.Success;
            if (!respMain.cailResult)
                return;

            // Board identity fields are written before the message lookup further down, so they
            // are stored even when no pending message matches.
            CailBox box = this.GetCailBox((type)respMain.DevType, respMain.DevID, resp.BoardAddr);
            box.BoardType = resp.BoardType;
            box.BoardNo = resp.BoardNo;
            box.LogicChannelNum = resp.LogicChannelNum;
            box.btLogicChlNum = resp.LogicChannelNum;

            //获取所有通道信息
            for (int nChl = 0; nChl < box.LogicChannelNum; nChl++)
            {
                // GetCailChannel is called for every logical channel index from 0 to
                // LogicChannelNum - 1; a count of 0 skips the loop.
                CailChannel chl = this.GetCailChannel(box, nChl);
            }

            // The first four bytes of SoftWareVer are read as one UInt32 in the machine's byte
            // order; an array shorter than four bytes makes BitConverter throw.
            box.SoftVer = BitConverter.ToUInt32(resp.SoftWareVer, 0);
            box.MaxSampleRate = resp.MaxSampleRate;
            box.SupportStepType = resp.SupportStepType;
            box.BoardGUID = resp.BoardGUID;
            box.VoltRangeNum = resp.VoltRangeNum;
            box.CurrRangeNum = resp.CurrRangeNum;

            string strVersion = "";

            byte[] MsgBuff = respZwj.GetXwjMsgBuffer();
            // The prefix letter depends only on boxType: BoxM gives "M", every other box type
            // gives "A".
            if (box.boxType == CailEnum.BoxType.BoxM)
            {
                strVersion += "M";
            }
            else
            {
                strVersion += "A";
            }

            // Bytes 11 down to 8 of the raw XWJ buffer are appended as two-digit uppercase hex in
            // reverse order, e.g. bytes 8..11 = 0A 0B 0C 0D give "0D0C0B0A". The buffer must hold
            // at least 12 bytes.
            for (int nChl = 11; nChl >= 8; nChl--)
            {
                strVersion += string.Format("{0:X2}", MsgBuff[nChl]);
            }

            // The new text is prepended to the strVerStr that OnConnectResp built, so a BoxM box
            // with "010203_040506" becomes "M0D0C0B0A_010203_040506"; a second base-info reply
            // would prepend again.
            box.strVerStr = strVersion + "_" + box.strVerStr;

            // The box is attached to the pending message only when one exists; the box itself is
            // updated either way.
            CailMessage msg = this.GetCailMessage(respMain);
            if (msg != null)
                msg.box = box;
        }
        private void OnConnectResp(CaliPacketZWJMsgTransmitResp resp, CaliResult respMain)
        {
            // respMain.cailResult is not set here, and the box fields below are overwritten from
            // every connect reply.
            CaliXWJConnectResp connectResp = new CaliXWJConnectResp();
            connectResp.Decode(resp.GetXwjMsgBuffer());

            CailBox box = this.GetCailBox((type)respMain.DevType, respMain.DevID, connectResp.BoardAddr);
            box.protocolVer = connectResp.protocolVer;
            box.clientType = connectResp.ClientType;
            box.caliDateTime = connectResp.CaliDateTime;
            // The raw type codes are cast straight into the CailEnum types; C# enum casts do not
            // reject codes outside the defined values.
            box.ADtype = (CailEnum.eADtype)connectResp.ADtype;
            box.DAtype = (CailEnum.eDAtype)connectResp.DAtype;
            box.RangeType = (CailEnum.eToolRangeType)connectResp.RangeType;
            box.SampleType = (CailEnum.eSampleType)connectResp.SampleType;
            box.VolDischarge = (CailEnum.eIsAupportVolDischarge)connectResp.VolDischarge;

            string strVersion = "";

            byte[] MsgBuff = resp.GetXwjMsgBuffer();

            // Bytes 7-9 and then 10-12 are written as zero-padded decimal, joined by '_'; e.g.
            // 1,2,3 and 4,5,6 give "010203_040506". A byte of 100 or more prints three digits, so
            // the length is not fixed.
            for (int nChl = 7; nChl < 10; nChl++)
            {
                strVersion += string.Format("{0:D2}", MsgBuff[nChl]);
            }

            strVersion += "_";

            for (int nChl = 10; nChl < 13; nChl++)
            {
                strVersion += string.Format("{0:D2}", MsgBuff[nChl]);
            }

            // Only BoxM boxes get a third group, bytes 13-17 taken as single characters, so for
            // them the buffer must hold 18 bytes.
            if (box.boxType == CailEnum.BoxType.BoxM)
            {
                strVersion += "_";
                for (int nChl = 13; nChl < 18; nChl++)
                {
                    strVersion += string.Format("{0}", Convert.ToChar(MsgBuff[nChl]));
                }
            }

            // This replaces strVerStr outright, giving OnGetBaseInfoResp a fresh base to prepend
            // to.
            box.strVerStr = strVersion;
            CailMessage msg = this.GetCailMessage(respMain);
            if (msg != null)
                msg.box = box;
        }
        #endregion
        #region 登录

        /// <summary>
        /// 发送登录
        /// </summary>
        private void SendLogin()
        {
            // The logged-in flag is cleared before the login goes out; OnGetSvrVersion sets it
            // again once the server version is accepted.
            _isLogined = false;

            CmdLogin cmd = new CmdLogin(this);

            // The client identifies itself with the ST_SCS special type and its own Version cast
            // to ushort.
            cmd.Cmd.ClientType = (byte)ClientSpecialType.ST_SCS;         //客户端类型
            cmd.Cmd.Version = (ushort)Version;

            LogHit("Client 发送登录命令");

            // The login is queued through SaveCmd under DevTypeBase and device ID 0 instead of
            // being sent with SendCmd.
            SaveCmd(type.DevTypeBase, 0, cmd);
        }

        /// <summary>
        /// 回应登录
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendLogin(List<byte> data)
        {
            // The two branches log the same text and differ only in whether ClientType or
            // ClientSpecialType is shown, chosen by base.IsDevTypeType.
            if(base.IsDevTypeType)
                LogHit(string.Format("登录回应,连接类型：{0},客户端版本:{1}", ClientType, Version));
            else
                LogHit(string.Format("登录回应,连接类型：{0},客户端版本:{1}", ClientSpecialType, Version));

            PacketConnectResp resp = new PacketConnectResp();
            // A negative Decode result means the packet could not be parsed; the handler then
            // stops before any state changes, so the server is not reported online.
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("登录回应解包失败"));
                return;
            }

            // The four server health fields are reset to 0 on every decoded login reply, before
            // the parent is told the server is online.
            _svrDiskStatus = 0;
            _svrMemoryStatus = 0;
            _svrThreadStatus = 0;
            _svrMysqlStatus = 0;

            base.SendMsgToParent(null, resp, NetEvent.type.svrOnline);

            // SendNextCmd is called with CmdType.no and result 0, using the device type and ID
            // decoded from the reply, to move on to the next queued command.
            SendNextCmd((type)((Packet)resp).DevType, ((Packet)resp).DevID, CmdToSvr.CmdType.no, 0);
        }

        /// <summary>
        /// 获取服务器版本回应
        /// </summary>
        /// <param name="data"></param>
        private void OnGetSvrVersion(List<byte> data)
        {
            PacketGetSvrVer resp = new PacketGetSvrVer();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取服务器版本解包失败"));
                return;
            }

            // The version and its text are stored before the checks below, so they are kept even
            // when the client version ends the login sequence here.
            this.SvrVersion = (ServerVersion)resp.Version;
            // The byte field is turned into a string with trailing NUL characters stripped.
            this.SvrVerStr = StrChg.ByteToStr(resp.SvrVer, true).TrimEnd('\0');
            //测试日志
            LogHit(string.Format("获取服务器版本:{0}  {1}", this.SvrVerStr, this.SvrVersion));

            //无版本获取版本后才会继续
            if (this.Version != ClientVersion.dllForNoVer &&
                this.Version != ClientVersion.dllBase &&
                this.Version < ClientVersion.dll2In1)
            {
                //发送消息到主类告诉界面服务器版本
                base.SendMsgToParent(null, resp, NetEvent.type.GetSvrVersion, SvrIP, this.SvrVersion,this.SvrVerStr); 


                //版本大于1.8.8.8free才可获取设备列表
                if (this.SvrVersion >= ServerVersion.ver1888)
                {
                    // Reached only when the client version is neither dllForNoVer nor dllBase and
                    // is below dll2In1, and the server version is ver1888 or newer. An older
                    // server only produces an error log, and other client versions do nothing
                    // here; in both cases _isLogined stays as SendLogin left it.
                    _isLogined = true;
                    // With AllowUndefinedDev, one Plus request covers all device types; otherwise
                    // four legacy requests go out, one each for Bts4, Bts8, Bts16 and Bts30.
                    if (AllowUndefinedDev)
                        SendGetDevListPlus();
                    else 
                    {
                        SendGetDevList((byte)DevType.type.Bts4);
                        SendGetDevList((byte)DevType.type.Bts8);
                        SendGetDevList((byte)DevType.type.Bts16);
                        SendGetDevList((byte)DevType.type.Bts30);
                    }
                }
                else
                {
                    LogErr(string.Format("不支持的服务器版本:{0}", this.SvrVerStr));
                }
            }
        }

        /// <summary>
        /// 更新设备状态回应
        /// </summary>
        /// <param name="data"></param>
        private void OnUpdateDevStatus(List<byte> data)
        {
            PacketUpdateDevStatusResp resp = new PacketUpdateDevStatusResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("更新设备状态回应解包失败"));
                return;
            }

            // Status changes go through the same UpdateDevice path as list replies, but with
            // bGetDevList false.
            this.UpdateDevice(resp.DevType, resp.DevID, resp.Version, resp.Status, false);

            base.SendMsgToParent(null, resp, NetEvent.type.OnUpDevStatus, resp.Status, 0, 0);
        }

        private void SendGetDevListPlus()
        {
            PacketPlus cmd = new PacketPlus((ushort)PacketType.PacketTypePlus.GET_DEVICE_LIST, TPacketGetDeviceList.DefaultInstance);

            this.SendCmd(cmd);
        }

        /// <summary>
        /// 获取新设备列表回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetDevListPlus(List<byte> data)
        {
            PacketPlusResp resp = new PacketPlusResp();
            // TRespGetDeviceList.ParseFrom is combined into the ParseProto delegate before Decode,
            // so the reply body is parsed as a device list and resp.Proto can be cast below.
            resp.ParseProto = (PacketPlusResp.DelegateParse)Delegate.Combine(resp.ParseProto, new PacketPlusResp.DelegateParse(TRespGetDeviceList.ParseFrom));
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取设备列表回应解包失败"));
                return;
            }

            // The cast comes before the result check; a failing reply is then reported as
            // failedGetDevList and nothing else is processed.
            TRespGetDeviceList respGetDevType = (TRespGetDeviceList)resp.Proto;
            if (!base.ResultSuccess(resp.ResultEx))
            {
                LogErr(string.Format("获取设备列表回应失败，result:{0}", resp.ResultStr));
                base.SendMsgToParent(null, resp, NetEvent.type.failedGetDevList, resp.ResultEx);
                return;
            }

            // Devices are grouped by type byte. A key is created for every type in the reply even
            // when none of its devices is online, so such a type still gets an OnGetDevList
            // message with an empty list and a virtual-device-list request.
            Dictionary<byte, List<ushort>> dicDevs = new Dictionary<byte, List<ushort>>();
            foreach (var item in respGetDevType.DevsList)
            {
                if (!dicDevs.ContainsKey((byte)item.DevType))
                    dicDevs[(byte)item.DevType] = new List<ushort>();

                // Every device, online or not, is stored through UpdateDevice; only OnLineStatus 1
                // adds it to the online list and selects it. E.g. (Bts8, 1, online) and (Bts8, 2,
                // offline) give Bts8 -> [1].
                this.UpdateDevice((byte)item.DevType, (ushort)item.DevID, (ushort)item.Version, (byte)item.OnLineStatus, true);

                if (item.OnLineStatus == 1)
                {
                    dicDevs[(byte)item.DevType].Add((ushort)item.DevID);
                    this.SelectDev((type)item.DevType, (ushort)item.DevID);
                }
            }

            foreach (var dev in dicDevs)
            {
                this.SendMsgToParent(NetEvent.type.OnGetDevList, dev.Key,
                                     0, 0, null, dev.Value);

                this.SendGetVirDevList(dev.Key);
            } 

            // Abnormal devices are passed to the parent as one message per entry, after the normal
            // list has been handled.
            foreach (var dev in respGetDevType.AbnDevsList)
            {
                base.SendMsgToParent(null, resp, NetEvent.type.AbnormalDevStatus, dev);
            }
        }
       
        /// <summary>
        /// 获取新设备列表
        /// </summary>
        /// <param name="btDevType"></param>
        private void SendGetDevList(byte btDevType)
        {
            // Legacy list request, sent once per device type.
            PacketGetDevList612 cmd = new PacketGetDevList612();
            cmd.DevType = btDevType;

            this.SendCmd(cmd);
        }
        /// <summary>
        /// 获取设备列表回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetDevList(List<byte> data)
        {
            PacketGetDevList612Resp resp = new PacketGetDevList612Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取设备列表回应解包失败"));
                return;
            }

            // The log line and the virtual-device-list request need a non-empty list, but the
            // parent is notified even when the list is empty.
            if (resp.ListDevInfo.Count > 0)
            {
                LogHit(string.Format("获取设备列表回应,设备类型:{0}", (type)resp.DevType));
            }

            List<ushort> listOnline = new List<ushort>();
            foreach (var devInfo in resp.ListDevInfo)
            {
                // DevID is cast to ushort for UpdateDevice; Status 1 marks an online device.
                this.UpdateDevice(resp.DevType, (ushort)(devInfo.DevID), devInfo.Version, devInfo.Status, true);

                if (devInfo.Status == 1)
                {
                    listOnline.Add((ushort)devInfo.DevID);

                    this.SelectDev((type)resp.DevType, devInfo.DevID);
                }
            }

            base.SendMsgToParent(null, resp, NetEvent.type.OnGetDevList, resp.ListDevInfo, listOnline); 

            if (resp.ListDevInfo.Count > 0)
            {
                SendGetVirDevList(resp.DevType);
            }
        }

        /// <summary>
        /// 更新设备状态
        /// </summary>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="sVersion"></param>
        /// <param name="btStatus"></param>
        /// <param name="bGetDevList"></param>
        private void UpdateDevice(byte btDevType, ushort sDevID,
                                    ushort sVersion, byte btStatus, bool bGetDevList)
        {
            // A new Device object is built on every call; it replaces, rather than updates, any
            // earlier Device with the same type and ID.
            Device dev = new Device();
            dev.SvrIP = SvrIP;
            dev.DevType = (type)btDevType;
            dev.DevID = sDevID;

            dev.Version = sVersion;
            dev.DevStatus = btStatus;

            //添加或更新设备
            bool bFindDev = false;
            // _lockListChl guards _listChl, which holds both Device entries and channel entries
            // that share DevType and DevID.
            lock (_lockListChl)
            {
                // ToList takes a snapshot, so entries can be removed from _listChl inside the loop
                // without breaking the enumeration.
                foreach (var temp in _listChl.Where(table =>
                            table.DevType == (type)btDevType &&
                            table.DevID == sDevID).ToList())
                {
                    // Non-Device entries are channels of this device. They are pointed at the new
                    // Device and forced offline when it is offline; an online device leaves their
                    // flags as they were. All their auxiliary channels get IsXwjOnline false.
                    if (temp.GetType() != typeof(Device))
                    {
                        if (!dev.IsOnline)
                        {
                            temp.IsOnline = false;
                            temp.IsXwjOnline = false;
                        }
                        temp.Dev = dev;
                        foreach (AuxChl cur in temp.ListAuxChl)
                        {
                            cur.IsXwjOnline = false;
                        }
                        continue;
                    }

                    //将原来的dev删除重新添加
                    _listChl.Remove(temp);
                    // An old Device entry is removed and bFindDev records that the device was
                    // already known; the new Device is appended after the loop in every case.
                    bFindDev = true;
                }

                _listChl.Add(dev);
            }

            if (this.Version != ClientVersion.plus1000)
                LogHit(string.Format("更新设备状态,设备类型:{0},设备号{1},是否在线{2}",
                                 (type)btDevType, sDevID, dev.IsOnline));

            // _dicDev is keyed by the combined type/ID UID, so the indexer assignment either adds
            // the device or replaces the earlier one.
            uint uiDevUid = ValueValidate.MakeDevUid((byte)dev.DevType, dev.DevID);
            _dicDev[uiDevUid] = dev;     //添加或者更新设备

            this.SendMsgToParent(NetEvent.type.updateDev, btDevType, sDevID, 0, dev.IsOnline, 0, 0);

            if (dev.IsOnline)
            {
                SelectDev((type)btDevType, sDevID);
            }

            // Follow-up requests depend on the family: Plus devices go to UpdateDevicePlus, types
            // from FCT up go to UpdateDevice83, and older types are handled here. For the latter
            // two, a known device that is now offline gets no new map request, e.g. a Bts8 that
            // drops offline keeps its existing channel map.
            if (DevType.IsPlus(dev.DevType))
            {
                UpdateDevicePlus(dev, bFindDev);
            }
            else if (dev.DevType >= type.FCT)
            {
                if (dev.IsOnline || !bFindDev)
                    UpdateDevice83((byte)dev.DevType, dev.DevID);
            }
            else
            {
                if (dev.IsOnline || !bFindDev)
                {
                    //获取设备通道映射架构
                    SendGetChlMap(btDevType, sDevID);
                    
                    // Sub-device IDs are requested only for online devices, even on first
                    // discovery.
                    if(dev.IsOnline)
                        SendGetSubDevID(btDevType, sDevID);
                }

                if (dev.IsOnline)
                {
                    // Temperature maps are skipped for plus1000 clients; the ZWJ IP request below
                    // is sent for every client version.
                    if (this.Version != ClientVersion.plus1000)
                        SendGetTempMap(btDevType, sDevID);

                    SendGetZwjIP(dev.DevType, sDevID);

                    // 获取设备信息
                    Thread workerThread = new Thread(RunTheadGetDevInfo);
                    // The slower info requests run on a background thread, so the caller does not
                    // wait out its 2-second delay and the thread does not keep the process alive.
                    workerThread.IsBackground = true;
                    // The thread receives one boxed uint that combines type and ID;
                    // RunTheadGetDevInfo splits it back.
                    workerThread.Start(ValueValidate.MakeDevUid(btDevType, sDevID));
                }
            }

            // Device info is requested for every family and online state unless the client is
            // plus1000.
            if (this.Version != ClientVersion.plus1000)
                SendGetDevInfo(dev.DevType, dev.DevID);
        }

        private void RunTheadGetDevInfo(object objDevUid)
        {
            try
            {
                Common.BTS.RefreshLanguage(Common.BTS.Language, null, true);

                // Waits two seconds, then sends three requests in order: ZWJ serial, XWJ serial
                // and version info, each with zeros for the remaining arguments.
                Thread.Sleep(2000);
                byte btDevType = ValueValidate.GetDevTypeFromDevUid((uint)objDevUid);
                ushort sDevID = ValueValidate.GetDevIDFromDevUid((uint)objDevUid);

                SendGetZwjSnEx((type)btDevType, sDevID, 0, 0, 0);

                //获取校准盒信息
                SendGetXwjSn((type)btDevType, sDevID, 0, 0, 0);

                // 获取版本信息
                SendGetVersionInfo((type)btDevType, sDevID, 0, 0, 0);
            }
            catch (Exception ex)
            {
                // Exceptions are logged instead of escaping, because an unhandled exception on a
                // worker thread would end the process.
                LogFile.LogErr(string.Format("RunTheadGetDevInfo {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Public entry for re-requesting a device's mapping without changing device state. Unlike
        /// the private overload it does not check online status, so sub-device IDs are requested
        /// even for an offline legacy device.
        /// </summary>
        public override void UpdateDevice(byte btDevType, ushort sDevID)
        {
            LogHit(string.Format("重新获取设备映射,设备类型:{0},设备号{1}",
                                 (type)btDevType, sDevID));

            if (DevType.IsPlus(btDevType))
                UpdateDevicePlus(btDevType, sDevID);
            else if (btDevType >= (byte)type.FCT)
            {
                UpdateDevice83(btDevType, sDevID);
            }
            else
            {
                //获取设备映射架构
                SendGetChlMap(btDevType, sDevID);

                //获取附属层映射架构
                SendGetSubDevID(btDevType, sDevID);
            }
        }

        /// <summary>
        /// 获取通道映射
        /// </summary>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        private void SendGetChlMap(byte btDevType, ushort sDevID)
        {
            // Plus types return without sending anything; UpdateDevice routes them to
            // UpdateDevicePlus instead.
            if (DevType.IsPlus(btDevType))
                return;

            PacketGetMap612 cmd = new PacketGetMap612();
            cmd.DevType = btDevType;
            cmd.DevID = sDevID;

            this.SendCmd(cmd);
        }

        /// <summary>
        /// 获取通道映射回应
        /// </summary>
        /// <param name="data"></param>
        private void OnReapGetChlMap(List<byte> data)
        {
            PacketGetMap612Resp resp = new PacketGetMap612Resp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取映射回应解包失败"));
                return;
            }

            // A map reply for a device missing from the device tables is logged and dropped, so
            // UpdateDevice must have stored the device first.
            Device dev = this.LookForDev((type)resp.DevType, resp.DevID);
            if (dev == null)
            {
                LogErr(string.Format("设备{0}-{1}不存在", (type)resp.DevType, resp.DevID));
                return;
            }

            //首先本地文件有主副条码绑定情况则读取更新cmd列表里面的情况
            Dictionary<uint, Tuple<string, string, string, string>> dicTempBarcdoe = BarcodeFile.LoadTempBarcode(SvrIP, resp.DevType, resp.DevID);

            // Saved barcode and lock data are both keyed by MakeUint32(UnitID, ChlID), the same
            // key built for each channel below.
            Dictionary<uint, ChlLock> dicChlLocked = ChlLock.LoadLockedDic(SvrIP, resp.DevType, resp.DevID);

            int index = 0;
            List<Channel> listChl = new List<Channel>();
            foreach (var map in resp.ListChlMap)
            {
                PacketGetMap612Resp.ChlMap chlMap = map;
                // AuxChlMap 0 marks a main channel; any other value is an auxiliary channel
                // belonging to the main channel with the same SubDevID and MainChlMap.
                if (chlMap.AuxChlMap == 0)
                {
                    Channel chl = new Channel();
                    chl.Dev = dev;
                    chl.SvrIP = this.SvrIP;
                    chl.DevType = (DevType.type)resp.DevType;
                    chl.DevID = resp.DevID;
                    chl.UnitID = chlMap.SubDevID;

                    chl.ChlID = chlMap.MainChlMap;
                    chl.RealChlID = chlMap.RealChlID;
                    chl.IsOnline = dev.IsOnline;
                    // Index counts main channels only, in reply order, starting at 0; auxiliary
                    // entries do not advance it.
                    chl.Index = index++;

                    //判断是否有条码
                    uint uiUidChl = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                    if (dicTempBarcdoe.ContainsKey(uiUidChl))
                    {
                        chl.Barcode = dicTempBarcdoe[uiUidChl].Item1;
                        chl.StartRemark = dicTempBarcdoe[uiUidChl].Item2;
                        chl.BdmsBarcode = dicTempBarcdoe[uiUidChl].Item3;
                        chl.BatteryMass = dicTempBarcdoe[uiUidChl].Item4;
                    }

                    //判断是否有锁定通道
                    if (dicChlLocked.ContainsKey(uiUidChl))
                    {
                        chl.LockInfo = dicChlLocked[uiUidChl];
                    }

                    //查找之前的通道值
                    Channel chlOld = this.LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    // The old channel is looked up before ClearDevMap runs further down; swapping
                    // that order would lose the previous test state carried over here.
                    if (chlOld != null)
                    {
                        chl.ChgCurrRange = chlOld.ChgCurrRange;
                        chl.Cycle = chlOld.Cycle;
                        chl.StepID = chlOld.StepID;
                        chl.StepType = chlOld.StepType;
                        chl.WorkType = chlOld.WorkType;
                        chl.TestTime = chlOld.TestTime;

                        chl.Volt = chlOld.Volt;
                        chl.Curr = chlOld.Curr;
                        chl.IR = chlOld.IR;
                        chl.Temp = chlOld.Temp;

                        chl.CCap = chlOld.CCap;
                        chl.DCap = chlOld.DCap;
                        chl.CEng = chlOld.CEng;
                        chl.DEng = chlOld.DEng;

                        chl.CurrStepRange = chlOld.CurrStepRange;
                        chl.PrtCode = chlOld.PrtCode;
                        chl.TestID = chlOld.TestID;
                        chl.TotalTime = chlOld.TotalTime;

                        chl.SeqID = chlOld.SeqID;

                        chl.CurrSeqID = chlOld.CurrSeqID;
                        chl.SeqID = chlOld.SeqID;

                        chl.IsXwjOnline = chlOld.IsXwjOnline;
                    }

                    listChl.Add(chl);
                }
                else
                {
                    //获取主通道信息
                    var tempList = listChl.Where(table =>
                            table.DevType == (type)resp.DevType &&
                            table.DevID == resp.DevID &&
                            table.UnitID == chlMap.SubDevID &&
                            table.ChlID == chlMap.MainChlMap).ToList();

                    // The main channel is searched only among channels built so far, so an
                    // auxiliary entry must come after its main channel in the reply; otherwise it
                    // is skipped.
                    if (tempList.Count > 0)
                    {
                        AuxChl chlAux = new AuxChl();

                        chlAux.DevType = (type)resp.DevType;
                        chlAux.DevID = resp.DevID;
                        chlAux.UnitID = chlMap.SubDevID;
                        chlAux.ChlID = chlMap.MainChlMap;
                        chlAux.AuxID = chlMap.AuxChlMap;
                        chlAux.RealChlID = chlMap.RealChlID;
                        chlAux.ChlType = (ChlType.type)chlMap.ChlType;

                        //查找之前的辅助通道值
                        AuxChl chlAuxOld = this.LookForAuxChl((type)resp.DevType, resp.DevID, chlMap.SubDevID, chlMap.MainChlMap, chlMap.AuxChlMap);
                        // Live values of an existing auxiliary channel are carried over the same
                        // way as for main channels.
                        if (chlAuxOld != null)
                        {
                            chlAux.CycleID = chlAuxOld.CycleID;
                            chlAux.StepID = chlAuxOld.StepID;
                            chlAux.StepType = chlAuxOld.StepType;
                            chlAux.WorkType = chlAuxOld.WorkType;
                            chlAux.TestTime = chlAuxOld.TestTime;

                            chlAux.Volt = chlAuxOld.Volt;
                            chlAux.Temp = chlAuxOld.Temp;
                            chlAux.IR = chlAuxOld.IR;
                            chlAux.Curr = chlAuxOld.Curr;
                            chlAux.DataFlag = chlAuxOld.DataFlag;

                            chlAux.CCap = chlAuxOld.CCap;
                            chlAux.DCap = chlAuxOld.DCap;
                            chlAux.CEng = chlAuxOld.CEng;
                            chlAux.DEng = chlAuxOld.DEng;

                            chlAux.IsXwjOnline = chlAuxOld.IsXwjOnline;
                        }

                        //将所有的辅助通道放到主通道下面
                        tempList[0].ListAuxChl.Add(chlAux);
                        tempList[0].DicAuxChl[chlAux.AuxID] = chlAux;       //为了计算时获取辅助通道信息方便
                    }
                }
            }

            //删除原有的通道信息
            this.ClearDevMap(resp.DevType, resp.DevID);

            //记录并建立图的映射关系
            //2-添加设备图
            uint uiDevUid = ValueValidate.MakeDevUid(resp.DevType, resp.DevID);
            // After ClearDevMap, each main channel is registered under its combined unit/channel
            // key, and main and auxiliary channels alike under RealChlID, where a later entry with
            // the same RealChlID wins. The per-device inner tables for uiDevUid are expected to
            // exist at this point.
            foreach (Channel item in listChl)
            {
                uint uiChl = ValueValidate.MakeUnitChl((uint)item.UnitID, (uint)item.ChlID);
                this._dicChls[uiDevUid][uiChl] = item;

                this._dicChlReal[uiDevUid][item.RealChlID] = item;

                foreach (AuxChl aux in item.ListAuxChl)
                {
                    this._dicChlReal[uiDevUid][aux.RealChlID] = aux;
                }
            }

            // The rebuilt channels are appended to the shared list under the same lock that
            // UpdateDevice uses.
            lock (_lockListChl)
            {
                _listChl.AddRange(listChl);
            }

            this._dicChlInDev[uiDevUid].AddRange(listChl);

            //发送消息到主类
            base.SendMsgToParent(null, resp, NetEvent.type.updateChlMap);

            //获取设备并行信息
            SendGetParal(resp.DevType, resp.DevID);

            //执行运营商还没有完成的
            //3-执行挪动通道
            CmdToSvr cmd = GetLastCmd((type)resp.DevType, resp.DevID);
            // A move that is the device's last queued command is resumed now that the new map
            // exists. On success its target is replaced by the freshly built channel object and
            // SendNextCmd continues with moveToChl; a failed map or a missing target is reported
            // as failedMove.
            if (cmd != null && cmd is CmdMove)
            {
                if (ResultSuccess(resp.Result))
                {
                    CmdMove moveCmd = (CmdMove)cmd;
                    Channel moveToChl = this.LookForChl(moveCmd.MoveToChl.DevType, moveCmd.MoveToChl.DevID, moveCmd.MoveToChl.UnitID, moveCmd.MoveToChl.ChlID);
                    if (moveToChl != null)
                    {
                        moveCmd.MoveToChl = moveToChl;
                        cmd = SendNextCmd((type)resp.DevType, resp.DevID, CmdToSvr.CmdType.moveToChl, resp.Result);
                    }
                    else
                    {
                        LogErr("拷贝迁移通道后获取新的通道失败");

                        //发送消息到主类告诉界面移动状态
                        base.SendMsgToParent(cmd, resp, NetEvent.type.failedMove, resp.Result, 0, 0);
                    }
                }
                else
                {
                    //发送消息到主类告诉界面移动状态
                    base.SendMsgToParent(cmd, resp, NetEvent.type.failedMove, resp.Result, 0, 0);
                }
            }
            //4-获取视图
            if (dev.IsOnline)
            {
                // The channel view is requested only for online devices, after the map and
                // parallel requests.
                SendGetChlView((type)resp.DevType, resp.DevID);
            }
        }
        #endregion
    }
}
