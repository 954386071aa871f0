/*
 * Calibration reply handlers for the client, one per sub-command, each taking a transmitted reply
 * packet and the pending result object. Each handler builds a typed reply, decodes it from the
 * inner buffer returned by GetXwjMsgBuffer, and sets respMain.cailResult from the reply's Result
 * code, which is the only thing some handlers do. The others then copy decoded fields into shared
 * state. That state is either the CailBox that GetCailBox finds by device type, device ID and
 * board address, or the CailMessage that GetCailMessage links to the same result. Handlers that
 * return early on failure leave that state unchanged, so a caller must check cailResult before
 * trusting the box or message fields.
 */
using Common;

using NetworkBase;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using VolDataList = System.Collections.Concurrent.ConcurrentDictionary<int, System.Collections.Concurrent.ConcurrentDictionary<System.UInt16, double>>;

namespace Network
{
    // 客户端类-用于下位机通信，如主机、下位机（客户端<=>服务器类）
    public partial class Client : OnLineEx, IClient
    {
        #region 校准(80-经纬表设置箱号)

        /// <summary>
        /// Handles the reply to setting the carton number on a board; it only reports success.
        /// </summary>
        private void OnSetCartonNoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliSetCartonNoResp respXwj = new CaliSetCartonNoResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            // Result codes 0 and 3 both count as success; any other code reports failure.
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(80-经纬表设置箱号)

        #region 校准(0x31-设置校准DAC)

        /// <summary>
        /// Handles the reply to setting the calibration DAC value and treats Result 0 or 3 as
        /// success.
        /// </summary>
        private void OnSetResisValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetResisValueResp respXwj = new CaliXWJSetResisValueResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(0x31-设置校准DAC)

        #region 校准(0x32-复位数值)

        /// <summary>
        /// Handles the reset-value reply, where only Result 0 counts as success.
        /// </summary>
        private void OnSetResetValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetResetValueResp respXwj = new CaliXWJSetResetValueResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
        }

        #endregion 校准(0x32-复位数值)

        #region 回读矫正仪器状态(0x38)

