/*
 * Decodes incoming real-time data packets into the in-memory channel objects, and builds start
 * commands for channels. OnRespRtData82 decodes a packet and walks its two record lists. It sends
 * each record to a main channel, a reuse virtual auxiliary channel, a CLab virtual auxiliary
 * channel or a plain auxiliary channel, chosen by AuxChlID and DataFlag. It then reports the
 * updated channels, and any that newly entered protection, to the parent. The GetReuseRTData
 * helpers pack a record into a flat byte list for virtual auxiliary channels. The SendStartStep
 * overloads gather channels and barcodes and group them by device, and also by unit for types
 * ordered below BTS3000Plus, then call the SendStartXX method that matches the device type.
 */
using System;
using System.Collections.Generic;
using Common;
using BTSCS;
using System.Linq;

namespace Network
{
    using DBC = Common.DBC;
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Handles one real-time data response in three stages: decode, apply each record to the
        /// matching channel objects, then notify the parent. Records whose channel or auxiliary
        /// channel cannot be found are skipped silently, so a packet holding only unknown channels
        /// still produces an empty RecRtData event.
        /// </summary>
        private void OnRespRtData82(List<byte> data)
        {
            var proto = new PacketProtoResp(0);
            // The decoder is given ProtocSendRTData82Resp.ParseFrom as its body parser, so after a
            // successful Decode proto.Proto holds a ProtocSendRTData82Resp, which the cast below
            // relies on.
            proto.ParseProto += ProtocSendRTData82Resp.ParseFrom;
            using (new FuncTime("OnRespRtData82 Decode", 1000))
            {
                // A negative result from Decode rejects the packet; no channel has been touched
                // yet and no event is sent.
                if (proto.Decode(data.ToArray()) < 0)
                {
                    LogErr(string.Format("BTS82实时数据解包失败"));
                    return;
                }
            }
            // Captured once so every curve point added from this packet carries the same
            // timestamp.
            var time = DateTime.Now;
            var pt = (ProtocSendRTData82Resp)proto.Proto;
            // prtChl collects channels that newly entered protection, updateChl every main channel
            // written, auxChl every plain auxiliary channel written; they become the payloads of
            // the two parent events.
            var prtChl = new List<Channel>();
            var updateChl = new List<Channel>();
            var auxChl = new List<AuxChl>();
            var devType = (DevType.type)proto.DevType;
            using (new FuncTime("OnRespRtData82 Set", 1000))
            {
                // RTDataList holds RTData82 records; an AuxChlID of 0 marks a main channel record,
                // any other value an auxiliary one.
                foreach (var rt in pt.RTDataList)
                {
                    if (rt.AuxChlID == 0)
                    {
                        // DevID and ChlID are narrowed to byte here, so only their low 8 bits take
                        // part in the lookup.
                        var chl = LookForChl(devType, (byte)proto.DevID, proto.UnitID, (byte)rt.ChlID);
                        if (null == chl) continue;
                        // Must run before the fields below are overwritten: CheckChlPrtected
                        // compares the incoming work type and code with the channel's previous
                        // values, and once PrtCode is assigned the codes would always match.
                        if (CheckChlPrtected(chl, rt.WorkType, rt.PrtCode))
                        {
                            prtChl.Add(chl);
                        }
                        // A different TestID means a new test on this channel, so the DBC list,
                        // SMBUS data and adapter data are replaced with empty objects and both
                        // flags are raised. This check must also come before RtTestID is assigned
                        // below, or it could never fire.
                        if (chl.RtTestID != rt.TestID)
                        {
                            chl.ListDbc = new List<DBC>();
                            chl.Smbus = new SMBUS();
                            chl.AdapterRt = new AdapterRtDf();
                            chl.bRequery = true;
                            chl.bTestIDChange = true;
                        }

                        chl.Cycle = rt.Cycle;
                        chl.StepID = (uint)rt.StepID;
                        chl.StepType = (StepType.type)rt.StepType;
                        chl.WorkType = rt.WorkType;
                        chl.TestTime = rt.TestTime;
                        chl.Volt = rt.Volt;
                        chl.Curr = rt.Curr;
                        chl.IR = (ushort)rt.IR;
                        chl.Temp = (short)rt.Temp;
                        chl.CCap = rt.CCap;
                        chl.DCap = rt.DCCap;
                        chl.CEng = rt.CEng;
                        chl.DEng = rt.DCEng;
                        // In the RTData82 path nCEng and nDEng take CEng and DCEng by ordinary
                        // numeric conversion.
                        chl.nCEng = rt.CEng;
                        chl.nDEng = rt.DCEng;
                        chl.CurrStepRange = rt.CurStepRange;
                        chl.PrtCode = rt.PrtCode;
                        chl.RtTestID = rt.TestID;
                        chl.TotalTime = rt.TotalTime;
                        chl.SeqID = rt.SeqID;
                        chl.CurrSeqID = rt.DfSeqIDCurr;
                        chl.ReservePauseStep = (uint)rt.ReserveStopStep;
                        chl.ReservePauseCycle = rt.ReserveStopCycle;
                        if (rt.ReserveStopType == 255)//服务器0xFF代表无预约暂停
                        {
                            chl.ReservePauseType = 0;
                        }
                        else
                        {
                            chl.ReservePauseType = (uint)rt.ReserveStopType;
                        }
                        updateChl.Add(chl);

                        // Appends the values just written to the channel's curve under the
                        // packet-wide timestamp.
                        AddCurveData(chl, time);
                    }
                    else if ((byte)rt.DataFlag == 0x75 || (byte)rt.DataFlag == 0x73)
                    {
                        //用来存放复用数据
                        var vAuxChl = LookForVirtualAuxChl(devType, (byte)proto.DevID, proto.UnitID, (byte)rt.ChlID, (byte)rt.AuxChlID);
                        // Records with DataFlag 0x75 or 0x73 are not applied field by field. The
                        // whole record is stored as a packed byte list on the virtual auxiliary
                        // channel, and a missing virtual channel is simply ignored.
                        if (null != vAuxChl)
                        {
                            vAuxChl.ListData = GetReuseRTData(rt);
                        }
                    }
                    else
                    {
                        // Any other nonzero AuxChlID is a plain auxiliary channel. Some of its
                        // fields are narrower than the record's: StepID is cast to byte, so a
                        // StepID of 300 would be stored as 44.
                        var aux = LookForAuxChl(devType, (byte)proto.DevID, proto.UnitID, (byte)rt.ChlID, (byte)rt.AuxChlID);
                        if (null == aux) continue;
                        aux.DataFlag = (byte)rt.DataFlag;
                        aux.CycleID = rt.Cycle;
                        aux.StepID = (byte)rt.StepID;
                        aux.StepType = (byte)rt.StepType;
                        aux.WorkType = rt.WorkType;
                        aux.TestTime = rt.TestTime;
                        aux.Volt = rt.Volt;
                        aux.Curr = rt.Curr;
                        aux.Temp = (short)rt.Temp;
                        aux.IR = (short)rt.IR;
                        aux.CCap = rt.CCap;
                        aux.DCap = rt.DCCap;
                        aux.CEng = rt.CEng;
                        aux.DEng = rt.DCEng;
                        aux.CurrStepRange = (int)rt.CurStepRange;
                        aux.PrtCode = rt.PrtCode;
                        aux.TotalTime = rt.TotalTime;
                        aux.NewSeqID = rt.SeqID;
                        aux.CurrSeqID = rt.DfSeqIDCurr;
                        auxChl.Add(aux);
                    }
                }
                // RTData83List is processed after all RTData82 records, with the same routing plus
                // a DataFlag 0x78 case. A channel present in both lists is written twice and
                // appears twice in updateChl, and the RTData83 values are the ones left.
                foreach (var rt in pt.RTData83List)
                {
                    if (rt.AuxChlID == 0)
                    {
                        var chl = LookForChl(devType, (byte)proto.DevID, proto.UnitID, (byte)rt.ChlID);
                        if (null == chl) continue;
                        if (CheckChlPrtected(chl, rt.WorkType, rt.PrtCode))
                        {
                            prtChl.Add(chl);
                        }
                        if (chl.RtTestID != rt.TestID)
                        {
                            chl.ListDbc = new List<DBC>();
                            chl.Smbus = new SMBUS();
                            chl.AdapterRt = new AdapterRtDf();
                            chl.bRequery = true;
                            chl.bTestIDChange = true;
                        }
                        chl.Cycle = rt.Cycle;
                        chl.StepID = (uint)rt.StepID;
                        chl.StepType = (StepType.type)rt.StepType;
                        chl.WorkType = rt.WorkType;
                        chl.TestTime = rt.TestTime;
                        // RTData83 voltage and current are widened to double explicitly before
                        // being stored on the channel.
                        chl.Volt = (double)rt.Volt;
                        chl.Curr = (double)rt.Curr;
                        chl.IR = (ushort)rt.IR;
                        chl.Temp = (short)rt.Temp;
                        chl.CCap = rt.CCap;
                        chl.DCap = rt.DCCap;
                        chl.CEng = rt.CEng;
                        chl.DEng = rt.DCEng;
                        // Unlike the RTData82 path, nCEng and nDEng here take the raw bytes of
                        // CEng and DCEng as an unsigned 64-bit integer instead of converting the
                        // number, so they hold the value's bit pattern.
                        chl.nCEng = System.BitConverter.ToUInt64(BitConverter.GetBytes(rt.CEng), 0);
                        chl.nDEng = System.BitConverter.ToUInt64(BitConverter.GetBytes(rt.DCEng), 0);
                        chl.CurrStepRange = rt.CurStepRange;
                        chl.PrtCode = rt.PrtCode;
                        chl.RtTestID = rt.TestID;
                        chl.TotalTime = rt.TotalTime;
                        chl.SeqID = rt.SeqID;
                        chl.CurrSeqID = rt.DfSeqIDCurr;
                        chl.ReservePauseStep = (uint)rt.ReserveStopStep;
                        chl.ReservePauseCycle = rt.ReserveStopCycle;
                        if (rt.ReserveStopType == 255)//服务器0xFF代表无预约暂停
                        {
                            chl.ReservePauseType = 0;
                        }
                        else
                        {
                            chl.ReservePauseType = (uint)rt.ReserveStopType;
                        }
                        // TotalCap and TotalEng are optional in RTData83; when a field is absent
                        // the channel keeps the total it already had.
                        if (rt.HasTotalCap)
                            chl.TotalCap = rt.TotalCap;
                        if (rt.HasTotalEng)
                            chl.TotalEng = rt.TotalEng;
                        updateChl.Add(chl);
                        AddCurveData(chl, time);
                    }
                    else if ((byte)rt.DataFlag == 0x75 || (byte)rt.DataFlag == 0x73)
                    {
                        //用来存放复用数据
                        var vAuxChl = LookForVirtualAuxChl(devType, (byte)proto.DevID, proto.UnitID, (byte)rt.ChlID, (byte)rt.AuxChlID);
                        if (null != vAuxChl)
                        {
                            vAuxChl.ListData = GetReuseRTData(rt);
                        }
                    }
                    else if ((byte)rt.DataFlag == 0x78)
                    {
                        // DataFlag 0x78 goes to a CLab virtual auxiliary channel, packed with the
                        // shorter layout from GetReuseRTData_CLab.
                        CLabVirtualAuxChl vAuxChl = LookForCLabVirtualAuxChl(devType, (byte)proto.DevID, proto.UnitID, (byte)rt.ChlID, (byte)rt.AuxChlID);
                        if (null != vAuxChl)
                        {
                            vAuxChl.ListData = GetReuseRTData_CLab(rt);
                        }
                    }
                    else
                    {
                        // Plain auxiliary channels from RTData83 are written to the F-suffixed
                        // fields (VoltF, CurrF, CCapF and so on), not the fields the RTData82 path
                        // fills.
                        var aux = LookForAuxChl(devType, (byte)proto.DevID, proto.UnitID, (byte)rt.ChlID, (byte)rt.AuxChlID);
                        if (null == aux) continue;
                        aux.DataFlag = (byte)rt.DataFlag;
                        aux.CycleID = rt.Cycle;
                        aux.StepID = (byte)rt.StepID;
                        aux.StepType = (byte)rt.StepType;
                        aux.WorkType = rt.WorkType;
                        aux.TestTime = rt.TestTime;
                        aux.VoltF = rt.Volt;
                        aux.CurrF = rt.Curr;
                        aux.Temp = (short)rt.Temp;
                        aux.IR = (short)rt.IR;
                        aux.CCapF = rt.CCap;
                        aux.DCapF = rt.DCCap;
                        aux.CEngF = rt.CEng;
                        aux.DEngF = rt.DCEng;
                        aux.CurrStepRangeF = rt.CurStepRange;
                        aux.PrtCode = rt.PrtCode;
                        aux.TotalTime = rt.TotalTime;
                        aux.NewSeqID = rt.SeqID;
                        aux.CurrSeqID = rt.DfSeqIDCurr;
                        if (rt.HasTotalCap)
                            aux.TotalCap = rt.TotalCap;
                        if (rt.HasTotalEng)
                            aux.TotalEng = rt.TotalEng;
                        auxChl.Add(aux);
                    }
                }
            }
            using (new FuncTime("OnRespRtData82 Send RecRtData", 1000))
            {
                // RecRtData is sent for every successfully decoded packet, even when both lists
                // are empty.
                SendMsgToParent(null, proto, NetEvent.type.RecRtData, updateChl, auxChl, null, null, null);
            }
            // PrtChanged is raised only when at least one channel newly entered protection in this
            // packet.
            if (prtChl.Count > 0)
            {
                using (new FuncTime("OnRespRtData82 Send PrtChanged", 1000))
                {
                    SendMsgToParent(null, proto, NetEvent.type.PrtChanged, prtChl, null);
                }
            }
        }

