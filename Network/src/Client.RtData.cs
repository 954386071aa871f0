/*
 * Decodes responses and real-time data packets from lower-level devices into the shared Channel
 * and AuxChl objects, and builds two outgoing adapter messages. Each OnRespRtData handler decodes
 * its packet variant and splits rows by AuxChlID. It finds the cached object through LookForChl or
 * LookForAuxChl, copies the packet fields onto it, and passes the updated objects to the parent as
 * one RecRtData event. The 79 and 80 handlers also stamp every channel in a packet with one
 * receive time and append to its rolling curve buffer, which AddCurveData trims to RtCurveTime
 * seconds. The 80 handler also checks for protection changes before it overwrites channel state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetworkBase;
using Common;
using BTSCS;
using Google.ProtocolBuffers;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        ////响应中位机获取链接转换器的配置回复
        private void OnRespGetZwjAdapter(List<byte> data)
        {
            // 定义并解析
            BTSPLUS.PacketPlusResp msg = new BTSPLUS.PacketPlusResp();
            // The parse delegate must be attached before Decode so that the payload is parsed as
            // TRespGetAdapterConfig; msg.Proto below relies on that.
            msg.ParseProto += new BTSPLUS.PacketPlusResp.DelegateParse(BTSPLUS.TRespGetAdapterConfig.ParseFrom);
            // A negative return means the frame could not be decoded. The parent then gets
            // GetZwjAdapterFail with no payload, so it is never left waiting for an answer.
            int ret = msg.Decode(data.ToArray());
            if (ret < 0)
            {
                string strLog = string.Format("客户端启动前向中位机获取链接转换器的配置回应解包失败");
                LogErr(strLog);
                SendMsgToParent(null, msg, NetEvent.type.GetZwjAdapterFail, null, null);
                return;
            }
            // Reached only after a successful decode, so Proto holds the TRespGetAdapterConfig
            // produced by the delegate above.
            BTSPLUS.TRespGetAdapterConfig adapter = (BTSPLUS.TRespGetAdapterConfig)msg.Proto;

            // Even a decodable reply can carry a failing result code; that case is handled in the
            // else branch with the same fail event.
            if (ResultSuccess(msg.Result))
            {
                // 接口成功
                List<byte> bytes = new List<byte>();
                // When the reply has no Guid field, bytes stays empty and the length check below
                // sends it down the failure path with a logged length of 0.
                if (adapter.HasGuid)
                {
                    bytes = ByteString.Unsafe.GetBuffer(adapter.Guid).ToList();
                }
                // The Guid(byte[]) constructor needs exactly 16 bytes. Any other length, for
                // example 0 when the field is absent, is reported as a failure instead of being
                // converted.
                if (bytes.Count == 16)
                {
                    string strGuid = new Guid(bytes.ToArray()).ToString();
                    string strLog = string.Format("客户端启动前向中位机获取链接转换器的配置回应，{0}-{1}-{2},result:{3},guid:{4}", (Common.DevType.type)msg.DevType, msg.DevID, msg.UnitID, msg.Result, strGuid);
                    LogHit(strLog);
                    // On success the parent receives the guid in its standard hyphenated string
                    // form as the extra argument.
                    SendMsgToParent(null, msg, NetEvent.type.GetZwjAdapterSuccess, strGuid, null);
                }
                else
                {
                    string strLog = string.Format("客户端启动前向中位机获取链接转换器的配置回应，{0}-{1}-{2},result:{3},guid长度:{4}", (Common.DevType.type)msg.DevType, msg.DevID, msg.UnitID, msg.Result, bytes.Count);
                    LogHit(strLog);
                    // A wrong guid length counts as a failed configuration fetch, even though the
                    // result code reported success.
                    SendMsgToParent(null, msg, NetEvent.type.GetZwjAdapterFail, null, null);
                }
            }
            else
            {
                // 接口失败
                string strLog = string.Format("客户端启动前向中位机获取链接转换器的配置回应解包失败{0}-{1}回应:{2}", (Common.DevType.type)msg.DevType, msg.DevID, msg.Result);
                // Failing result codes are logged at debug level only, while decode failures above
                // use LogErr.
                LogDebug(strLog);
                SendMsgToParent(null, msg, NetEvent.type.GetZwjAdapterFail, null, null);
            }
        }

        ////发送至下位机Plus新协议，转换器界面的Json配置，此协议只用于转换器，普通电脑软件接口写错，插座界面不同
        private void SendSendAllPlcConfigJsonPlus(byte devType, UInt16 devID, string strJson)
        {
            // The command is built here and handed to SaveCmd, keyed by device type and ID, rather
            // than sent directly with SendCmd.
            CmdSendAllPlcConfigJsonPlus cmd = new CmdSendAllPlcConfigJsonPlus(this, devType, devID, strJson);
            SaveCmd((Common.DevType.type)devType, devID, cmd);
        }

        //发送至下位机Plus新协议，转换器映射
        public void SendAdapterMapPlus(byte btDevType, UInt16 sDevID, List<AdapterMapItem> listMap)
        {
            // 转换器上发映射只对转换器有效
            if (!DevType.IsPlus(btDevType))
            {
                // Device types that are not Plus return silently, with no log and nothing sent.
                return;
            }

            // 定义
            BTSPLUS.PacketPlus msgMap = new BTSPLUS.PacketPlus((UInt16)538, BTSPLUS.TPacketThermostat.DefaultInstance);
            // The packet starts with the default thermostat proto; the edited builder only takes
            // effect once it is written back into msgMap.Proto at the end.
            BTSPLUS.TPacketThermostat.Builder builder = ((BTSPLUS.TPacketThermostat)msgMap.Proto).ToBuilder();
            // 设置基本信息
            msgMap.DevType = btDevType;
            msgMap.DevID = sDevID;
            // The device type of the packet header comes from the caller, while the proto body
            // carries the fixed values set here.
            builder.DevType = 5U;
            builder.Operation = 1U;

            // Each map item becomes one TExternalDevMapInfo entry. An empty listMap still sends a
            // packet, just with no mapping entries.
            foreach (AdapterMapItem item in listMap)
            {
                BTSPLUS.TExternalDevMapInfo.Builder builderMap = BTSPLUS.TExternalDevMapInfo.CreateBuilder();
                // 外部通讯设备类型 
                builderMap.DevType = 5U;
                // 外部通讯设备辅助通道ID
                builderMap.VirtualAuxId = 10001U;
                // 外部通讯设备辅助通道ID 对应 绑定MCU通道号
                builderMap.Chl = (uint)item.ChlID;

                // AdapterRtDf derives from the item the PLC indexes and, for each PLC, its level
                // and global signal indexes.
                AdapterRtDf df = new AdapterRtDf(10001U, item);
                List<Int32> listMcu = df.GetAllPlcIndex();
                // Produces one TExternalDevPlcInfo per PLC index, in the order GetAllPlcIndex
                // returns them.
                for (int iMcuCount = listMcu.Count, iMcu = 0; iMcu < iMcuCount; iMcu++)
                {
                    BTSPLUS.TExternalDevPlcInfo.Builder builderMcu = BTSPLUS.TExternalDevPlcInfo.CreateBuilder();
                    builderMcu.Index = (UInt32)listMcu[iMcu];

                    foreach (Int32 level in df.GetAllLevelIndex(listMcu[iMcu]))
                    {
                        // Levels are sent shifted down by one, with anything not above zero
                        // clamped to 0. Level 3 becomes 2, and both 1 and 0 become 0.
                        if (level > 0)
                        {
                            builderMcu.LevelList.Add((UInt32)(level - 1));
                        }
                        else
                        {
                            builderMcu.LevelList.Add(0);
                        }
                    }

                    // Global signal indexes are sent unchanged, cast to unsigned.
                    foreach (Int32 gloSig in df.GetAllSignalGloIndex(listMcu[iMcu]))
                    {
                        builderMcu.SignalList.Add((UInt32)gloSig);
                    }

                    // 包含的插座下位机信号指示灯信息
                    builderMap.PlcInfoList.Add(builderMcu.Build());
                }

                // Builders have to be built before they are added to repeated fields. Each map
                // entry is complete only after all of its PLC infos were added above.
                builder.ExternalDevMapInfoList.Add(builderMap.Build());
            }
            // Without this assignment the packet would still carry the empty default proto it was
            // created with.
            msgMap.Proto = builder.Build();

            string strLog = string.Format("{0}-{1}发送外部设备转换器映射", btDevType, sDevID);
            LogHit(strLog);
            // Sent directly, unlike the JSON config command, which is stored with SaveCmd.
            SendCmd(msgMap);
        }

        private void OnRespRtData70(List<byte> data)
        {
            PacketRtData70 msg = new PacketRtData70();
            // Decode failures in the real-time handlers are only logged; the parent gets no event
            // for that packet.
            int ret = msg.Decode(data.ToArray());
            if (ret < 0)
            {
                string strLog = string.Format("BTS70实时数据解包失败");
                LogErr(strLog);
                return;
            }

            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();

            Common.DevType.type devType = (Common.DevType.type)msg.DevType;
            foreach (PacketRtData70.RtData data2 in msg.ListRtData)
            {
                // AuxChlID 0 marks a main-channel row. Any other value is an auxiliary row under
                // the channel ChlID.
                if (data2.AuxChlID == 0)
                {
                    // Rows whose channel is not in the local cache are dropped without notice, so
                    // they appear in neither list.
                    Channel ch = LookForChl(devType, msg.DevID, msg.UnitID, data2.ChlID);
                    if (ch != null)
                    {
                        ch.Cycle = data2.Cycle;
                        ch.StepID = (uint)data2.StepID;
                        ch.StepType = (StepType.type)data2.StepType;
                        ch.WorkType = data2.WorkType;
                        ch.TestTime = data2.TestTime;
                        ch.Volt = data2.Volt;
                        ch.Curr = data2.Curr;
                        ch.IR = data2.IR;
                        ch.Temp = data2.Temp;
                        // This packet variant has a single capacity value, so CCap and DCap are
                        // both set to it.
                        ch.CCap = data2.Cap;
                        ch.DCap = data2.Cap;
                        ch.CurrStepRange = (float)data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        // The list holds references to the cached channel objects, which are
                        // updated in place, not snapshots of them.
                        listChl.Add(ch);
                    }
                }
                else
                {
                    // Auxiliary rows are looked up by both the parent channel ID and the auxiliary
                    // ID.
                    AuxChl ch = LookForAuxChl(devType, msg.DevID, msg.UnitID, data2.ChlID, data2.AuxChlID);
                    if (ch != null)
                    {
                        ch.DataFlag = data2.DataFlag;
                        ch.Volt = data2.Volt;
                        ch.Curr = data2.Curr;
                        ch.Temp = data2.Temp;
                        ch.CurrStepRange = data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        listAux.Add(ch);
                    }
                }
            }
            // One RecRtData event per packet carries all the main and auxiliary objects that were
            // updated. Either list can be empty.
            SendMsgToParent(null, msg, NetEvent.type.RecRtData, listChl, listAux);
        }

        private void OnRespRtData70Ex(List<byte> data)
        {
            PacketRtData70Ex msg = new PacketRtData70Ex();
            int ret = msg.Decode(data.ToArray());
            if (ret < 0)
            {
                string strLog = string.Format("BTS70Ex实时数据解包失败");
                LogErr(strLog);
                return;
            }

            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();

            Common.DevType.type devType = (Common.DevType.type)msg.DevType;
            // The same row handling as the BTS70 handler, using the Ex packet type.
            foreach (PacketRtData70Ex.RtData data2 in msg.ListRtData)
            {
                if (data2.AuxChlID == 0)
                {
                    Channel ch = LookForChl(devType, msg.DevID, msg.UnitID, data2.ChlID);
                    if (ch != null)
                    {
                        ch.Cycle = data2.Cycle;
                        ch.StepID = (uint)data2.StepID;
                        ch.StepType = (StepType.type)data2.StepType;
                        ch.WorkType = data2.WorkType;
                        ch.TestTime = data2.TestTime;
                        ch.Volt = data2.Volt;
                        ch.Curr = data2.Curr;
                        ch.IR = data2.IR;
                        ch.Temp = data2.Temp;
                        // As in BTS70, the one Cap value fills both the charge and the discharge
                        // capacity.
                        ch.CCap = data2.Cap;
                        ch.DCap = data2.Cap;
                        ch.CurrStepRange = (float)data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        listChl.Add(ch);
                    }
                }
                else
                {
                    AuxChl ch = LookForAuxChl(devType, msg.DevID, msg.UnitID, data2.ChlID, data2.AuxChlID);
                    if (ch != null)
                    {
                        ch.DataFlag = data2.DataFlag;
                        ch.Volt = data2.Volt;
                        ch.Temp = data2.Temp;
                        ch.Curr = data2.Curr;
                        ch.CurrStepRange = data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        listAux.Add(ch);
                    }
                }
            }
            SendMsgToParent(null, msg, NetEvent.type.RecRtData, listChl, listAux);
        }

        private void OnRespRtData76(List<byte> data)
        {
            PacketRtData76 msg = new PacketRtData76();
            int ret = msg.Decode(data.ToArray());
            if (ret < 0)
            {
                string strLog = string.Format("BTS76实时数据解包失败");
                LogErr(strLog);
                return;
            }
            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();
            Common.DevType.type devType = (Common.DevType.type)msg.DevType;
            // Unlike BTS70, this variant reports separate charge and discharge capacity as well as
            // charge and discharge energy.
            foreach (PacketRtData76.RtData data2 in msg.ListRtData)
            {
                if (data2.AuxChlID == 0)
                {
                    Channel ch = LookForChl(devType, msg.DevID, msg.UnitID, data2.ChlID);
                    if (ch != null)
                    {
                        ch.Cycle = data2.Cycle;
                        ch.StepID = (uint)data2.StepID;
                        ch.StepType = (StepType.type)data2.StepType;
                        ch.WorkType = data2.WorkType;
                        ch.TestTime = data2.TestTime;
                        ch.Volt = data2.Volt;
                        ch.Curr = data2.Curr;
                        ch.IR = data2.IR;
                        ch.Temp = data2.Temp;
                        ch.CCap = data2.CCap;
                        ch.DCap = data2.DCap;
                        ch.CEng = data2.CEng;
                        ch.DEng = data2.DEng;
                        ch.CurrStepRange = (float)data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        listChl.Add(ch);
                    }
                }
                else
                {
                    AuxChl ch = LookForAuxChl(devType, msg.DevID, msg.UnitID, data2.ChlID, data2.AuxChlID);
                    if (ch != null)
                    {
                        ch.DataFlag = data2.DataFlag;
                        ch.Volt = data2.Volt;
                        ch.Temp = data2.Temp;
                        ch.Curr = data2.Curr;
                        ch.CurrStepRange = data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        listAux.Add(ch);
                    }
                }
            }
            SendMsgToParent(null, msg, NetEvent.type.RecRtData, listChl, listAux);
        }

        /// <summary>
        /// Field mapping is the same as in BTS76; only the packet class that decodes the data
        /// differs.
        /// </summary>
        private void OnRespRtData76Ex(List<byte> data)
        {
            PacketRtData76Ex msg = new PacketRtData76Ex();
            int ret = msg.Decode(data.ToArray());
            if (ret < 0)
            {
                string strLog = string.Format("BTS76Ex实时数据解包失败");
                LogErr(strLog);
                return;
            }

            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();

            Common.DevType.type devType = (Common.DevType.type)msg.DevType;
            foreach (PacketRtData76Ex.RtData data2 in msg.ListRtData)
            {
                if (data2.AuxChlID == 0)
                {
                    Channel ch = LookForChl(devType, msg.DevID, msg.UnitID, data2.ChlID);
                    if (ch != null)
                    {
                        ch.Cycle = data2.Cycle;
                        ch.StepID = (uint)data2.StepID;
                        ch.StepType = (StepType.type)data2.StepType;
                        ch.WorkType = data2.WorkType;
                        ch.TestTime = data2.TestTime;
                        ch.Volt = data2.Volt;
                        ch.Curr = data2.Curr;
                        ch.IR = data2.IR;
                        ch.Temp = data2.Temp;
                        ch.CCap = data2.CCap;
                        ch.DCap = data2.DCap;
                        ch.CEng = data2.CEng;
                        ch.DEng = data2.DEng;
                        ch.CurrStepRange = (float)data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        listChl.Add(ch);
                    }
                }
                else
                {
                    AuxChl ch = LookForAuxChl(devType, msg.DevID, msg.UnitID, data2.ChlID, data2.AuxChlID);
                    if (ch != null)
                    {
                        ch.DataFlag = data2.DataFlag;
                        ch.Volt = data2.Volt;
                        ch.Temp = data2.Temp;
                        ch.Curr = data2.Curr;
                        ch.CurrStepRange = data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        listAux.Add(ch);
                    }
                }
            }
            SendMsgToParent(null, msg, NetEvent.type.RecRtData, listChl, listAux);
        }

        private void OnRespRtData79(List<byte> data)
        {
            PacketRtData79 msg = new PacketRtData79();
            int ret = msg.Decode(data.ToArray());
            if (ret < 0)
            {
                string strLog = string.Format("BTS79实时数据解包失败");
                LogErr(strLog);
                return;
            }

            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();

            Common.DevType.type devType = (Common.DevType.type)msg.DevType;
            // The time is taken once per packet, so every channel in this packet gets the same
            // curve timestamp.
            DateTime dt = DateTime.Now;
            foreach (PacketRtData79.RtData data2 in msg.ListRtData)
            {
                if (data2.AuxChlID == 0)
                {
                    Channel ch = LookForChl(devType, msg.DevID, msg.UnitID, data2.ChlID);
                    if (ch != null)
                    {
                        ch.Cycle = data2.Cycle;
                        ch.StepID = (uint)data2.StepID;
                        ch.StepType = (StepType.type)data2.StepType;
                        ch.WorkType = data2.WorkType;
                        ch.TestTime = data2.TestTime;
                        ch.Volt = data2.Volt;
                        ch.Curr = data2.Curr;
                        ch.IR = data2.IR;
                        ch.Temp = data2.Temp;
                        ch.CCap = data2.CCap;
                        ch.DCap = data2.DCap;
                        ch.CEng = data2.CEng;
                        ch.DEng = data2.DEng;
                        // The n-prefixed energy fields receive the same values as CEng and DEng.
                        ch.nCEng = data2.CEng;
                        ch.nDEng = data2.DEng;
                        ch.CurrStepRange = (float)data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;

                        ch.RtTestID = data2.TestID;
                        ch.TotalTime = data2.TotalTime;
                        ch.SeqID = data2.SeqID;
                        listChl.Add(ch);

                        // Called after Volt, Curr and CurrStepRange are updated, so the curve
                        // point records the values just received.
                        AddCurveData(ch, dt);
                    }
                }
                else
                {
                    AuxChl ch = LookForAuxChl(devType, msg.DevID, msg.UnitID, data2.ChlID, data2.AuxChlID);
                    if (ch != null)
                    {
                        ch.DataFlag = data2.DataFlag;
                        ch.Volt = data2.Volt;
                        ch.Temp = data2.Temp;
                        ch.Curr = data2.Curr;
                        ch.CurrStepRange = data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;
                        listAux.Add(ch);
                    }
                }
            }
            SendMsgToParent(null, msg, NetEvent.type.RecRtData, listChl, listAux);
        }

        private void AddCurveData(Channel chl, DateTime dt)
        {
            // A RtCurveTime of zero or less turns curve collection off completely: nothing is
            // appended or trimmed.
            if (RtCurveTime > 0)
            {
                // 有效数据值才处理
                if (Double.IsNaN(chl.Volt) || Double.IsNaN(chl.Curr))
                {
                    // A NaN voltage or current adds no point and also skips trimming, so the
                    // existing buffer stays as it is.
                    return;
                }

                RtCurveItem curvedata = new RtCurveItem();
                curvedata.Volt = chl.Volt;
                curvedata.Curr = chl.Curr;
                curvedata.Range = chl.CurrStepRange;
                curvedata.AbsTime = dt; // 记录数据接收到的时间
                // The new point is appended first, so the window below is measured from the newest
                // receive time.
                chl.ListRtCurveData.Add(curvedata);

                // Removes old points from the front until the oldest one is within RtCurveTime
                // seconds of the new point. With RtCurveTime 60 and points at 0 s, 30 s and 70 s,
                // the 0 s point goes (70 > 60) and the 30 s point stops the loop (40 ≤ 60). The
                // new point always stays, because its own difference is 0.
                while (chl.ListRtCurveData.Count > 0)
                {
                    // 秒
                    if ((null != chl.ListRtCurveData[0])
                        && (curvedata.AbsTime - chl.ListRtCurveData[0].AbsTime).TotalSeconds <= RtCurveTime)
                    {
                        break;
                    }

                    // A null entry at the front also fails the check and is removed along with
                    // expired points.
                    chl.ListRtCurveData.RemoveAt(0);
                }
            }
        }

        private void OnRespRtData80(List<byte> data)
        {
            PacketRtData80 msg = new PacketRtData80();
            int ret = msg.Decode(data.ToArray());
            if (ret < 0)
            {
                string strLog = string.Format("BTS80实时数据解包失败");
                LogErr(strLog);
                return;
            }

            // Shared by every channel in this packet, as in the BTS79 handler.
            DateTime dt = DateTime.Now;
            List<Channel> listPrt = new List<Channel>();
            List<Channel> listRtData = new List<Channel>();
            List<AuxChl> listRtAux = new List<AuxChl>();
            Common.DevType.type devType = (Common.DevType.type)msg.DevType;
            foreach (PacketRtData80.RtData data2 in msg.ListRtData)
            {
                if (data2.AuxChlID == 0)
                {
                    Channel ch = LookForChl(devType, msg.DevID, msg.UnitID, data2.ChlID);
                    if (ch != null)
                    {
                        // This is called while ch still holds the previous WorkType and PrtCode.
                        // Moving it below the assignments would give it only the new values to
                        // work with.
                        if (CheckChlPrtected(ch, data2.WorkType, data2.PrtCode))
                        {
                            // 新出现的保护
                            listPrt.Add(ch);
                        }

                        ch.Cycle = data2.Cycle;
                        ch.StepID = (uint)data2.StepID;
                        ch.StepType = (StepType.type)data2.StepType;
                        ch.WorkType = data2.WorkType;
                        ch.TestTime = data2.TestTime;
                        ch.Volt = data2.Volt;
                        ch.Curr = data2.Curr;
                        ch.IR = data2.IR;
                        ch.Temp = data2.Temp;
                        ch.CCap = data2.CCap;
                        ch.DCap = data2.DCap;
                        ch.CEng = data2.CEng;
                        ch.DEng = data2.DEng;
                        ch.nCEng = data2.CEng;
                        ch.nDEng = data2.DEng;
                        ch.CurrStepRange = (float)data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;

                        ch.RtTestID = data2.TestID;
                        ch.TotalTime = data2.TotalTime;
                        ch.SeqID = data2.SeqID;
                        // The current sequence ID comes from DfCurrSeqID, separate from SeqID.
                        ch.CurrSeqID = data2.DfCurrSeqID;
                        listRtData.Add(ch);

                        AddCurveData(ch, dt);
                    }
                }
                else
                {
                    AuxChl ch = LookForAuxChl(devType, msg.DevID, msg.UnitID, data2.ChlID, data2.AuxChlID);
                    if (ch != null)
                    {
                        ch.DataFlag = data2.DataFlag;
                        ch.Volt = data2.Volt;
                        ch.Temp = data2.Temp;
                        ch.Curr = data2.Curr;
                        // In this variant auxiliary rows also carry capacity, energy and sequence
                        // data.
                        ch.CCap = data2.CCap;
                        ch.DCap = data2.DCap;
                        ch.CEng = data2.CEng;
                        ch.DEng = data2.DEng;
                        ch.CurrStepRange = data2.CurrStepRange;
                        ch.PrtCode = data2.PrtCode;

                        ch.TotalTime = data2.TotalTime;
                        // On auxiliary objects the packet SeqID goes into NewSeqID, not into a
                        // SeqID field.
                        ch.NewSeqID = data2.SeqID;
                        ch.CurrSeqID = data2.DfCurrSeqID;
                        listRtAux.Add(ch);
                    }
                }
            }
            // Real-time data is reported first, so by the time a protection event arrives the
            // channels already hold their new values.
            SendMsgToParent(null, msg, NetEvent.type.RecRtData, listRtData, listRtAux);

            if (listPrt.Count > 0)
            {
                // A PrtChanged event is raised only when at least one channel in this packet was
                // flagged; it lists just those channels.
                SendMsgToParent(null, msg, NetEvent.type.PrtChanged, listPrt);
            }
        }
    }
}