        /// <summary>
        /// Reads back the device status word and splits it into 32 flags on the board's CailBox.
        /// </summary>
        private void OnCheckDevStatusResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJCheckDevStatusResp respXwj = new CaliXWJCheckDevStatusResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            // The status flags below are written whatever the Result, so a failed reply still
            // overwrites DevStatusErrCode on the box.
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // A new 32-byte array replaces any earlier one, and each element holds a single bit (0
            // or 1), starting from bit 0. For example, a status word of 5 (binary 101) gives
            // element 0 = 1, element 1 = 0, element 2 = 1, and zeros in all the rest.
            boxDev.DevStatusErrCode = new byte[32];
            boxDev.DevStatusErrCode[0] = (byte)((respXwj.DevStatusErrCode >> 0) & 1);
            boxDev.DevStatusErrCode[1] = (byte)((respXwj.DevStatusErrCode >> 1) & 1);
            boxDev.DevStatusErrCode[2] = (byte)((respXwj.DevStatusErrCode >> 2) & 1);
            boxDev.DevStatusErrCode[3] = (byte)((respXwj.DevStatusErrCode >> 3) & 1);
            boxDev.DevStatusErrCode[4] = (byte)((respXwj.DevStatusErrCode >> 4) & 1);
            boxDev.DevStatusErrCode[5] = (byte)((respXwj.DevStatusErrCode >> 5) & 1);
            boxDev.DevStatusErrCode[6] = (byte)((respXwj.DevStatusErrCode >> 6) & 1);
            boxDev.DevStatusErrCode[7] = (byte)((respXwj.DevStatusErrCode >> 7) & 1);
            boxDev.DevStatusErrCode[8] = (byte)((respXwj.DevStatusErrCode >> 8) & 1);
            boxDev.DevStatusErrCode[9] = (byte)((respXwj.DevStatusErrCode >> 9) & 1);
            boxDev.DevStatusErrCode[10] = (byte)((respXwj.DevStatusErrCode >> 10) & 1);
            boxDev.DevStatusErrCode[11] = (byte)((respXwj.DevStatusErrCode >> 11) & 1);
            boxDev.DevStatusErrCode[12] = (byte)((respXwj.DevStatusErrCode >> 12) & 1);
            boxDev.DevStatusErrCode[13] = (byte)((respXwj.DevStatusErrCode >> 13) & 1);
            boxDev.DevStatusErrCode[14] = (byte)((respXwj.DevStatusErrCode >> 14) & 1);
            boxDev.DevStatusErrCode[15] = (byte)((respXwj.DevStatusErrCode >> 15) & 1);
            boxDev.DevStatusErrCode[16] = (byte)((respXwj.DevStatusErrCode >> 16) & 1);
            boxDev.DevStatusErrCode[17] = (byte)((respXwj.DevStatusErrCode >> 17) & 1);
            boxDev.DevStatusErrCode[18] = (byte)((respXwj.DevStatusErrCode >> 18) & 1);
            boxDev.DevStatusErrCode[19] = (byte)((respXwj.DevStatusErrCode >> 19) & 1);
            boxDev.DevStatusErrCode[20] = (byte)((respXwj.DevStatusErrCode >> 20) & 1);
            boxDev.DevStatusErrCode[21] = (byte)((respXwj.DevStatusErrCode >> 21) & 1);
            boxDev.DevStatusErrCode[22] = (byte)((respXwj.DevStatusErrCode >> 22) & 1);
            boxDev.DevStatusErrCode[23] = (byte)((respXwj.DevStatusErrCode >> 23) & 1);
            boxDev.DevStatusErrCode[24] = (byte)((respXwj.DevStatusErrCode >> 24) & 1);
            boxDev.DevStatusErrCode[25] = (byte)((respXwj.DevStatusErrCode >> 25) & 1);
            boxDev.DevStatusErrCode[26] = (byte)((respXwj.DevStatusErrCode >> 26) & 1);
            boxDev.DevStatusErrCode[27] = (byte)((respXwj.DevStatusErrCode >> 27) & 1);
            boxDev.DevStatusErrCode[28] = (byte)((respXwj.DevStatusErrCode >> 28) & 1);
            boxDev.DevStatusErrCode[29] = (byte)((respXwj.DevStatusErrCode >> 29) & 1);
            boxDev.DevStatusErrCode[30] = (byte)((respXwj.DevStatusErrCode >> 30) & 1);
            boxDev.DevStatusErrCode[31] = (byte)((respXwj.DevStatusErrCode >> 31) & 1);
        }

        #endregion 回读矫正仪器状态(0x38)

        #region 校准(0x42-设置压力和温度辅助)

        /// <summary>
        /// Handles the pressure or temperature auxiliary reply and stores eight temperature offsets
        /// on the board's box.
        /// </summary>
        private void OnSetGetPresureOrTemp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJPresureOrTempSetResp respXwj = new CaliXWJPresureOrTempSetResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            // Here Result 2, not 3, is the second accepted success code alongside 0.
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 2);
            if (respMain.cailResult == false)
            {
                return;
            }
            // The box is looked up only after success, so a failed reply leaves the earlier
            // offsets in place.
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // Offsets 1 to 8 map to indexes 0 to 7 in order, so ArrayTempOffet must already hold
            // at least eight elements.
            boxDev.ArrayTempOffet[0] = respXwj.tempOffset1;
            boxDev.ArrayTempOffet[1] = respXwj.tempOffset2;
            boxDev.ArrayTempOffet[2] = respXwj.tempOffset3;
            boxDev.ArrayTempOffet[3] = respXwj.tempOffset4;
            boxDev.ArrayTempOffet[4] = respXwj.tempOffset5;
            boxDev.ArrayTempOffet[5] = respXwj.tempOffset6;
            boxDev.ArrayTempOffet[6] = respXwj.tempOffset7;
            boxDev.ArrayTempOffet[7] = respXwj.tempOffset8;
        }

        #endregion 校准(0x42-设置压力和温度辅助)

        #region 校准(0x51-获取校准DAC值)

        /// <summary>
        /// Stores the resistance (shunt) value read back from the board. Where it goes depends on
        /// the kind of tool: one of six range slots, a per-channel range map, or a single SplitFlow
        /// value.
        /// </summary>
        private void OnGetResisValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetResisValueResp respXwj = new CaliXWJGetResisValueResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            // Only Result 0 counts as success; any other code returns before the box or message is
            // touched.
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            if (respMain.cailResult == false)
            {
                return;
            }
            // The message supplies nRangeIndex, which chooses the range slot in both tool
            // branches. The plain branch does not need it.
            Common.Cail.CailMessage cailMsg = GetCailMessage(respMain);
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // By default the raw integer's bytes are reinterpreted as a single-precision float
            // through BitConverter, then converted from micro-ohms to base units.
            double fSplitFlow = SystemUnit.ToBaseValue(BitConverter.ToSingle(BitConverter.GetBytes(respXwj.ResisValue), 0), Unit.UnitIndex.uohm);
            // For a check tool, the default value is replaced by a plain numeric conversion of
            // ResisValue, so that tool sends an integer count, not float bits.
            if (Common.Cail.Calculate.BoxCalc.IsCheckTool(boxDev))
            {
                fSplitFlow = SystemUnit.ToBaseValue((float)respXwj.ResisValue, Unit.UnitIndex.uohm);
                if (cailMsg == null)
                {
                    return;
                }
                // Indexes 0 to 5 are accepted (six slots); anything outside that range, or a
                // missing message, drops the value without changing cailResult.
                if (cailMsg.nRangeIndex < 0 || cailMsg.nRangeIndex > 5)
                {
                    return;
                }
                // SplitFlowList must have at least six entries, since index 5 is allowed.
                boxDev.SplitFlowList[cailMsg.nRangeIndex] = fSplitFlow;
            }
            else if (Common.Cail.Calculate.BoxCalc.IsMultRangeTool(boxDev))
            {
                // The multi-range branch applies the same null message and 0 to 5 range checks as
                // the check-tool branch.
                if (cailMsg == null)
                {
                    return;
                }
                if (cailMsg.nRangeIndex < 0 || cailMsg.nRangeIndex > 5)
                {
                    return;
                }
                // Values are keyed first by channel address and then by range index. An existing
                // entry is overwritten and a missing one is added, so repeated replies for the
                // same channel and range keep only the last value.
                if (boxDev.DicChlSplitFlowList.ContainsKey(respXwj.ChannelAddr))
                {
                    if (boxDev.DicChlSplitFlowList[respXwj.ChannelAddr].ContainsKey(cailMsg.nRangeIndex))
                    {
                        boxDev.DicChlSplitFlowList[respXwj.ChannelAddr][cailMsg.nRangeIndex] = fSplitFlow;
                    }
                    else
                    {
                        boxDev.DicChlSplitFlowList[respXwj.ChannelAddr].Add(cailMsg.nRangeIndex, fSplitFlow);
                    }
                }
                else
                {
                    // The first reply for a channel creates that channel's inner dictionary
                    // holding just this range.
                    Dictionary<int, double> dict = new Dictionary<int, double>();
                    dict[cailMsg.nRangeIndex] = fSplitFlow;
                    boxDev.DicChlSplitFlowList.Add(respXwj.ChannelAddr, dict);
                }
            }
            else
            {
                // Any other tool stores a single SplitFlow scaled down by 100000. For example, a
                // converted value of 250000 is stored as 2.5.
                fSplitFlow /= 100000;
                boxDev.SplitFlow = fSplitFlow;
            }
        }

        #endregion 校准(0x51-获取校准DAC值)

        #region 校准(0x52-获取万用表校准数值)

        /// <summary>
        /// Reads the multimeter reading for calibration into the pending message.
        /// </summary>
        private void OnGetMeterValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetMeterValueResp respXwj = new CaliXWJGetMeterValueResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            // Only Result 255 and 254 count as failure, so unlike most handlers, every other code
            // counts as success.
            respMain.cailResult = (respXwj.Result == 255 || respXwj.Result == 254) ? false : true;
            if (respMain.cailResult == true)
            {
                Common.Cail.CailMessage cailMsg = GetCailMessage(respMain);
                // The same RealValue fills both VolValue (converted from kV) and CurrValue
                // (converted from A); the caller picks whichever matches the quantity being
                // calibrated.
                cailMsg.VolValue = SystemUnit.ToBaseValue((float)(int)respXwj.RealValue, Unit.UnitIndex.kv);
                cailMsg.CurrValue = SystemUnit.ToBaseValue((float)(int)respXwj.RealValue, Unit.UnitIndex.a);
            }
        }

        #endregion 校准(0x52-获取万用表校准数值)

        #region 校准(0x53-设置直流工装的输出电压)

        /// <summary>
        /// Handles the reply to setting a DC tool's output voltage, accepting Result 0 or 3.
        /// </summary>
        private void OnSetToolOutPutVoltageResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetToolOutPutVoltageResp respXwj = new CaliXWJSetToolOutPutVoltageResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(0x53-设置直流工装的输出电压)

        #region 校准(0x58-设置工装的工作模式)

        /// <summary>
        /// Handles the reply to setting a tool's working mode, accepting Result 0 or 3.
        /// </summary>
        private void OnSetToolModeResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetToolModeResp respXwj = new CaliXWJSetToolModeResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(0x58-设置工装的工作模式)

        #region 校准(0x59-获取工装特殊功能支持)

        /// <summary>
        /// Reads the tool's special-function support flags into the board's box; the fields copied
        /// depend on the box type.
        /// </summary>
        private void OnPeculiarFunctionResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJPeculiarFunctionResp respXwj = new CaliXWJPeculiarFunctionResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            if (respMain.cailResult == false)
            {
                return;
            }
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // A DigKB box receives only the 24-bit compatibility, EE status and EE check support
            // flags. The other capability fields stay as they were.
            if (boxDev.boxType == Common.Cail.CailEnum.BoxType.DigKB)
            {
                boxDev.HighPrecision_24_Compatibility = respXwj.HighPrecision_24_CompatibilityPrecision;
                boxDev.EEStatus = respXwj.EEStatus;
                boxDev.SupportEECheck = respXwj.SupportEECheck;
            }
            else
            {
                // Every other box type receives the full set of capability flags, including the
                // reverse-calibration and zero-point calibration support.
                boxDev.HighPrecVer = respXwj.HighPrecision;
                boxDev.MutiChlTool = respXwj.MutiChlTool;
                boxDev.ToolSupportSpecPower = respXwj.SpecVoltSource;
                boxDev.HighPrecision_24 = respXwj.HighPrecision_24;
                boxDev.DVCopyCV = respXwj.DVCopyCV;
                boxDev.DCCopyCC = respXwj.DCCopyCC;
                boxDev.ReducedXwjDateContent = respXwj.ReducedXwjDateContent;
                boxDev.HighPrecision_24_Compatibility = respXwj.HighPrecision_24_CompatibilityPrecision;
                //反校准
                boxDev.SupportReverseCalibration = respXwj.SupportReverseCalibration;
                boxDev.ReverseCalibrationStatus = respXwj.ReverseCalibrationStatus;
                boxDev.EEStatus = respXwj.EEStatus;
                boxDev.SupportEECheck = respXwj.SupportEECheck;
                boxDev.SupportZeroPointCali = respXwj.SupportZeroPointCali;
            }
        }

        #endregion 校准(0x59-获取工装特殊功能支持)

        #region 校准(0x62-合成器电源控制)

        /// <summary>
        /// Handles the combiner power control reply; only Result 0 counts as success.
        /// </summary>
        private void OnCtrlPowerResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJCtrlPowerResp respXwj = new CaliXWJCtrlPowerResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
        }

        #endregion 校准(0x62-合成器电源控制)

        #region 校准(0x64-获取设备的固定信息)

        /// <summary>
        /// Stores fixed device information on the box. Which fields are filled depends on the
        /// infoType that the reply echoes back.
        /// </summary>
        private void OnGetFixInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetFixInfoResp respXwj = new CaliXWJGetFixInfoResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            if (respMain.cailResult == false)
            {
                return;
            }
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // One reply carries a single information group, so each case updates only its own
            // fields. Unknown types still report success but store nothing.
            switch ((Common.Cail.CailEnum.eGetFixInfo)respXwj.infoType)
            {
                case Common.Cail.CailEnum.eGetFixInfo.getGuid:
                    boxDev.UniqueGUID = respXwj.GuidCode;
                    boxDev.GUIDDate = respXwj.GUIDDate;
                    break;

                case Common.Cail.CailEnum.eGetFixInfo.getPSN:
                    boxDev.PSN = respXwj.PSN;
                    boxDev.PSNDate = respXwj.PSNDate;
                    boxDev.EfectiveDate = respXwj.efectiveDate;
                    boxDev.Never = respXwj.Never;
                    boxDev.FuncSet = respXwj.funcSet;
                    break;

                case Common.Cail.CailEnum.eGetFixInfo.getCPN:
                    boxDev.CPN = respXwj.CPN;
                    boxDev.CPNDate = respXwj.CPN_PSN_Date;
                    boxDev.FirstCaliTime = respXwj.firstCaliTime;
                    break;

                case Common.Cail.CailEnum.eGetFixInfo.getBindMeter:
                    boxDev.BindMutiMeterSn = respXwj.BindMutiMeterSn;
                    boxDev.BindTime = respXwj.BindTime;
                    break;

                case Common.Cail.CailEnum.eGetFixInfo.getBorrowTime:
                    // The name bytes are decoded with the platform default encoding, and NUL
                    // padding is removed from the whole string.
                    boxDev.BorrowPerson = System.Text.Encoding.Default.GetString(respXwj.BorrowPerson).Replace("\0", "");
                    boxDev.BorrowTime = respXwj.BorrowTime;
                    break;

                default:
                    break;
            }
        }

        #endregion 校准(0x64-获取设备的固定信息)

        #region 校准(0x65-设置设备配置)

        /// <summary>
        /// Handles the device configuration reply in both its read form and its set form, then
        /// copies configuration fields into the box.
        /// </summary>
        private void OnSetDevConfigResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetDevConfigResp respXwj = new CaliXWJSetDevConfigResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            // Result 3 counts as success only when readOrSet is 1; Result 0 counts as success in
            // either form.
            respMain.cailResult = (
                (respXwj.Result == 0) ||
                ((respXwj.Result == 3) && (respXwj.readOrSet == 1)))
                ? true : false;
            if (respMain.cailResult == false)
            {
                return;
            }
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // Multimeter range, precision, resistance and sample-type fields are copied only when
            // readOrSet is 0.
            if (respXwj.readOrSet == 0)
            {
                if (boxDev.boxType == Common.Cail.CailEnum.BoxType.Multimeter)
                {
                    boxDev.MeterVoltRange = respXwj.MultimeterVoltRange;
                    boxDev.MeterVoltPrecision = respXwj.MultimeterVoltPrecision;
                    boxDev.MeterCurrRange = respXwj.MultimeterCurrRange;
                    boxDev.MeterCurrPrecision = respXwj.MultimeterCurrPrecision;
                    // The resistance is stored as SplitFlow converted from micro-ohms, without the
                    // division by 100000 used for plain boxes in OnGetResisValueResp.
                    boxDev.SplitFlow = SystemUnit.ToBaseValue((float)respXwj.ResistanceValue, Unit.UnitIndex.uohm);
                    boxDev.MeterSampleType = respXwj.XWJSampleType;
                }
            }
            //处理其他类型数据
            if (boxDev.boxType == Common.Cail.CailEnum.BoxType.LogicBox)
            {
                // The logic box and current box fields below are copied whatever readOrSet is, so
                // a set reply also overwrites them with whatever it carries.
                boxDev.SampleRate = (Common.Cail.CailEnum.eSampRType)(int)respXwj.SampleRate;
                boxDev.ByteDVSupport = respXwj.CVDSupport;
                boxDev.LogicStart = (int)respXwj.LogicStart;
                boxDev.btLogicChlNum = respXwj.LogicChlNum;
                boxDev.DesignChlNum = respXwj.DesignChlNum;
            }
            else
            {
                // CurrKB fills the tool-specific channel counts in place of btLogicChlNum and
                // DesignChlNum; other box types get no extra fields.
                if (boxDev.boxType == Common.Cail.CailEnum.BoxType.CurrKB)
                {
                    boxDev.SampleRate = (Common.Cail.CailEnum.eSampRType)(int)respXwj.SampleRate;
                    boxDev.ByteDVSupport = respXwj.CVDSupport;
                    boxDev.LogicStart = (int)respXwj.LogicStart;
                    boxDev.ToolLogicChlNum = respXwj.ToolLogicChlNum;
                    boxDev.ToolDesignChlNum = respXwj.ToolDesignChlNum;
                }
            }
        }

        #endregion 校准(0x65-设置设备配置)

        #region 校准(0x66-开始或结束校准)

        /// <summary>
        /// Handles the reply to starting or ending calibration, accepting Result 0 or 3.
        /// </summary>
        private void OnStartOrEndCaliResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJBeginCaliResp respXwj = new CaliXWJBeginCaliResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(0x66-开始或结束校准)

        #region 校准(0x67-校准功能校准操作结果)

        /// <summary>
        /// Handles the reply reporting a calibration operation's result; only Result 0 counts as
        /// success.
        /// </summary>
        private void OnCheckOperaResultResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJCheckOperaResultResp respXwj = new CaliXWJCheckOperaResultResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
        }

        #endregion 校准(0x67-校准功能校准操作结果)

        #region 校准(0x68-获取温度辅助测量值)

        /// <summary>
        /// Stores the auxiliary temperature limits, precision and sensor type for the range
        /// selected by the pending message.
        /// </summary>
        private void OnGetTemperatureValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetTemperatureValueResp respXwj = new CaliXWJGetTemperatureValueResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            if (respMain.cailResult == false)
            {
                return;
            }
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            // Without a linked message there is no range index, so nothing is stored even though
            // cailResult is already true.
            Common.Cail.CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg == null)
            {
                return;
            }
            // nRangeIndex is used as it is, without the 0 to 5 check used elsewhere, so it must be
            // a valid index into TempRangeHigh, TempRangeLow and TempPrecision.
            boxDev.TempRangeHigh[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue((float)(int)respXwj.MaxTemperatureLimit, Unit.UnitIndex.c);
            boxDev.TempRangeLow[cailMsg.nRangeIndex] = SystemUnit.ToBaseValue((float)(int)respXwj.MinTemperatureLimit, Unit.UnitIndex.c);
            boxDev.TempPrecision[cailMsg.nRangeIndex] = (double)(int)respXwj.TemperaturePrecision;
            // The type is stored for the whole box, not per range, so the latest reply decides it.
            boxDev.TempType = (Common.Cail.CailEnum.AuxTempType)(int)respXwj.TemperatureType;
        }

        #endregion 校准(0x68-获取温度辅助测量值)

        #region 校准(0x69-获取辅助模拟通道数值)

        /// <summary>
        /// Reads an auxiliary analog channel's voltage and temperature into the pending message.
        /// </summary>
        private void OnGetAucChannelValueResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetAucChannelValueResp respXwj = new CaliXWJGetAucChannelValueResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            if (respMain.cailResult == true)
            {
                Common.Cail.CailMessage cailMsg = GetCailMessage(respMain);
                // The voltage goes through int and float before conversion from kV; the
                // temperature is copied as it is, with no unit conversion.
                cailMsg.VolValue = SystemUnit.ToBaseValue((float)(int)respXwj.VolValue, Unit.UnitIndex.kv);
                cailMsg.TempValue = (double)respXwj.TempValue;
            }
        }

        #endregion 校准(0x69-获取辅助模拟通道数值)

        #region 校准(0x6A-通道状态设置)

        /// <summary>
        /// Handles the channel state setting reply; only Result 0 counts as success.
        /// </summary>
        private void OnSetChannelShutResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetChannelShutResp respXwj = new CaliXWJSetChannelShutResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
        }

        #endregion 校准(0x6A-通道状态设置)

        #region 校准(0x75-控制分流校准开始)

        /// <summary>
        /// Handles the reply that starts shunt calibration, accepting Result 0 or 3.
        /// </summary>
        private void OnGetStartZeroPointResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetStartZeroPointResp respXwj = new CaliXWJGetStartZeroPointResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(0x75-控制分流校准开始)

        #region 校准(0x76-获取校准电压电流值)

        /// <summary>
        /// Reads the calibration voltage and current into the pending message, converting them from
        /// kV and A to base units.
        /// </summary>
        private void OnGetVoltCurrResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetVoltCurrResp respXwj = new CaliXWJGetVoltCurrResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            if (respMain.cailResult == true)
            {
                Common.Cail.CailMessage cailMsg = GetCailMessage(respMain);
                cailMsg.VolValue = SystemUnit.ToBaseValue((float)(int)respXwj.VolValue, Unit.UnitIndex.kv);
                cailMsg.CurrValue = SystemUnit.ToBaseValue((float)(int)respXwj.CurrValue, Unit.UnitIndex.a);
            }
        }

        #endregion 校准(0x76-获取校准电压电流值)

        #region 校准(0x77-获取仪器采样数据)

        /// <summary>
        /// Reads the instrument's sampled voltage and current into the pending message.
        /// </summary>
        private void OnGetSampleInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetSampleInfoResp respXwj = new CaliXWJGetSampleInfoResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            // Result 6 counts as success here along with 0.
            respMain.cailResult = ((respXwj.Result == 0) || (respXwj.Result == 6)) ? true : false;
            //传递连接方式
            Common.Cail.CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg != null)
            {
                // The raw Result is copied to the message before the success check, so the caller
                // sees the exact code even when the reply fails.
                cailMsg.Result = respXwj.Result;
            }
            // Voltage and current are written only on success and only if a message is linked.
            // Unlike the meter and voltage-current handlers, this one checks for null.
            if (respMain.cailResult &&
                null != cailMsg)
            {
                cailMsg.VolValue = SystemUnit.ToBaseValue((float)(int)respXwj.VolValue, Unit.UnitIndex.kv);
                cailMsg.CurrValue = SystemUnit.ToBaseValue((float)(int)respXwj.CurValue, Unit.UnitIndex.a);
            }
        }

        #endregion 校准(0x77-获取仪器采样数据)

        #region 校准(0x78-校准控制输出)

        /// <summary>
        /// Handles the calibration output control reply; only Result 0 counts as success.
        /// </summary>
        private void OnSetStepResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetStepCVResp respXwj = new CaliXWJSetStepCVResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
        }

        #endregion 校准(0x78-校准控制输出)

        #region 校准(0x80-获取校准基本信息)

        /// <summary>
        /// Reads calibration time, software versions, operator name and KB change time into the
        /// board's box.
        /// </summary>
        private void OnGetCaliBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetCaliBaseInfoResp respXwj = new CaliXWJGetCaliBaseInfoResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            if (respMain.cailResult == false)
            {
                return;
            }
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            boxDev.CaliTime = respXwj.CaliDateTime;
            boxDev.CaliSoftVer = respXwj.CaliSoftVer;
            boxDev.ToolSoftVer = respXwj.CaliToolSoftVer;
            // The operator name bytes are decoded with the default encoding, and NUL padding is
            // removed.
            boxDev.CaliPerson = System.Text.Encoding.Default.GetString(respXwj.CaliPersion).Replace("\0", "");
            // If the sixth byte of the raw inner buffer is zero, the decoded name is replaced with
            // "UNKNOWN". The check reads the buffer again, not the decoded reply.
            if (respZwj.GetXwjMsgBuffer()[5] == 0)
            {
                boxDev.CaliPerson = "UNKNOWN";
            }
            boxDev.KBChangeTime = (int)respXwj.kbChangeTime;
        }

        #endregion 校准(0x80-获取校准基本信息)

        #region 校准(0x163-获取可控工装实时信息)

        /// <summary>
        /// Reads the controllable tool's real-time indicator and power status into the pending
        /// message.
        /// </summary>
        private void OnGetToolRTInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetToolRTInfoResp respXwj = new CaliXWJGetToolRTInfoResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0);
            Common.Cail.CailMessage cailMsg = GetCailMessage(respMain);
            // As with the sample reply, the raw Result is passed on before the success check, so
            // failures are visible to the caller.
            if (cailMsg != null)
            {
                cailMsg.Result = respXwj.Result;
            }
            if (respMain.cailResult == true && null != cailMsg)
            {
                cailMsg.GreenStatus = respXwj.GreenStatus;
                cailMsg.RedStatus = respXwj.RedStatus;
                cailMsg.pwrStatus = respXwj.pwrStatus;
            }
        }

        #endregion 校准(0x163-获取可控工装实时信息)

        #region 校准-(第三段)

        #region 校准(0x80+0x01-设置校准基本信息)

        /// <summary>
        /// Handles the reply to setting basic calibration information, accepting Result 0 or 3.
        /// </summary>
        private void OnSetCaliBaseInfoResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetCaliBaseInfoResp respXwj = new CaliXWJSetCaliBaseInfoResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(0x80+0x01-设置校准基本信息)

        #region 校准(0x81-输出设置)

        /// <summary>
        /// Handles the output setting reply, accepting Result 0 or 3.
        /// </summary>
        private void OnSetCaliDataResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetCaliDataResp respXwj = new CaliXWJSetCaliDataResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(0x81-输出设置)

        #region 校准(0x82-获取原始档位)

        /// <summary>
        /// Reads the original calibration segment and applies it to every logical channel of logic
        /// and DigKB boxes.
        /// </summary>
        private void OnGetCaliSegmentResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetCaliSegmentResp respXwj = new CaliXWJGetCaliSegmentResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) ? true : false;
            if (respMain.cailResult == false)
            {
                return;
            }
            Common.Cail.CailBox boxDev = GetCailBox((Common.DevType.type)respMain.DevType, respMain.DevID, respXwj.BoardAddr);
            Common.Cail.CailMessage cailMsg = GetCailMessage(respMain);
            if (cailMsg == null)
            {
                return;
            }
            // The step type saved on the pending message decides whether the segment is stored as
            // a current segment or a voltage segment.
            Common.Cail.CailEnum.StepADType stepADtype = cailMsg.stepADType;
            // Other box types accept the reply as successful but store nothing.
            if (boxDev.boxType == Common.Cail.CailEnum.BoxType.LogicBox ||
                boxDev.boxType == Common.Cail.CailEnum.BoxType.DigKB)
            {
                // Channel addresses start at 1, so a box with 4 logical channels updates addresses
                // 1 to 4, each with the same segment value and range index.
                for (int i = 0; i < boxDev.LogicChannelNum; i++)
                {
                    int ChannelAddr = i + 1;
                    switch (stepADtype)
                    {
                        // These voltage-channel step types call SetChlCurrSeg.
                        case Common.Cail.CailEnum.StepADType.CVCHL:
                        case Common.Cail.CailEnum.StepADType.ALLVChl:
                        case Common.Cail.CailEnum.StepADType.DigVCHL:
                        case Common.Cail.CailEnum.StepADType.DigVLowChl:
                            Common.Cail.Calculate.BoxKBCalc.SetChlCurrSeg(boxDev, ChannelAddr, cailMsg.nRangeIndex, (int)respXwj.CaliSegment);
                            break;

                        // These current-channel step types, and the four current steps below, call
                        // SetChlVoltSeg.
                        case Common.Cail.CailEnum.StepADType.DVCHL:
                        case Common.Cail.CailEnum.StepADType.AllIChl:
                        case Common.Cail.CailEnum.StepADType.DigI5Chl:
                        case Common.Cail.CailEnum.StepADType.DigI30Chl:
                            Common.Cail.Calculate.BoxKBCalc.SetChlVoltSeg(boxDev, ChannelAddr, cailMsg.nRangeIndex, (int)respXwj.CaliSegment);
                            break;

                        case Common.Cail.CailEnum.StepADType.CurrStep1:
                            Common.Cail.Calculate.BoxKBCalc.SetChlVoltSeg(boxDev, ChannelAddr, cailMsg.nRangeIndex, (int)respXwj.CaliSegment);
                            break;

                        case Common.Cail.CailEnum.StepADType.CurrStep2:
                            Common.Cail.Calculate.BoxKBCalc.SetChlVoltSeg(boxDev, ChannelAddr, cailMsg.nRangeIndex, (int)respXwj.CaliSegment);
                            break;

                        case Common.Cail.CailEnum.StepADType.CurrStep3:
                            Common.Cail.Calculate.BoxKBCalc.SetChlVoltSeg(boxDev, ChannelAddr, cailMsg.nRangeIndex, (int)respXwj.CaliSegment);
                            break;

                        case Common.Cail.CailEnum.StepADType.CurrStep4:
                            Common.Cail.Calculate.BoxKBCalc.SetChlVoltSeg(boxDev, ChannelAddr, cailMsg.nRangeIndex, (int)respXwj.CaliSegment);
                            break;

                        // Any other step type leaves the channels unchanged.
                        default:
                            break;
                    }
                }
            }
        }

        #endregion 校准(0x82-获取原始档位)

        #region 校准(0x83-设置最大最小极限值)

        /// <summary>
        /// Handles the reply to setting the maximum and minimum limits, accepting Result 0 or 3.
        /// </summary>
        private void OnSetMaxMinAck(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetVoltMaxMinLimitResp respXwj = new CaliXWJSetVoltMaxMinLimitResp();
            respXwj.Decode(respZwj.GetXwjMsgBuffer());
            respMain.cailResult = (respXwj.Result == 0) || (respXwj.Result == 3);
        }

        #endregion 校准(0x83-设置最大最小极限值)

        #endregion 校准-(第三段)
    }
}
