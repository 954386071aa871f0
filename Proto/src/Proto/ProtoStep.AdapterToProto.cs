/*
 * Converts the step editor's settings into BTSPLUS protobuf messages for a step set.
 * ExpLimitToProto compiles a limit expression and writes it into one of three fields of a step-set
 * builder that the caller passes in. GetProAdapterCustomParam and GetProAdapterFunParam turn
 * adapter control configuration into external-device control messages, with one entry per
 * configured item in list order. StepCutoffToProto and StepRecordToProto copy each non-blank limit
 * or record string into an optional wrapper value, after SystemUnit.ToDisplayValue has converted
 * it for its unit. The methods share no state: each builds a fresh message and returns it, except
 * ExpLimitToProto, which assigns into the builder it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBC;
using Common;

namespace Proto
{
    public partial class ProtoStep
    {
        /// <summary>
        /// Fills an expression-limit message with the expression's name, its source text and its
        /// compiled bytes, then stores it on the step-set builder. If compilation fails, the method
        /// logs the reason and returns early, so none of the three expression fields on the builder
        /// is touched.
        /// </summary>
        private static void ExpLimitToProto(ConditionStep exp, BTSPLUS.TProtoStepSet.Builder build)
        {
            BTSPLUS.TProtoExpressionLimit.Builder expBuild = BTSPLUS.TProtoExpressionLimit.CreateBuilder();
            expBuild.ExpCodeName = exp.ExpressionName;
            expBuild.ExpCode = exp.Expression;
            string err = string.Empty;
            // Complit signals failure by returning null, and puts the reason in err through the
            // ref argument so the log line can include it.
            byte[] buf = ExpressionFile.Complit(exp.Expression, ref err);
            if (buf == null)
            {
                LogFile.LogErr("编译限制条件表达式" + exp.ExpressionName + "：" + exp.Expression
                    + "失败，失败原因:" + err);
                return;
            }
            expBuild.ExpCodeBuf = Google.ProtocolBuffers.ByteString.CopyFrom(buf);
            // The limit type, as an int, picks the target field: 0 goes to VolExpCdtCode, 1 to
            // CurExpCdtCode, and any other value falls through to PowExpCdtCode.
            if ((int)exp.LimitExpressionType == 0)
            {
                build.VolExpCdtCode = expBuild.Build();
            }
            else if ((int)exp.LimitExpressionType == 1)
            {
                build.CurExpCdtCode = expBuild.Build();
            }
            else
            {
                build.PowExpCdtCode = expBuild.Build();
            }
        }

        /// <summary>
        /// Builds one level-info entry for each ListCtrlItem, in list order, under a message whose
        /// Version is fixed at 1 and Chl at 0. Items using the Custom protocol fill CustomPackList;
        /// every other protocol fills SpecialPackList.
        /// </summary>
        private static BTSPLUS.TProtoExtDevCtrlData GetProAdapterCustomParam(AdapterCtrlCustomParam adapterCusParam)
        {
            BTSPLUS.TProtoExtDevCtrlData.Builder builder = BTSPLUS.TProtoExtDevCtrlData.CreateBuilder();
            builder.Version = 1;
            builder.Chl = 0;
            int count = adapterCusParam.ListCtrlItem.Count;
            for (int index =0;index<count;index++)
            {
                AdapterCtrlCustomItem ctrItem = adapterCusParam.ListCtrlItem[index];
                BTSPLUS.TProtoExtDevCtrlDataLevelInfo.Builder levelItem = BTSPLUS.TProtoExtDevCtrlDataLevelInfo.CreateBuilder();
                levelItem.Plc = (uint)ctrItem.PlcIndex;
                ushort dwLevel;
                // If parsing fails, dwLevel is 0. The stored level is shifted down by one, but 0
                // is kept as 0 so the ushort never wraps: "3" gives 2, while "1", "0" and
                // unparsable text all give 0.
                ushort.TryParse(ctrItem.LevelIndex, out dwLevel);
                if (dwLevel > 0)
                {
                    dwLevel -= 1;
                }
                levelItem.Level = dwLevel;
                levelItem.ProtoType = (uint)ctrItem.ProtoType;
                if (ctrItem.ProtoType == AdapterEnum.ProtocolTypes.Custom)
                {
                    foreach (AdapterCtrlCustomMsg subItem in ctrItem.ListCtrlCustomMsg)
                    {
                        BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.Builder subMsg = BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.CreateBuilder();
                        // The hex text is turned into bytes according to the message's content
                        // type and input type. When the result is empty, RequestBuf is left unset
                        // rather than set to an empty buffer; the response head and tail below
                        // work the same way.
                        List<byte> lstData = AdapterConvert.HexStrToBytes(subItem.ReqData, subItem.DataContentType, subItem.InputType);
                        if (lstData.Count > 0)
                        {
                            subMsg.RequestBuf = Google.ProtocolBuffers.ByteString.CopyFrom(lstData.ToArray());
                        }
                        ushort dwRespLen;
                        // Text that is not a valid ushort leaves RespLen at 0.
                        ushort.TryParse(subItem.RespLen, out dwRespLen);
                        subMsg.RespLen = dwRespLen;
                        lstData = AdapterConvert.HexStrToBytes(subItem.RespHeadData, subItem.DataContentType, subItem.InputType);
                        if (lstData.Count > 0)
                        {
                            subMsg.RespHeadBuf = Google.ProtocolBuffers.ByteString.CopyFrom(lstData.ToArray());
                        }
                        lstData = AdapterConvert.HexStrToBytes(subItem.RespTailData, subItem.DataContentType, subItem.InputType);
                        if (lstData.Count > 0)
                        {
                            subMsg.RespTailBuf = Google.ProtocolBuffers.ByteString.CopyFrom(lstData.ToArray());
                        }
                        // GroupList receives the GloIndex of each extra action, in the order of
                        // ListExtraAction.
                        foreach (AdapterWriteElement btsItem in subItem.ListExtraAction)
                        {
                            subMsg.GroupList.Add((uint)btsItem.GloIndex);
                        }
                        {
                            // BtsUsed carries the message's name and its type settings next to the
                            // packed data, stored as numbers.
                            BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Builder btsInfo = BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.CreateBuilder();
                            btsInfo.Name = subItem.Name;
                            btsInfo.DataContentType = (uint)subItem.DataContentType;
                            btsInfo.StrInputType = (uint)subItem.InputType;
                            subMsg.BtsUsed = btsInfo.Build();
                            levelItem.CustomPackList.Add(subMsg.Build());
                        }
                    }
                }
                else
                {
                    foreach(AdapterCtrlSpecifyMsg subItem in ctrItem.ListCtrlSpecifyMsg)
                    {
                        BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.Builder subMsg = BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.CreateBuilder();
                        ushort funType;
                        // The function-type enum goes to its text through AdapterEnum.Text and is
                        // then parsed as a ushort. Text that is not numeric gives FunType 0.
                        ushort.TryParse(AdapterEnum.Text(subItem.FunType), out funType);
                        subMsg.FunType = funType;
                        uint regAddr;
                        uint.TryParse(subItem.RegAddr, out regAddr);
                        subMsg.RegAddr = regAddr;
                        ushort regBitAddr;
                        ushort.TryParse(subItem.RegBitAddr, out regBitAddr);
                        // An unparsable register address or bit address is sent as 0.
                        subMsg.RegBitAddr = regBitAddr;
                        {
                            // Each data string is parsed as a signed 16-bit value and widened to
                            // uint without an overflow check. Negative values therefore
                            // sign-extend, so "-1" becomes 0xFFFFFFFF, and unparsable text becomes
                            // 0.
                            foreach (String strData in subItem.ListData)
                            {
                                short value;
                                short.TryParse(strData, out value);
                                subMsg.DataBufList.Add((uint)value);
                            }
                        }
                        foreach (AdapterWriteElement btsItem in subItem.ListExtraAction)
                        {
                            subMsg.GroupList.Add((uint)btsItem.GloIndex);
                        }
                        {
                            // For special packs, BtsUsed holds only the message name.
                            BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Builder btsInfo = BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.CreateBuilder();
                            btsInfo.Name = subItem.Name;
                            subMsg.BtsUsed = btsInfo.Build();
                            levelItem.SpecialPackList.Add(subMsg.Build());
                        }
                    }
                }
                builder.LevelInfoList.Add(levelItem.Build());
            }
            return builder.Build();
        }

        /// <summary>
        /// Builds one block item for each ListCtrlFunItem. Each block item holds BtsUsed, with the
        /// write function's index and its set values, plus one pack for each write item of that
        /// function. strStepInfo, joined with the function name, is passed to GetCalcValue as
        /// context text.
        /// </summary>
        private static BTSPLUS.TProtoExtDevCtrlBlock GetProAdapterFunParam(AdapterCtrlWriteFunParam adapterWriteFunParam, string strStepInfo)
        {
            BTSPLUS.TProtoExtDevCtrlBlock.Builder builder = BTSPLUS.TProtoExtDevCtrlBlock.CreateBuilder();
            builder.Version = 1;
            int count = adapterWriteFunParam.ListCtrlFunItem.Count;
            for (int index = 0; index < count; index++)
            {
                AdapterCtrlFunItem tmpItem = adapterWriteFunParam.ListCtrlFunItem[index];
                BTSPLUS.TProtoExtDevCtrlBlockItem.Builder pack = BTSPLUS.TProtoExtDevCtrlBlockItem.CreateBuilder();
                {
                    BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder func = BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.CreateBuilder();
                    func.WriteFunIndex = (uint)tmpItem.WriteFun.Index;
                    int callSetCount = 0;
                    // A null ListSetValue is treated as empty, so no value items are added.
                    if (tmpItem.ListSetValue != null) callSetCount = tmpItem.ListSetValue.Count;
                    for (int callIndex = 0; callIndex < callSetCount; callIndex++) {
                        BTSPLUS.TProtoCtrlBtsInfoItem.Builder valItem = BTSPLUS.TProtoCtrlBtsInfoItem.CreateBuilder();
                        // Each set value is tagged with its position in ListSetValue, starting at
                        // 0.
                        valItem.Index = (uint)callIndex;
                        valItem.SetValue = tmpItem.ListSetValue[callIndex];
                        func.ValueItemList.Add(valItem.Build());
                    }
                    pack.BtsUsed = func.Build();
                }
                int cntItem = 0;
                // A null WriteFun.ListWriteItem means no packs are produced for this function.
                if (tmpItem.WriteFun != null && tmpItem.WriteFun.ListWriteItem != null) {
                    cntItem = tmpItem.WriteFun.ListWriteItem.Count;
                }
                string strInfo = String.Format("{0},功能名:{1}", strStepInfo, tmpItem.WriteFun.FunName);
                for (int subIndex = 0; subIndex < cntItem; subIndex++) {
                    AdapterWriteActionElement rxItem = tmpItem.WriteFun.ListWriteItem[subIndex];
                    BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder rxPack = BTSPLUS.TProtoExtDevCtrlBlockItemPack.CreateBuilder();
                    rxPack.Plc = (uint)rxItem.PlcIndex;
                    int dwLevel;
                    int.TryParse(rxItem.LevelIndex, out dwLevel);
                    // The level text is shifted down by one with no lower bound, so "2" gives 1.
                    rxPack.Level = (uint)(dwLevel - 1);
                    rxPack.ProtoType = (uint)rxItem.ProtoType;
                    if (rxItem.ProtoType == AdapterEnum.ProtocolTypes.Custom) {
                        BTSPLUS.TProtoExtDevCtrlBlockItemCustom.Builder itemBuilder = BTSPLUS.TProtoExtDevCtrlBlockItemCustom.CreateBuilder();
                        List<byte> lstData = new List<byte> { };
                        // A precomputed result at the same index as the write item takes
                        // precedence. If that entry is missing or empty, the request bytes are
                        // computed from the set values through GetCalcValue.
                        if (tmpItem.ListResultData != null && tmpItem.ListResultData.Count > subIndex) {
                            lstData = tmpItem.ListResultData[subIndex];
                        }
                        if (lstData.Count <= 0) {
                            lstData = rxItem.WriteItem.GetCalcValue(tmpItem.ListSetValue, strInfo);
                        }
                        itemBuilder.RequestBuf = Google.ProtocolBuffers.ByteString.CopyFrom(lstData.ToArray());
                        ushort dwRespLen;
                        ushort.TryParse(rxItem.RespLen, out dwRespLen);
                        itemBuilder.RespLen = dwRespLen;
                        // Unlike the custom-param path, the response head and tail buffers are
                        // always set here, even when the lists are empty.
                        lstData = rxItem.WriteItem.GetRespHeadData();
                        itemBuilder.RespHeadBuf = Google.ProtocolBuffers.ByteString.CopyFrom(lstData.ToArray());
                        lstData = rxItem.WriteItem.GetRespTailData();
                        itemBuilder.RespTailBuf = Google.ProtocolBuffers.ByteString.CopyFrom(lstData.ToArray());
                        foreach (AdapterWriteElement btsItem in rxItem.ListExtraAction) {
                            itemBuilder.GroupList.Add((uint)btsItem.GloIndex);
                        }
                        rxPack.CustomBlock = itemBuilder.Build();
                    } else {
                        BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.Builder special = BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.CreateBuilder();
                        // For non-custom protocols, the function type comes from the write item
                        // itself, not from parsed text.
                        special.FunType = (uint)rxItem.WriteItem.GetZwjFunType();
                        uint nValue;
                        // nValue is reused for both addresses and later for the packed data; text
                        // that fails to parse stores 0.
                        uint.TryParse(rxItem.RegAddr, out nValue);
                        special.RegAddr = nValue;
                        uint.TryParse(rxItem.RegBitAddr, out nValue);
                        special.RegBitAddr = nValue;
                        {
                            // The data bytes come from the same source as for custom packs: the
                            // precomputed result at this index first, then GetCalcValue.
                            List<byte> lstData = new List<byte> { };
                            if (tmpItem.ListResultData != null && tmpItem.ListResultData.Count > subIndex) {
                                lstData = tmpItem.ListResultData[subIndex];
                            }
                            if (lstData.Count <= 0) {
                                lstData = rxItem.WriteItem.GetCalcValue(tmpItem.ListSetValue, strInfo);
                            }
                            int nUsed = 0;
                            if (lstData.Count <= 0)
                            {
                                nUsed = 0;
                            }
                            else
                            {
                                // nUsed is the byte count divided by two, rounded up: 5 bytes give
                                // (5-1)/2+1 = 3 words, and 4 bytes give 2.
                                nUsed = (lstData.Count - 1) / 2 + 1;
                            }
                            for (int callIndex = 0; callIndex < nUsed; callIndex++)
                            {
                                // Bytes are packed as little-endian 16-bit pairs, with the even
                                // index as the low byte and the odd index as the high byte. A
                                // missing final high byte counts as 0, so bytes 0x34,0x12,0x56
                                // give 0x1234 and 0x0056.
                                uint highByte = callIndex * 2 + 1 < lstData.Count ? (uint)lstData[callIndex * 2 + 1] : 0u;
                                nValue = (highByte << 8) | lstData[callIndex * 2];
                                special.DataBufList.Add(nValue);
                            }
                        }
                        // Group indices are added after the data, in the order of ListExtraAction.
                        foreach (AdapterWriteElement btsItem in rxItem.ListExtraAction) {
                            special.GroupList.Add((uint)btsItem.GloIndex);
                        }
                        rxPack.SpecialBlock = special.Build();
                    }
                    pack.AllPacksList.Add(rxPack.Build());
                }
                builder.BlockItemList.Add(pack.Build());
            }
            return builder.Build();
        }
        /// <summary>
        /// Builds the step's cutoff conditions. Each blank string field leaves its optional wrapper
        /// unset, so only filled-in limits reach the message. Most values go through
        /// SystemUnit.ToDisplayValue with their unit index; cutoffRate and cutoffSOC are parsed
        /// directly with float.Parse and double.Parse, which throw on malformed text.
        /// </summary>
        private static BTSPLUS.TProtoStepCutoff StepCutoffToProto(StepItem stepItem)
        {
            BTSPLUS.TProtoStepCutoff.Builder out_build = BTSPLUS.TProtoStepCutoff.CreateBuilder();
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffCurr))
            {
                out_build.Current = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.cutoffCurr, Unit.UnitIndex.Current)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffRate))
            {
                out_build.CutoffCRate = google.protobuf.FloatValue.CreateBuilder().SetValue(float.Parse(stepItem.Limit.cutoffRate)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffVolt))
            {
                // Voltage takes cutoffVolt when it is present. Otherwise it falls back to the
                // pulse high voltage, and only when pulseValue exists.
                out_build.Voltage = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.cutoffVolt, Unit.UnitIndex.Volt)).Build();
            }
            else if (stepItem.Limit.pulseValue != null && !string.IsNullOrWhiteSpace(stepItem.Limit.pulseValue.VoltH))
            {
                out_build.Voltage = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.pulseValue.VoltH, Unit.UnitIndex.Volt)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitTime))
            {
                // The converted time is truncated to ulong, so any fractional part is dropped.
                out_build.Time = google.protobuf.UInt64Value.CreateBuilder().SetValue((ulong)SystemUnit.ToDisplayValue(stepItem.Limit.limitTime, Unit.UnitIndex.TsLmtSec)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitCap))
            {
                out_build.Capacity = google.protobuf.DoubleValue.CreateBuilder().SetValue(SystemUnit.ToDisplayValue(stepItem.Limit.limitCap, Unit.UnitIndex.AmpHour)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.limitEng))
            {
                out_build.Energy = google.protobuf.DoubleValue.CreateBuilder().SetValue(SystemUnit.ToDisplayValue(stepItem.Limit.limitEng, Unit.UnitIndex.EnerWattHour)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffDV))
            {
                out_build.DetalVol = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.cutoffDV, Unit.UnitIndex.Volt)).Build();
            }
            if (stepItem.Limit.pulseValue != null && !string.IsNullOrWhiteSpace(stepItem.Limit.pulseValue.VoltL))
            {
                out_build.PulseVolLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.pulseValue.VoltL, Unit.UnitIndex.Volt)).Build();
            }
            // Only the presence of cutoffVoltBeginStep is recorded, as a flag; its value is not
            // copied into this message.
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.cutoffVoltBeginStep))
            {
                out_build.HasVolBefStart = true;
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitTempH))
            {
                out_build.AuxTempUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.auxLimitTempH, Unit.UnitIndex.Temperature)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitTempL))
            {
                out_build.AuxTempLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.auxLimitTempL, Unit.UnitIndex.Temperature)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitVoltH))
            {
                out_build.AuxVolUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.auxLimitVoltH, Unit.UnitIndex.Volt)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.auxLimitVoltL))
            {
                out_build.AuxVolLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(stepItem.Limit.auxLimitVoltL, Unit.UnitIndex.Volt)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Limit.cutoffSOC))
            {
                out_build.SOCCutOff = google.protobuf.FloatValue.CreateBuilder().SetValue((float)double.Parse(stepItem.Limit.cutoffSOC)).Build();
            }
            // The absolute end time is copied field by field, with each part cast to uint.
            if (stepItem.Limit.CutoffAbsTime != null)
            {
                BTSPLUS.TProtoAbsEndTime.Builder absTime = BTSPLUS.TProtoAbsEndTime.CreateBuilder();
                absTime.Hour = (uint)stepItem.Limit.CutoffAbsTime.Hour;
                absTime.Minutes = (uint)stepItem.Limit.CutoffAbsTime.Min;
                absTime.Sec = (uint)stepItem.Limit.CutoffAbsTime.Sec;
                absTime.DTime = (uint)stepItem.Limit.CutoffAbsTime.DTime;
                out_build.AbsEndTime = absTime.Build();
            }
            if (stepItem.Limit.dVdtValue != null)
            {
                BTSPLUS.TProtoDTVdtSetting.Builder dVdt = BTSPLUS.TProtoDTVdtSetting.CreateBuilder();
                dVdt.TheDV = (float)SystemUnit.ToDisplayValue(stepItem.Limit.dVdtValue.dV, Unit.UnitIndex.Volt);
                // dT is cast to float before the seconds conversion, and the result is truncated
                // to uint; dV is converted as a voltage.
                dVdt.Timedt = (uint)SystemUnit.ToDisplayValue((float)stepItem.Limit.dVdtValue.dT, Unit.UnitIndex.TsLmtSec);
                out_build.DVdt = dVdt.Build();
            }
            return out_build.Build();
        }
        /// <summary>
        /// The builder starts from the message returned by the overload that takes stepItem.Prt.
        /// Each non-blank time or interval string in Atl.Whole then overrides its field, converted
        /// as seconds and truncated to uint. After that, up to three detail-record segments are
        /// appended.
        /// </summary>
        private static BTSPLUS.TProtoStepRecord StepRecordToProto(StepItem stepItem)
        {
            BTSPLUS.TProtoStepRecord.Builder out_build = BTSPLUS.TProtoStepRecord.CreateBuilder(StepRecordToProto(stepItem.Prt));
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.recordWhenStop))
            {
                out_build.StopTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Atl.Whole.recordWhenStop, Unit.UnitIndex.TsLmtSec)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.recordWhenPrt))
            {
                out_build.ProtectTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Atl.Whole.recordWhenPrt, Unit.UnitIndex.TsLmtSec)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.recordWhenPause))
            {
                out_build.PauseTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Atl.Whole.recordWhenPause, Unit.UnitIndex.TsLmtSec)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.recordWhenFinish))
            {
                out_build.FinishTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Atl.Whole.recordWhenFinish, Unit.UnitIndex.TsLmtSec)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.RecordIntervalWhenStop))
            {
                out_build.StopInterval = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Atl.Whole.RecordIntervalWhenStop, Unit.UnitIndex.TsLmtSec)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.RecordIntervalWhenPrt))
            {
                out_build.ProtectInterval = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Atl.Whole.RecordIntervalWhenPrt, Unit.UnitIndex.TsLmtSec)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.RecordIntervalWhenPause))
            {
                out_build.PauseInterval = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Atl.Whole.RecordIntervalWhenPause, Unit.UnitIndex.TsLmtSec)).Build();
            }
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.RecordIntervalWhenFinish))
            {
                out_build.FinishInterval = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)SystemUnit.ToDisplayValue(stepItem.Atl.Whole.RecordIntervalWhenFinish, Unit.UnitIndex.TsLmtSec)).Build();
            }
            // Segments are appended in the order record1, record2, record3, and null ones are
            // skipped. A missing record1 therefore makes record2 the first entry in SegList.
            if (stepItem.Limit.record1 != null)
            {
                out_build.SegList.Add(StepDetalRecordToProto(stepItem.Limit.record1));
            }
            if (stepItem.Limit.record2 != null)
            {
                out_build.SegList.Add(StepDetalRecordToProto(stepItem.Limit.record2));
            }
            if (stepItem.Limit.record3 != null)
            {
                out_build.SegList.Add(StepDetalRecordToProto(stepItem.Limit.record3));
            }
            return out_build.Build();
        }
    }
}
