/*
 * Turns device packets into updates of the client's cached channel and device state, and drives
 * the multi-step start-test exchange with a device. OnPlusCmdRt decodes a real-time packet and
 * writes voltage, current, capacity, step and pause data into the cached channels. It also updates
 * auxiliary and virtual auxiliary channels, fan and system status, then raises events to the
 * parent. SendStart85Chlid builds a CmdStart85 and stores it with SaveCmd. Each OnPlusResp*
 * handler decodes one reply, calls SendNextCmd to advance the device's queued commands, and
 * reports a failure event or, after the start confirmation, a success event.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;
using Network;
using Common;
using BTSPLUS;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Handles one packet in four phases: decode; update each reported channel and its
        /// auxiliaries; update device-wide fan and system status; raise events. If decoding fails,
        /// the method returns before any cached state changes.
        /// </summary>
        private void OnPlusCmdRt(List<byte> data)
        {
            var packet = new PacketPlus((ushort)PacketType.RT, null);
            // The parser is attached before Decode, so the decoded body is available afterwards as
            // packet.Proto and can be cast to TPacketRtData.
            packet.ParseProto += TPacketRtData.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("RT数据解包失败"));
                return;
            }

            var proto = packet.Proto as TPacketRtData;
            var timeNow = DateTime.Now;
            var listAblePrtChl = new List<Common.Channel>();
            var listRtChl = new List<Common.Channel>();
            var listAuxChl = new List<AuxChl>();

            var devType = (DevType.type)packet.DevType;

            foreach (var rt in proto.RtDataList)
            {
                // The unit ID is always 0 here. A channel number with no cached channel is skipped
                // together with all of its auxiliary, DBC and SMBus data.
                var chl = LookForChl(devType, packet.DevID, 0, (int)rt.ChNo);
                if (chl == null)
                {
                    LogFile.LogDebug(string.Format("找不到通道:{0}", rt.ChNo));
                    continue;
                }

                if (rt.HasMainRt)
                {
                    var mainRt = rt.MainRt;
                    // The check receives the new status and log info before WorkType and PrtCode
                    // are overwritten below. Channels for which it returns true are collected for
                    // the PrtChanged event.
                    if (CheckChlPrtected(chl, (uint)mainRt.ChStatus, mainRt.LogInfo))
                    {
                        listAblePrtChl.Add(chl);
                    }

                    chl.Cycle = mainRt.CycleNo;
                    // The first entry of the step list is taken as the step ID. An empty list
                    // gives StepID 0, and SubStepID becomes an empty array.
                    if (mainRt.StepNoList.Count > 0)
                    {
                        chl.StepID = mainRt.StepNoList[0];
                    }
                    else
                    {
                        chl.StepID = 0;
                    }
                    chl.SubStepID = mainRt.StepNoList.ToArray();
                    chl.StepType = (Common.StepType.type)mainRt.StepType;
                    chl.WorkType = (uint)mainRt.ChStatus;

                    chl.TestTime = mainRt.StepRunTime;
                    // Raw protocol values are converted to base units by unit index, so every
                    // cached electrical value is stored in the same units.
                    chl.Volt = SystemUnit.ToBaseValue(mainRt.Voltage, Unit.UnitIndex.VOLT);
                    chl.Curr = SystemUnit.ToBaseValue(mainRt.Current, Unit.UnitIndex.CURR);
                    chl.CCap = SystemUnit.ToBaseValue(mainRt.ChgCap, Unit.UnitIndex.CAP);
                    chl.DCap = SystemUnit.ToBaseValue(mainRt.DchgCap, Unit.UnitIndex.CAP);
                    chl.CEng = SystemUnit.ToBaseValue(mainRt.ChgEnergy, Unit.UnitIndex.EGY);
                    chl.DEng = SystemUnit.ToBaseValue(mainRt.DchgEEnergy, Unit.UnitIndex.EGY);
                    chl.CurrStepRange = (int)mainRt.CurRange;

                    chl.PrtCode = mainRt.LogInfo;
                    chl.PrtValue = mainRt.LogValueList.ToArray();
                    chl.TotalTime = (uint)mainRt.TotolRunTime;
                    chl.ReservePauseStep = mainRt.ReserveStepNo;
                    chl.ReservePauseCycle = mainRt.ReserveCycle;

                    // The protocol's None reserve type is mapped to the zero member of
                    // ReversePauseType. Any other raw value is copied unchanged.
                    if (mainRt.ReserveType == (uint)REVERSE_TYPE.None)
                    {
                        chl.ReservePauseType = (uint)Common.ReversePauseType.type.zero;
                    }
                    else
                    {
                        chl.ReservePauseType = mainRt.ReserveType;
                    }
                    chl.ReservePauseTime = (uint)mainRt.ReserveTime;
                    chl.ReservePauseTimeOut = (uint)mainRt.ReserveTimeOut;
                    chl.VoiceLightState = mainRt.VoiceLightState;
                    // Any nonzero flag value counts as true.
                    chl.ForbidResume = mainRt.ForbidResume != 0;
                    chl.IsCaling = mainRt.IsCali != 0;

                    // These two fields are optional in the message. When absent, the channel keeps
                    // its previous TotalCap and TotalEng.
                    if (mainRt.HasTotalCap)
                    {
                        chl.TotalCap = SystemUnit.ToBaseValue(mainRt.TotalCap, Unit.UnitIndex.CAP);
                    }
                    if (mainRt.HasTotalEng)
                    {
                        chl.TotalEng = SystemUnit.ToBaseValue(mainRt.TotalEng, Unit.UnitIndex.EGY);
                    }

                    // Only channels that carried main data are reported in RecRtData and get curve
                    // points. All of them use the single timeNow taken before the loop, so every
                    // point from one packet has the same timestamp.
                    listRtChl.Add(chl);
                    AddCurveData(chl, timeNow);
                }
                
                foreach (var auxRt in rt.AuxRtList)
                {
                    // The aux channel type is an offset from the AUX member of the enum: DataType
                    // 0 gives AUX, and DataType 2 gives the member two places after AUX.
                    var type = (ChlType.type)(auxRt.DataType + (int)ChlType.type.AUX);
                    var aux = LookForAuxChl(devType, packet.DevID, 0, (int)rt.ChNo, (int)auxRt.AuxChNo, type, auxRt.TypeID);

                    // A known aux channel only has its value refreshed. An unknown one is created
                    // only when its type lies after AUX_DBC in enum order; otherwise it is
                    // ignored.
                    if (aux != null)
                    {
                        aux.Value = auxRt.Value;
                    }
                    //新增辅助通道（插板分压）
                    else if (type > ChlType.type.AUX_DBC)
                    {
                        aux = new AuxChl();
                        aux.DevType = devType;
                        aux.DevID = packet.DevID;
                        aux.UnitID = 0;
                        aux.ChlID = (int)rt.ChNo;
                        aux.AuxID = (int)auxRt.AuxChNo;
                        aux.RealChlID = (int)auxRt.AuxChNo;
                        aux.ChlType = type;
                        aux.TypeID = auxRt.TypeID;
                        aux.Value = auxRt.Value;

                        // PlusAuxMap is the new channel's 1-based position among this channel's
                        // aux channels of the same type. With two already present, the new one
                        // gets 3.
                        var table = chl.ListAuxChl.Where(a => a.ChlType == type);
                        aux.PlusAuxMap = table.Count() + 1;

                        UInt32 uid = ValueValidate.MakeDevUid(packet.DevType, (int)packet.DevID);
                        UInt32 cid = ValueValidate.MakeUnitChl(0, rt.ChNo);
                        // The dictionary indexers throw if the device UID or unit-channel key is
                        // missing from _dicChls.
                        _dicChls[uid][cid].ListAuxChl.Add(aux);

                        // The key joins aux ID, type name and type ID, for example "3-<type>-5".
                        // Assigning through the indexer replaces any entry with the same key,
                        // while the Add above always appends.
                        string key = string.Format("{0}-{1}-{2}", aux.AuxID, aux.ChlType, aux.TypeID);
                        _dicChls[uid][cid].DicAuxChlPlus[key] = aux;
                    }
                }

                foreach (var auxRt in rt.DbcRtList)
                {
                    // Device ID is narrowed to a byte, and packet.UnitID is used here instead of
                    // the 0 used above. The whole byte buffer replaces ListData, and virtual
                    // channels that are not found are ignored.
                    VirtualAuxChl aux = LookForVirtualAuxChl(devType, (byte)packet.DevID, packet.UnitID, (int)rt.ChNo, (int)auxRt.AuxChlNo);
                    if (aux != null)
                    {
                        aux.ListData = auxRt.DbcBuf.ToList();
                    }
                }

                foreach (var auxRt in rt.SmbusRtList)
                {
                    VirtualAuxChl aux = LookForVirtualAuxChl(devType, (byte)packet.DevID, packet.UnitID, (int)rt.ChNo, (int)auxRt.AuxChlNo);
                    if (aux != null)
                    {
                        aux.ListData = auxRt.DbcBuf.ToList();
                    }
                }
            }

            
            // Set when any fan reports status 2 that is new compared with the stored array. This
            // covers a null or shorter stored array, or a different value at that index. With
            // stored [1,2] and new [2,2], only index 0 sets the flag.
            var isPanException = false;
            var dev = LookForDev((Common.DevType.type)packet.DevType, packet.DevID);
            if (dev != null)
            {
                if (proto.WholeMachineRt != null)
                {
                    for(int j=0;j< proto.WholeMachineRt.FanStatusList.Count;j++)
                    {

                        if (proto.WholeMachineRt.FanStatusList[j] == 2)
                        {
                            if (dev.PlcWholeStatus.PanStatuss == null ||
                                dev.PlcWholeStatus.PanStatuss.Count() <= j ||
                                dev.PlcWholeStatus.PanStatuss[j] != proto.WholeMachineRt.FanStatusList[j])
                                isPanException = true;
                        }
                    }

                    // The stored arrays are replaced only after the comparison loop, so the loop
                    // always compares against the previous packet's state.
                    dev.PlcWholeStatus.PanStatuss = proto.WholeMachineRt.FanStatusList.ToArray();
                    dev.PlcWholeStatus.PlcBlowerStatus = proto.WholeMachineRt.DraughtFanList.ToArray();
                }
            }

            // The disk list is rebuilt from scratch each time rather than merged. RefreshZwjStatus
            // is sent before RecRtData.
            if (dev != null && proto.HasZwjSysInfo)
            {
                dev.ZwjStatuss.CpuInfoo.Rate = proto.ZwjSysInfo.CupRate;
                dev.ZwjStatuss.MemoryInfoo.Total = proto.ZwjSysInfo.TotalMemory;
                dev.ZwjStatuss.MemoryInfoo.Used = proto.ZwjSysInfo.UsedMemory;

                List<ZwjStatus.DiskInfo> listDiskInfo = new List<ZwjStatus.DiskInfo>();
                for (int j = 0; j < proto.ZwjSysInfo.DiskInfoList.Count; j++)
                {
                    ZwjStatus.DiskInfo diskInfo = new ZwjStatus.DiskInfo();
                    diskInfo.Total = proto.ZwjSysInfo.DiskInfoList[j].TotalDisk;
                    diskInfo.Used = proto.ZwjSysInfo.DiskInfoList[j].UsedDisk;
                    listDiskInfo.Add(diskInfo);
                }

                dev.ZwjStatuss.ListDiskInfo = listDiskInfo;
                base.SendMsgToParent(null, packet, NetEvent.type.RefreshZwjStatus);
            }

            // RecRtData is raised for every decoded packet, even when no channel was matched.
            base.SendMsgToParent(null, packet, NetEvent.type.RecRtData, listRtChl, listAuxChl);
            if (listAblePrtChl.Count > 0)
            {
                // Raised only when at least one channel passed the protection check.
                base.SendMsgToParent(null, packet, NetEvent.type.PrtChanged, listAblePrtChl);
            }

            if (isPanException)
            {
                //plc 异常
                base.SendMsgToParent(null, packet, NetEvent.type.PanException, (int)0);
            }

        }

        /// <summary>
        /// Delegates the whole start to PretreatmentStartChl. listChl must not be empty, because
        /// the device type is read from its first element.
        /// </summary>
        private void SendStart85(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, List<StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            PretreatmentStartChl(listChl[0].DevType, listChl, step, listBarcode, stepList, parent, bIsBusIndexMap);
        }

        /// <summary>
        /// Builds one start command for the device of the first channel, so every channel in
        /// listChl is treated as belonging to that device. The command is not sent here; it is
        /// stored with SaveCmd after SetCmds.
        /// </summary>
        private void SendStart85Chlid(List<Channel> listChl, Step step, List<BarcodeDefine> listBarcode, List<StepDefine> stepList = null, object parent = null, StepStartXmlInfo xmlInfo = null)
        {
            var cmd = new CmdStart85(this, (byte)listChl[0].DevType, listChl[0].DevID);
            // When global protection is not allowed, the caller's step object itself loses its
            // GlobalPrt before it is attached to the command.
            if(!AllowGlobalPrtPlus)
            {
                step.GlobalPrt = null;
            }
            cmd.Step = step;
            cmd.XmlInfo = xmlInfo;
            cmd.Parent = parent;
            cmd.ListBarcode = listBarcode;
            cmd.sysConfig = this.sysConfig;
            var dic = new Dictionary<int, string>();

            // If two barcode entries share a channel ID, the later one wins.
            foreach (var item in listBarcode)
            {
                dic[item.ChlID] = item.Barcode;
            }

            var subStart = TStartChlStep.CreateBuilder();
            // The step GUID is sent as the 16 bytes returned by Guid.ToByteArray.
            subStart.StepGuid = Google.ProtocolBuffers.ByteString.CopyFrom(step.GUID.ToByteArray());

            foreach (var chl in listChl)
            {
                // Channels whose work type does not allow a start, and channels being calibrated,
                // are left out of the message. If all are skipped, the entry is still added with
                // no channels.
                if (!WorkType.AllowStart(chl.WorkTypee)) continue;
                if (chl.IsCaling)
                    continue;

                var ss = TStartChl.CreateBuilder();
                ss.ChNo = (uint)chl.ChlID;
                if (dic.ContainsKey(chl.ChlID))
                {
                    // Barcodes are sent as UTF-8 bytes. Channels without a barcode entry are sent
                    // with only their channel number.
                    ss.Barcode = Google.ProtocolBuffers.ByteString.CopyFrom(StrChg.UnicodeToUtf8(dic[chl.ChlID]));
                }

                subStart.ChsList.Add(ss.Build());
            }

            // Protobuf messages are immutable, so the existing StartInfo is copied to a builder,
            // extended with this channel-and-step entry, and rebuilt.
            var builder = cmd.StartInfo.ToBuilder();
            builder.ChAndStepList.Add(subStart.Build());
            cmd.StartInfo = builder.Build();

            cmd.SetCmds();
            LogHit(string.Format("发送启动测试命令，{0}-{1}, 起始工步号:{2},GUID:{3}", listChl[0].DevType, listChl[0].DevID, step.StartStepID, StrChg.BufToStr16(cmd.Guid, false)));
            SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
        }

        /// <summary>
        /// Reply to the start-channel-info command. It may record whether the step already exists,
        /// then advances the device's command queue and reports failure if the result is not a
        /// success.
        /// </summary>
        private void OnPlusRespStartInfo(List<byte> data)
        {
            var packet = new PacketPlusResp((ushort)PacketType.PLUS3, null);
            packet.ParseProto += TRespStartInfo.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动通道信息解包失败"));
                return;
            }

            // The command types passed to SendNextCmd. This reply and the start and confirm
            // replies pass only SendStart and StartConfirm; the remark, step and DBC replies also
            // pass SendStep and CmdUpgradeMovePlus.
            var list = new List<CmdToSvr.CmdType>
                {
                    CmdToSvr.CmdType.SendStart,
                    CmdToSvr.CmdType.StartConfirm,
                };

            CmdToSvr cmd = GetLastCmd((DevType.type)packet.DevType, packet.DevID);
            // The flag is only considered when the last stored command is a CmdStart85 and the
            // packet carries sub-flag FLAG_24. The body is parsed again from ProtoBuf rather than
            // taken from packet.Proto.
            if ((cmd is CmdStart85) && packet.SubFlagg == PacketPlus.SubFlag.FLAG_24)
            {
                var proto = TRespStartInfo.ParseFrom(packet.ProtoBuf);
                var cmdStart = cmd as CmdStart85;
                // Only the first entry of ChAndStepList is checked, and only on a successful
                // result.
                if (ResultSuccess(packet.ResultEx) && proto.ChAndStepList.Count > 0
                    && proto.ChAndStepList[0].IsExist != 0)
                {
                    cmdStart.IsStepExistInZwj = true;
                }
            }


            // SendNextCmd runs before the result check, so the queue advances on both success and
            // failure. The returned command, which may be null, supplies the channels, step and
            // parent for the failure event.
            var next = SendNextCmd((DevType.type)packet.DevType, packet.DevID, list, packet.ResultEx);

            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动通道信息回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                base.SendMsgToParent(next, packet, NetEvent.type.failedSendChlInfo, packet.ResultEx, GetStartChl(next), GetStartStep(next), GetStartParent(next));
                return;
            }
        }

        /// <summary>
        /// Reply to the start remark info. Its only work is advancing the command queue and raising
        /// failedSendChlInfo on failure.
        /// </summary>
        private void OnPlusRespSendStartRemarkInfo(List<byte> data)
        {
            var packet = new PacketPlusResp((ushort)PacketType.PLUS3, null);
            packet.ParseProto += TRespRemarkInfo.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动备注信息解包失败"));
                return;
            }

            var list = new List<CmdToSvr.CmdType>
                {
                    CmdToSvr.CmdType.SendStart,
                    CmdToSvr.CmdType.StartConfirm,
                    CmdToSvr.CmdType.SendStep,
                    CmdToSvr.CmdType.CmdUpgradeMovePlus,
                };

            var next = SendNextCmd((DevType.type)packet.DevType, packet.DevID, list, packet.ResultEx);

            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动备注信息回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                base.SendMsgToParent(next, packet, NetEvent.type.failedSendChlInfo, packet.ResultEx, GetStartChl(next), GetStartStep(next), GetStartParent(next));
                return;
            }
        }

        /// <summary>
        /// Reply to a step download. A failure raises failedSendStep and, when the next command is
        /// a channel move, failedUpgradeMove as well.
        /// </summary>
        private void OnPlusRespSendStep(List<byte> data)
        {
            var packet = new PacketPlusResp((ushort)PacketType.PLUS3, null);
            packet.ParseProto += TRespStepData.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步信息解包失败"));
                return;
            }

            var list = new List<CmdToSvr.CmdType>
                {
                    CmdToSvr.CmdType.SendStart,
                    CmdToSvr.CmdType.StartConfirm,
                    CmdToSvr.CmdType.SendStep,
                    CmdToSvr.CmdType.CmdUpgradeMovePlus,
                };

            var next = SendNextCmd((DevType.type)packet.DevType, packet.DevID, list, packet.ResultEx);
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送工步信息回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                base.SendMsgToParent(next, packet, NetEvent.type.failedSendStep, packet.ResultEx, GetStartChl(next), GetStartStep(next), GetStartParent(next));

                // The casts rely on CurrCmdType; the event carries the move target's channel ID
                // and the ChlIndex of the move command.
                if (next != null && next.CurrCmdType == CmdToSvr.CmdType.CmdUpgradeMovePlus)
                {
                    base.SendMsgToParent(next, packet, NetEvent.type.failedUpgradeMove, packet.ResultEx, (ulong)(((CmdUpgradeMovePlus)next).MoveToChl).ChlID, ((CmdUpgradeMovePlus)next).ChlIndex);
                }
                return;
            }
        }

        /// <summary>
        /// Same flow as the step reply, applied to the step DBC download reply. It reports a
        /// failure with the same failedSendStep and failedUpgradeMove events.
        /// </summary>
        private void OnPlusRespSetStepDBC(List<byte> data)
        {
            var packet = new PacketPlusResp((ushort)PacketType.PLUS3, null);
            packet.ParseProto += TRespSetStepDBC.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步DBC解包失败"));
                return;
            }

            var list = new List<CmdToSvr.CmdType>
                {
                    CmdToSvr.CmdType.SendStart,
                    CmdToSvr.CmdType.StartConfirm,
                    CmdToSvr.CmdType.SendStep,
                    CmdToSvr.CmdType.CmdUpgradeMovePlus,
                };

            var next = SendNextCmd((DevType.type)packet.DevType, packet.DevID, list, packet.ResultEx);
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送工步DBC回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                base.SendMsgToParent(next, packet, NetEvent.type.failedSendStep, packet.ResultEx, GetStartChl(next), GetStartStep(next), GetStartParent(next));

                if (next != null && next.CurrCmdType == CmdToSvr.CmdType.CmdUpgradeMovePlus)
                {
                    base.SendMsgToParent(next, packet, NetEvent.type.failedUpgradeMove, packet.ResultEx, (ulong)(((CmdUpgradeMovePlus)next).MoveToChl).ChlID, ((CmdUpgradeMovePlus)next).ChlIndex);
                }
                return;
            }
        }

        /// <summary>
        /// Reply to the start command. On success with a CmdStart85 pending, it stores the returned
        /// test ID and clears each started channel's barcodes, remark and test ID. If anything was
        /// cleared, it saves the device's barcodes to the temp file. This happens before the queue
        /// advances.
        /// </summary>
        private void OnPlusRespSendStart(List<byte> data)
        {
            var packet = new PacketPlusResp((ushort)PacketType.PLUS3, null);
            packet.ParseProto += TRespStart.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动信息解包失败"));
                return;
            }

            var cmd = GetLastCmd((DevType.type)packet.DevType, packet.DevID);
            if (cmd is CmdStart85)
            {
                var proto = packet.Proto as TRespStart;
                var cmdStart = cmd as CmdStart85;
                if (ResultSuccess(packet.ResultEx))
                {
                    // Set only when at least one started channel had non-blank text, so the temp
                    // file is rewritten only when its content changes.
                    bool empty = false;
                    cmdStart.ConfirmTestID = proto.TestId;
                    foreach (var chl in GetStartChl(cmdStart))
                    {
                        var findChl = LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);

                        if (findChl != null)
                        {
                            //清空条码
                            if (!string.IsNullOrWhiteSpace(findChl.Barcode)
                                || !string.IsNullOrWhiteSpace(findChl.StartRemark)
                                || !string.IsNullOrWhiteSpace(findChl.BdmsBarcode))
                            {
                                empty = true;
                            }
                            findChl.Barcode = string.Empty;
                            findChl.StartRemark = string.Empty;
                            findChl.BdmsBarcode = string.Empty;
                            findChl.TestID = 0;
                        }
                    }

                    //立即保存清空的条码
                    if (empty)
                    {
                        // All cached channels of the device are written, not only the started
                        // ones, so the file holds the full current barcode set.
                        var list = LookForChls((DevType.type)packet.DevType, packet.DevID);
                        var barcodes = new List<BarcodeDefine>();

                        for (int i = 0; i < list.Count; i++)
                        {
                            BarcodeDefine item = new BarcodeDefine();
                            item.DevType = packet.DevType;
                            item.DevID = packet.DevID;
                            item.UnitID = list[i].UnitID;
                            // The channel ID is narrowed to a byte, so an ID of 256 is saved as 0.
                            item.ChlID = (byte)list[i].ChlID;
                            item.Barcode = list[i].Barcode;
                            barcodes.Add(item);
                        }
                        BarcodeFile.SaveTempBarcode(SvrIP, barcodes);
                    }
                }
            }

            var listCmd = new List<CmdToSvr.CmdType>
                {
                    CmdToSvr.CmdType.SendStart,
                    CmdToSvr.CmdType.StartConfirm,
                };

            var next = SendNextCmd((DevType.type)packet.DevType, packet.DevID, listCmd, packet.ResultEx);

            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动信息回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                base.SendMsgToParent(next, packet, NetEvent.type.failedSendStart, packet.ResultEx, GetStartChl(next), GetStartStep(next), GetStartParent(next));
                return;
            }
        }

        /// <summary>
        /// Final reply of the start exchange. On success it records the test ID for every started
        /// channel in the XML info, writes that info to the database, initializes virtual aux
        /// channels and raises successSendStart.
        /// </summary>
        private void OnPlusRespStartConfirm(List<byte> data)
        {
            var packet = new PacketPlusResp((ushort)PacketType.PLUS3, null);
            packet.ParseProto += TRespStartConfirm.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动确认解包失败"));
                return;
            }

            var list = new List<CmdToSvr.CmdType>
                {
                    CmdToSvr.CmdType.SendStart,
                    CmdToSvr.CmdType.StartConfirm,
                };

            var next = SendNextCmd((DevType.type)packet.DevType, packet.DevID, list, packet.ResultEx);

            // The body is read after SendNextCmd, and its TestId is used only on the success path.
            var proto = packet.Proto as TRespStartConfirm;
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动确认回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                base.SendMsgToParent(next, packet, NetEvent.type.failedStartConfirm, packet.ResultEx, GetStartChl(next), GetStartStep(next), GetStartParent(next));
                return;
            }

            var xmlInfo = GetStepStartXmlInfo(next);
            var listChl = GetStartChl(next);
            if (xmlInfo != null)
            {
                // Each tuple holds device UID, unit ID, channel ID and test ID. All channels in
                // one start share the same test ID.
                xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                if (listChl != null)
                {
                    foreach (var chl in listChl)
                    {
                        xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(Common.ValueValidate.MakeDevUid(packet.DevType, (int)packet.DevID), packet.UnitID, chl.ChlID, proto.TestId));
                    }
                }
              
                // The device's external adapter configuration is read from the database and saved
                // together with the adapter map captured at start time.
                var xmlAdapterStr = MySql.GetZwjExternalAdapterConfigXmlStr(SvrIP, packet.DevType, (int)packet.DevID);

                var startAdapterMapStr = xmlInfo.AdapterMapXmlInfo;


                MySql.UpdateXmlInfo(xmlInfo, xmlAdapterStr, startAdapterMapStr, SvrIP, packet.DevType, packet.DevID, packet.UnitID);
            }

            // Runs after every successful confirmation, even when no XML info was attached to the
            // command.
            InitListChlVirtualAux(listChl, true);
            SendMsgToParent(next, packet, NetEvent.type.successSendStart, proto.TestId, listChl, GetStartStep(next), GetStartParent(next), xmlInfo);
        }
    }
}
