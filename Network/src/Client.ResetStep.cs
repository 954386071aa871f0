/*
 * Builds and queues device commands for step jumps, channel control, clearing channel flags,
 * global protection parameters and step resets, and decodes the replies. Senders that take a
 * channel list split it by device or unit, send one packet per group and skip any group whose
 * 64-bit channel value is zero. Reset-step requests are routed by device type. BTS80 and BTS81
 * build their command directly. BTS82, BTS83 and BTS84 pass through PreResetStep, then
 * SendRestStepBusIndexMap, then SendRestStepAdapterMap, which applies the DBC, bus-index and
 * adapter mappings before the per-type child builder runs. Commands are stored with SaveCmd under
 * the device type and ID, and the response handlers call SendNextCmd with the same device and the
 * command type.
 */
using System;
using System.Collections.Generic;
using Common;
using Log;
using Packet = BTSCS.Packet;
using PacketProto = BTSCS.PacketProto;
using PacketProtoResp = BTSCS.PacketProtoResp;
using SetJson = Newtonsoft.Json.JsonConvert;
using PJson = Newtonsoft.Json.Linq.JObject;

using BTSCS;
using Network;

using Google.ProtocolBuffers;





using System.Net.Sockets;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using Google.ProtocolBuffers.Collections;


using Newtonsoft.Json.Linq;

namespace Network
{
    public partial class Client
    {
        /// <summary>
        /// Sends one DEV_JUMP_STEP_COMMAND80 packet per unit, using the first channel of each group
        /// for device type, ID and unit. For example, channels spread over units 1 and 2 give two
        /// packets, both carrying the same nStepID.
        /// </summary>
        void SendJump83(List<Channel> listChl, int nStepID)
        {
            List<List<Channel>> listList = SplitByUnit(listChl);
            foreach(List<Channel> list in listList)
            {
                UInt64 nChlID = GetJumpChl(list);
                // Zero means GetJumpChl found nothing to jump in this unit, so the group is
                // skipped with no packet and no log.
                if(nChlID == 0)
                {
                    continue;
                }

                // The packet starts with the default instance, and a builder is made from it. The
                // built message has to be assigned back to packetBase.Proto before SendCmd,
                // otherwise the empty default would be sent.
                PacketProto packetBase = new PacketProto((ushort)PackHead.Command.DEV_JUMP_STEP_COMMAND80, ProtocJump83.DefaultInstance);
                BTSCS.ProtocJump83.Builder protoc = BTSCS.ProtocJump83.CreateBuilder((BTSCS.ProtocJump83)packetBase.Proto);
                protoc.DevType = (int)list[0].DevType;
                protoc.DevID = (int)list[0].DevID;
                protoc.UnitID = (int)list[0].UnitID;
                protoc.Channel = (long)nChlID;
#pragma warning disable 612
                protoc.StepID = nStepID;
#pragma warning restore 612
                packetBase.Proto = protoc.Build();
                SendCmd(packetBase);
                LogHit(string.Format("发送跳转命令，{0}-{1}-{2}-0x{3:X},跳转工步号:{4}", list[0].DevType, list[0].DevID, list[0].UnitID, (UInt64)nChlID, nStepID));
            }
        }

        /// <summary>
        /// Only decodes and logs the protobuf reply. Unlike OnRespJump, it does not call
        /// SendNextCmd.
        /// </summary>
        void OnRespJump83(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp(0, null);
            // The parser has to be attached before Decode so that resp.Proto can be cast to
            // ProtocJump83Resp below. A negative Decode result means the payload could not be
            // parsed.
            resp.ParseProto += BTSCS.ProtocJump83Resp.ParseFrom;
            if(resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS83跳转回应解包失败"));
                return;
            }

            ProtocJump83Resp proto = (ProtocJump83Resp)resp.Proto;
            LogDebug(string.Format("BTS83跳转回应，{0}-{1}-{2}-0x{3:X8}，result:{4}", (Common.DevType.type)resp.DevType, resp.DevID, resp.UnitID, (UInt64)proto.Channel, resp.Result));
        }