        /// <summary>
        /// Decides whether a record counts as a new protection event. It returns true only when the
        /// code is nonzero, the incoming work type is one of BoardcastASimulationProcess,
        /// BoardcastBSimulationProcess or Nyquist, and the channel was not already in one of those
        /// three states or held a different code. Plus devices map the work type with ToPlusType,
        /// others with ToType. Example: incoming Nyquist with code 5 on a channel already Nyquist
        /// with code 5 gives false; the same record on a channel holding code 0 gives true.
        /// </summary>
        private bool CheckChlPrtected(Channel chl, uint nWorkType, uint nPrtCode)
        {
            // A zero code means no protection, whatever the work type.
            if (nPrtCode == 0)
            {
                return false;
            }
            var type = DevType.IsPlus(chl.DevType) ? WorkType.ToPlusType(nWorkType) : WorkType.ToType(nWorkType);

            switch (type)
            {
                case WorkType.type.BoardcastASimulationProcess:
                case WorkType.type.BoardcastBSimulationProcess:
                case WorkType.type.Nyquist:
                    // Entering one of the three states from any other state counts as a change.
                    if (chl.WorkTypee != WorkType.type.BoardcastASimulationProcess &&
                        chl.WorkTypee != WorkType.type.BoardcastBSimulationProcess &&
                        chl.WorkTypee != WorkType.type.Nyquist)
                    {
                        return true;
                    }
                    // Staying within the three states counts as a change only when the code itself
                    // differs.
                    if (chl.PrtCode != nPrtCode)
                    {
                        return true;
                    }
                    break;
            }
            // Every work type outside the three cases above yields false, whatever the code.
            return false;
        }

