/*
 * Sends calibration commands to lower-level boards and processes their replies. Each Send method
 * builds an inner XWJ packet for a 1-based box and channel, and wraps it in a ZWJ message-transmit
 * envelope through SendCaliZWJPacket. Replies come in through OnRespCailMsg (payload type at byte
 * 2, V0 header) or OnRespCaliPlus (payload type at byte 1, version 1). Each reply is checked for
 * length, header, CRC and session, then dispatched through OnRespCailMsgHandle and
 * HandleXWJProtocol into per-type handlers. Those handlers share one CaliResult whose cailResult
 * decides whether the reply is logged as an error or reported as CaliOk before the next command is
 * sent.
 */
using BTSCS;
using BTSPLUS;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using static Common.Cail.CailEnum;
using Common.Log;
using static Common.Unit;
using NetworkBase;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// 设置获取电表阻值
        /// </summary>
        public void SendCaliXWJGetResisValue(DevType.type devType, ushort sDevID, int boxID, int chlID, byte iRangeIndex, CailMessage cailMessage)
        {
            // The factory takes 0-based addresses, so the 1-based box and channel are shifted down
            // by one (box 1, channel 1 becomes 0, 0); the `as` cast yields null if the factory
            // returns a different packet type, and in that case nothing is sent.
            CaliXWJGetResisValue rltQs = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CaliXWJGetResisValue,
                                                                            boxID - 1,
                                                                            chlID - 1) as CaliXWJGetResisValue;
            if (rltQs != null)
            {
                rltQs.rangeIndexNum = iRangeIndex;
                // The range index is also stored on the shared CailMessage;
                // OnGetCaliXWJGetCaliDataResp later reads nRangeIndex from the message found for
                // the reply to pick which range's K/B values to update.
                cailMessage.nRangeIndex = iRangeIndex;
                // The XWJ packet is not sent on its own; it travels as the payload of a ZWJ
                // message-transmit packet, and the board's reply comes back as
                // CaliZWJRespMsgTransmit, handled by HandleXWJProtocol.
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CaliZWJMsgTransmit, rltQs, cailMessage);
            }
            return;
        }

        /// <summary>
        /// Builds a set-resistance command for one channel and range, carrying the impedance as a
        /// 4-byte single-precision value.
        /// </summary>
        public void SendCaliXWJSetResisValue(DevType.type devType, ushort sDevID, int boxID, int chlID, byte iRangeIndex, double dImpedance, CailMessage cailMessage)
        {
            CaliXWJSetResisValue rltQs = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CaliXWJSetResisValue,
                                                                boxID - 1,
                                                                chlID - 1) as CaliXWJSetResisValue;
            if (rltQs != null)
            {
                rltQs.rangeIndexNum = iRangeIndex;

                // The impedance is first converted with ToDisplayValue for the ohm unit, so the
                // board receives the display-scaled number rather than the raw input.
                double dResisANewValue = Common.SystemUnit.ToDisplayValue(dImpedance, UnitIndex.OHM);
                // Narrowed to float and serialized with BitConverter, so NewValue is always 4
                // bytes in the machine's byte order; any precision beyond single is lost here.
                rltQs.NewValue = BitConverter.GetBytes(Convert.ToSingle(dResisANewValue));
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CaliZWJMsgTransmit, rltQs, cailMessage);
            }
            return;
        }

        /// <summary>
        /// Requests real-time information for one channel; this command carries no fields beyond
        /// the box and channel address.
        /// </summary>
        public void SendToolGetRTInfo(DevType.type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            CaliXWJGetToolRTInfo rltQs = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CaliXWJGetToolRTInfo,
                                                               boxID - 1,
                                                               chlID - 1) as CaliXWJGetToolRTInfo;
            if (rltQs != null)
            {
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CaliZWJMsgTransmit, rltQs, cailMessage);
            }
            return;
        }

        public void SendCaliXWJSetResetValue(DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // Reset addresses a whole box, so the channel slot is fixed at 0 instead of taking a
            // channel argument.
            CaliXWJSetResetValue rltQs = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CaliXWJSetResetValue,
                                                                        boxID - 1,
                                                                        0) as CaliXWJSetResetValue;

            if (rltQs != null)
            {
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CaliZWJMsgTransmit, rltQs, cailMessage);
            }
            return;
        }
        /// <summary>
        /// Sends a device-status check for a whole box; as with reset, the channel address is fixed
        /// at 0.
        /// </summary>
        public void SendCaliXWJCheckDevStatus(DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            CaliXWJCheckDevStatus rltQs = CaliPacketFactory.CreateXWJPrtclMsg(CailEnum.CaliXWJPacketType.CaliXWJCheckDevStatus,
                                                                        boxID - 1,
                                                                        0) as CaliXWJCheckDevStatus;
            if (rltQs != null)
            {
                SendCaliZWJPacket(devType, sDevID, CailEnum.CaliPacketZWJType.CaliZWJMsgTransmit, rltQs, cailMessage);
            }
            return;
        }

        /// 收到校准应答，需要根据CaliPrtlZWJHeader的信息统一处理
        /// <summary>
        /// 外部统一传入收到的协议包，本类型根据类型进行互相转换
        /// </summary>
        /// <param name="data">收到的校准消息包</param>
        private void OnRespCailMsg(List<byte> data)
        {
            // Any exception during decode or handling is only logged; the caller gets no result
            // and no CaliOk or next command is sent.
            try
            {
                // 转发校准协议包
                PacketProtoResp respMain = new PacketProtoResp(0, null);
                // The outer packet decodes its protobuf body through this parser, so Proto below
                // is expected to be a ProtocCaliResp.
                respMain.ParseProto += BTSCS.ProtocCaliResp.ParseFrom;
                if (respMain.Decode(data.ToArray()) < 0)
                {
                    this.LogErr(string.Format("服务器转发校准协议回应解包失败"));
                    return;
                }

                ProtocCaliResp caliResp = respMain.Proto as ProtocCaliResp;
                byte[] bufCali = caliResp.CaliValue.ToArray();
                // Byte 2 holds the ZWJ packet type in this layout, so a buffer of 2 bytes or fewer
                // cannot be classified and is dropped without logging.
                if (bufCali.Length <= 2)
                {
                    return;
                }

                // 校准协议回应
                CaliPacketZWJType eZwjType = (CaliPacketZWJType)bufCali[2];
                // The factory picks the concrete ZWJ packet class from the type byte; an unknown
                // type gives null and the reply is rejected.
                CaliZWJPacket respZwj = CaliPacketFactory.CreatePackageInfo(eZwjType);
                if (respZwj == null)
                {
                    this.LogErr(string.Format("服务器转发校准协议回应解包失败packet == null"));
                    return;
                }

                if (respZwj.Decode(bufCali) < 0)
                {
                    this.LogErr(string.Format("服务器转发校准协议回应解包失败packet Decode err"));
                    return;
                }
               
                // 检查校验
                if (CheckMiddleRecvBuffer_V0(bufCali) == false)
                {
                    return;
                }
                              
                // 如果是手动指导的流程，则校验SessionID
                CailMessage cailMessage = GetCailMessage(respMain);
                if (cailMessage != null)
                {
                    if (respZwj.SessionID != cailMessage.SessionID)
                    {
                        return;
                    }
                }

                // Both recorded packet types are reset to the MAX sentinels before handling, so
                // the log line below shows only the types this reply sets during dispatch, or the
                // sentinels if dispatch never reaches them.
                _OnRespZwjPackType = CailEnum.CaliPacketZWJType.CAIL_PCKT_TYPE_MAX_Resp;// 还原
                _OnRespXwjPackType = CailEnum.CaliXWJPacketType.CAIL_PCKT_XWJ_TYPE_MAX_Resp;

                CaliResult caliMain = new CaliResult();
                caliMain.DevType = respMain.DevType;
                caliMain.DevID = respMain.DevID;
                // The result starts as true and handlers only clear it; a reply type with no
                // handler, or a handler that returns early without setting it, therefore counts as
                // success.
                caliMain.cailResult = true; // 先认为是成功的
                // Dispatch fills _OnRespZwjPackType and _OnRespXwjPackType and may update boxes,
                // channels and K/B values before the outcome is known.
                OnRespCailMsgHandle(respZwj, caliMain);

                // 分机内部协议记录：转存Log  分机内部协议日志 分机内部通信事务
                LogCaliPacket.LogHit(this.GetstrPacket(bufCali.ToList(), (int)_OnRespZwjPackType, (int)_OnRespXwjPackType, caliMain.cailResult ? (byte)CailEnum.CaliPacketLogType.ePacketRecvRtn : (byte)CailEnum.CaliPacketLogType.ePacketSendRtnErr));

                // On failure the reply is only logged; neither CaliOk nor the next command is
                // sent, so the calibration sequence does not advance from this reply.
                if (caliMain.cailResult == false)
                {
                    // 校准收到错误包，是否需要通知线控校准结果？ 这样能刷新界面上部分通道的状态 防止界面显示和下发状态不对应
                    return;
                }

                // 通知线控收到校准回应包
                SendMsgToParent_Fastest(NetEvent.type.CaliOk, caliMain.DevType, caliMain.DevID, 0, cailMessage, null, null);
                // Notifying the parent first and then calling SendNextCmd moves the queued
                // calibration command sequence forward by one step, using the outer packet's
                // result code.
                SendNextCmd((DevType.type)respMain.DevType, respMain.DevID, CmdToSvr.CmdType.CaliCmd, respMain.Result);
            }
            catch (Exception ex)
            {
                LogErr("OnRespCailMsg Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// Version 1 counterpart of OnRespCailMsg: it reads the payload from a TRespCali body,
        /// finds the ZWJ type at byte 1 instead of 2, and checks the header with the V1 rules; the
        /// rest of the flow is the same.
        /// </summary>
        private void OnRespCaliPlus(List<byte> data)
        {
            try
            {
                // 转发校准协议包
                PacketPlusResp respMain = new PacketPlusResp(0, null);
                respMain.ParseProto += TRespCali.ParseFrom;
                if (respMain.Decode(data.ToArray()) < 0)
                {
                    this.LogErr(string.Format("服务器转发校准协议回应解包失败"));
                    return;
                }

                TRespCali caliResp = respMain.Proto as TRespCali;
                byte[] bufCali = caliResp.Buf.ToArray();
                // Byte 1 carries the packet type in this layout, so anything shorter than 2 bytes
                // is dropped without logging.
                if (bufCali.Length <= 1)
                {
                    return;
                }

                // 校准协议回应
                CaliPacketZWJType eZwjType = (CaliPacketZWJType)bufCali[1];
                // Only reply classes deriving from CaliBasePacketResp are accepted here, since the
                // version fields set below exist on that base.
                CaliBasePacketResp respZwj = CaliPacketFactory.CreatePackageInfo(eZwjType) as CaliBasePacketResp;
                if (respZwj == null)
                {
                    this.LogErr(string.Format("服务器转发校准协议回应解包失败packet == null"));
                    return;
                }

                // These are set before Decode so that decoding follows the version 1 layout and
                // can use the outer packet's extended result code.
                respZwj.ProtocolVersion = 1;
                respZwj.resultVersion_1 = respMain.ResultEx;

                if (respZwj.Decode(bufCali) < 0)
                {
                    this.LogErr(string.Format("服务器转发校准协议回应解包失败packet Decode err"));
                    return;
                }

                // 检查校验
                if (CheckMiddleRecvBuffer_V1(bufCali) == false)
                {
                    return;
                }

                // 如果是手动指导的流程，则校验SessionID
                CailMessage cailMessage = GetCailMessage(respMain);
                if (cailMessage != null)
                {
                    if (respZwj.SessionID != cailMessage.SessionID)
                    {
                        return;
                    }
                }

                _OnRespZwjPackType = CailEnum.CaliPacketZWJType.CAIL_PCKT_TYPE_MAX_Resp;// 还原
                _OnRespXwjPackType = CailEnum.CaliXWJPacketType.CAIL_PCKT_XWJ_TYPE_MAX_Resp;

                CaliResult caliMain = new CaliResult();
                caliMain.DevType = respMain.DevType;
                caliMain.DevID = respMain.DevID;
                caliMain.cailResult = true; // 先认为是成功的
                OnRespCailMsgHandle(respZwj, caliMain);

                // 分机内部协议记录：转存Log  分机内部协议日志 分机内部通信事务
                LogCaliPacket.LogHit(this.GetstrPacket(bufCali.ToList(), (int)_OnRespZwjPackType, (int)_OnRespXwjPackType, caliMain.cailResult ? (byte)CailEnum.CaliPacketLogType.ePacketRecvRtn : (byte)CailEnum.CaliPacketLogType.ePacketSendRtnErr));

                if (caliMain.cailResult == false)
                {
                    // 校准收到错误包，是否需要通知线控校准结果？ 这样能刷新界面上部分通道的状态 防止界面显示和下发状态不对应
                    return;
                }

                // 通知线控收到校准回应包
                SendMsgToParent_Fastest(NetEvent.type.CaliOk, caliMain.DevType, caliMain.DevID, 0, cailMessage, null, null);
                // DevType and DevID are copied from respMain into caliMain, so this call uses the
                // same device as the V0 path.
                SendNextCmd((DevType.type)caliMain.DevType, caliMain.DevID, CmdToSvr.CmdType.CaliCmd, respMain.Result);
            }
            catch (Exception ex)
            {
                LogErr("OnRespCailMsg Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// Validates a V0 inner buffer in three stages (minimum 6 bytes, header, CRC32) and stops
        /// at the first failure; each failure is logged and returns false.
        /// </summary>
        private bool CheckMiddleRecvBuffer_V0(byte[] buf)
        {
            // Below 6 bytes the header and CRC checks would have nothing meaningful to read, so
            // length is checked first.
            if (buf.Length < 6)
            {
                LogFile.LogErr(string.Format("packet length err: {0}", buf.Length.ToString()));
                return false;
            }

            if (CaliZWJPacket.CheckHeader_V0(buf) == false)
            {
                LogFile.LogErr(string.Format("packet length err: {0}", buf.Length.ToString()));
                return false;
            }

            if (CaliZWJPacket.CheckCRC32(buf) == false)
            {
                // The whole buffer is dumped as hex so the bad frame can be inspected in the log.
                LogFile.LogErr(string.Format("packet CRC Check err: {0}", BitConverter.ToString(buf)));
                return false;
            }

            return true;
        }
        /// <summary>
        /// Same three-stage check as CheckMiddleRecvBuffer_V0, differing only in using the V1
        /// header rules for version 1 replies.
        /// </summary>
        private bool CheckMiddleRecvBuffer_V1(byte[] buf)
        {
            if (buf.Length < 6)
            {
                LogFile.LogErr(string.Format("packet length err: {0}", buf.Length.ToString()));
                return false;
            }

            if (CaliZWJPacket.CheckHeader_V1(buf) == false)
            {
                LogFile.LogErr(string.Format("packet length err: {0}", buf.Length.ToString()));
                return false;
            }

            if (CaliZWJPacket.CheckCRC32(buf) == false)
            {
                LogFile.LogErr(string.Format("packet CRC Check err: {0}", BitConverter.ToString(buf)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 内部处理下位机返回的包
        /// </summary>
        private void OnRespCailMsgHandle(CaliZWJPacket pack, CaliResult respMain)
        {
            // Exceptions here are logged but do not change cailResult, so a failure during
            // dispatch still leaves the result as set so far.
            try
            {
                // 本次下位回复的协议
                _OnRespZwjPackType = (CailEnum.CaliPacketZWJType)pack.CmdIDEx2;

                // Only four ZWJ reply types have handlers; any other type falls through without
                // touching cailResult, which stays true.
                switch (pack.CmdIDEx2)
                {
                    case (int)CailEnum.CaliPacketZWJType.CaliZWJRespMsgTransmit:
                        HandleXWJProtocol(pack, respMain);
                        break;

                    case (int)CailEnum.CaliPacketZWJType.CaliZWJRespQueryDevIsWorking:
                        HandleQueryWorkStatusAck(pack, respMain);
                        break;

                    case (int)CailEnum.CaliPacketZWJType.CaliZWJRespOccupyDevChl:
                        HandleOccupiedDeviceChannelResponse(pack, respMain);
                        break;

                    case (int)CailEnum.CaliPacketZWJType.CaliZWJRespQueryDevOccupied:
                        HandleQueryOccupiedResponse(pack, respMain);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogErr("OnRespCailMsgHandle Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// 占用下位机回应
        /// </summary>
        private void HandleOccupiedDeviceChannelResponse(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                // If the packet is not an occupy reply, the method returns without clearing
                // cailResult, so the reply is still treated as successful.
                CaliPacketZWJOccupyResp zwjResp = pack as CaliPacketZWJOccupyResp;
                if (zwjResp == null)
                {
                    LogNC.LogErr("HandleOccupyDevChlAck zwjResp null");
                    return;
                }

                // A result code of 0 is the only value counted as success for an occupy request.
                respMain.cailResult = (zwjResp.Result == 0);
            }
            catch (Exception ex)
            {
                LogNC.LogErr("HandleOccupyDevChlAck Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 查询下位机占用状态回应
        /// </summary>
        private void HandleQueryOccupiedResponse(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                CaliPacketZWJCheckOccupyResp zwjResp = pack as CaliPacketZWJCheckOccupyResp;
                if (zwjResp == null)
                {
                    LogErr("HandleQueryOccupyDevAck zwjResp null");
                    return;
                }

                // A non-zero result stops processing before any channel flags are changed, so the
                // cached occupancy keeps its previous values.
                if (zwjResp.Result != 0)
                {
                    LogErr("查询被占用下位机回应 失败：" + zwjResp.Result);
                    respMain.cailResult = false;
                    return;
                }

                // Each entry maps a byte index (Key) to an 8-bit mask (Value) in which bit n is
                // set when channel Key*8+n is occupied.
                foreach (var item in zwjResp.SubDevChlID)
                {
                    // 一个字节中有8个通道的状态
                    for (int index = 0; index < 8; index++)
                    {
                        // Example: Key 2 with Value 0x05 (bits 0 and 2) marks channels 16 and 18
                        // occupied and channels 17 and 19 to 23 free; every bit is written, so
                        // free channels are cleared too.
                        bool bOccupied = (item.Value & (1 << index)) != 0;
                        int iCurChlID = item.Key * 8 + index;
                        // The channel is looked up per device type and ID and its flag changed in
                        // place; a null lookup would throw and be logged by the catch below.
                        CailChannel cailChl = GetCailChannel((DevType.type)respMain.DevType, respMain.DevID, iCurChlID);
                        cailChl.IsOccupy = bOccupied;
                    }
                }

                // At this point Result is already known to be 0, so this always sets true.
                respMain.cailResult = (zwjResp.Result == 0);
            }
            catch (Exception ex)
            {
                LogErr("HandleQueryOccupyDevAck Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 查询工作状态回应
        /// </summary>
        private void HandleQueryWorkStatusAck(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                CaliPacketZWJCheckWorkResp zwjResp = pack as CaliPacketZWJCheckWorkResp;
                if (zwjResp == null)
                {
                    LogErr("HandleQueryWorkStatusAck respZwj null");
                    return;
                }

                // Each entry maps a box address to a status byte, and any non-zero status marks
                // that box as having a device at work.
                foreach (var item in zwjResp.DevWorkStatusList)
                {
                    CailBox cailBox = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, item.Key);
                    cailBox.haveDevWork = (item.Value != 0);
                }

                // Box flags are updated from the list before the result code is checked, so a
                // reply with a non-zero result still updates every listed box.
                respMain.cailResult = (zwjResp.Result == 0);
            }
            catch (Exception ex)
            {
                LogErr("HandleQueryWorkStatusAck Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 处理校准协议
        /// </summary>
        private void HandleXWJProtocol(CaliZWJPacket pack, CaliResult respMain)
        {
            try
            {
                // Unwraps the ZWJ message-transmit reply to reach the inner XWJ payload; every
                // check failure here clears cailResult so the caller logs an error and does not
                // advance.
                CaliPacketZWJMsgTransmitResp zwjResp = pack as CaliPacketZWJMsgTransmitResp;
                if (zwjResp == null)
                {
                    LogErr("HandleXWJProtocol respZwj null");
                    respMain.cailResult = false;
                    return;
                }

                byte[] pBuffer = zwjResp.GetXwjMsgBuffer();
                // The inner payload must be at least CaliXWJPacket.MaxMsgSize bytes; shorter
                // buffers are rejected before the type byte is read.
                if (pBuffer == null || pBuffer.Length < CaliXWJPacket.MaxMsgSize)
                {
                    LogErr("HandleXWJProtocol pBuffer == null || pBuffer.Length < CaliXWJPacket.MaxMsgSize");
                    respMain.cailResult = false;
                    return;
                }

                // Byte 2 of the inner payload is the XWJ reply type; 0 is treated as a packet
                // meant for someone else and rejected.
                if (pBuffer[2] == 0)
                {
                    // 其他人的协议
                    respMain.cailResult = false;
                    return;
                }

                CaliXWJPacketType eType = (CaliXWJPacketType)pBuffer[2];
                // Stored so the caller's log line can name the XWJ reply type alongside the ZWJ
                // type.
                _OnRespXwjPackType = eType;
                // Each case hands the same wrapper and CaliResult to a type-specific handler that
                // decodes the inner buffer itself; several request or reply types share one
                // handler where their replies are read the same way.
                switch (eType)
                {
                    case CaliXWJPacketType.CaliXWJConnectModeResp:
                        OnConnectResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetCartonNoResp:
                        OnSetCartonNoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetBaseInfoResp:
                        OnGetBaseInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetVoltBaseInfoResp:
                        OnGetVoltBaseInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetVoltLimitResp:
                        OnSetVoltMaxMinLimitResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetChgCurrBaseInfoResp:
                        OnGetChgCurrBaseInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetDisChgCurrBaseInfoResp:
                        OnGetDisChgCurrBaseInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetChgCurrMinMaxResp:
                    case CaliXWJPacketType.CaliXWJSetDisChgCurrMinMaxResp:
                        OnSetMaxMinAck(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetCaliSegmentResp:
                        OnGetCaliSegmentResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetCaliSegmentResp:
                        OnSetCaliSegmentResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJCaliDataResp:
                        OnGetCaliXWJGetCaliDataResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetCaliDataResp:
                        OnSetCaliDataResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetCaliBaseInfoResp:
                        OnSetCaliBaseInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetCaliBaseInfoResp:
                        OnGetCaliBaseInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetStepInfoResp:
                    case CaliXWJPacketType.CaliXWJSetStepChgInfoResp:
                    case CaliXWJPacketType.CaliXWJSetStepDisChgInfo:
                    case CaliXWJPacketType.CaliXWJSetStepGetCaliValue:
                        OnSetStepResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetSampleInfo:
                        OnGetSampleInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetVoltCurrResp:
                        OnGetVoltCurrResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetChannelShutResp:
                        OnSetChannelShutResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetAucChannelValueResp:
                        OnGetAucChannelValueResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetTemperatureValue:
                        OnGetTemperatureValueResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetTresistorTableResp:
                        OnCaliXWJSetTresistorTableResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJCheckOperaResultResp:
                        OnCheckOperaResultResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJStartStepResp:
                    case CaliXWJPacketType.CaliXWJEndStepResp:
                        OnStartOrEndCaliResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJInitEEPROM:
                        OnInitEEPROMResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetValidRangeNumResp:
                        OnSetValidRangeNumResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetTempType:
                        OnSetCaliXWJSetTempTypeResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetDevConfigResp:
                        OnSetDevConfigResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetDevPsnResp:
                        // This exception is caught below and logged, and cailResult is set to
                        // false.
                        throw new Exception("未实现CaliXWJSetDevPsnResp");
                    case CaliXWJPacketType.CaliXWJSetGetFixInfoResp:
                        OnGetFixInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJCtrlPowerResp:
                        OnCtrlPowerResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetPeculiarFunctionResp:
                        OnPeculiarFunctionResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetToolModeResp:
                        OnSetToolModeResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetToolOutPutVoltageResp:
                        OnSetToolOutPutVoltageResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetMeterValueResp:
                        OnGetMeterValueResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetResisValueResp:
                        OnGetResisValueResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetResisValueResp:
                        OnSetResisValueResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetGetPresureOrTempResp:
                        OnSetGetPresureOrTemp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetStartZeroPointResp:
                        OnGetStartZeroPointResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJGetToolRTInfoResp:
                        OnGetToolRTInfoResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJCheckDevStatusResp:
                        OnCheckDevStatusResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJSetResetValueResp:
                        OnSetResetValueResp(zwjResp, respMain);
                        break;
                    case CaliXWJPacketType.CaliXWJCaliUnSupResp:
                        OnCaliXWJUnSupResp(zwjResp, respMain);
                        break;
                    // An unrecognized type is only logged and leaves cailResult true, so the
                    // caller still reports success and sends the next command.
                    default:
                        LogErr(string.Format("Unrecognize CaliXWJPacketType: 0x{0:X}", (int)eType));
                        break;
                }
            }
            catch (Exception ex)
            {
                LogErr("HandleXWJProtocol Exception" + ex.ToString());
                // Any exception from a type handler marks the reply as failed, unlike the outer
                // dispatcher, which leaves the result unchanged.
                respMain.cailResult = false;
            }
        }
        /// <summary>
        /// Handles the board's 'unsupported' reply by marking the operation failed, so the
        /// calibration sequence does not advance.
        /// </summary>
        private void OnCaliXWJUnSupResp(
            CaliPacketZWJMsgTransmitResp respZwj,
            CaliResult respMain)
        {
            respMain.cailResult = false;
        }

        /// <summary>
        /// 校准下位机的回应
        /// </summary>
        private void OnCaliXWJSetTresistorTableResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            // Decodes the inner XWJ buffer again with the specific reply layout to read its Result
            // field.
            CaliXWJSetTresistorTableResp retPack = new CaliXWJSetTresistorTableResp();
            retPack.Decode(respZwj.GetXwjMsgBuffer());

            // Result codes 0 and 3 are both accepted as success for this command; any other code
            // fails the reply.
            respMain.cailResult = (retPack.Result == 0 || retPack.Result == 3);

        }

        /// <summary>
        /// Reads the K and B calibration coefficients a board returns for one channel and stores
        /// them in the cached K/B table for the range and segment recorded on the pending
        /// CailMessage.
        /// </summary>
        private void OnGetCaliXWJGetCaliDataResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJGetCaliDataResp retPack = new CaliXWJGetCaliDataResp();
            retPack.Decode(respZwj.GetXwjMsgBuffer());

            // Only result code 0 is accepted here; unlike the set-type replies, code 3 is not
            // treated as success.
            respMain.cailResult = (retPack.Result == 0);
            if (respMain.cailResult == false)
            {
                return;
            }

            // 校准的修改
            CailBox cailBox = GetCailBox((DevType.type)respMain.DevType, respMain.DevID, retPack.BoardAddr);
            // The reply's 0-based channel address is turned back into the 1-based channel ID used
            // by the K/B tables, reversing the minus one applied when commands are sent.
            int iCailChlId = retPack.ChannelAddr + 1;
            // The step type, range index and segment index come only from the pending message;
            // without one the coefficients cannot be placed and are discarded, although the reply
            // still counts as successful.
            CailMessage cailMessage = GetCailMessage(respMain);
            if (cailMessage == null)
            {
                return;
            }
            CailEnum.StepADType eStepADType = cailMessage.stepADType;
            int iRngIdx = cailMessage.nRangeIndex;
            int iSegIdx = cailMessage.nSegIndex;

            // Only calibration boxes and auxiliary devices keep K/B tables updated here; for other
            // box types the coefficients are ignored.
            if ((cailBox.boxType == BoxType.CaliBrationBox || cailBox.boxType == BoxType.AuxillaryDevice))
            {
                KBValue chlKBVal = null;
                // First picks which table the step uses: CV for voltage and parallel-V steps, CC
                // for current steps, DV for meter steps, and DC for parallel-C steps.
                switch (eStepADType)
                {
                    case StepADType.StepChgVoltCali:
                    case StepADType.StepDisChgVoltCali:
                    case StepADType.StepRepr_StdVolt:
                    case StepADType.StepReprParaV:
                        chlKBVal = BoxKBCalc.GetChlCVKBVal(cailBox, iCailChlId, iRngIdx, iSegIdx);
                        break;
                    case StepADType.StepChgCurrCali:
                    case StepADType.StepDisChgCurrCali:
                        chlKBVal = BoxKBCalc.GetChlCCKBVal(cailBox, iCailChlId, iRngIdx, iSegIdx);
                        break;
                    case StepADType.StepMeterVolt:
                    case StepADType.StepMeterCurr:
                    case StepADType.StepReprMeterV:
                    case StepADType.StepReprMeterC:
                        chlKBVal = BoxKBCalc.GetChlDVKBVal(cailBox, iCailChlId, iRngIdx, iSegIdx);
                        break;
                    case StepADType.StepReprParaC:
                    case StepADType.StepReprParaC1:
                        chlKBVal = BoxKBCalc.GetChlDCKBVal(cailBox, iCailChlId, iRngIdx, iSegIdx);
                        break;
                    default:
                        break;
                }

                // Then decides which half of the entry receives the values: AD fields or DA
                // fields. For example, StepDisChgCurrCali reads the CC table, writes lDA_K_Save
                // and lDA_B_Save, and writes the entry back to CC.
                switch (eStepADType)
                {
                    case StepADType.StepChgVoltCali:
                    case StepADType.StepChgCurrCali:
                    case StepADType.StepMeterVolt:
                    case StepADType.StepRepr_StdVolt:
                    case StepADType.StepReprMeterV:
                    case StepADType.StepReprParaC:
                        // Coefficients are cast to int before storing; the same twelve step types
                        // appear in all three switches, so chlKBVal is always set when one of
                        // these assignments runs.
                        chlKBVal.lAD_K_Save = (int)retPack.KValue;
                        chlKBVal.lAD_B_Save = (int)retPack.BValue;
                        break;
                    case StepADType.StepDisChgVoltCali:
                    case StepADType.StepDisChgCurrCali:
                    case StepADType.StepMeterCurr:
                    case StepADType.StepReprMeterC:
                    case StepADType.StepReprParaV:
                    case StepADType.StepReprParaC1:
                        chlKBVal.lDA_K_Save = (int)retPack.KValue;
                        chlKBVal.lDA_B_Save = (int)retPack.BValue;
                        break;
                    default:
                        break;
                }
                // Finally writes the changed entry back to the same table it was read from, so
                // that the update is kept whatever the getter returns.
                switch (eStepADType)
                {
                    case StepADType.StepChgVoltCali:
                    case StepADType.StepDisChgVoltCali:
                    case StepADType.StepRepr_StdVolt:
                    case StepADType.StepReprParaV:
                        BoxKBCalc.SetChlCVKBVal(cailBox, iCailChlId, iRngIdx, iSegIdx, chlKBVal);
                        break;
                    case StepADType.StepChgCurrCali:
                    case StepADType.StepDisChgCurrCali:
                        BoxKBCalc.SetChlCCKBVal(cailBox, iCailChlId, iRngIdx, iSegIdx, chlKBVal);
                        break;
                    case StepADType.StepMeterVolt:
                    case StepADType.StepMeterCurr:
                    case StepADType.StepReprMeterV:
                    case StepADType.StepReprMeterC:
                        BoxKBCalc.SetChlDVKBVal(cailBox, iCailChlId, iRngIdx, iSegIdx, chlKBVal);
                        break;
                    case StepADType.StepReprParaC:
                    case StepADType.StepReprParaC1:
                        BoxKBCalc.SetChlDCKBVal(cailBox, iCailChlId, iRngIdx, iSegIdx, chlKBVal);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Reply to setting the temperature type; result codes 0 and 3 count as success.
        /// </summary>
        private void OnSetCaliXWJSetTempTypeResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetTempTypeResp retPack = new CaliXWJSetTempTypeResp();
            retPack.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = retPack.Result == 0 || retPack.Result == 3;
        }
        /// <summary>
        /// Reply to setting the number of valid ranges; result codes 0 and 3 count as success.
        /// </summary>
        private void OnSetValidRangeNumResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetValidRangeNumResp retPack = new CaliXWJSetValidRangeNumResp();
            retPack.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = retPack.Result == 0 || retPack.Result == 3;
        }
        /// <summary>
        /// Reply to setting calibration segments; result codes 0 and 3 count as success.
        /// </summary>
        private void OnSetCaliSegmentResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliXWJSetCaliSegmentResp retPack = new CaliXWJSetCaliSegmentResp();
            retPack.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = retPack.Result == 0 || retPack.Result == 3;
        }
        /// <summary>
        /// Reply to EEPROM initialization; the result is read using the set-carton-number reply
        /// layout, and codes 0 and 3 count as success.
        /// </summary>
        private void OnInitEEPROMResp(CaliPacketZWJMsgTransmitResp respZwj, CaliResult respMain)
        {
            CaliSetCartonNoResp retPack = new CaliSetCartonNoResp();
            retPack.Decode(respZwj.GetXwjMsgBuffer());

            respMain.cailResult = retPack.Result == 0 || retPack.Result == 3;
        }
    }
}
