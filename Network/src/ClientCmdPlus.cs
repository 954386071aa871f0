/*
 * Builds and sends the "Plus" protocol commands for jump, clear-flag, version-info, auxiliary-map,
 * auxiliary-unit upgrade, step reset and history continuation, and handles the device's replies to
 * them. Outgoing commands either go straight out through SendPlusCmd or are wrapped in a Cmd
 * object and queued per device with SaveCmd. Each reply handler decodes a PacketPlusResp with the
 * matching ParseFrom, returns early if decoding fails, and for queued commands calls SendNextCmd
 * to get the pending parent command. Results are then passed on through SendMsgToParent as
 * NetEvent events, and in some cases follow-up commands are issued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Common;
using Common.Nda;
using Common.Ndc;
using BTSPLUS;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Google.ProtocolBuffers;
using System.Net.NetworkInformation;


namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Sends a jump request for a set of channels and the sub-step path to jump to; the packet
        /// is sent directly and is not queued as a Cmd.
        /// </summary>
        private void SendPlusJump(List<Channel> listChl, List<int> listSubStep)
        {
            // An empty list returns before listChl[0] is read below.
            if (listChl.Count <= 0)
            {
                return;
            }

            PacketPlus packet = new PacketPlus((ushort)TCmd.eBtsPlusChl85Jump, TPacketJump.DefaultInstance);
            TPacketJump.Builder proto = ((TPacketJump)packet.Proto).ToBuilder();

            // Every channel is addressed to the device of the first channel; the DevType and DevID
            // of the other channels are not checked.
            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = (ushort)listChl[0].DevID;
            string strChlID = string.Empty;
            foreach(Channel chl in listChl)
            {
                // Only channels whose work type allows a jump and that are not calibrating are
                // added. If none pass, the packet still goes out with an empty channel list.
                if (WorkType.AllowJump(chl.WorkTypee) && !chl.IsCaling)
                {
                    proto.ChNoList.Add((uint)chl.ChlID);
                    // Channel IDs are joined for the log with a trailing separator, e.g. channels
                    // 1 and 2 give "1、2、".
                    strChlID += chl.ChlID.ToString() + "、";
                }
            }

            string strStepID = string.Empty;
            // Every sub-step is added in order; the log form joins them with underscores, e.g. [3,
            // 5] gives "3_5".
            for (int i = 0; i < listSubStep.Count; i++)
            {
                proto.StepNoList.Add((uint)listSubStep[i]);
                if (i != 0)
                    strStepID += "_";
                strStepID += listSubStep[i].ToString();
            }
            // The builder is a copy of the default proto, so the built message must be assigned
            // back, or the packet would carry the empty default.
            packet.Proto = proto.Build();

            LogHit(string.Format("设备{0}-{1}发送跳转测试，通道:{2},跳转工步号:{3}",
                listChl[0].DevType, listChl[0].DevID, strChlID, strStepID));
            SendPlusCmd(packet);
        }

        /// <summary>
        /// Handles the jump reply by logging it only; unlike the clear reply, it does not call
        /// SendNextCmd.
        /// </summary>
        private void OnPlusRespJump(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespJump.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("发送跳转测试解包失败"));
                return;
            }

            // Only a RESULT sub-flag is logged; other sub-flags are decoded and then ignored.
            if (packet.SubFlagg == PacketPlus.SubFlag.RESULT)
            {
                LogFile.LogHit(string.Format("跳转测试回应:{0}", packet.ResultStr));
            }
        }

        /// <summary>
        /// Sends clear-flag for every channel in the list, with no work-type or calibration filter,
        /// addressed to the first channel's device.
        /// </summary>
        private void SendPlusClear(List<Channel> listChl)
        {
            if (listChl.Count <= 0)
            {
                return;
            }

            PacketPlus packet = new PacketPlus((ushort)TCmd.eBtsPlusChl85Capacity, TPacketClear.DefaultInstance);
            TPacketClear.Builder proto = ((TPacketClear)packet.Proto).ToBuilder();

            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = (ushort)listChl[0].DevID;
            string strChlID = string.Empty;
            foreach (Channel chl in listChl)
            {
                proto.ChNoList.Add((uint)chl.ChlID);
                strChlID += chl.ChlID.ToString() + "、";
            }
            packet.Proto = proto.Build();

            LogHit(string.Format("设备{0}-{1}发送清除标记，通道:{2}",
                listChl[0].DevType, listChl[0].DevID, strChlID));
            SendPlusCmd(packet);

            // The ClearFlag event goes to the parent right after sending, with a null parent
            // command, without waiting for the reply.
            SendMsgToParent(null, packet, NetEvent.type.ClearFlag, listChl);            
        }

        /// <summary>
        /// Handles the clear-flag reply; decode failure logs and returns without advancing the
        /// queue.
        /// </summary>
        private void OnPlusRespClear(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespClear.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("发送清除标记回应解包失败"));
                return;
            }

            if(packet.SubFlagg == PacketPlus.SubFlag.RESULT)
            {
                LogFile.LogHit(string.Format("清除标记回应:{0}",packet.ResultStr));
            }

            // SendNextCmd runs whatever the sub-flag is, so a queued ClearFlag command is advanced
            // on any decodable reply.
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.ClearFlag, packet.ResultEx);
        }

        /// <summary>
        /// 发送获取版本信息
        /// </summary>
        /// <param name="sDevID"></param>
        private void SendGetVersionInfoPlus(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID,
            uint nTestID, object objParent)
        {
            // Wraps the request in a CmdGetVersionInfoPlus that keeps objParent, so the reply
            // handler can pass that caller context on with the results.
            CmdGetVersionInfoPlus Cmd = new CmdGetVersionInfoPlus(this);
            Cmd.DeviceType = devType;
            Cmd.DevID = sDevID;
            Cmd.Parent = objParent;

            // The command's proto is rebuilt through a builder so that ChlID and TestID can be
            // set, then it is stored back on the command.
            TPacketGetVersionInfo.Builder cmd = ((TPacketGetVersionInfo)Cmd.Cmd).ToBuilder();
            cmd.ChlID = (uint)nChlID;
            cmd.TestID = nTestID;
            Cmd.Cmd = cmd.Build();

            LogDebug(string.Format("发送获取版本信息命令，{0}-{1}-{2}-{3}",
                devType, sDevID, nChlID, nTestID));
            // The command is queued for the device rather than sent at once.
            SaveCmd(devType, sDevID, Cmd);
        }

        /// <summary>
        /// Turns a version-info reply into three NDA structures (version info, main-unit serial
        /// info, per-unit serial list) and sends each to the parent.
        /// </summary>
        private void OnPlusRespGetVersionInfo(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespGetVersionInfo.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("发送获取版本信息解包失败"));
                return;
            }

            TRespGetVersionInfo proto = (TRespGetVersionInfo)packet.Proto;
            LogDebug(string.Format("发送获取版本信息回应，{0}-{1}-{2}-{3}，result:{4}",
               (DevType.type)packet.DevType, packet.DevID, proto.ChlID, proto.TestID, 
               packet.ResultStr));
            // The queue is advanced before the structures are built, so it moves on even though
            // the payload is still to be converted.
            CmdToSvr Parent = SendNextCmd((DevType.type)packet.DevType, packet.DevID, 
               CmdToSvr.CmdType.GetVersionInfo, packet.ResultEx);

            #region 发送父进程

            //===========主版本号
            NdaDefine.NdaVersionInfo stNdaVerInfo = new NdaDefine.NdaVersionInfo();
            // Each byte field goes through NdaDefine.ToArray with its own length argument for the
            // fixed NDA layout.
            stNdaVerInfo.btServerVer = NdaDefine.ToArray(
                proto.ServerVer.ToArray(), 50);
            stNdaVerInfo.btCurServerVer = NdaDefine.ToArray(
                proto.CurServerVer.ToArray(), 50);
            stNdaVerInfo.btZwjVer = NdaDefine.ToArray(
                proto.ZwjVer.ToArray(), 30);
            stNdaVerInfo.btZwjSN = NdaDefine.ToArray(
                proto.ZwjSn.ToArray(), 32);
            stNdaVerInfo.btMainXwjVer = NdaDefine.ToArray(
                proto.MainXwjInfo.SoftVersion.ToArray(), 30);
            
            //=======辅助外围的版本号
            stNdaVerInfo.auxXwjVer = new NdaDefine.NdaAuxXwjVer[32];
            // At most 32 auxiliary versions are copied into the 32-slot array; e.g. 40 auxiliary
            // entries give btAuxXwjCount 32 and entries 32 to 39 are left out of the version
            // structure.
            stNdaVerInfo.btAuxXwjCount = (byte)Math.Min(proto.AuxXwjInfoList.Count, 32);
            for (int i = 0; i < stNdaVerInfo.btAuxXwjCount; i++)
            {
                stNdaVerInfo.auxXwjVer[i].btXwjID = (byte)proto.AuxXwjInfoList[i].XwjNo;
                stNdaVerInfo.auxXwjVer[i].btXwjVer = NdaDefine.ToArray(
                    proto.AuxXwjInfoList[i].SoftVersion.ToArray(), 30);
            }

            //========序列号信息
            NdaDefine.NdaZwjSn stNdaZwjSn = new NdaDefine.NdaZwjSn();
            stNdaZwjSn.btGuid = NdaDefine.ToArray(
                proto.GuidNo.ToArray(), 16);
            stNdaZwjSn.stGuidTime = NdaDefine.ToSystemTime(proto.GuidTime.ToStringUtf8());
            // btSN takes the raw ZwjSn bytes without the length argument that ZwjVer/btZwjSN gets
            // above.
            stNdaZwjSn.btSN = proto.ZwjSn.ToArray();
            stNdaZwjSn.stProductionTime = NdaDefine.ToSystemTime(proto.FactoryTime.ToStringUtf8());
            stNdaZwjSn.dwCnp = proto.CopyCounter;
            stNdaZwjSn.stCpnTime = NdaDefine.ToSystemTime(proto.CNPTime.ToStringUtf8());
            stNdaZwjSn.btCpnLanguate = (byte)proto.CNPLanguage;
            stNdaZwjSn.btCompatibility = (byte)proto.CNPCompatib;

            //=========外围的序列号信息
            List<NdaDefine.NdaXwjSn> listNdaXwjSN = new List<NdaDefine.NdaXwjSn>();
            // The main unit's serial entry is always added first, so index 0 of the list describes
            // it.
            NdaDefine.NdaXwjSn stNdaXwjSN = new NdaDefine.NdaXwjSn();
            stNdaXwjSN.btXwjID = (byte)proto.MainXwjInfo.XwjNo;
            stNdaXwjSN.btGuid = NdaDefine.ToArray(
                proto.MainXwjInfo.GuidNo.ToArray(), 16);
            stNdaXwjSN.stGuidTime = NdaDefine.ToSystemTime(proto.MainXwjInfo.GuidTime.ToStringUtf8());
            stNdaXwjSN.btSN = NdaDefine.ToArray(
                proto.MainXwjInfo.FactorySN.ToArray(), 13);
            stNdaXwjSN.stProductionTime = NdaDefine.ToSystemTime(proto.MainXwjInfo.FactoryTime.ToStringUtf8());
            if (proto.MainXwjInfo.Language != 0)
                stNdaXwjSN.dwXwjFuncTion = 0x80000000;          // 第一个指示有语言标记
            else
                stNdaXwjSN.dwXwjFuncTion = 0;
            listNdaXwjSN.Add(stNdaXwjSN);                       // 添加主外围序列号

            // Unlike the version array, this loop takes every auxiliary entry with no 32 cap, so
            // 40 auxiliary units give a 41-entry list.
            foreach(TProtoXwjInfo proXwjInfo in proto.AuxXwjInfoList)
            {
                stNdaXwjSN = new NdaDefine.NdaXwjSn();
                stNdaXwjSN.btXwjID = (byte)proXwjInfo.XwjNo;
                stNdaXwjSN.btGuid = NdaDefine.ToArray(
                    proXwjInfo.GuidNo.ToArray(),16);
                stNdaXwjSN.stGuidTime = NdaDefine.ToSystemTime(proXwjInfo.GuidTime.ToStringUtf8());
                stNdaXwjSN.btSN = NdaDefine.ToArray(
                    proXwjInfo.FactorySN.ToArray(), 13);
                stNdaXwjSN.stProductionTime = NdaDefine.ToSystemTime(proXwjInfo.FactoryTime.ToStringUtf8());
                if (proXwjInfo.Language != 0)
                    stNdaXwjSN.dwXwjFuncTion = 0x80000000;          // 第一个指示有语言标记
                else
                    stNdaXwjSN.dwXwjFuncTion = 0;
                listNdaXwjSN.Add(stNdaXwjSN);                       // 添加辅助外围序列号
            }

            // When the pending command is a CmdGetVersionInfoPlus, its stored caller object goes
            // with each of the three events; otherwise null or no extra object is passed. The
            // events go out in the order serial, unit serials, then versions.
            if (Parent is CmdGetVersionInfoPlus)
            {
                CmdGetVersionInfoPlus o = (CmdGetVersionInfoPlus)Parent;

                SendMsgToParent(Parent, packet, NetEvent.type.GetZwjSnEx, stNdaZwjSn, o.Parent);
                SendMsgToParent(Parent, packet, NetEvent.type.GetXwjSn, listNdaXwjSN, o.Parent);
                SendMsgToParent(Parent, packet, NetEvent.type.GetVersionInfo, stNdaVerInfo, o.Parent, (int)proto.ChlID);
            }
            else
            {
                SendMsgToParent(Parent, packet, NetEvent.type.GetZwjSnEx, stNdaZwjSn);
                SendMsgToParent(Parent, packet, NetEvent.type.GetXwjSn, listNdaXwjSN);
                SendMsgToParent(Parent, packet, NetEvent.type.GetVersionInfo, stNdaVerInfo, null, (int)proto.ChlID);
            }
            #endregion
        }
    
       /// <summary>
       /// 发送设置通道辅助映射
       /// </summary>
       /// <param name="devType"></param>
       /// <param name="sDevID"></param>
       /// <param name="proto"></param>
        public void SendSetMapPlus(DevType.type devType, ushort sDevID, TPacketSetAuxMap proto)
        {
            // The caller's map proto is sent as given through SendPlusCmd; it is not queued as a
            // Cmd here.
            PacketPlus packet = new PacketPlus((ushort)TCmd.eBtsPlusChlSetAuxMap, proto);
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;

            LogHit(string.Format("设备{0}-{1}发送设置辅助通道映射", devType, sDevID));
            SendPlusCmd(packet);
        }

        /// <summary>
        /// Handles the aux-map reply; only RESULT sub-flag packets are processed, and SendNextCmd
        /// is called only inside that branch.
        /// </summary>
        private void OnPlusRespSetMap(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespSetAuxMap.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("发送设置辅助通道映射回应解包失败"));
                return;
            }

            if(packet.SubFlagg == PacketPlus.SubFlag.RESULT)
            {
                TRespSetAuxMap resp = (TRespSetAuxMap)packet.Proto;

                LogFile.LogHit(string.Format("设置{0}-{1}辅助通道映射回应，result:{2}",
                    (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                // On failure, failedSendMap is sent. On success with no pending parent, a
                // device-info query is sent first, and then successSendMap is still sent, so both
                // happen in that order.
                CmdToSvr Parent = SendNextCmd((DevType.type)packet.DevType, packet.DevID, 
                    CmdToSvr.CmdType.SendMap, packet.ResultEx);


                // 错误就直接返回一个结果
                if (!ResultSuccess(packet.ResultEx))
                {
                    SendMsgToParent(Parent, packet, NetEvent.type.failedSendMap);
                }
                else if (Parent == null)
                {
                    // 没有父进程，就进行版本信息查询
                    SendGetPlusDevInfo((DevType.type)packet.DevType, packet.DevID);
                }
                
                // 传递回应信息
                if (ResultSuccess(packet.ResultEx))
                {
                    SendMsgToParent(Parent, packet, NetEvent.type.successSendMap);
                }
            }
        }

        /// <summary>
        /// 回复发送文件信息
        /// </summary>
        /// <param name="data"></param>
        private void OnRespPutFile(List<byte> data)
        {
            // Handles put-file replies shared by several queued commands; the pending command's
            // CurrCmdType decides which events are raised.
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespPutFile.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("发送文件信息回应解包失败"));
                return;
            }

            // 端口适配json配置发送
            List<CmdToSvr.CmdType> listCmdType = new List<CmdToSvr.CmdType>() 
            { 
                CmdToSvr.CmdType.KeFile, 
                CmdToSvr.CmdType.SendFile,
                CmdToSvr.CmdType.UpgradeMove,
                CmdToSvr.CmdType.UpdateXwj, 
                CmdToSvr.CmdType.ClearFlag,
                CmdToSvr.CmdType.SendAdapterJsonConf
            };
            // SendNextCmd is given all the command types that send file data, so whichever of them
            // is pending for the device is advanced by this reply.
            CmdToSvr Parent = SendNextCmd((DevType.type)packet.DevType, packet.DevID, 
                listCmdType, packet.ResultEx);

            // On failure, a pending UpdateXwj command gets only the log line and no event; every
            // other case, including a null parent, gets an event.
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送文件数据回应:{2}",
                    (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                
                // 返回错误结果
                if(Parent == null || Parent.CurrCmdType != CmdToSvr.CmdType.UpdateXwj)// 非辅助外围升级
                {
                    // 适配json配置和工步文件发送
                    if (Parent != null && Parent.CurrCmdType == CmdToSvr.CmdType.SendAdapterJsonConf)
                    {
                        //此处的工步结束号和工步开始号没有用，只是为了给客户端显示通道信息
                        SendMsgToParent(Parent, packet, NetEvent.type.SendAdapterJsonConfFail,
                            packet.ResultEx, 
                            GetStartChl(Parent), GetStartStep(Parent), GetStartParent(Parent));
                        // The adapter-config failure returns here, so it does not also raise
                        // failedSendStep.
                        return;
                    }

                    // Raised for any failure that is neither an auxiliary-unit upgrade nor an
                    // adapter config, including when no parent is pending.
                    SendMsgToParent(Parent, packet, NetEvent.type.failedSendStep,
                        packet.ResultEx, GetStartChl(Parent), GetStartStep(Parent), GetStartParent(Parent));
                    //这里增加搬移文件失败事件
                    if (Parent != null && Parent.CurrCmdType == CmdToSvr.CmdType.UpgradeMove)
                    {
                        // An upgrade-move failure raises failedSendStep above and then also
                        // failedUpgradeMove with the target channel ID and its index.
                        SendMsgToParent(Parent, packet, NetEvent.type.failedUpgradeMove,
                            packet.ResultEx, (ulong)((CmdUpgradeMovePlus)Parent).MoveToChl.ChlID, 
                            ((CmdUpgradeMovePlus)Parent).ChlIndex);
                    }
                }
                return;
            }

            // Success is reported only on the block where BlockIndex equals BlockCount and
            // FileType is 0x04; e.g. with BlockCount 5, index 4 raises nothing and index 5 raises
            // SendAdapterJsonConfSuccess.
            TRespPutFile proto = (TRespPutFile)(packet.Proto);
            if (proto != null && 
                proto.FileType == 0x04 && 
                proto.BlockCount == proto.BlockIndex)
            {
                SendMsgToParent(Parent, packet, NetEvent.type.SendAdapterJsonConfSuccess, packet.ResultEx);
            }

            // 发送辅助外围升级消息的回应
            if(Parent != null && 
                Parent.CurrCmdType == CmdToSvr.CmdType.UpdateXwj && 
                Parent is CmdUpdateXwjPlus)
            {
                // Each successful block of an auxiliary-unit upgrade reports the command's
                // PacketIndex and PacketCount as progress.
                CmdUpdateXwjPlus cmd = (CmdUpdateXwjPlus)Parent;
                SendMsgToParent(Parent, packet, NetEvent.type.SendUpdateXwj, 
                    packet.ResultEx, cmd.PacketIndex, cmd.PacketCount);
            }
        }
        
        // 发送辅助外围升级
        private void SendUpdateXwjPlus(byte devType, ushort devID, 
            List<byte> listXwjID, byte[] zwjBuf, ChlType.type chlType)
        {
            // Turns a byte bitmap into auxiliary-unit numbers: bit m of byte i gives unit i*8+m.
            CmdUpdateXwjPlus cmd = new CmdUpdateXwjPlus(this, devType, devID);
            // Example: bytes {0x01, 0x05} give units 0, 8 and 10, added in ascending order.
            for (int i = 0; i < listXwjID.Count; i++)
            {
                for (int mask = 0; mask < 8; mask++)
                {
                    if ((listXwjID[i] & (1 << mask)) != 0)
                    {
                        cmd.ListXwjID.Add((uint)(i * 8 + mask));        // 加入外围编号
                    }
                }
            }
            
            // The firmware buffer is attached before the command is queued for the device.
            cmd.SetBuf(zwjBuf, chlType);
            SaveCmd((DevType.type)devType, devID, cmd);
        }

        // 辅助外围升级进度消息
        private void OnCmdUpdateXwjProgress(List<byte> data)
        {
            // Upgrade progress arrives as a device-initiated PacketPlus, not a response, so
            // nothing is dequeued; it is forwarded with a null parent command.
            PacketPlus packet = new PacketPlus(0, null);
            packet.ParseProto += TPacketXwjUpdateState.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if(nResult < 0)
            {
                LogErr(string.Format("下位机升级进度解包失败"));
                return;
            }

            TPacketXwjUpdateState stat = (TPacketXwjUpdateState)packet.Proto;
            SendMsgToParent(null, packet, NetEvent.type.updateXwjProgress, 
                stat.XwjCount, stat.CurrXwjIndex, stat.ProcessPercent);
        }

        // 调用的85复位工步
        private void SendResetStep85(Channel chl, Step step, object parent, 
            bool bIsBusIndexMap = false, bool bRestDbcMap = true)
        {
            // The 85 reset goes through PreResetStep with the channel's own (Plus) type, which
            // SendRestStepAdapterMap sends on as a Plus reset.
            PreResetStep(chl.DevType, chl, step, parent, bIsBusIndexMap, bRestDbcMap);
        }

        // 85复位工步
        private void SendResetStep85Child(Channel chl, Step step, object parent)
        {
            // Builds and queues one reset-step command for a channel, tagged with a new GUID that
            // is also logged in hex.
            Guid guid = Guid.NewGuid();

            // A null XmlInfo stays null.
            StepStartXmlInfo stepStartXmlInfo = null;
            if (step.XmlInfo != null)
                stepStartXmlInfo = step.XmlInfo;

            // Every property, including sysConfig, is set before SetCmds, and SaveCmd runs only
            // after SetCmds.
            CmdResetStep85 resetStep85 = new CmdResetStep85(this, (byte)chl.DevType, chl.DevID);
            resetStep85.Parent = parent;
            resetStep85.XmlInfo = stepStartXmlInfo;
            resetStep85.ChlID = (uint)chl.ChlID;
            resetStep85.Guid = guid.ToByteArray();
            resetStep85.Step = step;
            resetStep85.sysConfig = sysConfig;      // 配置参数

            resetStep85.SetCmds();               // 添加命令
            SaveCmd(chl.DevType, chl.DevID, resetStep85);
            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}",
                chl.ToString(), step.StartStepID, StrChg.BufToStr16(resetStep85.Guid)));
        }

        private void OnPlusRespResetStep(List<byte> data)
        {
            // Handles the reset-step reply; only a failure raises an event, and success just
            // advances the queue.
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespStepReset.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("重置工步回应解包失败"));
                return;
            }

            // Only SendFile is offered to SendNextCmd for this reply.
            List<CmdToSvr.CmdType> listCmdType = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SendFile };
            CmdToSvr Parent = SendNextCmd((DevType.type)packet.DevType, packet.DevID, 
                listCmdType, packet.ResultEx);
            // On failure the reset event carries the channel ID when the pending command is a
            // CmdResetStep85, and -1 otherwise.
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}重置工步回应:{2}",
                    (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));

                // 发送复位失败
                SendEventResetStep(GetResetParent(Parent), packet.DevType,
                    packet.DevID, packet.UnitID, (Parent is CmdResetStep85) ? (int)((CmdResetStep85)Parent).ChlID : -1,
                    packet.ResultEx);
            }
        }

        //参考85历史数据接续
        public uint SendHisContinue(Channel chl, uint nTestID, 
            Channel hisChl, uint nHisTestID, byte[] esBuf, 
            NdcFile ndcLastDf, Step step, uint nMaxSeqID, bool bResumeWorking,
            StepStartXmlInfo stepStartXmlInfo = null,
            BackupParam backupTask = null)
        {
            // 4S-normal devices use the 83 path; only other device types continue below.
            if (DevType.Is4SNormal(chl.DevType))
            {
                return SendHisContinue83(chl, nTestID, hisChl, nHisTestID, esBuf,
                    ndcLastDf, step, nMaxSeqID, bResumeWorking, stepStartXmlInfo, backupTask);
            }

            // Returns 0 when the device is not known, and nothing is queued.
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if(dev == null)
            {
                LogErr(string.Format("SendHisContinue 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return 0;
            }

            TProtoOneDf.Builder       protoBuilder_OneDf = TProtoOneDf.CreateBuilder();

            TProtoMainData.Builder    protoBuilder_MainData = TProtoMainData.CreateBuilder();//数据
            TProtoRunInfo.Builder     protoBuilder_RunInfo = TProtoRunInfo.CreateBuilder();//数据
            // With no last data point, MainData is left unset and RunInfo is built empty; TestInfo
            // is still filled.
            if (ndcLastDf != null)
            {
                protoBuilder_MainData.Voltage = ndcLastDf.VoltF();
                protoBuilder_MainData.Current = ndcLastDf.CurrF();
                protoBuilder_MainData.ChgCap = ndcLastDf.CCapF();
                protoBuilder_MainData.DchgCap = ndcLastDf.DCapF();
                protoBuilder_MainData.ChgEnergy = ndcLastDf.CEngF();
                protoBuilder_MainData.DchgEnergy = ndcLastDf.DEngF();
                protoBuilder_MainData.TotalCap = ndcLastDf.TotalCap();
                protoBuilder_MainData.TotalEng = ndcLastDf.TotalEng();

                protoBuilder_OneDf.MainData = protoBuilder_MainData.Build();


               
                protoBuilder_RunInfo.StepSwitchNum = (uint)ndcLastDf.StepChgCount();
                protoBuilder_RunInfo.AllRunTime = ndcLastDf.TotalTime();
                // RealTime is whole seconds since 1970-01-01; e.g. an ATime of 1970-01-02 00:00:00
                // gives 86400.
                protoBuilder_RunInfo.RealTime = BTS.ToUInt32((ndcLastDf.ATime() - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
                protoBuilder_RunInfo.CycleNo = ndcLastDf.CycleID();
                protoBuilder_RunInfo.RunStepCnt = ndcLastDf.StepIndex();
                // Sub-step IDs are copied up to the first zero; e.g. 3, 5, 0, 7 gives [3, 5].
                for (int i = 0; i < ndcLastDf.SubStepCount(); i++)
                {
                    UInt32 nSubInd = ndcLastDf.SubStepID(i);
                    if (nSubInd == 0)
                        break;
                    else protoBuilder_RunInfo.StepNoList.Add(nSubInd);
                }
                protoBuilder_RunInfo.StepType = (TStepType)ndcLastDf.StepType();
                protoBuilder_RunInfo.StepRunTime = ndcLastDf.TestTime();
            }

            // RunInfo is attached on both paths, while MainData is attached only when ndcLastDf
            // exists.
            protoBuilder_OneDf.RunInfo = protoBuilder_RunInfo.Build();

            //********************保存开始继续数据点时刻的测试序列号
            TProtoTestInfo.Builder protoBuilder_TInfo = TProtoTestInfo.CreateBuilder();
            // The continuation records nMaxSeqID as the data serial at which numbering resumes.
            protoBuilder_TInfo.DataSerial = nMaxSeqID;
            protoBuilder_OneDf.TestInfo = protoBuilder_TInfo.Build();



            //********************对下位机下达命令
            byte[] guid = System.Guid.NewGuid().ToByteArray();
            CmdHisContinue cmd;
            cmd = new CmdHisContinue(this, (byte)chl.DevType, chl.DevID);
            // Simulation channels skip SetClearFlag; all other work types set it.
            if (chl.WorkTypee != WorkType.type.SIMULATION)
            {
                cmd.SetClearFlag();
            }
            // 设置中位机版本在历史接续之后的运行状态
            if(!dev.EnableHisContinueCustom)
            {
                // ContinueType is set only when both the device and this server allow custom
                // continuation; in these two log-only branches it keeps the value CmdHisContinue
                // starts with.
                LogHit("中位机版本历史数据接续不支持配置状态是恢复还是停止");
            }
            else if(!AllowHisContinueCustom)
            {
                LogHit("服务器版本历史数据接续不支持配置状态是恢复还是停止");
            }
            else if(bResumeWorking)
            {
                cmd.ContinueType = TResumType.RESUME_WORKING;

                LogHit("历史数据接续后通道恢复原来的工作状态");
            }
            else
            {
                cmd.ContinueType = TResumType.RESUME_STOP;

                LogHit("历史数据接续后通道状态恢复停止");
            }

            // 临时借用下
            cmd.XmlInfo = stepStartXmlInfo;

            cmd.BackupTask = backupTask;


            cmd.ChlID = (uint)chl.ChlID;
            cmd.HisContinueChl = hisChl;
            cmd.HisContinueTestID = nHisTestID;
            cmd.Guid = guid;
            cmd.Step = step;
            cmd.EsBuf = esBuf;
            // The builder itself is stored, not a built message.
            cmd.LastDf = protoBuilder_OneDf;
            cmd.TestID = nTestID;
            
            cmd.sysConfig = sysConfig;      // 配置参数

            // SetCmds runs after every field above is assigned, and SaveCmd follows it.
            cmd.SetCmds();                  // 添加命令


            LogHit(string.Format("开始历史数据接续，{0}, 测试ID:{1},GUID:{2}",
                chl.ToString(), nTestID, StrChg.BufToStr16(cmd.Guid)));


            SaveCmd(chl.DevType, chl.DevID, cmd);
            // The returned GlobalPacketIndex lets the caller match this command later; 0 is
            // returned only on the device-not-found path.
            return cmd.GlobalPacketIndex;
        }
    }
}