        /// <summary>
        /// Packs an RTData82 record into the byte layout stored on reuse virtual auxiliary
        /// channels. Fields are appended in a fixed order with BitConverter, so each width follows
        /// the field's declared type unless a cast forces it. StepID, StepType and ReserveStopType
        /// take one byte each; IR, Temp and ReserveStopStep take two. Byte order is that of the
        /// running machine.
        /// </summary>
        private List<byte> GetReuseRTData(RTData82 rt)
        {
            var data = new List<byte>();
            try
            {
                data.AddRange(BitConverter.GetBytes(rt.Cycle));
                data.Add((byte)rt.StepID);
                data.Add((byte)rt.StepType);
                data.AddRange(BitConverter.GetBytes(rt.WorkType));
                data.AddRange(BitConverter.GetBytes(rt.TestTime));
                data.AddRange(BitConverter.GetBytes(rt.Volt));
                data.AddRange(BitConverter.GetBytes(rt.Curr));
                data.AddRange(BitConverter.GetBytes((UInt16)rt.IR));
                // Temp is cast to UInt16 in an unchecked context, so a value of -1 is stored as FF
                // FF.
                data.AddRange(BitConverter.GetBytes((UInt16)rt.Temp));

                data.AddRange(BitConverter.GetBytes(rt.CCap));
                data.AddRange(BitConverter.GetBytes(rt.DCCap));
                data.AddRange(BitConverter.GetBytes(rt.CEng));
                data.AddRange(BitConverter.GetBytes(rt.DCEng));
                data.AddRange(BitConverter.GetBytes(rt.CurStepRange));
                data.AddRange(BitConverter.GetBytes(rt.PrtCode));
                data.AddRange(BitConverter.GetBytes(rt.TotalTime));
                data.AddRange(BitConverter.GetBytes(rt.SeqID));
                data.AddRange(BitConverter.GetBytes(rt.DfSeqIDCurr));
                data.AddRange(BitConverter.GetBytes(rt.TestID));

                data.AddRange(BitConverter.GetBytes((UInt16)rt.ReserveStopStep));
                data.AddRange(BitConverter.GetBytes(rt.ReserveStopCycle));
                data.Add((byte)rt.ReserveStopType);

                return data;
            }
            catch (Exception ex)
            {
                // If any step throws, the bytes appended so far are returned, so a caller can
                // receive a truncated list rather than an exception.
                LogFile.LogErr(string.Format("GetReuseRTData() Exception:{0}", ex.ToString()));
                return data;
            }

        }

