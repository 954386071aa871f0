/*
 * Receives server responses for this client and sends the matching requests for device selection,
 * channel views, map storage, heartbeat, stop, continue and jump. OnRespEx reads the command ID of
 * the packet at the front of the shared receive buffer and passes the whole buffer to one handler.
 * It then removes that packet's bytes so the next packet starts at index zero. Several senders
 * queue a command per device with SaveCmd. The matching response handler calls SendNextCmd with
 * the device, command type and result, and uses the command it returns to tell the parent about
 * success or failure. Other senders call SendCmd directly, and their handlers only log or notify.
 */
using System;
using System.Collections.Generic;
using Log;
using Common;
using ServerVer = Common.Version.ServerVersion;
using ClientVersion = Common.Version.ClientVersion;
using System.Linq;
using BTSCS;
using Google.ProtocolBuffers;

namespace Network
{
    public partial class Client
    {
        /// <summary>
        /// Dispatches one received packet by its command ID. The handlers only decode and never
        /// consume bytes, so this method must trim the buffer after each dispatch. Each handler
        /// gets the whole buffer, which may hold later packets too, and decodes a copy of it with
        /// ToArray. A negative Decode result means the handler logs and returns, while an exception
        /// thrown anywhere in dispatch goes to the catch block below.
        /// </summary>
        protected override void OnRespEx(ushort sCmd, System.Collections.Generic.List<byte> listRecBuf)
        {
            try
            {
                // Most cases compare against CMD_ID_BTSCS values cast to UInt16, but a few use
                // bare hex literals. A new response needs its own case here, or it falls through
                // to OnRespPlus.
                switch (sCmd)
                {
                    #region 4000-4999
                    case (UInt16)CMD_ID_BTSCS.SEND_HEARTBEAT_RESPONSE:
                        OnRespSendHeartBeat(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.UPDATE_DEV_SST_RESPONSE:
                        OnUpdateDevStatus(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_DEVLIST_RESPONSE:
                        OnRespGetDevList(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_CHLMAP_RESPONSE:
                        OnReapGetChlMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_DEVID_RESPONSE:
                        OnRespGetSubDevID(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_CHLINFO_RESPONSE:
                        OnRespGetChlInfo(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_AUXCHL_RESPONSE:
                        OnRespGetAuxChlInfo(listRecBuf);
                        break;
                    case 0x0081://129
                        OnGetSvrVersion(listRecBuf);//»∑»œ«∞∂À’˝¥ÌŒÛ¬Î
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_VIR_DEVLIST_RESPONSE:
                        OnRespGetVirDevList(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_COMB_MAP_RESPONSE:
                        OnRespGetCombMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_COMB_MAP_RESPONSE:
                        OnRespSetCombMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.DEL_COMB_MAP_RESPONSE:
                        OnRespDelCombMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SELECT_DEV_RESPONSE:
                        OnRespSelectDev(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SELECT_VIRDEV_RESPONSE:
                        OnRespSelectVirDev(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.DELETE_SELECT_DEV_RESPONSE:
                        OnRespDelSelectDev(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RT_DATA70_RESPONSE:
                        OnRespRtData70(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RT_DATA70EX_RESPONSE:
                        OnRespRtData70Ex(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RT_DATA76_RESPONSE:
                        OnRespRtData76(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RT_DATA76EX_RESPONSE:
                        OnRespRtData76Ex(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RT_DATA79_RESPONSE:
                        OnRespRtData79(listRecBuf);
                        break; 
                    case (UInt16)CMD_ID_BTSCS.RT_DATA80_RESPONSE:
                        OnRespRtData80(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RT_DATA82_RESPONSE:
                        OnRespRtData82(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.BON_STATUS81_RESPONSE:
                        OnBonStatus81(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.PLC_STATUS82_RESPONSE:
                        OnPlcStatus(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_FORMING_RESULT_RESPONSE:
                        OnRespFormationResult(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_BED_OPEN_CLOSE_RESPONSE:
                        OnRespBedOpenClose(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_BED_CTRL_RESPONSE:
                        OnRespBedCtrl(listRecBuf);
                        break;                        
                    case (UInt16)CMD_ID_BTSCS.BON_STATUS78_RESPONSE:
                        OnBonStatus78(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_CHLVIEW_RESPONSE:
                        OnRespGetChlView(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.UPDATE_MAP_TO_DB_RESPONSE:
                        OnRespSetMapDb(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_MAP_TO_DB_RESPONSE:
                        OnRespSetMapDbEx(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.STOP_CHL_RESPONSE:
                        OnRespStop(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.CONTINUE_CHL_RESPONSE:
                        OnRespContinue(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_BARCODE_RESPONSE:
                        OnRespSendBarcode(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.PACKET_76_SENDBARCODEEX_RESPONSE://20£±¥Ê¥¢ “∫≈
                        OnRespSendBarcode760(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_MAP_RESPONSE:
                        OnRespSendMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_AUX_RESPONSE:
                        OnRespSendAux(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_STEP_RESPONSE:
                        OnRespSendStep76(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_STEP78_RESPONSE:
                        OnRespSendStep78(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_STEP79_RESPONSE:
                        OnRespSendStep79(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_STEP80_RESPONSE:
                        OnRespSendStep80(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_STEP81_RESPONSE:
                        OnRespSendStep81(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_STEP82_RESPONSE:
                        OnRespSendStep82(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.START_CHL_RESPONSE:
                        OnRespStart70(listRecBuf);
                        break;
                    case 0x80BD:
                        OnRespStart80(listRecBuf);
                        break;
                    case 0x8079:
                        OnRespStartTestID(listRecBuf);
                        break;                        
                    case (UInt16)CMD_ID_BTSCS.SEND_ZWJFILE_RESPONSE:
                        OnRespSendZwjFile(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_GLOBALPRT_RESPONSE:
                        OnRespSendGlobalPrt(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_SIMFILE_RESPONSE:
                        OnRespSendSimFile(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.INSTRUCTIONS_CONFIRMATION_RESPONSE:
                        OnRespStartConfirm(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.DEL_MAP_FROM_DB_RESPONSE:
                        OnRespDelMapDb(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_JUMP_RESPONSE:
                        OnRespJump(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_JUMP83_RESPONSE:
                        OnRespJump83(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RESET_CHL_TEST_RESPONSE:
                        OnRespResetChlStatus(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_RESETSTEP_RESPONSE:
                        OnRespResetStep(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_RESETSTEP83_RESPONSE:
                        OnRespResetStep83(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SPECIAL_CONTINUE_CHL_RESPONSE:
                        OnRespSpecialContinue(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.COPY_OR_MOVE_MAP_TODB_RESPONSE:
                        OnRespSendCopyMoveMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.DEL_MOVE_MAP_TODB_RESPONSE:
                        OnRespSendDelMoveMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.MOVE_MAP_TODB_RESPONSE:
                        OnRespSendMoveMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_POPEDOM_RESPONSE:
                        OnRespGetPopedom(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_POPEDOM_RESPONSE:
                        OnRespSetPopedom(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SAVE_DEV_VERSION_RESPONSE:
                        OnRespGetVersionInfo(listRecBuf);
                        break;
                    #region ∏ˆ±’µÙ£¨”…≤‚ ‘¡Ó¿‡ªÒ»°
                    case 0x80C2:
                        OnRespGetZwjSnEx(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_XWJSN_RESPONSE:
                        OnRespGetXwjSn(listRecBuf);
                        break;
                    #endregion
                    case (UInt16)CMD_ID_BTSCS.DEL_OFFLINEDEV_RESPONSE:
                        OnRespDelOfflineDev(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RESTART_ZWJ_RESPONSE:
                        OnRespRestartZwj(listRecBuf);
                        break;
                    #region Ã·»°◊÷∂Œ
                    case (UInt16)CMD_ID_BTSCS.GET_ZWJIP_RESPONSE:
                        OnRespGetZwjIP(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_ZWJSN_RESPONSE:
                        OnRespGetZwjSn(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_ZWJVER_RESPONSE:
                        OnRespGetZwjVer(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_XWJVER_RESPONSE:
                        OnRespGetXwjVer(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_XWJVER_RESPONSEEX:
                        OnRespGetXwjVerEx(listRecBuf);
                        break;
                    #endregion
                    #region …Ë÷√◊÷∂Œ
                    case (UInt16)CMD_ID_BTSCS.SET_DEVID_RESPONSE:
                        OnRespSetDevID(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_ALARM_RESPONSE:
                        OnRespGetAlarm(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_ALARM_RESPONSE:
                        OnRespSetAlarm(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_PARAL_RESPONSE:
                        OnRespSendParal(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_PARALDB_RESPONSE:
                        OnRespSetParalDB(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_PARAL_RESPONSE:
                        OnRespGetParal(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.DEL_PARALDB_RESPONSE:
                        OnRespDelParalDB(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SENDUPDATEZWJ_RESPONSE:
                        OnRespSendUpdateZwj(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SENDUPDATEXWJ_RESPONSE:
                        OnRespSendUpdateXwj(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.UPDATEXWJ_PROGRESS_RESPONSE:
                        OnRespUpdateXwjProgress(listRecBuf);
                        break;
                    #endregion
                    case (UInt16)CMD_ID_BTSCS.DISK_ALARM_RESPONSE:
                        OnDiskAlarm(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.RESERVE_PAUSE_RESPONSE:
                        OnRespReservePause(listRecBuf);
                        break;

                    case (UInt16)CMD_ID_BTSCS.GET_RESERVE_PAUSE_RESPONSE:
                        OnRespGetReservePause(listRecBuf);
                        break;
                    #region ªÒ»°/…Ë÷√¡˜≥ÃœÓ
                    case (UInt16)CMD_ID_BTSCS.GET_DEV_INFO_RESPONSE:
                        OnRespGetDevInfo(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_DEV_INFO_RESPONSE:
                        OnRespSetDevInfo(listRecBuf);
                        break;
                    #endregion

                    case (UInt16)CMD_ID_BTSCS.FLUSH_DF_RESPONSE:
                        OnRespFlushDf(listRecBuf);
                        break;

                    case (UInt16)CMD_ID_BTSCS.SEND_LIGHT76_RESPONSE:
                        OnRespLight76(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_LIGHT82_RESPONSE:
                        OnRespLight82(listRecBuf);
                        break;
                    #region  ±±Ì≈‰÷√
                    case (UInt16)CMD_ID_BTSCS.SEND_TEMP_CONFIG_RESPONSE:
                        OnRespSendTempMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_TEMP_CONFIG_RESPONSE:
                        OnRespGetTempMap(listRecBuf);
                        break;
                    #endregion
                    case (UInt16)CMD_ID_BTSCS.GET_WHOLE_CONFIG_RESPONSE: //«“”–»´≤øœÓ«Î«Û
                        OnRespGetWholeMap(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_KEY_TFTP_RESPONSE: //…Ë÷√∂À¡µ÷–◊‹ø÷÷∆”√øÿ÷∆øÿ÷∆ºÏ≤‚
                        OnRespSetTftp(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_KEY_DBC_RESPONSE: //…Ë÷√∂À◊‹”√ø÷÷∆ ˝
                        OnRespSetDBC(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.CHL_CTRL_RESPONSE:
                        OnRespChlCtrl(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_STEP_GLOBAL_RESPONSE:
                        OnRespSetStepGlobal(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_CALI_MSG_RESPONSE:
                        OnRespCailMsg(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_CALI_PLUS_RESPONSE:
                        OnRespCaliPlus(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_DBC_RESPONSE: //…Ë÷√∂À◊‹”√ø÷÷∆ ˝µ±“ª∏ˆøÿ÷∆∆˜÷ÿ∏¥—°Ã˚£®Ë¿¬…π§æﬂ£©
                        OnRespSendDBC(listRecBuf);
                        break;
                    #region --8.0∞Ê±æ¿‡–Õ◊¢≤·--
                    case (UInt16)CMD_ID_BTSCS.UPDATE_RTC_RESPONSE: //ºÏ≤‚…Ë±∏ µ ±ªÿ∏¥÷ÿ¬∑°™˙÷∆…Ë±∏
                        OnRespSetRtc(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.GET_LAST_RECDF_TIME_RESPONSE://¿Îœﬂ¡˜≥ÃœÓ¡˜≥ÃID∆•≈‰
                        OnRespGetLastRecDfTime(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_OTHERDEV_CTRL_RESPONSE:
                        OnRespSendOtherDevCtrl(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SEND_START83_RESPONSE:
                        OnRespStart83(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.CHL_CTRL_RESPONSE_EX_HIS:
                        OnRespHisContinue(listRecBuf);
                        break;
                    case (UInt16)CMD_ID_BTSCS.SET_REMARK_RESPONSE:
                        OnRespSetRemark(listRecBuf);
                        break;
                    #endregion
                    #endregion
                    // These command IDs are accepted with no handler. The packet is still trimmed
                    // from the buffer after the switch, so it is dropped instead of being passed
                    // to OnRespPlus.
                    case 0x007B:
                    case 0x007C:
                    case 0x007F:
                    case 0x0080:
                    case 0x009C:
                    case 0x009D:
                    case 0x80BF:
                        break;
                    // Any ID not listed above goes to OnRespPlus, which gets the command ID as
                    // well, so it can do its own second-level dispatch.
                    default:
                        OnRespPlus(sCmd, listRecBuf);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The log line carries the command ID in hex and the full exception text. The
                // buffer is then cleared, so any partial or following packets already received are
                // discarded too.
                LogErr(string.Format("解析回应包0x{0:x}异常:{1}", sCmd, ex.ToString()));
                listRecBuf.Clear();
                // _errPacketCount counts decode exceptions. On the 100th exception it is reset to
                // zero before Disconnect is called, so the next run of failures starts counting
                // from zero again.
                _errPacketCount++;
                if (_errPacketCount >= 100)
                {
                    LogErr(string.Format("本次联机解包失败次数{0},断开自动重连", _errPacketCount));
                    _errPacketCount = 0;
                    Disconnect();
                }
                #region ºÏ≤‚¥Æ¿Ô «∑Ò»±…Ÿ∞¸Ã…£¨»±…Ÿµƒª∞ ÷∂œø™Ω” ’£¨’˝≥£¿ÌŒ¢∑˛Œÿ¡¨
                UInt16 len = Packet.GetMsgLenFromData(listRecBuf);
                if (len<=listRecBuf.Count)
                {
                    listRecBuf.RemoveRange(0, len);
                }
                else
                {
                    listRecBuf.Clear();
                }
                #endregion
                return;
            }
            #region ≈–∂œ «∑Ò“Ú Ω‚∞¸≥ˆ¥Ì£¨µº÷¬«Â¿Ì¥Ê”Ú¥Ê≤ª∏…æ¨µƒ ˝æ›£¨“˝∑¢“ı œ¬¥Œ Ω‚∞¸ ß∞‹µƒŒ Ã‚£®÷±Ω”Ω¯»Î¢Ú°¢Œ≤¥¶¿Ì¢€£©
            // Packet.GetMsgLenFromData reads the declared length of the packet at the front of the
            // buffer. Removing exactly that many bytes leaves the next packet at index zero for
            // the following call.
            UInt16 usPackLen = Packet.GetMsgLenFromData(listRecBuf);
            // Example: if the buffer holds 150 bytes and the front packet declares 60, then 60
            // bytes are removed and 90 remain. If the declared length were 200, RemoveRange would
            // be out of range, so the whole buffer is cleared instead.
            if (usPackLen <= listRecBuf.Count)
            {
                listRecBuf.RemoveRange(0, usPackLen);
            }
            else
            {
                listRecBuf.Clear();
            }
            #endregion

        }

       
        //œÚ∑˛ŒÒ∆˜∑¢ÀÕ–ƒÃ¯∞¸
        protected override void SendCmdHeartBeat()
        {
            // Heartbeats are sent only after login. Before login this method does nothing, so no
            // keep-alive traffic goes out on an unauthenticated connection.
            if (_isLogined)
            {
                // A server at svrSTARTOFPLUS or later, with AllowPlusHeartBeat set, gets the Plus
                // heartbeat in place of the legacy packet. The return stops both kinds from going
                // out in one call.
                if (SvrVersion >= ServerVer.svrSTARTOFPLUS && AllowPlusHeartBeat)
                {
                    SendCmdHeartBeatPlus();
                    return;
                }
                PacketHeartBeat cmd = new PacketHeartBeat();
                SendCmd(cmd);
            }
        }

        //ªÿ¿¥«Î«Ûº‡ ”µÁ‘¥œÚ∑˛ŒÒ∆˜µƒ–ƒÃ¯
        private void OnRespSendHeartBeat(List<byte> data)
        {
            // The heartbeat response is only checked to see whether it decodes. Nothing from it is
            // stored or passed on, and a failure is only logged.
            PacketHeartBeatResp respCMD = new PacketHeartBeatResp();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("心跳回应解包失败"));
                return;
            }
        }
        //…˘¬Îº‡ ”µÁ‘¥œÚ∑˛ŒÒ∆˜
        public void SendDelSelectDev()
        {
        }
        private void DeleteSelectDev()
        {
            // Builds a protobuf delete-selection request from the default instance through a
            // builder, with DevCount, DevType and DevID all set to zero. The request is sent
            // straight away and is not queued.
            PacketProto packet = new PacketProto((ushort)(CMD_ID_BTSCS.DELETE_SELECT_DEV_REQUEST), ProtocDeleteSelectVirtualDevID.DefaultInstance);
            ProtocDeleteSelectVirtualDevID.Builder b = ((ProtocDeleteSelectVirtualDevID)packet.Proto).ToBuilder();
            b.DevCount = 0;
            b.DevType = 0;
            b.DevID = 0;
            packet.Proto = b.Build();
            LogHit("清除选中设备");
            SendCmd(packet);
        }
        //ªÿ¿¥«Î«Ûº‡ ”µÁ‘¥œÚ∑˛ŒÒ∆˜µƒ–ƒÃ¯
        private void OnRespDelSelectDev(List<byte> data)
        {
            // The response is created with no command ID or proto.
            // ProtocDeleteSelectVirtualDevIDResp.ParseFrom is attached as the parser for its body
            // before Decode, and Result is then read from the decoded response.
            PacketProtoResp respCMD = new PacketProtoResp(0, null);
            respCMD.ParseProto += ProtocDeleteSelectVirtualDevIDResp.ParseFrom;
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("清除选中设备回应解包失败"));
                return;
            }
            LogDebug(string.Format("清除选中设备回应,result:{0}", respCMD.Result));
        }
        //—°÷––Èƒ‚…Ë±∏
        public void SendSelectDev(DevType.type devType, UInt16 sDevID)
        {
        }
        //—°÷––Èƒ‚…Ë±∏
        private void SelectDev(DevType.type devType, UInt16 sDevID)
        {
            // When Allow256Zwj is set, selection goes through SendSelectDevPlus instead. The
            // legacy packet below is used only when that flag is off.
            if (Allow256Zwj)
            {
                SendSelectDevPlus(devType, sDevID);
                return;
            }
            PacketSelectDevID cmd = new PacketSelectDevID();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            // The legacy packet holds the ID twice: as the 16-bit DevID and as a byte DeviceID.
            // The byte cast keeps only the low 8 bits, so sDevID 300 gives DeviceID 44.
            cmd.DeviceID = (byte)sDevID;
            SendCmd(cmd);
        }
        //ªÿ¿¥«Î«Ûº‡ ”µÁ‘¥œÚ∑˛ŒÒ∆˜µƒ‘™–≈œ¢
        private void OnRespSelectDev(List<byte> data)
        {
            PacketSelectDevIDResp respCMD = new PacketSelectDevIDResp();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("选中设备回应解包失败"));
                return;
            }
            // Only the type and byte-sized DeviceID from the response are logged. The selection is
            // not checked or forwarded.
            LogDebug(string.Format("选中设备{0}-{1}回应",(Common.DevType.type)respCMD.DevType,respCMD.DeviceID));
        }
        //ªÿ¿¥«Î«Ûº‡ ”µÁ‘¥œÚ∑˛ŒÒ∆˜µƒ‘™–≈œ¢
        private void OnRespSelectVirDev(List<byte> data)
        {
            // The virtual-device selection response is decoded and logged only. None of its fields
            // are read.
            PacketSelectVirDevIDResp respCMD = new PacketSelectVirDevIDResp();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("选中虚拟设备回应解包失败"));
                return;
            }
            LogDebug(string.Format("选中虚拟设备"));
        }
        private void OnDiskAlarm(List<byte> data)
        {
            // A disk alarm pushed by the server, listed among the responses.
            PacketDiskAlarm respCMD = new PacketDiskAlarm();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("磁盘告警解包失败"));
                return;

            }
            LogHit(string.Format("磁盘空间不足，当前空闲磁盘大小{0}M，告警磁盘大小:{1}M", respCMD.CurrSpace,respCMD.AlarmSpace));
            // The parent gets no originating command (null), the decoded packet, and the alarm
            // threshold and current free space, both in MB according to the log text.
            base.SendMsgToParent(null, respCMD, NetEvent.type.DiskAlarm, respCMD.AlarmSpace, respCMD.CurrSpace);
        }
        public void SendGetChlView(DevType.type devType, UInt16 sDevID, object objParent = null)
        {
            // Plus device types are skipped here with no request and no callback, so a caller
            // waiting on GetChlView for such a device gets no event.
            if (DevType.IsPlus(devType))
            {
                return;
            }
            // objParent travels inside the queued command and comes back as cmd.Parent in
            // OnRespGetChlView. It decides whether the view goes to the caller or is used to
            // update channel state.
            CmdGetChlView cmdToSend = new CmdGetChlView(this, objParent);
            cmdToSend.Cmd.DevType = (byte)devType;
            cmdToSend.Cmd.DevID = sDevID;
            // The command is queued per device with SaveCmd instead of being sent directly, and
            // OnRespGetChlView later advances that device's queue.
            SaveCmd(devType, sDevID, cmdToSend);
        }
        private void OnRespGetChlView(List<byte> data)// ’µΩÀ˜“˝ÕÀ≥ˆ
        {
            PacketGetChlViewResp respCMD = new PacketGetChlViewResp();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取通道视图回应解包失败"));
                return;
            }
            LogDebug(string.Format("设备{0}-{1}获取通道视图回应:{2}", (Common.DevType.type)respCMD.DevType, respCMD.DevID, respCMD.Result));
            // The device queue is advanced with the real result. The command returned is taken to
            // be the getChlView request this response answers.
            CmdToSvr lastCmd = SendNextCmd((Common.DevType.type)respCMD.DevType, respCMD.DevID, CmdToSvr.CmdType.getChlView, respCMD.Result);
            // If the queue did not return a CmdGetChlView, this response cannot be matched to its
            // request. It is logged and dropped without notifying anyone.
            if (!(lastCmd is CmdGetChlView))
            {
                LogErr("消息队列异常");
                return;
            }
            CmdGetChlView cmd = lastCmd as CmdGetChlView;
            // On failure, only a caller that passed objParent gets failedGetChlView. Requests made
            // without a parent fail silently apart from the log.
            if (!ResultSuccess(respCMD.Result))
            {
                if (cmd.Parent != null)
                {
                    base.SendMsgToParent(lastCmd, respCMD, NetEvent.type.failedGetChlView, respCMD.Result, 0, 0);
                }

            }
            else
            {
              
                // With a parent, the raw ChlView array is forwarded along with the parent object,
                // and local channel state is left untouched.
                if (cmd.Parent != null)//–Ë“™µ˜”√’ﬂ‘⁄ÕººÏ≤‚£¨◊‘ÕÀ¥¶¿Ì«Î «
                {
                    base.SendMsgToParent(lastCmd, respCMD, NetEvent.type.GetChlView, cmd.Parent, respCMD.ChlView, 0);
                }
                else //∏¸–¬œÓºÏ≤‚œ‘ æ
                {
                    // Without a parent, the view updates cached channels. devUid combines type and
                    // ID into the key used by _dicChlReal and _dicCailTool.
                    uint devUid = Common.ValueValidate.MakeDevUid(respCMD.DevType, respCMD.DevID);
                    bool isCailTool = false;
                    if (_dicChlReal.ContainsKey(devUid))
                    {
                        // Each ChlView entry is the channel type at that real channel index. The
                        // loop runs only if the device is already in _dicChlReal.
                        for (int index = 0; index < respCMD.ChlView.Count(); index++)
                        {
                            Common.ChlType.type chlType = (Common.ChlType.type)respCMD.ChlView[index];
                            // One ChlType_CailTool entry anywhere in the view is enough to mark
                            // the whole device as having a calibration tool.
                            if (chlType == ChlType.type.ChlType_CailTool)
                            {
                                isCailTool = true;
                            }
                            // A CailBox entry marks a channel online only if the local channel is
                            // also a CailBox. Other entries, except ChlType_NowChl, mark channels
                            // online only if they are not CailBox. Entries that are NowChl change
                            // nothing, and this pass never sets IsXwjOnline to false.
                            if (chlType == ChlType.type.ChlType_CailBox)
                            {
                                Common.ChlBase chlBase = LookForChlByRealChlID(respCMD.DevType, respCMD.DevID, index);
                                if (chlBase != null)
                                {
                                    if (chlBase.ChlType == ChlType.type.ChlType_CailBox)
                                    {
                                        chlBase.IsXwjOnline = true;
                                    }
                                }
                            }
                            else if (chlType != ChlType.type.ChlType_NowChl)
                            {
                                Common.ChlBase chlBase = LookForChlByRealChlID(respCMD.DevType, respCMD.DevID, index);
                                if (chlBase != null)
                                {
                                    if (chlBase.ChlType != ChlType.type.ChlType_CailBox)
                                    {
                                        chlBase.IsXwjOnline = true;
                                    }
                                }
                            }
                        }
                    }
                    // This is written even when the device is missing from _dicChlReal, in which
                    // case it stores false. The parent is then told to refresh the calibration
                    // tool state.
                    this._dicCailTool[devUid] = isCailTool;
                    base.SendMsgToParent(lastCmd, respCMD, NetEvent.type.UpdateDevCailToolStatus, 0, 0, 0);
                    #region 5.0∞Ê¿‡–Õ
                    // Only these three client versions ask for sub-module versions after a view.
                    if (Version == ClientVersion.clientBTS_5000 || Version == ClientVersion.clientBTS_5200 || Version == ClientVersion.clientBTS_5300)
                    {
                        // Slots are checked in steps of 8, up to 32 groups. A group counts as
                        // present when its first entry is non-zero and the view is long enough.
                        // With a 20-entry view, indices 0, 8 and 16 are checked, and non-zero ones
                        // send SendGetXwjVer with group numbers 1, 2 and 3.
                        for(int index=0;index<32;index++)
                        {
                            //”–Õ®µ¿‘⁄œﬂ≤Ÿ◊˜£¨≤ÈœÓºÌƒ£øÈ∞Ê±æ∫≈
                            if (respCMD.ChlView.Count() > index * 8 && respCMD.ChlView[index*8] != 0)
                            {
                                SendGetXwjVer((DevType.type)respCMD.DevType,respCMD.DevID,(byte)(index+1));
                            }
                        }

                    }
                    #endregion
                }
            }
        }
        //…Ë÷√ ˝æ› ≤‚ ‘ªÊ÷∆
        public void SendSetChlMapDb(DevType.type devType, UInt16 sDevID, List<PacketDelChlMap.ChlMap> listMapOld, List<PacketSetChlMapDb.ChlMap> listMapNew)
        {
            // A single queued command carries both a delete of the old mappings and a set of the
            // new ones for the same device. OnRespDelMapDb and OnRespSetMapDb together walk it
            // through the queue.
            CmdSetMapToDb cmdToSend = new CmdSetMapToDb(this);
            cmdToSend.CmdDelMap.DevType = (byte)devType;
            cmdToSend.CmdDelMap.DevID = sDevID;
            cmdToSend.CmdDelMap.ListChlMap = listMapOld;
            cmdToSend.CmdSetMap.DevType = (byte)devType;
            cmdToSend.CmdSetMap.DevID = sDevID;
            cmdToSend.CmdSetMap.ListChlMap = listMapNew;
            SaveCmd(devType, sDevID, cmdToSend);
        }
        private void OnRespDelMapDb(List<byte> data)
        {
            PacketDelChlMapResp respCMD = new PacketDelChlMapResp();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除原有映射回应解包失败"));
                return;
            }
            // The delete step always advances the queue with result 0, whatever the server
            // answered, so the set step still goes out. Only the set response's result reaches the
            // parent.
            LogDebug(string.Format("设备{0}-{1}删除原有映射回应回应:{2}", (Common.DevType.type)respCMD.DevType, respCMD.DevID, respCMD.Result));
            //∞—ƒ—¡Ÿ…Ë÷√«Î«Û∑¢ÀÕ
            CmdToSvr lastCmd = SendNextCmd((Common.DevType.type)respCMD.DevType, respCMD.DevID, CmdToSvr.CmdType.setMapToDb, 0);
        }
        private void OnRespSetMapDb(List<byte> data)
        {
            PacketSetChlMapDbResp respCMD = new PacketSetChlMapDbResp();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("设备{0}-{1}重置映射回应回应:{2}", (Common.DevType.type)respCMD.DevType, respCMD.DevID, respCMD.Result));
            // The queue is advanced with the server's result, and the returned command is attached
            // to the success or failure event sent to the parent.
            CmdToSvr lastCmd = SendNextCmd((Common.DevType.type)respCMD.DevType, respCMD.DevID, CmdToSvr.CmdType.setMapToDb, respCMD.Result);
            if (!ResultSuccess(respCMD.Result))
            {
                base.SendMsgToParent(lastCmd, respCMD, NetEvent.type.failedSetMapDb, respCMD.Result, 0, 0);
            }
            else
            {
                base.SendMsgToParent(lastCmd, respCMD, NetEvent.type.successSetMapDb, respCMD.Result, 0, 0);
            }
            // UpdateDevice runs after both success and failure, so local device state is refreshed
            // either way.
            UpdateDevice(respCMD.DevType, respCMD.DevID);
        }
       
        //…Ë÷√ ˝æ› ≤‚ ‘ªÊ÷∆
        public void SendSetMapDbEx(DevType.type devType, UInt16 sDevID, List<ProtocSetMapToDBEx.Types.ChlMap> listChlMap)
        {
            // Unlike SendSetChlMapDb, this protobuf request is sent directly with SendCmd and
            // never queued, so its response handler does not call SendNextCmd.
            PacketProto packet = new PacketProto((ushort)(CMD_ID_BTSCS.SET_MAP_TO_DB_REQUEST), ProtocSetMapToDBEx.DefaultInstance);
            ProtocSetMapToDBEx.Builder b = ((ProtocSetMapToDBEx)packet.Proto).ToBuilder();
            b.DevType = (int)devType;
            b.DevID = (int)sDevID;
            // All supplied channel maps go into a single request, with no splitting by unit.
            b.AddRangeChlMapInfo(listChlMap);
            packet.Proto = b.Build();
            LogHit("发送映射信息到数据库");
            SendCmd(packet);
        }
        //…Ë÷√ ˝æ› ≤‚ ‘ªÊ÷∆
        private void OnRespSetMapDbEx(List<byte> data)
        {
            PacketProtoResp respCMD = new PacketProtoResp(0, null);
            respCMD.ParseProto += ProtocSetMapToDBExResp.ParseFrom;
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("设备{0}-{1}重置映射回应回应:{2}", (Common.DevType.type)respCMD.DevType, respCMD.DevID, respCMD.Result));
            // Only failure is reported to the parent, with a null command because nothing was
            // queued. Success is seen only through the UpdateDevice call that follows.
            if (!ResultSuccess(respCMD.Result))
            {
                base.SendMsgToParent(null, respCMD, NetEvent.type.failedSetMapDb, respCMD.Result, 0, 0);
            }
            UpdateDevice(respCMD.DevType, respCMD.DevID);
        }
        //∑¢–ÕÕ£÷π ¬º˛
        public override void SendStop(List<Common.Channel> listChl, bool bAllowStopWhenPause)
        {
            // Channels are grouped by device first, so that each group's first element gives the
            // device type, ID and Plus or legacy protocol for the whole group.
            foreach (List<Common.Channel> subListChl in SplitByDev(listChl))
            {
                //7000ªÚ’ﬂ∑÷Œˆ“«µƒÕ£÷π√¸¡Ó
                if (DevType.IsPlus(subListChl[0].DevType))
                {
                    // Plus devices get the whole device group in one call. The continue moves to
                    // the next device before any unit split.
                    SendPlusStop(subListChl, bAllowStopWhenPause);
                    continue;
                }
                foreach (List<Common.Channel> subList in SplitByUnit(subListChl))
                {
                    //–Ë“™Õ £≤Ÿ◊˜ Õ∑ÒµƒÕ®µ¿
                    UInt64 stopChlAll = GetStopChl(subList, bAllowStopWhenPause);
                    if (stopChlAll != 0)
                    {
                        PacketStop cmd = new PacketStop();
                        cmd.DevType = (byte)subList[0].DevType;
                        cmd.DevID = subList[0].DevID;
                        cmd.UnitID = subList[0].UnitID;
                        // One legacy stop packet covers every selected channel of a single unit
                        // through the mask. Stop is sent directly and not queued, so OnRespStop
                        // finds no queued stop to advance.
                        cmd.ChannelID = stopChlAll;
                        SendCmd(cmd);
                        LogHit(string.Format("发送停止命令，{0}-{1}-{2}-0x{3:X}", subList[0].DevType, subList[0].DevID, subList[0].UnitID,stopChlAll));
                    }
                }

            }

        }

        //∑¢–ÕÕ£÷π ¬º˛
        public void SendStopAll( DevType.type devType, UInt16 sDevID, bool bAllowStopWhenPause)
        {
            //7000ªÚ’ﬂ∑÷Œˆ“«µƒÕ£÷π√¸¡Ó
            if (DevType.IsPlus(devType))
            {
                // For Plus devices, every known channel of the device is filtered through
                // WorkType.AllowStop using its work type, device type and the pause flag.
                List<Common.Channel> listChlAll = LookForChls(devType, sDevID);
                List<Common.Channel> listNeedStop = new List<Common.Channel>();
                foreach (Common.Channel chl in listChlAll)
                {
                    if (Common.WorkType.AllowStop((Common.WorkType.type)chl.WorkTypee,chl.DevType, bAllowStopWhenPause))
                    {
                        listNeedStop.Add(chl);
                    }
                }
                // If no channel passes the filter, nothing is sent and only a log line is written.
                if (listNeedStop.Count <= 0)
                {
                    LogHit(string.Format("设备{0}-{1}无可停止的通道", devType, sDevID));
                    return;
                }

                SendPlusStop(listNeedStop, bAllowStopWhenPause);
                return;
            }
            
            // Legacy devices get one device-wide packet with ChannelID 0 and no per-unit split.
            PacketStop cmd = new PacketStop();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            // The flag is sent through UnitID alone: 253 when stopping paused channels is not
            // allowed, 0 when it is.
            if (!bAllowStopWhenPause)
            {
                cmd.UnitID = 253;
            }
            else
            {
                cmd.UnitID = 0;
            }
            cmd.ChannelID = 0;
            SendCmd(cmd);
            LogHit(string.Format("发送整柜停止命令，{0}-{1}-{2}", devType, sDevID, cmd.UnitID));

        }
        //ªÿ¿¥«Î«Ûº‡ ”µÁ‘¥œÚ∑˛ŒÒ∆˜µƒ‘™–≈œ¢
        private void OnRespStop(List<byte> data)// ’µΩÀ˜“˝ÕÀ≥ˆ
        {
            PacketStopResp respCMD = new PacketStopResp();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("停止测试回应解包失败"));
                return;
            }
            LogDebug(string.Format("停止测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (Common.DevType.type)respCMD.DevType, respCMD.DevID, respCMD.UnitID, respCMD.ChannelID,respCMD.Result));

            // GetLastCmd looks at the device's pending command without advancing the queue. Only a
            // pending CmdMove makes this stop response drive the queue.
            CmdToSvr lastCmd = GetLastCmd((Common.DevType.type)respCMD.DevType, respCMD.DevID);
            if (lastCmd is CmdMove)
            {
                // Inside a move sequence the queue is always advanced with result 0, so the move
                // goes on to its next step. A failed stop is still reported to the parent as
                // failedMove, along with the command this call returned.
                lastCmd = SendNextCmd((Common.DevType.type)respCMD.DevType, respCMD.DevID, CmdToSvr.CmdType.move, 0);//“∆¬∑µ˜Õ£÷π
                if (!ResultSuccess(respCMD.Result))
                {
                    base.SendMsgToParent(lastCmd, respCMD, NetEvent.type.failedMove, respCMD.Result, 0, 0);
                }
            }
        }
        //º¸≤ŸΩ”–¯ ”µÁ‘¥œÚ∑˛ŒÒ∆˜µƒ‘™–≈œ¢
        public void SendContinue(List<Common.Channel> listChl)
        {
            // Continue follows the same device, then unit, split as SendStop. Plus devices are
            // handed whole to SendPlusContinue.
            foreach (List<Common.Channel> subListChl in SplitByDev(listChl))
            {
                if (DevType.IsPlus(subListChl[0].DevType))
                {
                    SendPlusContinue(subListChl);
                    continue;
                }
                foreach (List<Common.Channel> subList in SplitByUnit(subListChl))
                {
                    //–Ë“™Õ £≤Ÿ◊˜ Õ∑ÒµƒÕ®µ¿
                    UInt64 continueChlAll = GetContinueChl(subList);
                    if (continueChlAll != 0)
                    {
                        // Unlike stop, continue is queued per device through SaveCmd.
                        // OnRespContinue is what releases the next queued command for that device.
                        CmdContinue cmdToSend = new CmdContinue(this);
                        cmdToSend.Cmd.DevType = (byte)subList[0].DevType;
                        cmdToSend.Cmd.DevID = subList[0].DevID;
                        cmdToSend.Cmd.UnitID = subList[0].UnitID;
                        cmdToSend.Cmd.ChannelID = continueChlAll;
                        SaveCmd(subList[0].DevType, subList[0].DevID, cmdToSend);
                        LogHit(string.Format("发送接续命令，{0}-{1}-{2}-0x{3:X}", subList[0].DevType, subList[0].DevID, subList[0].UnitID,continueChlAll));
                        // The parent gets the Continue event as soon as the command is queued,
                        // before any server response, along with the unit's channel list.
                        SendMsgToParent(NetEvent.type.Continue, cmdToSend.Cmd.DevType, cmdToSend.Cmd.DevID, 0, subList);
                    }
                }
            }
        }
        //ª÷∏¥Õ£÷π∑¢ÀÕ∫ÛµƒÕ¨≤Ω…◊©ªÿø™ º
        private void OnRespContinue(List<byte> data)
        {
            PacketContinueResp respCMD = new PacketContinueResp();
            if (respCMD.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("接续测试回应解包失败"));
                return;
            }
            LogDebug(string.Format("接续测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (Common.DevType.type)respCMD.DevType, respCMD.DevID, respCMD.UnitID, respCMD.ChannelID,respCMD.Result));
            // The queue is advanced with result 0 whatever the response's Result says. A refused
            // continue is visible only in the debug log.
            SendNextCmd((Common.DevType.type)respCMD.DevType, respCMD.DevID, CmdToSvr.CmdType.continueChl, 0);
        }


        public void SendJump(List<Common.Channel> listChl, List<int> listSubStep)
        {
            // An empty step list is rejected before any grouping, because every path below reads
            // listSubStep[0] or passes the list on.
            if (listSubStep.Count <= 0)
            {
                LogErr("跳转工步为空");
                return;
            }
            foreach (List<Common.Channel> subListChl in SplitByDev(listChl))
            {
                // Plus devices get the full step list. Legacy types from CH_BTSCH_11 upward go to
                // SendJump83 with only the first step and the whole device group. Older types fall
                // through to the per-unit loop below.
                if (DevType.IsPlus(subListChl[0].DevType))
                {
                    SendPlusJump(subListChl, listSubStep);
                    continue;
                }
                //20£±¥Ê¥¢–¬≈‰—π£Ø£≥…Ë±∏
                if (subListChl[0].DevType >= DevType.type.CH_BTSCH_11)
                {
                    //¬∑¡˜ªÚ’ﬂ…„»ÀƒÃ¯£¨ø’≤Ÿ◊˜£¨4x12µÁ¡˜±±¬¯ƒ£øÈ£¨÷ª¥Ê‘⁄µ⁄“ª∏ˆ∑÷◊È
                    SendJump83(subListChl, listSubStep[0]);
                    continue;
                }
                foreach (List<Common.Channel> subList in SplitByUnit(subListChl))
                {

                    //–Ë“™Ã¯◊™≤Ÿ◊˜ Õ∑ÒµƒÕ®µ¿
                    UInt64 jumpChlAll = GetJumpChl(subList);
                    if (jumpChlAll != 0)
                    {
                        CmdJump cmdToSend = new CmdJump(this);
                        cmdToSend.Cmd.DevType = (byte)subList[0].DevType;
                        cmdToSend.Cmd.DevID = subList[0].DevID;
                        cmdToSend.Cmd.UnitID = subList[0].UnitID;
                        cmdToSend.Cmd.ChannelID = jumpChlAll;
                        // Only the first requested step is used, cast to UInt16. Values above
                        // 65535 keep only their low 16 bits, so step 65537 becomes 1.
                        cmdToSend.Cmd.StepID = (UInt16)listSubStep[0];
                        // Each unit's jump is queued per device. Several units of one device
                        // therefore become several queued CmdJump entries, released one by one as
                        // the server answers.
                        SaveCmd(subList[0].DevType, subList[0].DevID, cmdToSend);
                        LogHit(string.Format("发送跳转命令，{0}-{1}-{2}-0x{3:X},跳转工步号:{4}", subList[0].DevType, subList[0].DevID, subList[0].UnitID, jumpChlAll, listSubStep[0]));
                    }
                }
            }
        }
    }
}
