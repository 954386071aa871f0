/*
 * Sends device queries and settings commands and handles their responses: serial numbers, IP
 * address, versions, device ID changes, offline-device removal, restarts, sound-and-light alarms
 * and parallel channel groups. Most query senders build a command object, set its DevType/DevID
 * fields and Parent, and hand it to SaveCmd instead of sending it directly. The matching OnResp
 * handler decodes the packet and calls SendNextCmd with the response's command type. When the
 * returned command is of the expected class, its Parent is passed to SendMsgToParent along with
 * the decoded payload. Device types for which DevType.IsPlus is true are either skipped or sent to
 * the Plus variants of the same operation.
 */
using Proto;
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using Common;
using Newtonsoft.Json;
using Log;
using System.Linq;
using BTSCS;
using Google.ProtocolBuffers;
using Common.Nda;
using static BTSCS.PacketGetXwjSnResp;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Handles the extended Zwj serial-number response. It copies the packet's ZwjSn fields
        /// into an NdaDefine.NdaZwjSn. For TestID 0 only, it also caches the GUID on the Device,
        /// and it always forwards the structure together with the TestID.
        /// </summary>
        private void OnRespGetZwjSnEx(List<byte> data)
        {
            PacketGetZwjSnExResp packet = new PacketGetZwjSnExResp();
            // A negative Decode result aborts the handler before SendNextCmd and before any parent
            // notification, so this packet causes neither to run.
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机序列号回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送获取中位机序列号回应，{0}-{1}-{2}-{3}-{4}，result:{5}", (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.ChlID, packet.TestID, packet.Result));
            // SendNextCmd is called with the command type this response answers, and the type of
            // the returned object decides below which Parent receives the event.
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.NET_EVENT_ZWJ_SN_EX, 0);

            NdaDefine.NdaZwjSn zwjsn = new NdaDefine.NdaZwjSn();
            zwjsn.btGuid = packet.ZwjSn.Guid;
            zwjsn.stGuidTime = packet.ZwjSn.GuidTime;
            zwjsn.btSN = packet.ZwjSn.SN;
            zwjsn.stProductionTime = packet.ZwjSn.ProductionTime;
            zwjsn.dwCnp = packet.ZwjSn.Cnp;
            zwjsn.stCpnTime = packet.ZwjSn.CnpTime;
            zwjsn.btCpnLanguate = packet.ZwjSn.CnpLanguate;
            zwjsn.btCompatibility = packet.ZwjSn.Compatibility;
            // Only TestID 0 updates the cached Device state, while nonzero TestIDs are only
            // forwarded to the parent with their TestID.
            if (packet.TestID == 0)
            {
                Device dev = LookForDev((DevType.type)packet.DevType, packet.DevID);
                if (dev != null)
                {
                    // The GUID bytes are turned into text with StrChg.BufToStr16, and the result
                    // is kept on the Device as ZwjGuid.
                    dev.ZwjGuid = StrChg.BufToStr16(zwjsn.btGuid, false);
                }
            }
            // The Parent is only available when the returned command is a CmdGetZwjSnEx. Otherwise
            // the event is sent with a null parent, and the TestID still goes with it.
            if (cmd is CmdGetZwjSnEx)
            {
                CmdGetZwjSnEx getZwjSn = (CmdGetZwjSnEx)cmd;
                SendMsgToParent(cmd, packet, NetEvent.type.GetZwjSnEx, zwjsn, getZwjSn.Parent, packet.TestID);
            }
            else
            {
                SendMsgToParent(cmd,packet, NetEvent.type.GetZwjSnEx, zwjsn, null, packet.TestID);
            }
        }



        //获取下位机序列号-----------------------------------
        public void SendGetXwjSn(DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID, object objParent = null)
        {
            // Plus device types return before anything is queued, so no request goes out and no
            // response event follows for them.
            if (DevType.IsPlus(devType))
            {
                return;
            }
            CmdGetXwjSn cmdSave = new CmdGetXwjSn(this);
            cmdSave.Cmd.DevType = (byte)devType;
            cmdSave.Cmd.DevID = (ushort)nDevID;
            cmdSave.Cmd.UnitID = (byte)nUnitID;
            cmdSave.Cmd.ChlID = (byte)nChlID;
            cmdSave.Cmd.TestID = nTestID;
            cmdSave.Parent = objParent;
            // The request is queued per device through SaveCmd rather than sent directly, and
            // OnRespGetXwjSn later reads its Parent back from the object SendNextCmd returns.
            SaveCmd(devType, nDevID, cmdSave);

            LogDebug(string.Format("发送获取下位机序列号命令，{0}-{1}-{2}-{3}-{4}", devType, nDevID, nUnitID, nChlID, nTestID));
        }

        /// <summary>
        /// Builds a list of NdaXwjSn from the response and updates the Device's per-unit language
        /// and XwjInfo when TestID is 0. The list is then forwarded unless the request came from a
        /// Client.
        /// </summary>
        private void OnRespGetXwjSn(List<byte> data)
        {
            PacketGetXwjSnResp packet = new PacketGetXwjSnResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取下位机序列号回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送获取下位机序列号回应，{0}-{1}-{2}-{3}-{4}，result:{5}", (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.ChlID, packet.TestID, packet.Result));
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.NET_EVENT_ZWJ_XWJ_SN, 0);

            List<NdaDefine.NdaXwjSn> listXwjSn = new List<NdaDefine.NdaXwjSn>();
            NdaDefine.NdaXwjSn newXwjSn = new NdaDefine.NdaXwjSn();
            for (int i = 0; i < packet.ListXwjSn.Count; i++)
            {
                // The stored ID is one greater than the wire value: XwjID 0 is stored as btXwjID
                // 1, and 2 becomes 3. The same +1 is used for AddXwjInfo below.
                newXwjSn.btXwjID = (byte)(packet.ListXwjSn[i].XwjID + 1);
                newXwjSn.btGuid = packet.ListXwjSn[i].Guid;
                newXwjSn.stGuidTime = packet.ListXwjSn[i].GuidTime;
                newXwjSn.btSN = packet.ListXwjSn[i].SN;
                newXwjSn.stProductionTime = packet.ListXwjSn[i].ProductionTime;
                newXwjSn.stEffectiveUseOf = packet.ListXwjSn[i].EffectiveUserOf;
                newXwjSn.dwXwjFuncTion = packet.ListXwjSn[i].XwjFuncTion;
                newXwjSn.dwKbChangeCount = packet.ListXwjSn[i].KbChangeCount;
                newXwjSn.stFirstCaliTime = packet.ListXwjSn[i].FirstCaliTime;
                newXwjSn.stLatestCaliTime = packet.ListXwjSn[i].LatestCaliTime;
                newXwjSn.dwLatestCaliSoftWareVer = packet.ListXwjSn[i].LatestCaliSoftWareVer;
                newXwjSn.dwLatestCaliToolingVer = packet.ListXwjSn[i].LatestCaliToolingVer;
                newXwjSn.btLatestCaliWorker = packet.ListXwjSn[i].LatestCaliWorker;
                newXwjSn.dwCpn = packet.ListXwjSn[i].Cnp;
                newXwjSn.stCpnTime = packet.ListXwjSn[i].CnpTime;

                listXwjSn.Add(newXwjSn);
            }
            // Device caching runs only for TestID 0, matching the Zwj serial handler above.
            if (packet.TestID == 0)
            {
                Device dev = LookForDev((DevType.type)packet.DevType, packet.DevID);
                if (dev != null)
                {
                    foreach (var objXwjSn in packet.ListXwjSn)
                    {
                        // The top bit of XwjFuncTion selects the language. For example, 0x00000005
                        // has the bit clear and gives CHINESE, while 0x80000005 has it set and
                        // gives FOREIGN.
                        if ((objXwjSn.XwjFuncTion & 0x80000000) == 0)
                        {
                            // XwjLanguage is indexed by the raw XwjID, without the +1 used for
                            // btXwjID and AddXwjInfo. Wire ID 0 therefore writes XwjLanguage[0]
                            // and AddXwjInfo(1).
                            dev.XwjLanguage[objXwjSn.XwjID] = SysConfigParam.Language_Tpye.CHINESE;
                        }
                        else
                        {
                            dev.XwjLanguage[objXwjSn.XwjID] = SysConfigParam.Language_Tpye.FOREIGN;
                        }
                        // AddXwjInfo's return value receives the GUID text, the GUID time string
                        // from SystemTime.ToString and the raw function flags, so each call
                        // records these values for that unit.
                        Device.XwjInfo xwjInfo = dev.AddXwjInfo(objXwjSn.XwjID + 1);
                        xwjInfo.Guid = StrChg.BufToStr16(objXwjSn.Guid, false);
                        xwjInfo.GuidTime = SystemTime.ToString(objXwjSn.GuidTime);
                        xwjInfo.XwjFunction = objXwjSn.XwjFuncTion;
                    }
                }
            }
            if (cmd is CmdGetXwjSn)
            {
                CmdGetXwjSn getXwjSn = (CmdGetXwjSn)cmd;
                // When the Parent is itself a Client, no message goes to the parent; only the
                // device cache update above takes effect.
                if (!(getXwjSn.Parent is Client))
                {
                    SendMsgToParent(cmd, packet, NetEvent.type.GetXwjSn, listXwjSn, getXwjSn.Parent);
                }
            }
            else
            {
                // When the returned command is not a CmdGetXwjSn, the list is forwarded with no
                // parent argument.
                SendMsgToParent(cmd, packet, NetEvent.type.GetXwjSn, listXwjSn);
            }
        }
        //------------------------------------------------

        //获取中位机IP命令
        public void SendGetZwjIP(DevType.type devType, ushort sDevID, object objParent = null)
        {
            // Queues a Zwj IP request; the response handler matches it by
            // CmdType.NET_EVENT_GET_ZWJIP.
            CmdGetIP cmdIP = new CmdGetIP(this);
            cmdIP.Cmd.DevType = (byte)devType;
            cmdIP.Cmd.DevID = sDevID;
            cmdIP.Parent = objParent;
            SaveCmd(devType, sDevID, cmdIP);

            // The send is logged for every client version except EVersion_256_1D.
            if (Version != Common.Version.ClientVersion.EVersion_256_1D)
            {
                LogHit(string.Format("发送获取中位机IP命令，{0}-{1}", devType, sDevID));
            }            
        }

        private void OnRespGetZwjIP(List<byte> data)
        {
            PacketGetIPResp packet =new PacketGetIPResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机IP回应解包失败"));
                return;
            }
            // uintIP stays 0 when the response holds no addresses. The device IP is then left
            // unchanged, but 0 is still forwarded to the parent.
            uint uintIP = 0;
            if (packet.ListIP.Count > 0)
            {
                // Only the first entry's Ip1 is used, and any further entries in ListIP are
                // ignored.
                uintIP = packet.ListIP[0].Ip1;
                Device dev = LookForDev((DevType.type)packet.DevType, packet.DevID);
                if (dev != null)
                {
                    // The 32-bit value is turned into the device's IP text by
                    // StrChg.GetIpFromUint32.
                    dev.IP = StrChg.GetIpFromUint32(uintIP);
                }
            }
            // Here SendNextCmd runs after the IP is cached, while the serial handlers call it
            // before touching the Device; no later step in this handler depends on that order.
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.NET_EVENT_GET_ZWJIP, 0);
            if (cmd is CmdGetIP)
            {
                CmdGetIP getIP = (CmdGetIP)cmd;
                SendMsgToParent(cmd, packet, NetEvent.type.GetZwjIP, uintIP, getIP.Parent);
            }
            else
            {
                SendMsgToParent(cmd,packet, NetEvent.type.GetZwjIP, uintIP);
            }            
        }
        
        //获取中位机序列号
        public void SendGetZwjSn(DevType.type devType, ushort sDevID,object objParent)
        {
            // Unlike the Xwj and version senders, this one has no IsPlus check, so every device
            // type gets queued.
            CmdGetZwjSn cmdSN =new CmdGetZwjSn(this);
            cmdSN.Cmd.DevType = (byte)devType;
            cmdSN.Cmd.DevID = sDevID;
            cmdSN.Parent = objParent;
            SaveCmd(devType, sDevID, cmdSN);

            LogDebug(string.Format("发送获取中位机序列号命令，{0}-{1}", devType, sDevID));
        }

        private void OnRespGetZwjSn(List<byte> data)
        {
            PacketGetZwjSnResp packet =new PacketGetZwjSnResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机序列号回应解包失败"));
                return;
            }
            // The SN bytes are formatted with StrChg.ByteToStr for the log only; the raw packet.SN
            // bytes are what is forwarded.
            LogDebug(string.Format("发送获取中位机序列号回应，{0}-{1}-{2}，result:{3},SN:{4}", (DevType.type)packet.DevType, packet.DevID,packet.UnitID, packet.Result,StrChg.ByteToStr(packet.SN,true)));
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.NET_EVENT_GET_ZWJSN,0);
            if (cmd is CmdGetZwjSn)
            {
                CmdGetZwjSn getSN = (CmdGetZwjSn)cmd;
                SendMsgToParent(cmd, packet, NetEvent.type.GetZwjSn, packet.SN, getSN.Parent);
            }
            else
            {
                SendMsgToParent(cmd, packet, NetEvent.type.GetZwjSn, packet.SN);
            }            
        }

        //获取中位机版本命令
        public void SendGetZwjVer(DevType.type devType, ushort sDevID, object objParent)
        {
            // Plus device types return early, so nothing is queued and no GetZwjVer event follows
            // for them.
            if (DevType.IsPlus(devType))
            {
                return;
            }
            CmdGetZwjVer cmdVer = new CmdGetZwjVer(this);
            cmdVer.Cmd.DevType = (byte)devType;
            cmdVer.Cmd.DevID = sDevID;
            cmdVer.Parent = objParent;
            SaveCmd(devType,sDevID, cmdVer);
        }

        /// <summary>
        /// Forwards the raw Ver from the Zwj version response. Unlike the Xwj version handler, it
        /// does not write the version into the Device.
        /// </summary>
        private void OnRespGetZwjVer(List<byte> data)
        {
            PacketGetZwjVerResp packet =new PacketGetZwjVerResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机版本回应解包失败"));
                return;
            }
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.NET_EVENT_GET_ZWJ_VER, 0);
            if (cmd is CmdGetZwjVer)
            {
                CmdGetZwjVer cmdVer = (CmdGetZwjVer)cmd;
                SendMsgToParent(cmd, packet, NetEvent.type.GetZwjVer, packet.Ver, cmdVer.Parent);
            }
            else
            {
                SendMsgToParent(cmd,packet, NetEvent.type.GetZwjVer, packet.Ver);
            }            
        }

        //获取下位机版本命令
        public void SendGetXwjVer(DevType.type devType, ushort sDevID, byte btXwjID, object objParent = null)
        {
            // Plus device types are skipped. Otherwise the requested Xwj ID travels in the
            // command's UnitID field and comes back as packet.UnitID.
            if (DevType.IsPlus(devType))
            {
                return;
            }
            CmdGetXwjVer cmdVer =new CmdGetXwjVer(this);
            cmdVer.Cmd.DevType = (byte)devType;
            cmdVer.Cmd.DevID = sDevID;
            cmdVer.Cmd.UnitID = btXwjID;
            cmdVer.Parent = objParent;
            SaveCmd(devType, sDevID, cmdVer);
        }

        private void OnRespGetXwjVer(List<byte> data)
        {
            PacketGetXwjVerResp packet = new PacketGetXwjVerResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取下位机版本回应解包失败"));
                return;
            }
            // The parent is notified before the Device is updated, and UnitID goes out with both
            // branches as the extra argument.
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.NET_EVENT_GET_XWJ_VER, 0);
            if (cmd is CmdGetXwjVer)
            {
                CmdGetXwjVer cmdVer = (CmdGetXwjVer)cmd;
                SendMsgToParent(cmd, packet, NetEvent.type.GetXwjVer, packet.Ver, cmdVer.Parent, packet.UnitID);
            }
            else
            {
                SendMsgToParent(cmd, packet, NetEvent.type.GetXwjVer, packet.Ver, null, packet.UnitID);
            }
            Device dev = LookForDev((DevType.type)packet.DevType, packet.DevID);
            if (dev != null)
            {
                // AddXwjInfo is keyed by packet.UnitID as received here, with no +1. The
                // serial-number handler instead keys the same method by XwjID + 1.
                Device.XwjInfo newInfo = dev.AddXwjInfo(packet.UnitID);
                // The version is stored as text produced by StrChg.ByteToStr, while the parent
                // received the raw bytes above.
                newInfo.Ver = StrChg.ByteToStr(packet.Ver,true);
            }
        }

        //获取下位机非常规版本命令
        public void SendGetXwjVerEx(DevType.type devType, ushort sDevID)
        {
            // Plus device types return early and nothing is sent.
            if (DevType.IsPlus(devType))
            {
                return;
            }
            // Uses a protobuf message instead of a fixed packet class. Protobuf messages are
            // immutable, so DefaultInstance is turned into a builder, the fields are set, and the
            // built message replaces packet.Proto.
            PacketProto packet = new PacketProto((ushort)PacketProto.Type.NET_EVENT_XWJ_VER_EX, ProtocXwjVerEx.DefaultInstance);
            ProtocXwjVerEx.Builder b = ((ProtocXwjVerEx)packet.Proto).ToBuilder();
            b.DevType = (int)devType;
            b.DevID = sDevID;
            packet.Proto = b.Build();
            LogDebug(string.Format("设备{0}-{1}发送获取非常规下位机版本信息", devType, sDevID));
            // Sent directly with SendCmd instead of being queued with SaveCmd, so the response has
            // no saved command or Parent to look up.
            SendCmd(packet);
        }

        private void OnRespGetXwjVerEx(List<byte> data)
        {
            // Decode needs a parser for the payload. ParseProto is given
            // ProtocXwjVerExResp.ParseFrom before Decode is called, and packet.Proto is then cast
            // to that type.
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocXwjVerExResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取非常规下位机版本信息回应解包失败"));
                return;
            }
            ProtocXwjVerExResp b = (ProtocXwjVerExResp)packet.Proto;
            // Only successful results are forwarded. A failed result is dropped without a log or
            // event.
            if (ResultSuccess((int)packet.Result))
            {
                List<ProXwjInfo> proList = new List<ProXwjInfo>();
                // The repeated XwjVerList field is copied into a List<ProXwjInfo> for the event
                // payload, with the trailing arguments set to 0.
                proList.AddRange(b.XwjVerList);
                SendMsgToParent(null, packet, NetEvent.type.GetXwjVerEx, proList, 0,0);
            }
        }

        //修改设备号命令
        public void SendSetDevID(DevType.type devType, ushort sDevID, ushort sNewDevID)
        {
            LogHit(string.Format("发送修改设备号命令，{0}-{1}，新设备号{2}", devType, sDevID, sNewDevID));
            // Plus device types use SendSetDevIDPlus. The log line above is written for both
            // paths.
            if (DevType.IsPlus(devType))
            {
                SendSetDevIDPlus(devType, sDevID, sNewDevID);
                return;
            }
            PacketSetDevID packet = new PacketSetDevID();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            // Only the low byte of the new ID is put into the packet. For example, 300 is sent as
            // 44 and 255 as 255.
            packet.NewDevID = (byte)sNewDevID;
            SendCmd(packet);
        }

        private void OnRespSetDevID(List<byte> data)
        {
            PacketSetDevIDResp packet = new PacketSetDevIDResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("修改设备号回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送修改设备号回应，{0}-{1},result:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));
            // Success produces no event; only a failed result sends FailedModifyDevID to the
            // parent.
            if (!ResultSuccess((int)packet.Result))
            {
                SendMsgToParent(null,packet, NetEvent.type.FailedModifyDevID);
            }
        }

        //删除脱机设备命令
        public void SendDelOfflineDev(DevType.type devType, ushort sDevID)
        {
            LogHit(string.Format("删除脱机设备{0}-{1}", devType, sDevID));
            // This path is chosen by the client-wide Allow256Zwj flag, not by the device type as
            // in the other Plus redirects.
            if (Allow256Zwj)
            {
                SendDelOfflineDevPlus(devType, sDevID);
                return;
            }
            PacketDeleteOfflineDev packet = new PacketDeleteOfflineDev();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            SendCmd(packet);
            // The local device map entry is cleared right after the request is sent, without
            // waiting for the response.
            ClearDevMap((byte)devType, sDevID);
        }

        private void OnRespDelOfflineDev(List<byte> data)
        {
            PacketDeleteOfflineDevResp packet =new PacketDeleteOfflineDevResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除脱机设备回应解包失败"));
                return;
            }
            LogDebug(string.Format("删除脱机设备{0}-{1}回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));
            // The offline device is removed locally and DelOfflineDev is raised whatever
            // packet.Result says, since Result is only logged.
            RemoveOfflineDev((DevType.type)packet.DevType, packet.DevID);
            SendMsgToParent(null,packet, NetEvent.type.DelOfflineDev);
        }

        //重启中位机命令
        public void SendRestartZwj(DevType.type devType, ushort sDevID)
        {
            LogHit(string.Format("重启中位机{0}-{1}", devType, sDevID));
            if (DevType.IsPlus(devType))
            {
                SendRestartZwjPlus(devType, sDevID);
                return;
            }
            PacketRestartZwj packet = new PacketRestartZwj();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            SendCmd(packet);
        }

        private void OnRespRestartZwj(List<byte> data)
        {
            PacketRestartZwjResp packet = new PacketRestartZwjResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重启中位机回应解包失败"));
                return;
            }
            // The response is only logged and raises no event.
            LogDebug(string.Format("重启中位机{0}-{1}回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));
        }

        //获取声光报警
        public void SendGetAlarm(DevType.type devType, ushort sDevID, bool bClearAllDevAlarm, List<Channel> listChl)
        {
            // Plus device types return before the log line, so nothing is logged, queued or sent
            // for them.
            if (DevType.IsPlus(devType))
            {
                return;
            }
            LogHit(string.Format("获取声光报警{0}-{1}", devType, sDevID));

            CmdGetAlarm cmdAlarm = new CmdGetAlarm(this);
            cmdAlarm.Cmd.DevType = (byte)devType;
            cmdAlarm.Cmd.DevID = sDevID;
            // IsClearAllAlarm and ListChl travel on the queued command, and OnRespGetAlarm reads
            // them to decide which alarms to send back as freed.
            cmdAlarm.IsClearAllAlarm = bClearAllDevAlarm;
            cmdAlarm.ListChl = listChl;
            SaveCmd(devType, sDevID, cmdAlarm);
        }

        /// <summary>
        /// Sends the alarm entries as given. Callers call FreeAlarm on each entry before passing
        /// the list in.
        /// </summary>
        private void SendSetAlarm(DevType.type devType, ushort sDevID, List<AlarmChl> listAlarmChl)
        {
            LogHit(string.Format("设置声光报警{0}-{1}", devType, sDevID));
            PacketSetAlarm packet = new PacketSetAlarm();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            packet.ListChl = listAlarmChl;
            SendCmd(packet);
        }

        /// <summary>
        /// Reads the device's current alarm channels and writes back the chosen ones after calling
        /// FreeAlarm on each. The choice depends on the saved CmdGetAlarm, and nothing is sent when
        /// the returned command is of another type.
        /// </summary>
        private void OnRespGetAlarm(List<byte> data)
        {
            PacketGetAlarmResp packet =new PacketGetAlarmResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取声光报警回应解包失败"));
                return;
            }
            
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.NET_EVENT_GET_ALARM, 0);
            if (cmd is CmdGetAlarm)
            {
                CmdGetAlarm getAlram = (CmdGetAlarm)cmd;
                // Clear-all frees every returned channel and sends the whole list back, but only
                // when the device reported at least one channel.
                if (getAlram.IsClearAllAlarm)
                {
                    foreach (var objAlarmChl in packet.ListChl)
                    {
                        objAlarmChl.FreeAlarm();
                    }
                    if (packet.ListChl.Count > 0)
                    {
                        SendSetAlarm((DevType.type)packet.DevType, packet.DevID, packet.ListChl);
                    }
                }
                else
                {
                    List<AlarmChl> listSetChl = new List<AlarmChl>();
                    foreach (var objChl in getAlram.ListChl)
                    {
                        // Requested channels belonging to another device are skipped, since the
                        // response covers only packet.DevType/DevID.
                        if ((byte)objChl.DevType == packet.DevType && objChl.DevID == packet.DevID)
                        {
                            // For each requested channel, only the first returned entry with the
                            // same UnitID and ChlID is freed and sent. If there is no match, the
                            // channel is left out.
                            var objAlarmChl = packet.ListChl.Where(table => table.UnitID == objChl.UnitID && table.ChlID == objChl.ChlID).ToList();
                            if (objAlarmChl != null && objAlarmChl.Count > 0)
                            {
                                objAlarmChl[0].FreeAlarm();
                                listSetChl.Add(objAlarmChl[0]);
                            }
                        }
                    }
                    // When no requested channel matched, no set request is sent.
                    if (listSetChl.Count > 0)
                    {
                        SendSetAlarm((DevType.type)packet.DevType, packet.DevID, listSetChl);
                    }
                }
            }
            
        }

        /// <summary>
        /// The set-alarm response is decoded but nothing else is done with it.
        /// </summary>
        private void OnRespSetAlarm(List<byte> data)
        {
            PacketSetAlarmResp packet = new PacketSetAlarmResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置声光报警回应解包失败"));
                return;
            }
        }

        //获取并联命令
        private void SendGetParal(byte btDevType, ushort sDevID)
        {
            // This uses the byte overload of DevType.IsPlus. Plus devices get no request, and the
            // command is sent directly rather than queued.
            if (DevType.IsPlus(btDevType))
            {
                return;
            }
            PacketGetParal packet = new PacketGetParal();
            packet.DevType = btDevType;
            packet.DevID = sDevID;
            SendCmd(packet);
        }

        /// <summary>
        /// Rebuilds the parallel groups of the device's channels from the response. Entries that
        /// share an InsetTime form one group, and groups with a single entry are skipped.
        /// </summary>
        private void OnRespGetParal(List<byte> data)
        {
            PacketGetParalResp packet = new PacketGetParalResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取并联回应解包失败"));
                return;
            }
            if (packet.ListParalChl.Count <= 0)
            {
                // An empty response returns before updateParal is raised.
                return;
            }
            // The trailing Select returns each group unchanged. Each group's entries are handled
            // in the order the response lists them.
            foreach (var objPara in packet.ListParalChl.GroupBy(table => table.InsetTime).Select(newtable => newtable))
            {
                List<PacketGetParalResp.ParalUnitChl> objChl = objPara.ToList();
                if (objChl.Count > 1)
                {
                    Channel mainchl = null;
                    for (int i = 0; i < objChl.Count; i++)
                    {
                        // The first entry of a group is its main channel. The main's old members
                        // have their ParallMainChl cleared and its ParallChls list is emptied, so
                        // the group is rebuilt from scratch.
                        if (i == 0)
                        {
                            mainchl = LookForChl((DevType.type)packet.DevType, packet.DevID, objChl[i].UnitID, objChl[i].ChlID);
                            if (mainchl != null)
                            {
                                foreach (Channel obj in mainchl.ParallChls)
                                {
                                    obj.ParallMainChl = null;
                                }
                                mainchl.ParallChls.Clear();
                            }
                            else
                            {
                                // If the main channel cannot be found, the rest of that group is
                                // skipped. Its other channels keep whatever parallel links they
                                // had.
                                break;
                            }
                        }
                        else
                        {
                            Channel chl = LookForChl((DevType.type)packet.DevType, packet.DevID, objChl[i].UnitID, objChl[i].ChlID);
                            if (chl != null)
                            {
                                // Each later entry that is found points back to the main and is
                                // added to its ParallChls. The main is never added to its own
                                // list.
                                chl.ParallMainChl = mainchl;
                                mainchl.ParallChls.Add(chl);
                            }
                        }
                    }
                }
            }
            SendMsgToParent(null, packet, NetEvent.type.updateParal);
        }

        //设置并联到数据库
        public void SendSetParalDB(List<Channel> listChl)
        {
            // At least two channels are required. With zero or one channel the method returns
            // before sending anything.
            if (listChl.Count <= 1)
            {
                return;
            }
            // The Plus check and the packet fields use only listChl[0]. The other channels are
            // assumed to be on the same device.
            if (DevType.IsPlus(listChl[0].DevType))
            {
                OnSetParalDBPlus(listChl, true);
                return;
            }
            string strLog = string.Empty;

            PacketSetParalDB packet = new PacketSetParalDB();
            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = listChl[0].DevID;
            // listChl[0] becomes the main channel. The loop below also adds it to ListParalChl, so
            // the list holds every channel, the main included.
            packet.ParalMainUnit = listChl[0].UnitID;
            packet.ParalMainChl = (byte)listChl[0].ChlID;
            foreach (var objChl in listChl)
            {
                UnitChl objUnitChl = new UnitChl();
                objUnitChl.UnitID = objChl.UnitID;
                objUnitChl.ChlID = (byte)objChl.ChlID;
                strLog += (string.Format("{0}-{1} ", objChl.UnitID, objChl.ChlID));
                packet.ListParalChl.Add(objUnitChl);
            }
            LogHit(string.Format("{0}-{1}发送设置并联：{2}", listChl[0].DevType, packet.DevID, strLog));
            SendCmd(packet);
        }

        private void OnRespSetParalDB(List<byte> data)
        {
            PacketSetParalDBResp packet = new PacketSetParalDBResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置并联到数据库回应解包失败"));
                return;
            }
            // A response with fewer than two channels is ignored, and no event is raised.
            if (packet.ListParalChl.Count <= 1)
            {
                return;
            }
            string strLog = string.Empty;
            var objChl = packet.ListParalChl;
            Channel mainchl = null;
            for (int i = 0; i < objChl.Count; i++)
            {
                // This rebuilds one group the same way as OnRespGetParal, but it takes the whole
                // response list as that group, and its first entry is the main.
                if (i == 0)
                {
                    mainchl = LookForChl((DevType.type)packet.DevType, packet.DevID, objChl[i].UnitID, objChl[i].ChlID);
                    if (mainchl == null)
                    {
                        // If the main channel is missing, the loop stops before its entry is added
                        // to strLog. The log then shows no channels, but both events below are
                        // still raised.
                        break;
                    }
                    foreach (Channel obj in mainchl.ParallChls)
                    {
                        obj.ParallMainChl = null;
                    }
                    mainchl.ParallChls.Clear();
                }
                else
                {
                    Channel chl = LookForChl((DevType.type)packet.DevType, packet.DevID, objChl[i].UnitID, objChl[i].ChlID);
                    if (chl != null)
                    {
                        chl.ParallMainChl = mainchl;
                        mainchl.ParallChls.Add(chl);
                    }
                }
                strLog += (string.Format("{0}-{1} ", objChl[i].UnitID, objChl[i].ChlID));
            }
            LogHit(string.Format("{0}-{1}发送设置并联回应,result:{2},chl：{3}", (DevType.type)packet.DevType, packet.DevID, packet.Result, strLog));
            SendMsgToParent(null, packet, NetEvent.type.updateParal);
            // updateParal is raised first, then SetParalToDb with the result and the main
            // channel's unit and channel IDs. objChl[0] exists because of the count check above.
            SendMsgToParent(null, packet, NetEvent.type.SetParalToDb, (uint)packet.Result, (int)objChl[0].UnitID, (int)objChl[0].ChlID);
        }
    }
}