        /// <summary>
        /// CLab packing for RTData83: StepID takes two bytes, and the list ends after PrtCode.
        /// TotalTime, the sequence IDs, TestID and the reserve-pause fields of the full layout are
        /// left out.
        /// </summary>
        private List<byte> GetReuseRTData_CLab(RTData83 rt)
        {
            var data = new List<byte>();
            try
            {
                data.AddRange(BitConverter.GetBytes(rt.Cycle));
                // StepID is narrowed to Int16 here, where the RTData82 layout uses a single byte.
                data.AddRange(BitConverter.GetBytes((Int16)rt.StepID));
                data.Add((byte)rt.StepType);
                data.AddRange(BitConverter.GetBytes(rt.WorkType));
                data.AddRange(BitConverter.GetBytes(rt.TestTime));
                data.AddRange(BitConverter.GetBytes(rt.Volt));
                data.AddRange(BitConverter.GetBytes(rt.Curr));
                data.AddRange(BitConverter.GetBytes((UInt16)rt.IR));
                data.AddRange(BitConverter.GetBytes((UInt16)rt.Temp));

                data.AddRange(BitConverter.GetBytes(rt.CCap));
                data.AddRange(BitConverter.GetBytes(rt.DCCap));
                data.AddRange(BitConverter.GetBytes(rt.CEng));
                data.AddRange(BitConverter.GetBytes(rt.DCEng));
                data.AddRange(BitConverter.GetBytes(rt.CurStepRange));
                data.AddRange(BitConverter.GetBytes(rt.PrtCode));

                return data;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetReuseRTData_CLab() Exception:{0}", ex.ToString()));
                return data;
            }

        }