        /// <summary>
        /// Handles the non-protobuf jump reply. It calls SendNextCmd with JUMP_TO_CTL whatever
        /// resp.Result holds, so a failed jump still moves on.
        /// </summary>
        void OnRespJump(List<byte> data)
        {
            PacketJumpResp resp = new PacketJumpResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("跳转测试回应解包失败"));
                return;
            }

            LogDebug(string.Format("跳转测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (Common.DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result));
            SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.JUMP_TO_CTL);
        }

        /// <summary>
        /// Sends one REQUEST_CTRL_CHANNEL packet for a single channel. nCtrl goes into CtrlType
        /// unchanged and is not checked here.
        /// </summary>
        public void SendChlCtrl(Channel chl, int nCtrl)
        {
            PacketProto packetBase = new PacketProto((ushort)PackHead.Command.REQUEST_CTRL_CHANNEL, ProtocSendChlCtrl.DefaultInstance);
            BTSCS.ProtocSendChlCtrl.Builder protoc = BTSCS.ProtocSendChlCtrl.CreateBuilder((BTSCS.ProtocSendChlCtrl)packetBase.Proto);
            protoc.DevType = (int)chl.DevType;
            protoc.DevID = (int)chl.DevID;
            protoc.UnitID = (int)chl.UnitID;
            protoc.ChlID = chl.ChlID;
            protoc.CtrlType = nCtrl;
            LogHit(string.Format("{0}发送通道控制:{1}", chl.ToString(), nCtrl));
            packetBase.Proto = protoc.Build();
            SendCmd(packetBase);
        }

