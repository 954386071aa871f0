/*
 * Builds outgoing device commands for removing channel parallels, upgrading firmware, reserved
 * pauses, device info, DF flush and channel lighting, and decodes their replies. Each Send method
 * picks an encoding by device type: Plus devices are handed to separate Plus methods, and the rest
 * get either a legacy packet or a protobuf wrapped in PacketProto. Most requests go out at once
 * through SendCmd. The upgrade and get-reserve-pause commands are instead stored with SaveCmd
 * under their device type and ID. Their reply handlers call SendNextCmd with the matching command
 * type and result, and use the command object it returns to report back. All OnResp handlers
 * decode first and log and return when Decode is negative; after that, some only log, while others
 * update channel or device state or raise NetEvent messages via SendMsgToParent.
 */
using System;
using Common;
using Proto;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using LogFile = Common.LogFile;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// 取消并联
        /// </summary>
        /// <param name="chl"></param>
        public void SendDelParalDB(Channel chl)
        {
            // A null channel, or one with no parallel partners, has nothing to remove, so nothing
            // is sent.
            if (chl == null || chl.ParallChls.Count <= 0)
            {
                return;
            }
            else if (DevType.IsPlus(chl.DevType))
            {
                //删除并联
                var list = new List<Channel>() { chl };
                // Plus devices reuse the set-parallel path with false, passing only the main
                // channel in a one-item list.
                OnSetParalDBPlus(list, false);
                return;
            }
            else
            {
                // strLog collects "unit-chl " pairs for the log. For example, main channel 1-3
                // with partners 1-4 and 2-1 gives "1-3 1-4 2-1 ".
                string strLog = string.Format("{0}-{1} ", chl.UnitID, chl.ChlID);

                //删除并联
                var pkt = new PacketDelParal();
                // The packet lists the main channel first and then each partner, so the whole
                // group goes out in one request.
                pkt.DevType = (byte)chl.DevType;
                pkt.DevID = chl.DevID;
                var unitChl = new UnitChl();
                unitChl.UnitID = chl.UnitID;
                unitChl.ChlID = (byte)chl.ChlID;
                pkt.ListParalChl.Add(unitChl);

                foreach (var parall in chl.ParallChls)
                {
                    unitChl = new UnitChl();
                    unitChl.UnitID = parall.UnitID;
                    unitChl.ChlID = (byte)parall.ChlID;
                    pkt.ListParalChl.Add(unitChl);
                    strLog += string.Format("{0}-{1} ", parall.UnitID, parall.ChlID);
                }
                LogHit(string.Format("{0}-{1}发送删除并联：{2}", chl.DevType, pkt.DevID, strLog));
                SendCmd(pkt);
            }
        }

        /// <summary>
        /// Clears parallel links for every channel echoed in the reply, whatever Result says.
        /// Channels that LookForChl cannot find are skipped, but they still appear in the log.
        /// </summary>
        void OnRespDelParalDB(List<byte> data)
        {
            PacketDelParalResp pkt = new PacketDelParalResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除并联回应解包失败"));
                return;
            }

            string strChl = string.Empty;
            foreach (var unitChl in pkt.ListParalChl)
            {
                Channel chl = LookForChl((DevType.type)pkt.DevType, pkt.DevID, unitChl.UnitID, unitChl.ChlID);
                if (chl != null)
                {
                    // Partners are unlinked before Clear so none of them keeps pointing at this
                    // channel once the list is emptied.
                    foreach (var parall in chl.ParallChls)
                    {
                        parall.ParallMainChl = null;
                    }
                    chl.ParallChls.Clear();
                    chl.ParallMainChl = null;
                }
                strChl += string.Format("{0}-{1} ", unitChl.UnitID, unitChl.ChlID);
            }

            LogHit(string.Format("{0}-{1}发送删除并联回应,result:{2},chl：{3}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result, strChl));
            // Two events are raised: a general parallel update, then the DB event.
            SendMsgToParent(null, pkt, NetEvent.type.updateParal);
            // The DB event carries Result and the unit and channel IDs of the first listed
            // channel. ListParalChl[0] requires the reply to hold at least one entry.
            SendMsgToParent(null, pkt, NetEvent.type.DelParalToDb, (uint)(pkt.Result), (int)pkt.ListParalChl[0].UnitID, (int)pkt.ListParalChl[0].ChlID);
        }

        /// <summary>
        /// 设置并联
        /// </summary>
        void OnRespSendParal(List<byte> data)
        {
            PacketSetParalResp respPkt = new PacketSetParalResp();
            if (respPkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送并联指令回应解包失败"));
                return;
            }
            else
            {
                LogDebug(string.Format("发送并联指令回应，{0}-{1}，result:{2}", (DevType.type)respPkt.DevType, respPkt.DevID, respPkt.Result));
            }

            // Both set-parallel command types are passed to SendNextCmd along with the result. The
            // command it returns supplies the start channel used in the failure event.
            var listCmdType = new List<CmdToSvr.CmdType>()
            {
                CmdToSvr.CmdType.setParal,
                CmdToSvr.CmdType.setParalPlus
            };
            var cmd = SendNextCmd((DevType.type)respPkt.DevType, respPkt.DevID, listCmdType, (uint)respPkt.Result);
            // Success raises no event; only a failed Result is reported upward.
            if (!ResultSuccess(respPkt.Result))
            {
                SendMsgToParent(null, respPkt, NetEvent.type.failedSetParal, respPkt.Result, GetStartChl(cmd), 0);
            }
        }
        /// <summary>
        /// 发送升级中位机
        /// </summary>
        public void SendUpdateZwj(byte devType, ushort sDevID, Byte[] zwjBuf)
        {
            // The upgrade image is copied into the command's ListData and handed to SaveCmd rather
            // than sent directly. Progress is reported later by OnRespSendUpdateZwj.
            var cmd = new CmdUpdateZwj(this);
            cmd.DevType = devType;
            cmd.DevID = (byte)sDevID;
            cmd.ListData.AddRange(zwjBuf);
            SaveCmd((DevType.type)devType, sDevID, cmd);
        }

        void OnRespSendUpdateZwj(List<byte> data)
        {
            PacketUpdateZwjResp respPkt = new PacketUpdateZwjResp();
            if (respPkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送升级中位机指令回应解包失败"));
                return;
            }
            // Only the upgrade and restart sub-types are logged. Other sub-types still go through
            // SendNextCmd below.
            if (respPkt.UpdateCmdType == PacketUpdateZwj.type.updateZwj
                || respPkt.UpdateCmdType == PacketUpdateZwj.type.restart)
            {
                LogHit(string.Format("发送升级中位机指令回应，{0}-{1}，result:{2}",
                    (DevType.type)respPkt.DevType, respPkt.DevID, respPkt.Result));
            }

            var cmd = SendNextCmd((DevType.type)respPkt.DevType, respPkt.DevID,
                     CmdToSvr.CmdType.updateZwj, (uint)respPkt.Result);
            // When the returned command is a CmdUpdateZwj, its PacketIndex and PacketCount are
            // forwarded with the result as the SendUpdateZwj event. Otherwise no event is raised.
            if (cmd != null
                && cmd is CmdUpdateZwj)
            {
                var cmdXwj = (CmdUpdateZwj)cmd;
                SendMsgToParent(cmd, respPkt, NetEvent.type.SendUpdateZwj, respPkt.Result,
                    cmdXwj.PacketIndex, cmdXwj.PacketCount);
            }
        }

        public void SendUpdateXwj(byte devType, ushort devID, List<byte> listXwjID, Byte[] zwjBuf, ChlType.type chlType)
        {
            // Plus devices take their own upgrade path. Others store a CmdUpdateXwj that holds the
            // target XwjID list and the image bytes, to be advanced by OnRespSendUpdateXwj.
            if (DevType.IsPlus(devType))
            {
                SendUpdateXwjPlus(devType, devID, listXwjID, zwjBuf, chlType);
            }
            else
            {
                var cmd = new CmdUpdateXwj(this);
                cmd.DevType = devType;
                cmd.DevID = (byte)devID;
                cmd.XwjID = listXwjID;
                cmd.ListData.AddRange(zwjBuf);
                SaveCmd((DevType.type)devType, devID, cmd);
            }
        }
        void OnRespSendUpdateXwj(List<byte> data)
        {
            PacketUpdateXwjResp respPkt = new PacketUpdateXwjResp();
            if (respPkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送升级下位机指令回应解包失败"));
                return;
            }

            // As on the Zwj path, only upgrade and restart replies are logged; every decoded reply
            // still reaches SendNextCmd.
            if (respPkt.UpdateCmdType == PacketUpdateXwj.type.updateXwj
                || respPkt.UpdateCmdType == PacketUpdateXwj.type.restart)
            {
                LogHit(string.Format("发送升级下位机指令回应，{0}-{1}，result:{2}",
                    (DevType.type)respPkt.DevType, respPkt.DevID, respPkt.Result));
            }

            var cmd = SendNextCmd((DevType.type)respPkt.DevType, respPkt.DevID,
                CmdToSvr.CmdType.updateXwj, (uint)respPkt.Result);
            // The is-check alone already rejects null, so the event is raised only for a
            // CmdUpdateXwj, with its packet index and count.
            if (cmd != null
                && cmd is CmdUpdateXwj)
            {
                var cmdXwj = (CmdUpdateXwj)cmd;
                SendMsgToParent(cmd, respPkt, NetEvent.type.SendUpdateXwj, (uint)respPkt.Result,
                    cmdXwj.PacketIndex, cmdXwj.PacketCount);
            }
        }

        void OnRespUpdateXwjProgress(List<byte> data)
        {
            PacketUpdateXwjProgressResp respPkt = new PacketUpdateXwjProgressResp();
            if (respPkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("升级下位机进度回应解包失败"));
                return;
            }

            // Progress is passed on unchanged as three values: the Xwj count, the current Xwj
            // index and the progress value.
            SendMsgToParent(null, respPkt, NetEvent.type.updateXwjProgress, (uint)respPkt.XwjCount,
                (uint)respPkt.CurrXwjIndex, (uint)respPkt.Progress);
        }

        public void SendReservePause(List<Channel> listChl, ReservePause reservePause, ReservePause.Action action)
        {
            // An empty list is logged and nothing is sent.
            if (listChl.Count <= 0)
            {
                LogFile.LogErr("预约暂停通道个数为0");
                return;
            }

            // One reserve-pause request is built per device group. The first channel's DevType
            // decides the path for the whole group.
            foreach (var temp in SplitByDev(listChl))
            {
                if (DevType.IsPlus(temp[0].DevType))
                {
                    SendReservePausePlus(temp, reservePause, action);
                }
                else
                {
                    var listUnit = SplitByUnit(temp);
                    // Returning here ends the whole method, so device groups after this one are
                    // not sent either.
                    if (listUnit.Count <= 0)
                    {
                        LogFile.LogErr("预约暂停通道个数为0");
                        return;
                    }

                    // Non-Plus devices use the ProtocReserveStop82 protobuf. Its builder is filled
                    // field by field and then built back into packetProto.Proto.
                    var packetProto = new PacketProto((ushort)ProtoHeadDef.type.eProtocReserveStop82, ProtocReserveStop82.DefaultInstance);
                    var protoBuilder = (ProtocReserveStop82.Builder)packetProto.Proto.ToBuilder();
                    protoBuilder.DevType = (int)temp[0].DevType;
                    protoBuilder.DevID = temp[0].DevID;
                    // Each request gets a fresh GUID.
                    protoBuilder.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
                    foreach (var temp2 in listUnit)
                    {
                        // One UnitChl64Info entry is added per unit group. Its UnitID comes from
                        // the group's first channel and its ChlID from GetStartChl with false.
                        var chlBuilder = new global::UnitChl64Info.Builder();
                        chlBuilder.UnitID = temp2[0].UnitID;
                        chlBuilder.ChlID = GetStartChl(temp2, false);
                        protoBuilder.AddUnitChl(chlBuilder.Build());
                    }
                    // UnitCount is set after all units are added, so it equals the number of
                    // entries. For example, channels on units 1 and 3 give 2.
                    protoBuilder.UnitCount = protoBuilder.UnitChlCount;
                    protoBuilder.ReserveStopOpType = (int)action;
                    List<byte> bufData = new List<byte>();
                    // The pause settings are encoded into bytes, and both the length and the bytes
                    // go into the proto.
                    reservePause.Encode(bufData);
                    protoBuilder.ReserveStopBufLen = bufData.Count;
                    protoBuilder.ReserveStopBuf = Google.ProtocolBuffers.ByteString.CopyFrom(bufData.ToArray());

                    packetProto.Proto = protoBuilder.Build();
                    // One log line is written per cycle/step entry. An empty
                    // ListReserveStepOrCycle logs nothing, but the request is still sent.
                    foreach (var temp3 in reservePause.ListReserveStepOrCycle)
                    {
                        string strLog = string.Format("设备{0}-{1}发送预约暂停:{2}，暂停循环号:{3},暂停工步号:{4},超时时间:{5}",
                                                      temp[0].DevType, temp[0].DevID, action, temp3.CycleIDStr, temp3.StepIDStr, reservePause.TimeOut);
                        LogHit(strLog);
                    }
                    SendCmd(packetProto);
                }
            }
        }
        void OnRespReservePause(List<byte> data)
        {
            var respPacket = new PacketProtoResp(0, null);
            // The parser is attached before Decode so the body is read as ProtocReserveStop82Resp.
            respPacket.ParseProto += ProtocReserveStop82Resp.ParseFrom;
            if (respPacket.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("预约暂停指令回应解包失败"));
                return;
            }
            else
            {
                LogDebug(string.Format("预约暂停指令回应，{0}-{1}，result:{2}", (DevType.type)respPacket.DevType, respPacket.DevID, respPacket.Result));
            }

            // Only failures raise an event; a successful reply is just logged.
            if (!ResultSuccess(respPacket.Result))
            {
                SendMsgToParent(null, respPacket, NetEvent.type.failedReservePause, respPacket.Result, 0, 0);
            }
        }

        public void SendGetReservePause(Channel chl, object parent = null)
        {
            // Plus devices use their own query. Others build a CmdGetReservePause for this single
            // channel and store it with SaveCmd.
            if (DevType.IsPlus(chl.DevType))
            {
                SendGetReservePausePlus(chl);
            }
            else
            {
                var cmd = new CmdGetReservePause(this);
                // Parent travels with the command and is handed back in the getReservePause event
                // alongside the parsed proto.
                cmd.Parent = parent;
                var protoBuilder = (ProtocGetReserveStop82.Builder)cmd.Cmd.Proto.ToBuilder();
                protoBuilder.DevType = (int)chl.DevType;
                protoBuilder.DevID = chl.DevID;
                protoBuilder.UnitID = chl.UnitID;
                protoBuilder.ChannelID = chl.ChlID;
                protoBuilder.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
                cmd.Cmd.Proto = protoBuilder.Build();
                SaveCmd(chl.DevType, chl.DevID, cmd);
            }
        }
        void OnRespGetReservePause(List<byte> data)
        {
            var respPacket = new PacketProtoResp(0, null);
            respPacket.ParseProto += ProtocGetReserveStop82Resp.ParseFrom;
            if (respPacket.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取预约暂停指令回应解包失败"));
                return;
            }
            else
            {
                LogDebug(string.Format("获取预约暂停指令回应，{0}-{1}，result:{2}", (DevType.type)respPacket.DevType, respPacket.DevID, respPacket.Result));
            }

            // The reply is passed to SendNextCmd with the getReservePause type. If the returned
            // object is not a CmdGetReservePause, which includes null, no event is raised.
            var cmd = SendNextCmd((DevType.type)respPacket.DevType, respPacket.DevID, 
                CmdToSvr.CmdType.getReservePause, (uint)respPacket.Result);
            if (cmd is CmdGetReservePause)
            {
                SendMsgToParent(cmd, respPacket, NetEvent.type.getReservePause, respPacket.Result, 
                    ((CmdGetReservePause)cmd).Parent, respPacket.Proto);
            }
        }

        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        void SendGetDevInfo(DevType.type devType, ushort sDevID)
        {
            // Getting info, setting info and flushing all do nothing unless AllowFlushDf is true.
            if (!AllowFlushDf)
            {
                return;
            }
            var packetProto = new PacketProto((ushort)ProtoHeadDef.type.eProtocGetDevInfo, ProtocGetDevInfo.DefaultInstance);
            var protoBuilder = (ProtocGetDevInfo.Builder)packetProto.Proto.ToBuilder();
            protoBuilder.DevType = (int)devType;
            protoBuilder.DevID = sDevID;
            packetProto.Proto = protoBuilder.Build();
            LogDebug(string.Format("设备{0}-{1}发送获取设备信息", devType, sDevID));
            SendCmd(packetProto);
        }
        void OnRespGetDevInfo(List<byte> data)
        {
            var respPacket = new PacketProtoResp(0, null);
            respPacket.ParseProto += ProtocGetDevInfoResp.ParseFrom;
            if (respPacket.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取设备信息回应解包失败"));
                return;
            }
            var protoResp = (ProtocGetDevInfoResp)respPacket.Proto;
            // The remark is converted from UTF-8 before it is logged and reported, matching the
            // UTF-8 form SendSetDevInfo writes.
            string remark = Common.StrChg.Utf8ToUnicode(protoResp.Remark);
            LogDebug(string.Format("获取设备信息回应，{0}-{1}，result:{2}, remark:{3}", (DevType.type)respPacket.DevType, respPacket.DevID, respPacket.Result,
                remark));
            // The device ID lists are copied onto the device only when DevType.Is4SNormal is true.
            // This happens even if Result is a failure.
            var dev = LookForDev((DevType.type)respPacket.DevType, respPacket.DevID);
            if (dev != null)
            {
                if (DevType.Is4SNormal(dev.DevType))
                {
                    dev.ListWater = protoResp.WaterDevIDList.ToList();
                    dev.ListPressure = protoResp.PressureDevIDList.ToList();
                    dev.ListHeightGuage = protoResp.HeightGuageDevIDList.ToList();
                    dev.ListTempMode = protoResp.TempDevIDList.ToList();
                }
            }
            // The getDevInfo event, carrying the converted remark, is raised only on success.
            if (ResultSuccess(respPacket.Result))
            {
                SendMsgToParent(null, respPacket, NetEvent.type.getDevInfo, respPacket.Result, remark, 0);
            }
        }

        /// <summary>
        /// 设置设备信息
        /// </summary>
        public void SendSetDevInfo(DevType.type devType, ushort sDevID, string strRemark)
        {
            if (!AllowFlushDf)
            {
                return;
            }

            var packetProto = new PacketProto((ushort)ProtoHeadDef.type.eProtocSetDevInfo, ProtocSetDevInfo.DefaultInstance);
            var protoBuilder = (ProtocSetDevInfo.Builder)packetProto.Proto.ToBuilder();
            protoBuilder.DevType = (int)devType;
            protoBuilder.DevID = sDevID;
            // The remark is sent as UTF-8 and read back the same way in OnRespGetDevInfo.
            protoBuilder.Remark = Common.StrChg.UnicodeToUtf8Str(strRemark);
            packetProto.Proto = protoBuilder.Build();
            LogDebug(string.Format("设备{0}-{1}发送获取设备信息", devType, sDevID));
            SendCmd(packetProto);
        }
        void OnRespSetDevInfo(List<byte> data)
        {
            var respPacket = new PacketProtoResp(0, null);
            respPacket.ParseProto += ProtocSetDevInfoResp.ParseFrom;
            if (respPacket.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置设备信息回应解包失败"));
                return;
            }
            LogDebug(string.Format("设置设备信息回应，{0}-{1}，result:{2}", (DevType.type)respPacket.DevType, respPacket.DevID, respPacket.Result));

            // After a successful set, the device info is re-read, so OnRespGetDevInfo refreshes
            // the stored lists and reports the new remark.
            if (ResultSuccess(respPacket.Result))
            {
                SendGetDevInfo((DevType.type)respPacket.DevType, respPacket.DevID);
            }
        }

        /// <summary>
        /// DF保存
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        public void SendFlushDf(DevType.type devType, ushort sDevID)
        {
            if (!AllowFlushDf)
            {
                return;
            }

            // Only the device type and ID are sent; the reply is just logged by OnRespFlushDf.
            var packetProto = new PacketProto((ushort)ProtoHeadDef.type.eProtocFlushDf, ProtocFlushDf.DefaultInstance);
            var protoBuilder = (ProtocFlushDf.Builder)packetProto.Proto.ToBuilder();
            protoBuilder.DevType = (int)devType;
            protoBuilder.DevID = sDevID;
            packetProto.Proto = protoBuilder.Build();

            LogDebug(string.Format("设备{0}-{1}发送DF缓存数据分解保存", devType, sDevID));
            SendCmd(packetProto);
        }
        void OnRespFlushDf(List<byte> data)
        {
            var respPacket = new PacketProtoResp(0, null);
            respPacket.ParseProto += ProtocFlushDfResp.ParseFrom;
            if (respPacket.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("DF缓存数据分解保存回应解包失败"));
                return;
            }
            LogDebug(string.Format("DF缓存数据分解保存回应，{0}-{1}，result:{2}", (DevType.type)respPacket.DevType, respPacket.DevID,
                respPacket.Result));
        }

        /// <summary>
        /// 点灯命令
        /// </summary>
        /// <param name="listChl"></param>
        public void SendLight(List<Channel> listChl, bool bLight)
        {
            // Device groups whose DevType is at or above SSPDDZ_24_3_50 in enum order take the
            // protobuf path, and lower ones take the legacy packet. Plus devices are separated
            // later, inside SendLight82.
            foreach (var temp in SplitByDev(listChl))
            {
                if (temp[0].DevType >= DevType.type.SSPDDZ_24_3_50)
                {
                    SendLight82(temp, bLight);
                }
                else
                {
                    SendLight76(temp, bLight);
                }
            }
        }
        /// <summary>
        /// Legacy lighting sends one (UnitID, value) tuple per unit group. The value comes from
        /// GetLightChl with the last flag true.
        /// </summary>
        void SendLight76(List<Channel> listChl, bool bLight)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            var listUnit = SplitByUnit(listChl);

            PacketLight pktLight = new PacketLight();
            pktLight.DevType = (byte)listChl[0].DevType;
            pktLight.DevID = listChl[0].DevID;
            string strLog = string.Empty;
            foreach (var item in listUnit)
            {
                ulong lightChl = GetLightChl(item, bLight, true);
                pktLight.ListChls.Add(new Tuple<byte, ulong>(item[0].UnitID, lightChl));
                // Each unit's value is logged in hex. For example, unit 2 with value 0x5 adds
                // "2-0x5,". The trailing comma is trimmed before logging.
                strLog += string.Format("{0}-0x{1:X},", item[0].UnitID, lightChl);
            }
            LogHit(string.Format("发送点灯命令:{0},通道:{1}", bLight, strLog.TrimEnd(new char[] { ',' })));

            SendCmd(pktLight);
        }
        /// <summary>
        /// The legacy lighting reply is only logged and raises no event.
        /// </summary>
        void OnRespLight76(List<byte> data)
        {
            PacketLightResp respPkt = new PacketLightResp();
            if (respPkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("点灯回应解包失败"));
                return;
            }
            LogDebug(string.Format("点灯回应，{0}-{1}，result:{2}", (DevType.type)respPkt.DevType, respPkt.DevID, respPkt.Result));
        }

        void SendLight82(List<Channel> listChl, bool bLight)
        {
            if (listChl.Count <= 0)
            {
                return;
            }

            // Plus devices are checked here, after SendLight's split by device, and go to
            // SendLightPlus instead.
            if (DevType.IsPlus(listChl[0].DevType))
            {
                SendLightPlus(listChl, bLight);
                return;
            }

            var listUnit = SplitByUnit(listChl);
            var packetProto = new PacketProto((ushort)ProtoHeadDef.type.eProtocLighten81, ProtocLighten81.DefaultInstance);
            var protoBuilder = (ProtocLighten81.Builder)packetProto.Proto.ToBuilder();
            protoBuilder.DevType = (int)listChl[0].DevType;
            protoBuilder.DevID = listChl[0].DevID;
            string strLog = string.Empty;
            foreach (var item in listUnit)
            {
                // The last flag here is false, unlike the legacy path.
                ulong lightChl = GetLightChl(item, bLight, false);
                var lightBuilder = new LightenUnitChl.Builder();
                lightBuilder.UnitID = item[0].UnitID;
                lightBuilder.ChlID = lightChl;
                // ChlID holds the GetLightChl value in both cases. Lighten repeats that value when
                // lighting and is 0 when turning lights off.
                if (bLight)
                {
                    lightBuilder.Lighten = lightChl;
                }
                else
                {
                    lightBuilder.Lighten = 0;
                }
                protoBuilder.AddLightenInfo(lightBuilder.Build());
                strLog += string.Format("{0}-0x{1:X},", item[0].UnitID, lightChl);
            }
            LogHit(string.Format("发送扩展点灯命令:{0},通道:{1}", bLight, strLog.TrimEnd(new char[] { ',' })));
            // The built proto is stored back before sending, since the builder's changes do not
            // reach packetProto on their own.
            packetProto.Proto = protoBuilder.Build();
            SendCmd(packetProto);
        }
        /// <summary>
        /// The extended lighting reply is only logged.
        /// </summary>
        void OnRespLight82(List<byte> data)
        {
            var respPacket = new PacketProtoResp(0, null);
            respPacket.ParseProto += ProtocLighten81Resp.ParseFrom;
            if (respPacket.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("扩展点灯回应解包失败"));
                return;
            }
            LogDebug(string.Format("扩展点灯回应，{0}-{1}，result:{2}", (DevType.type)respPacket.DevType, respPacket.DevID, respPacket.Result));
        }
    }
}