        /// <summary>
        /// Same field order as the RTData82 overload, but StepID takes two bytes, so every later
        /// field sits one byte further along and the two layouts do not match byte for byte.
        /// </summary>
        private List<byte> GetReuseRTData(RTData83 rt)
        {
            var data = new List<byte>();
            try
            {
                data.AddRange(BitConverter.GetBytes(rt.Cycle));
                data.AddRange(BitConverter.GetBytes((Int16)rt.StepID));
                data.Add((byte)rt.StepType);
                data.AddRange(BitConverter.GetBytes(rt.WorkType));
                data.AddRange(BitConverter.GetBytes(rt.TestTime));
                data.AddRange(BitConverter.GetBytes(rt.Volt));
                data.AddRange(BitConverter.GetBytes(rt.Curr));
                data.AddRange(BitConverter.GetBytes((UInt16)rt.IR));
                data.AddRange(BitConverter.GetBytes((UInt16)rt.Temp));

                data.AddRange(BitConverter.GetBytes(rt.CCap));
                data.AddRange(BitConverter.GetBytes(rt.DCCap));
                data.AddRange(BitConverter.GetBytes(rt.CEng));
                data.AddRange(BitConverter.GetBytes(rt.DCEng));
                data.AddRange(BitConverter.GetBytes(rt.CurStepRange));
                data.AddRange(BitConverter.GetBytes(rt.PrtCode));
                data.AddRange(BitConverter.GetBytes(rt.TotalTime));
                data.AddRange(BitConverter.GetBytes(rt.SeqID));
                data.AddRange(BitConverter.GetBytes(rt.DfSeqIDCurr));
                data.AddRange(BitConverter.GetBytes(rt.TestID));

                data.AddRange(BitConverter.GetBytes((UInt16)rt.ReserveStopStep));
                data.AddRange(BitConverter.GetBytes(rt.ReserveStopCycle));
                data.Add((byte)rt.ReserveStopType);

                return data;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetReuseRTData() Exception:{0}", ex.ToString()));
                return data;
            }

        }
        /// <summary>
        /// 发送启动命令 单点启动
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="step"></param>
        /// <param name="parent"></param>
        public void SendStartStep(List<Channel> listChl, Step step, object parent=null,bool bIsBusIndexMap=false)
        {
            // Starts the given channels as passed; unlike the whole-device path, no lookup,
            // AllowStart or lock check is made here. Channels are grouped by SplitByDev, and the
            // first channel of each group stands for its device type.
            LogHit("单点启动");
            foreach(var userDev in SplitByDev(listChl))
            {
                // Relies on the numeric order of DevType.type: types ordered below BTS3000Plus get
                // one start command per unit, the rest one per device.
                if(userDev[0].DevType < DevType.type.BTS3000Plus)
                {
                    foreach (var userUnit in SplitByUnit(userDev))
                    {
                        // One barcode entry per channel, built from the channel's own start fields
                        // in the group's order.
                        var listBarcode = new List<BarcodeDefine>();
                        foreach (var chl in userUnit)
                        {
                            var barcode = new BarcodeDefine();
                            barcode.UnitID = chl.UnitID;
                            barcode.ChlID = chl.ChlID;
                            barcode.Barcode = chl.Barcode;
                            barcode.Remark = chl.StartRemark;
                            barcode.BdmsBarcode = chl.BdmsBarcode;
                            barcode.BatteryMass = chl.BatteryMass;
                            listBarcode.Add(barcode);
                        }
                        // Each step's encoded-condition buffer is emptied before every send, so
                        // the SendStartXX call builds it afresh for this group instead of reusing
                        // bytes from the previous one.
                        foreach (var item in step.ListStep)
                        {
                            item.ListEncodeCndBuf.Clear();
                        }
                        // Dispatch uses the unit's first channel; an unmatched type is only
                        // logged, and nothing is sent for that unit.
                        if (userUnit[0].DevType == DevType.type.BTS4000V8)
                        {
                            SendStart76(userUnit, step, listBarcode);
                        }
                        else if (userUnit[0].DevType == DevType.type.BTS4000CanV8)
                        {
                            SendStart78(userUnit, step, listBarcode);
                        }
                        else if (userUnit[0].DevType == DevType.type.BTS3000V8)
                        {
                            SendStart79(userUnit, step, listBarcode);
                        }
                        else if (userUnit[0].DevType == DevType.type.BTS8000)
                        {
                            SendStart80(userUnit, step, listBarcode,parent);
                        }
                        else if (userUnit[0].DevType == DevType.type.BTS9000)
                        {
                            SendStart81(userUnit, step, listBarcode,parent);
                        }
                        else if (userUnit[0].DevType == DevType.type.BTS3000Plus)
                        {
                            SendStart82(userUnit, step, listBarcode,parent: parent, bIsBusIndexMap: bIsBusIndexMap);
                        }
                        else if(userUnit[0].DevType == DevType.type.BTS_2CH || userUnit[0].DevType == DevType.type.BTS_2CLAB)
                        {
                            SendStart83(userUnit, step, listBarcode, parent: parent, bIsBusIndexMap: bIsBusIndexMap);
                        }
                        else
                        {
                            LogErr(string.Format("暂不支持设备类型{0}", userUnit[0].DevType));
                        }
                    }
                }
                else
                {
                    // Types from BTS3000Plus up send all of a device's channels in one command,
                    // with barcodes built the same way.
                    var listBarcode = new List<BarcodeDefine>();
                    foreach (var chl in userDev)
                    {
                        var barcode = new BarcodeDefine();
                        barcode.UnitID = chl.UnitID;
                        barcode.ChlID = chl.ChlID;
                        barcode.Barcode = chl.Barcode;
                        barcode.Remark = chl.StartRemark;
                        barcode.BdmsBarcode = chl.BdmsBarcode;
                        barcode.BatteryMass = chl.BatteryMass;
                        listBarcode.Add(barcode);
                    }
                    foreach (var item in step.ListStep)
                    {
                        item.ListEncodeCndBuf.Clear();
                    }
                    if(userDev[0].DevType==DevType.type.BTS3000Plus)
                    {
                        SendStart82(userDev, step, listBarcode, parent:parent, bIsBusIndexMap: bIsBusIndexMap);
                    }
                    else if(userDev[0].DevType == DevType.type.BTS_2CH|| userDev[0].DevType == DevType.type.BTS_2CLAB)
                    {
                        SendStart83(userDev, step, listBarcode, parent: parent, bIsBusIndexMap: bIsBusIndexMap);
                    }
                    else if(DevType.IsPlus(userDev[0].DevType))
                    {
                        SendStart85(userDev, step, listBarcode, parent: parent, bIsBusIndexMap: bIsBusIndexMap);
                    }
                    else
                    {
                        LogErr(string.Format("暂不支持设备类型{0}", userDev[0].DevType));
                    }
                }
            }

        }
        /// <summary>
        /// 发送启动命令（整机启动）
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="step"></param>
        /// <param name="listBarcode"></param>
        /// <param name="stepList"></param>
        /// <param name="parent"></param>
        public void SendStartStep(DevType.type devType, ushort sDevID, Step step,
            List<BarcodeDefine> listBarcode,  List<StepDefine> stepList = null, object parent = null,bool bIsBusIndexMap=false)
        {
            // MixToStart means the barcodes span several devices. They are grouped by DevID and
            // each group is started separately, with device type and ID taken from its first
            // entry, so sDevID is not used here.
            if (devType == DevType.type.MixToStart)
            {
                var barcodeGroups = listBarcode.GroupBy(table => table.DevID)
                   .Select(newtable => newtable);
                foreach (var single in barcodeGroups)
                {
                    var barcodesingle = single.ToList();
                    SendSingleDevStartStep((DevType.type)barcodesingle[0].DevType, barcodesingle[0].DevID, step, 
                        barcodesingle, stepList, parent,bIsBusIndexMap);
                }
            }
            else
            {
                // Any other type starts the single device named by devType and sDevID.
                SendSingleDevStartStep( devType,  sDevID, step,
             listBarcode,  stepList, parent,bIsBusIndexMap);
            }



        }