        /// <summary>
        /// Only logs the control result. No command is advanced and the parent is not notified.
        /// </summary>
        void OnRespChlCtrl(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp(0, null);
            resp.ParseProto += BTSCS.ProtocSendChlCtrlResp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("通道控制回应解包失败"));
                return;
            }

            LogDebug(string.Format("通道控制回应，{0}-{1}-{2}，result:{3}", (Common.DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
        }

        /// <summary>
        /// Groups channels by device, then by unit. Offline or unknown devices are skipped.
        /// Plus-type devices are cleared as a whole device through SendPlusClear. Every other unit
        /// gets a CmdResetChlStatus saved with SaveCmd and a ClearFlag event to the parent.
        /// </summary>
        public void SendResetChlStatus(List<Channel> listChl, bool bAllow = true)
        {
            List<List<Channel>> listList = SplitByDev(listChl);
            // An empty split only logs. The loop below then runs zero times.
            if (listList.Count == 0)
            {
                LogHit(string.Format("按设备ID分割后数据为空"));
            }

            foreach (List<Channel> list in listList)
            {
                // Each group shares one device, so its first channel identifies the device for the
                // lookup.
                Device device = LookForDev(list[0].DevType, list[0].DevID);
                if (device == null || !device.IsOnline)
                {
                    // The device may be null here, so the message falls back to the type and ID of
                    // the first channel.
                    LogHit(string.Format("设备{0}离线，对应通道不能清除标记", device != null ? device.ToString() : string.Format("{0}-{1}", list[0].DevType, list[0].DevID)));
                    continue;
                }

                if (Common.DevType.IsPlus(list[0].DevType))
                {
                    SendPlusClear(list);
                    continue;
                }

                List<List<Channel>> listListUnit = SplitByUnit(list);
                foreach (List<Channel> listUnit in listListUnit)
                {
                    // bAllow is passed to GetResetChlStatusChl. Zero means no channel in this unit
                    // qualifies, and the unit is skipped.
                    UInt64 nChlID = GetResetChlStatusChl(listUnit, bAllow);
                    if (nChlID == 0)
                    {
                        LogHit(string.Format("当前单元无可发送的通道，{0}-{1}", listUnit[0].DevID, listUnit[0].UnitID));
                        continue;
                    }

                    CmdResetChlStatus cmd = new CmdResetChlStatus(this);
                    cmd.Cmd.DevType = (byte)listUnit[0].DevType;
                    cmd.Cmd.DevID = listUnit[0].DevID;
                    cmd.Cmd.UnitID = listUnit[0].UnitID;
                    cmd.Cmd.ChannelID = nChlID;

                    // The saved command is what OnRespResetChlStatus later advances with
                    // SendNextCmd under the same device type and ID.
                    SaveCmd(listUnit[0].DevType, listUnit[0].DevID, cmd);
                    LogHit(string.Format("发送清除标记命令，{0}-{1}-{2}-0x{3:X}", listUnit[0].DevType, listUnit[0].DevID, listUnit[0].UnitID, nChlID));

                    // The parent gets one ClearFlag event per unit, carrying only that unit's
                    // channels.
                    SendMsgToParent(NetEvent.type.ClearFlag, cmd.Cmd.DevType, cmd.Cmd.DevID, 0, listUnit); 
                }
            }
        }

        /// <summary>
        /// Always clears with bAllow set to true.
        /// </summary>
        public override void SendClearFlag(List<Channel> listChl)
        {
            SendResetChlStatus(listChl, true);
        }

        /// <summary>
        /// SendNextCmd is given both RESET_CHL_FLAG and RESET_CHL_STATUS, so either kind of saved
        /// command can be matched. The parent hears successSendStart only when the result counts as
        /// success; on failure nothing is reported beyond the debug log.
        /// </summary>
        void OnRespResetChlStatus(List<byte> data)
        {
            BTSCS.PacketResetChlStatusResp resp = new PacketResetChlStatusResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("清除标记回应解包失败"));
                return ;
            }

            LogDebug(string.Format("清除标记回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (Common.DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result));
            CmdToSvr cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.RESET_CHL_FLAG, CmdToSvr.CmdType.RESET_CHL_STATUS});

            if(ResultSuccess((int)resp.Result))
            {
                SendMsgToParent(cmd, resp, NetEvent.type.successSendStart, resp.ChannelID);
            }
        }

        /// <summary>
        /// When bSendAll is true, every device returned for type Undefine is visited, and offline
        /// ones are skipped. Otherwise the given device is used directly: it must be non-null
        /// because DevUid is read, and it may be offline.
        /// </summary>
        public void SendGlobalPrt(SysGlobalPrt prt, Device device, bool bSendAll)
        {
            if (bSendAll)
            {
                List<Device> listDev = LookForAllDev(Common.DevType.type.Undefine);
                foreach (Device dev in listDev)
                {
                    if (!dev.IsOnline)
                        continue;

                    SendGlobalPrtByDev(prt, dev, true);
                }
            }
            else
            {
                Common.LogFile.LogHit(string.Format("设备{0}-下发全局保护参数到指定设备", device.DevUid));
                SendGlobalPrtByDev(prt, device, true);
            }
        }

        /// <summary>
        /// Checks each requested feature against the device before sending; the first unsupported
        /// one logs and returns with nothing sent. Online plus-type devices go to
        /// SendGlobalPrtPlus. Other online devices from BTS82 up get a DEV_PARAM_COMMAND82 packet.
        /// Offline devices and types below BTS82 fall through silently, and bSend is used only on
        /// the plus path.
        /// </summary>
        public void SendGlobalPrtByDev(SysGlobalPrt prt, Device dev, bool bSend)
        {
            // This compares DevType by the enum's numeric order, so every type ordered before
            // BTS84 is refused when IsRevDataAddTime is set.
            if (prt.IsRevDataAddTime && dev.DevType < Common.DevType.type.BTS84)
            {
                LogErr(string.Format("设备{0}不支持发送全局保护参数\"工步切换时未收到下位机数据不开始工步时间累计\"", dev.ToString()));
                return;
            }

            if (!string.IsNullOrWhiteSpace(prt.CommunicateErrTime) && !Common.DevType.IsPlus(dev.DevType))
            {
                LogErr(string.Format("设备{0}不支持发送全局保护参数\"通讯异常超时时间\"", dev.ToString()));
                return;
            }

            // A non-blank value in either fan field is enough to need a plus-type device.
            if ((!string.IsNullOrWhiteSpace(prt.FanOpenTime) || !string.IsNullOrWhiteSpace(prt.FanOffTime)))
            {
                if (!Common.DevType.IsPlus(dev.DevType))
                {
                    LogErr(string.Format("设备{0}不支持发送全局保护参数\"风扇设置\"", dev.ToString()));
                    return;
                }
            }

            // The plus check comes first, so a plus type is never sent the BTS82 packet even if
            // its enum value is at or above BTS82.
            if (dev.IsOnline && Common.DevType.IsPlus(dev.DevType))
            {
                SendGlobalPrtPlus(dev, prt, bSend);
            }
            else if (dev.IsOnline && dev.DevType >= Common.DevType.type.BTS82)
            {
                PacketProto packetBase = new PacketProto((ushort)PackHead.Command.DEV_PARAM_COMMAND82, ProtocSetGrobalProtect82.DefaultInstance);
                BTSCS.ProtocSetGrobalProtect82.Builder protoc = BTSCS.ProtocSetGrobalProtect82.CreateBuilder((BTSCS.ProtocSetGrobalProtect82)packetBase.Proto);
                protoc.DevType = (int)dev.DevType;
                protoc.DevID = (int)dev.DevID;
                List<byte> listData = new List<byte>();
                // Encode writes the parameter bytes for this device into listData, which is then
                // copied into the protobuf data buffer.
                prt.Encode(listData, dev);
                protoc.SetDataBuf(Google.ProtocolBuffers.ByteString.CopyFrom(listData.ToArray()));
                packetBase.Proto = protoc.Build();
                LogDebug(string.Format("设备{0}发送全局保护参数", dev.ToString()));
                SendCmd(packetBase);
            }

            return ;
        }

        /// <summary>
        /// Changes the step in place. GlobalPrt is cleared only when the server address is not
        /// loopback and the parameters are not flagged RemoteServer; otherwise the step is left as
        /// it is.
        /// </summary>
        public void SetGlobalPrt(Step step)
        {
            //依赖服务器发送全局设置的设备，服务器已经存储了数据，无需每次配置文件都带全局保护参数。
            if (SvrIP != "127.0.0.1" && step.GlobalPrt != null && !step.GlobalPrt.RemoteServer)
            {
                step.GlobalPrt = null;
                return;
            }
        }

        /// <summary>
        /// SendNextCmd for SEND_GLOBAL_PRT is called with the device's result code before that
        /// result is checked, so a failure still advances and is only logged.
        /// </summary>
        void OnRespSendGlobalPrt(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp(0, null);
            resp.ParseProto += BTSCS.ProtocSetGrobalProtect82Resp.ParseFrom;
            if(resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("全局保护参数回应解包失败"));
                return ;
            }

            LogDebug(string.Format("设备{0}-{1}全局保护参数回应:{2}", (Common.DevType.type)resp.DevType, resp.DevID, resp.Result));
            SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.SEND_GLOBAL_PRT, (uint)resp.Result);
            if (!ResultSuccess((int)resp.Result))
            {
                LogErr(string.Format("设备{0}-{1}全局保护参数回应失败:{2}", (Common.DevType.type)resp.DevType, resp.DevID, resp.Result));
            }
            return;
        }

        ///<summary>
        ///重启工步前最后设置数据，主要是DBC下载那里
        /// </summary>
        /// <param name="bIsBusIndexMap">是否检测BusIndexMap</param>
        public void  SendResetStep(Channel chl, Step step, object parent = null
            , bool bIsBusIndexMap = false, bool bRestDbcMap = true)
        {
            // The reset is logged before dispatch. BTS84 shares the BTS83 route, and every plus
            // type goes to the 85 route.
            LogHit(string.Format("通道{0}重置工步", chl.ToString()));

            if (chl.DevType == Common.DevType.type.BTS80)
            {
                SendResetStep80(chl, step, parent);
            }
            else if (chl.DevType == Common.DevType.type.BTS81)
            {
                SendResetStep81(chl, step, parent);
            }
            else if (chl.DevType == Common.DevType.type.BTS82)
            {
                SendResetStep82(chl, step, parent, bIsBusIndexMap, bRestDbcMap);
            }
            else if(chl.DevType == Common.DevType.type.BTS83 
                || chl.DevType == Common.DevType.type.BTS84)
            {
                SendResetStep83(chl, step, parent, bIsBusIndexMap, bRestDbcMap);
            }
            else if (Common.DevType.IsPlus(chl.DevType))
            {
                SendResetStep85(chl, step, parent, bIsBusIndexMap, bRestDbcMap);
            }
            else
            {
                LogErr(string.Format("暂不支持设备类型{0}", chl.DevType));
            }

            // The ResetStep event goes to the parent after every dispatch, including an
            // unsupported device type and a sub-path that logged a failure.
            SendMsgToParent(NetEvent.type.ResetStep, (byte)chl.DevType, chl.DevID, 0, chl);
            return ;
        }

        /// <summary>
        /// A fresh GUID is made for every reset and logged in hex. DevID and ChlID are truncated to
        /// a byte. If SetStep fails, the parent gets EncodeStepFailed with the command's ErrCode
        /// and nothing is saved. File name, test name and sysConfig are set only after encoding
        /// succeeds.
        /// </summary>
        void SendResetStep80(Channel chl, Step step, object parent = null)
        {
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep80 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return;
            }

            Guid guid = Guid.NewGuid();
            CmdResetStep80 resetStep = new CmdResetStep80(this);
            resetStep.Parent = parent;
            resetStep.DevType = (byte)chl.DevType;
            resetStep.DevID = (byte)chl.DevID;
            resetStep.UnitID = chl.UnitID;
            resetStep.ChlID = (byte)chl.ChlID;
            resetStep.Guid = guid.ToByteArray();
            resetStep.CurrRange = chl.ChgParalRange;
            if (!resetStep.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, 0, resetStep.ErrCode);
                return ;
            }

            resetStep.StepFileName = step.StepFileName;
            resetStep.TestName = step.TestName;

            resetStep.sysConfig = sysConfig;
            SaveCmd(chl.DevType, chl.DevID, resetStep);
            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, Common.StrChg.BufToStr16(resetStep.Guid)));
        }

        /// <summary>
        /// Follows the same sequence as SendResetStep80 but builds a CmdResetStep81, with the same
        /// handling when SetStep fails.
        /// </summary>
        void SendResetStep81(Channel chl, Step step, object parent = null)
        {
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep81 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return;
            }

            Guid guid = Guid.NewGuid();
            CmdResetStep81 resetStep = new CmdResetStep81(this);

            resetStep.Parent = parent;
            resetStep.DevType = (byte)chl.DevType;
            resetStep.DevID = (byte)chl.DevID;
            resetStep.UnitID = chl.UnitID;
            resetStep.ChlID = (byte)chl.ChlID;
            resetStep.Guid = guid.ToByteArray();
            resetStep.CurrRange = chl.ChgParalRange;

            if (!resetStep.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, 0, resetStep.ErrCode);
                
                return ;
            }

            resetStep.StepFileName = step.StepFileName;
            resetStep.TestName = step.TestName;

            resetStep.sysConfig = sysConfig;
            SaveCmd(chl.DevType, chl.DevID, resetStep);
            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, Common.StrChg.BufToStr16(resetStep.Guid)));
        }

        void SendResetStep82(Channel chl, Step step, object parent = null, bool bIsBusIndexMap = false, bool bRestDbcMap = true)
        {
            PreResetStep(Common.DevType.type.BTS82, chl, step, parent, bIsBusIndexMap, bRestDbcMap);
        }

        /// <summary>
        /// Also serves BTS84 and passes BTS83 as devType; SendRestStepAdapterMap sends BTS83 to
        /// SendResetStep83Child.
        /// </summary>
        void SendResetStep83(Channel chl, Step step, object parent = null, bool bIsBusIndexMap = false, bool bRestDbcMap = true)
        {
            PreResetStep(Common.DevType.type.BTS83, chl, step, parent, bIsBusIndexMap, bRestDbcMap);
        }

        /// <summary>
        /// When the step has no auxiliary-channel DBC, or bRestDbcMap is false, the step passes on
        /// unchanged. Otherwise the auxiliary CAN index maps for this channel are read from the
        /// database. An empty result stops with EncodeStepFailed. Any exception is only logged, and
        /// the parent is not told.
        /// </summary>
        public void PreResetStep(Common.DevType.type devType, Channel Chl, Step step, object parent = null, bool bIsBusIndexMap = false, bool bRestDbcMap = true)
        {
            try
            {
                if (!step.HasAuxChlDBC() || !bRestDbcMap)
                {
                    SendRestStepBusIndexMap(devType, Chl, step, parent, bIsBusIndexMap, bRestDbcMap);
                    return;
                }

                List<Common.AuxCanIndexMap> listMap = Common.MySql.GetAllListAuxCANBusIndexMap(SvrIP, new List<Channel> { Chl });
                // No mapping at all for the channel is treated as a configuration error. The
                // parent is notified and nothing is sent.
                if (listMap.Count <= 0)
                {
                    string strErr = "重置工步, 未进行辅助通道CAN通讯采样点映射!";
                    Common.LogFile.LogErr(strErr);
                    SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)Chl.DevType, Chl.DevID, 0, strErr);
                    return;
                }

                string strChl = string.Format("{0}-{1}-{2}", Chl.DevUid, Chl.UnitID, Chl.ChlID);
                // Matches on DevUid, UnitIDDisplay and ChlID, while strChl shows UnitID, so the
                // logged unit number can differ from the one matched.
                Common.AuxCanIndexMap map = listMap.Find(p => p.DevUid == Chl.DevUid && p.UnitIDDisplay == Chl.UnitIDDisplay && p.ChlID == Chl.ChlID);
                if (map == null)
                {
                    // With no entry for this channel, the unmodified step still goes on with
                    // bRestDbcMap forced to true, and the error is logged after that call returns.
                    SendRestStepBusIndexMap(devType, Chl, step, parent, bIsBusIndexMap, true);
                    Common.LogFile.LogErr(string.Format("重置工步, 未找到通道{0}辅助通道CAN接口", strChl));
                    return;
                }

                // Mapping is applied to a clone so the caller's Step keeps its own signals and
                // indices. The custom variables are recalculated after the map changes them.
                Step stepClone = step.Clone();
                stepClone.SetSamplingSignal(map);
                stepClone.SetAuxChlBusIndexMap(map);
                stepClone.CalcDbcSmbusCustomVar(new List<int>(), false);
                SendRestStepBusIndexMap(devType, Chl, stepClone, parent, bIsBusIndexMap, true);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Bus indices are remapped only when both flags are true and the step uses at least one
        /// CAN or RS485 index. Otherwise the step goes straight to the adapter stage. On the remap
        /// path the step is changed in place.
        /// </summary>
        public void SendRestStepBusIndexMap(Common.DevType.type devType, Channel chl, Step step, object parent = null, bool bIsBusIndexMap = false, bool bRestDbcMap = true)
        {
            try
            {
                if (!bIsBusIndexMap || !bRestDbcMap)
                {
                    SendRestStepAdapterMap(devType, chl, step, parent);
                    return;
                }

                Dictionary<Common.DBC.Type, List<uint>> dicBusIndex = step.GetStepBusIndex();
                int nCanCount = step.GetCanBusIndexCount(dicBusIndex);
                int nRs485Count = step.GetRs485BusIndexCount(dicBusIndex);
                if (nCanCount == 0 && nRs485Count == 0)
                {
                    SendRestStepAdapterMap(devType, chl, step, parent);
                    return;
                }

                Common.LogFile.LogHit("重置工步启用总线序号映射");
                List<Channel> listChl = new List<Channel>();
                listChl.Add(chl);
                // Each database map with enough CAN and RS485 entries causes a separate send. If
                // the step uses 2 CAN indices and a map holds 1, that map only logs an error. When
                // no map qualifies, nothing is sent.
                foreach (Common.BusIndexMap map in Common.MySql.GetListBusIndexMap(SvrIP, listChl))
                {
                    string strChl = string.Format("{0}-{1}-{2}", map.DevUid, map.UnitID, map.ChlID);
                    if (map.ListCanBusIndex.Count < nCanCount)
                    {
                        Common.LogFile.LogErr(string.Format("重置工步, 通道{0},映射的CAN总线序号数小于工步中CAN总线序号数{1}", strChl, nCanCount));
                    }
                    else if (map.ListRs485BusIndex.Count < nRs485Count)
                    {
                        Common.LogFile.LogErr(string.Format("重置工步, 通道{0},映射的RS485总线序号数小于工步中RS485总线序号数{1}", strChl, nRs485Count));
                    }
                    else
                    {
                        // Re-reading the indices here means that a second qualifying map in this
                        // loop sees the step as the previous SetBusIndexMap left it.
                        dicBusIndex = step.GetStepBusIndex();
                        step.SetBusIndexMap(dicBusIndex, map.ListCanBusIndex, map.ListRs485BusIndex, map.ListMsgChl);
                        step.CalcDbcSmbusCustomVar(new List<int>(), false);
                        SendRestStepAdapterMap(devType, chl, step, parent);
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The adapter takes the next auxiliary ID after the last one the step uses; for example, a
        /// last ID of 7 gives 8. Any earlier AdapterRtDf is overwritten, with an empty one when no
        /// adapter map has values. A devType other than BTS82, BTS83, BTS84 or a plus type builds
        /// nothing.
        /// </summary>
        public void SendRestStepAdapterMap(Common.DevType.type devType, Channel chl, Step step, object parent = null)
        {
            try
            {
                uint nAuxID = step.GetUseEndAuxID() + 1u;
                Common.AdapterMapItem mapItem = Common.MySql.GetAdapterMap(SvrIP, chl);
                // StepGlobalPrt is created when missing so the AdapterRtDf assignment below always
                // has a target.
                if (step.StepGlobalPrt == null)
                {
                    step.StepGlobalPrt = new Common.StepGlobalPrt();
                }

                if (mapItem != null && mapItem.HasValue())
                {
                    step.StepGlobalPrt.AdapterRtDf = new Common.AdapterRtDf(nAuxID, mapItem);
                }
                else
                {
                    step.StepGlobalPrt.AdapterRtDf = new Common.AdapterRtDf();
                }

                if (devType == Common.DevType.type.BTS82)
                {
                    SendResetStep82Child(chl, step, parent);
                }
                else if (devType == Common.DevType.type.BTS83
                    || devType == Common.DevType.type.BTS84)
                {
                    SendResetStep83Child(chl, step, parent);
                }
                else if (Common.DevType.IsPlus(devType))
                {
                    SendResetStep85Child(chl, step, parent);
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the BTS82 reset command. Names and sysConfig are set before encoding, and the
        /// channel is added to ListChl so that GetModifyChl sees it when the start channel is
        /// computed.
        /// </summary>
        void SendResetStep82Child(Channel chl, Step step, object parent = null)
        {
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep82 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return;
            }

            Guid guid = Guid.NewGuid();
            CmdResetStep82 resetStep = new CmdResetStep82(this);
            resetStep.Parent = parent;
            resetStep.DevType = (byte)chl.DevType;
            resetStep.DevID = (byte)chl.DevID;
            resetStep.UnitID = chl.UnitID;
            resetStep.ChlID = (byte)chl.ChlID;
            resetStep.Guid = guid.ToByteArray();
            resetStep.CurrRange = chl.ChgParalRange;
            resetStep.StepFileName = step.StepFileName;
            resetStep.TestName = step.TestName;
            resetStep.ListChl.Add(chl);
            resetStep.sysConfig = sysConfig;

            bool bIs10000Accuracy = chl.Is10000Accuracy;
            // Each step item's limit takes the channel's Is10000Accuracy before SetStep encodes
            // the items. This changes the Step passed in.
            foreach (Common.StepItem item in step.ListStep)
            {
                item.Limit.Is10000Accuracy = bIs10000Accuracy;
            }

            BTSCS.PacketSendStep80.StartChl startChl = new BTSCS.PacketSendStep80.StartChl();
            startChl.btUnitID = chl.UnitID;
            // This has to come after ListChl.Add; with an empty list, GetModifyChl would not
            // include this channel.
            startChl.nChlID = (uint)GetModifyChl(resetStep.ListChl);
            resetStep.ListStartChl.Add(startChl);

            if (!resetStep.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, 0, resetStep.ErrCode);
                return;
            }

            // DBC and SMBus data are added only after SetStep succeeds and before SaveCmd, so the
            // saved command already contains them.
            resetStep.SetSmbusAndDBC(step);
            SaveCmd(chl.DevType, chl.DevID, resetStep);
            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, Common.StrChg.BufToStr16(resetStep.Guid)));
        }
    }
}