        /// <summary>
        /// Turns barcode entries into live channels and starts them. Each entry is looked up by
        /// device, unit and channel. Entries with no channel, a work state that AllowStart rejects,
        /// or a locked channel are logged and dropped; the rest are started.
        /// </summary>
        private void SendSingleDevStartStep(DevType.type devType, ushort sDevID, Step step,
    List<BarcodeDefine> listBarcode, List<StepDefine> stepList = null, object parent = null, bool bIsBusIndexMap = false)
        {
            LogHit("整柜启动");
            // Same ordering rule as the per-channel overload: types below BTS3000Plus are started
            // unit by unit.
            if (devType < DevType.type.BTS3000Plus)
            {
                //按机台号分组
                List<List<BarcodeDefine>> listUnits = new List<List<BarcodeDefine>>();
                // Grouping by UnitID yields one list per unit, in the order units first appear in
                // listBarcode.
                var barcodeGroups = listBarcode.GroupBy(table => table.UnitID)
                                    .Select(newTable => newTable);
                foreach (var single in barcodeGroups)
                {
                    listUnits.Add(single.ToList());
                }

                foreach (var barcodelist in listUnits)
                {
                    //获取通道
                    var listChl = new List<Channel>();
                    foreach (var table in barcodelist)
                    {
                        var chl = LookForChl(devType, sDevID, table.UnitID, table.ChlID);
                        if (null == chl)
                        {
                            LogErr(string.Format("通道{0}-{1}-{2}-{3}", devType, sDevID, table.UnitID, table.ChlID));
                            continue;
                        }
                        if (!WorkType.AllowStart(chl.WorkTypee))
                        {
                            LogErr(string.Format("通道{0}工作状态为:[{1}],不允许启动",
                                chl.ToString(), WorkType.Text(chl.WorkTypee)));
                            continue;
                        }
                        if (chl.Locked)
                        {
                            LogErr(string.Format("通道{0}被锁定，不允许启动",
                                chl.ToString()));
                            continue;
                        }
                        listChl.Add(chl);
                    }

                    foreach (var item in step.ListStep)
                    {
                        item.ListEncodeCndBuf.Clear();
                    }
                    // A unit with no startable channel is skipped without a message, unlike the
                    // single-list branch below.
                    if (listChl.Count > 0)
                    {
                        // Here dispatch uses the first found channel's DevType, not the devType
                        // argument.
                        if (listChl[0].DevType == DevType.type.BTS4000V8)
                        {
                            SendStart76(listChl, step,  barcodelist);
                        }
                        else if (listChl[0].DevType == DevType.type.BTS4000CanV8)
                        {
                            SendStart78(listChl, step,  barcodelist);
                        }
                        else if (listChl[0].DevType == DevType.type.BTS3000V8)
                        {
                            SendStart79(listChl, step,  barcodelist);
                        }
                        else if (listChl[0].DevType == DevType.type.BTS8000)
                        {
                            SendStart80(listChl, step,  barcodelist, parent);
                        }
                        else if (listChl[0].DevType == DevType.type.BTS9000)
                        {
                            SendStart81(listChl, step,  barcodelist, parent);
                        }
                        else
                        {
                            LogErr(string.Format("暂不支持设备类型{0}", listChl[0].DevType));
                        }
                    }
                }
            }
            else
            {
                // Newer types build one channel list for the whole device from every barcode
                // entry.
                var listChl = new List<Channel>();
                foreach(var single in listBarcode)
                {
                    var chl = LookForChl(devType, sDevID, single.UnitID, single.ChlID);
                    if (null == chl)
                    {
                        LogErr(string.Format("通道{0}-{1}-{2}-{3}不存在", devType, sDevID, single.UnitID, single.ChlID));
                        continue;
                    }
                    if (!WorkType.AllowStart(chl.WorkTypee))
                    {
                        LogErr(string.Format("通道{0}工作状态为:[{1}],不允许启动",
                            chl.ToString(), WorkType.Text(chl.WorkTypee)));
                        continue;
                    }
                    if (chl.Locked)
                    {
                        LogErr(string.Format("通道{0}被锁定，不允许启动",
                            chl.ToString()));
                        continue;
                    }
                    listChl.Add(chl);
                }
                if(listChl.Count>0)
                {
                    // step may be null on this path, so clearing the buffers is guarded; stepList
                    // is passed along with it to the SendStartXX call.
                    if(null!=step)
                    {
                        foreach (var item in step.ListStep)
                        {
                            item.ListEncodeCndBuf.Clear();
                        }
                    }
                    // Dispatch here uses the devType argument rather than the first channel's
                    // type.
                    if (devType == DevType.type.BTS3000Plus)
                    {
                        SendStart82(listChl, step,  listBarcode, stepList, parent, bIsBusIndexMap: bIsBusIndexMap);
                    }
                    else if (devType == DevType.type.BTS_2CH ||
                        devType == DevType.type.BTS_2CLAB)
                    {
                        SendStart83(listChl, step,  listBarcode, stepList, parent, bIsBusIndexMap: bIsBusIndexMap);
                    }
                    else if(DevType.IsPlus(devType))
                    {
                        SendStart85(listChl, step, listBarcode, stepList, parent, bIsBusIndexMap: bIsBusIndexMap);
                    }
                    else
                    {
                        LogErr(string.Format("暂不支持设备类型{0}", listChl[0].DevType));
                    }
                }
                else
                {
                    // Reached when the checks above dropped every entry; nothing is sent.
                    LogErr("启动的通道个数为0");
                }

            }
        }
    }
}
