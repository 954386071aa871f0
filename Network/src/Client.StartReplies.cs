/*
 * Handles the server's replies to step-sending, start, test-ID, file-transfer and start-confirm
 * commands. Each handler first decodes the raw bytes into a reply object; if decoding fails it
 * logs the error and returns without calling SendNextCmd or notifying the parent. Otherwise it
 * logs the decoded fields and calls SendNextCmd with the device type, device ID, the command type
 * or types the reply may answer, and the result, which gives back a CmdToSvr task. It then raises
 * a success or failure event through SendMsgToParent. GetStartChl, GetStartStep and GetStartParent
 * take the channel list, step and parent object out of whichever start command the task is, and
 * they tolerate a null task.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using BTSPLUS;
using Log;
using NetworkBase;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region 响应处理
        /// <summary>
        /// Handles the reply to a step send that arrives as a PacketSendStep76Resp; the 78 and 79
        /// handlers below repeat this flow with their own packet types.
        /// </summary>
        private void OnRespSendStep76(List<byte> data)
        {
            PacketSendStep76Resp p = new PacketSendStep76Resp();
            // A negative Decode result means the bytes could not be parsed. Returning here means
            // no SendNextCmd call and no parent event happen for this reply.
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送工步信息回应解包失败");
                return;
            }

            LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}", (DevType.type)p.DevType, p.DevID, p.UnitID, p.ChannelID, p.Index, p.Result));
            // Only SEND_STEP is passed as the command type here, while the 80, 81 and 82 handlers
            // pass a list of types. The returned task may be null, and the GetStart helpers then
            // give an empty channel list and null step and parent.
            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SEND_STEP, p.Result);
            // Result is cast to int for ResultSuccess. Both branches pass the same channel, step
            // and parent context, and only the event type differs.
            if (!ResultSuccess((int)p.Result))
            {
                SendMsgToParent(task, p, NetEvent.type.failedSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
            else
            {
                SendMsgToParent(task, p, NetEvent.type.successSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
        }

        /// <summary>
        /// Same decode, log, SendNextCmd and notify flow as the 76 handler, using
        /// PacketSendStep78Resp.
        /// </summary>
        private void OnRespSendStep78(List<byte> data)
        {
            PacketSendStep78Resp p = new PacketSendStep78Resp();
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送工步信息回应解包失败");
                return;
            }
            LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}", (DevType.type)p.DevType, p.DevID, p.UnitID, p.ChannelID, p.Index, p.Result));
            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SEND_STEP, p.Result);
            if (!ResultSuccess((int)p.Result))
            {
                SendMsgToParent(task, p, NetEvent.type.failedSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
            else
            {
                SendMsgToParent(task, p, NetEvent.type.successSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
        }
        /// <summary>
        /// Same flow again, using PacketSendStep79Resp.
        /// </summary>
        private void OnRespSendStep79(List<byte> data)
        {
            PacketSendStep79Resp p = new PacketSendStep79Resp();
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送工步信息回应解包失败");
                return;
            }
            LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}", (DevType.type)p.DevType, p.DevID, p.UnitID, p.ChannelID, p.Index, p.Result));
            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SEND_STEP, p.Result);
            if (!ResultSuccess((int)p.Result))
            {
                SendMsgToParent(task, p, NetEvent.type.failedSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
            else
            {
                SendMsgToParent(task, p, NetEvent.type.successSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
        }
        /// <summary>
        /// Step-send reply that reports several started channels in ListStartChl instead of a
        /// single unit and channel.
        /// </summary>
        private void OnRespSendStep80(List<byte> data)
        {
            PacketSendStep80Resp p = new PacketSendStep80Resp();
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送工步信息回应解包失败");
                return;
            }

            // An empty channel list only changes what is logged. Processing still goes on to
            // SendNextCmd and the parent event.
            if (p.ListStartChl.Count == 0)
                LogHit(string.Format("发送工步信息回应,通道个数为0"));
            else
            {
                for (int i = 0; i < p.ListStartChl.Count; i++)
                {
                    LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}", (DevType.type)p.DevType, p.DevID, p.ListStartChl[i].btUnitID, p.ListStartChl[i].nChlID, p.Index, p.Result));
                }
            }
            // This reply is matched against a pending SEND_STEP or SEND_PASSWORD command.
            List<CmdToSvr.CmdType> types = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SEND_STEP, CmdToSvr.CmdType.SEND_PASSWORD };
            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, types, p.Result);
            if (!ResultSuccess((int)p.Result))
            {
                SendMsgToParent(task, p, NetEvent.type.failedSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
            else
            {
                SendMsgToParent(task, p, NetEvent.type.successSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
        }
        /// <summary>
        /// Step-send reply wrapped in a PacketProtoResp, with the body parsed as a
        /// ProtocSetStep81Resp message.
        /// </summary>
        private void OnRespSendStep81(List<byte> data)
        {
            PacketProtoResp protoResp = new PacketProtoResp();
            // The parser must be attached before Decode, because Decode is what fills Proto
            // through this delegate.
            protoResp.ParseProto += ProtocSetStep81Resp.ParseFrom;
            if (protoResp.Decode(data.ToArray()) < 0)
            {
                LogErr("发送工步信息回应解包失败");
                return;
            }
            // The cast matches the parser attached above. It would throw InvalidCastException if
            // Proto held another message type.
            ProtocSetStep81Resp setStep81Resp = (ProtocSetStep81Resp)protoResp.Proto;
            if (setStep81Resp.StartChlInfoCount == 0)
                LogHit(string.Format("发送工步信息回应,通道个数为0"));
            else
            {
                for (int i = 0; i < setStep81Resp.StartChlInfoCount; i++)
                {
                    // Device type, device ID and result come from the outer packet, while unit,
                    // channel and pack index come from the inner message.
                    LogDebug(string.Format("发送工步信息回应，{0}-{1}-{2}-0x{3:X}，包序号:{4}，result:{5}", (DevType.type)protoResp.DevType, protoResp.DevID, setStep81Resp.StartChlInfoList[i].UnitID, setStep81Resp.StartChlInfoList[i].ChlID, setStep81Resp.PackIndex, protoResp.Result));
                }
            }

            List<CmdToSvr.CmdType> types = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SEND_STEP, CmdToSvr.CmdType.SEND_PASSWORD };
            CmdToSvr task = SendNextCmd((DevType.type)protoResp.DevType, protoResp.DevID, types, protoResp.Result);
            if (!ResultSuccess((int)protoResp.Result))
            {
                SendMsgToParent(task, protoResp, NetEvent.type.failedSendStep, protoResp.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
            else
            {
                SendMsgToParent(task, protoResp, NetEvent.type.successSendStep, protoResp.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
        }
        /// <summary>
        /// Same as the 81 handler, but with ProtocSetStep82Resp. It logs all channels on one line
        /// and accepts two more pending command types.
        /// </summary>
        private void OnRespSendStep82(List<byte> data)
        {
            PacketProtoResp protoResp = new PacketProtoResp();
            protoResp.ParseProto += ProtocSetStep82Resp.ParseFrom;
            if (protoResp.Decode(data.ToArray()) < 0)
            {
                LogErr("发送工步信息回应解包失败");
                return;
            }

            ProtocSetStep82Resp setStep82Resp = (ProtocSetStep82Resp)protoResp.Proto;
            if (setStep82Resp.StartChlInfoCount == 0)
                LogHit(string.Format("发送工步信息回应,通道个数为0"));
            else
            {
                // Collects the channels into one string. For example, unit 1 with channels 10 and
                // 11 gives " 1-0xA 1-0xB".
                string strChl = string.Empty;
                for (int i = 0; i < setStep82Resp.StartChlInfoCount; i++)
                {
                    string str = string.Format(" {0}-0x{1:X}", setStep82Resp.StartChlInfoList[i].UnitID, setStep82Resp.StartChlInfoList[i].ChlID);
                    strChl += str;
                }

                LogDebug(string.Format("发送工步信息回应，{0}-{1}，包序号:{2}，result:{3},单元号-通道号:{4}", (DevType.type)protoResp.DevType, protoResp.DevID, setStep82Resp.PackIndex, protoResp.Result, strChl));
            }

            // Besides step and password sends, this reply can also answer an upgrade file send or
            // an upgrade channel move.
            List<CmdToSvr.CmdType> types = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SEND_STEP, CmdToSvr.CmdType.SEND_PASSWORD, CmdToSvr.CmdType.UPGRADE_SEND_FILE, CmdToSvr.CmdType.UPGRADE_MOVE_CHL };
            CmdToSvr task = SendNextCmd((DevType.type)protoResp.DevType, protoResp.DevID, types, protoResp.Result);
            if (!ResultSuccess((int)protoResp.Result))
            {
                SendMsgToParent(task, protoResp, NetEvent.type.failedSendStep, protoResp.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
            else
            {
                SendMsgToParent(task, protoResp, NetEvent.type.successSendStep, protoResp.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
        }
        /// <summary>
        /// Handles the reply to a start command for a single unit and channel. The Guid bytes are
        /// logged as a hex string.
        /// </summary>
        private void OnRespStart70(List<byte> data)
        {
            PacketSendStart70Resp p = new PacketSendStart70Resp();
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送启动指令回应解包失败");
                return;
            }

            LogHit(string.Format("发送启动指令回应，{0}-{1}-{2}-0x{3:X}，result:{4},GUID:{5}", (DevType.type)p.DevType, p.DevID, p.UnitID, p.ChannelID, p.Result, Common.StrChg.BufToStr16(p.Guid, false)));

            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SEND_STEP, p.Result);
            if (!ResultSuccess((int)p.Result))
            {
                SendMsgToParent(task, p, NetEvent.type.failedSendStart, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
            else
            {
                // On success the event carries 0 instead of p.Result, while the failure branch
                // passes the real result.
                SendMsgToParent(task, p, NetEvent.type.successSendStart, 0, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
        }
        /// <summary>
        /// Handles the start reply for a whole device. On success it may set up virtual aux
        /// channels and then raises two events in sequence.
        /// </summary>
        private void OnRespStart80(List<byte> data)
        {
            PacketSendStart80Resp p = new PacketSendStart80Resp();
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送启动指令回应解包失败");
                return;
            }

            LogHit(string.Format("发送启动指令回应，{0}-{1} GUID:{2}，result:{3}", (DevType.type)p.DevType, p.DevID, Common.StrChg.BufToStr16(p.Guid, false), p.Result));
            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SEND_STEP, p.Result);
            if (!ResultSuccess((int)p.Result))
            {
                SendMsgToParent(task, p, NetEvent.type.failedSendStart, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
                // Stops here on failure, so neither the aux setup nor the success events below
                // run.
                return;
            }

            // Both conditions must hold. For example, a DevType of 23 skips the setup even when
            // Is4SNormal is true.
            if (DevType.Is4SNormal((DevType.type)p.DevType) && p.DevType >= 24)
                InitListChlVirtualAux(GetStartChl(task), true);
            
            // successStartStep always carries the step context and the real result.
            SendMsgToParent(task, p, NetEvent.type.successStartStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));

            // When HasConfirm is true, successSendStart is left to OnRespStartConfirm, which
            // raises it after a confirm reply. Here it is sent with result 0 and no step.
            if (!HasConfirm)
                SendMsgToParent(task, p, NetEvent.type.successSendStart, 0, GetStartChl(task), null, GetStartParent(task));
        }

        /// <summary>
        /// Returns the channel list held by the start command. For most types this is the command's
        /// own list object, so changing the returned list changes the command.
        /// </summary>
        private List<Common.Channel> GetStartChl(CmdToSvr cmdToSvr)
        {
            List<Channel> listChl = new List<Channel>();
            // A null or unmatched command fails every "is" test, so an empty new list is returned,
            // never null.
            if (cmdToSvr is CmdStart76)
                listChl = (cmdToSvr as CmdStart76).ListChl;
            else if (cmdToSvr is CmdStart78)
                listChl = (cmdToSvr as CmdStart78).ListChl;
            else if (cmdToSvr is CmdStart79)
                listChl = (cmdToSvr as CmdStart79).ListChl;
            else if (cmdToSvr is CmdStart80)
                listChl = (cmdToSvr as CmdStart80).ListChl;
            else if (cmdToSvr is CmdStart81)
                listChl = (cmdToSvr as CmdStart81).ListChl;
            else if (cmdToSvr is CmdStart82)
                listChl = (cmdToSvr as CmdStart82).ListChl;
            else if (cmdToSvr is CmdStart85)
            {
                CmdStart85 start85 = (cmdToSvr as CmdStart85);
                // For CmdStart85 the list is built fresh from every channel in every step group,
                // with UnitID fixed at 0 and SvrIP taken from this client. A channel listed in two
                // groups appears twice.
                foreach (TStartChlStep item in start85.StartInfo.ChAndStepList)
                {
                    foreach (TStartChl it in item.ChsList)
                    {
                        Channel chl = new Channel();
                        chl.SvrIP = SvrIP;
                        chl.DevType = (DevType.type)start85.DevType;
                        chl.DevID = start85.DevID;
                        chl.UnitID = 0;
                        chl.ChlID = (int)it.ChNo;
                        listChl.Add(chl);
                    }

                }
            }
            return listChl;
        }

        /// <summary>
        /// Returns the Step of the matching start command, or null for a null or unmatched command.
        /// </summary>
        private Step GetStartStep(CmdToSvr cmdToSvr)
        {
            Step step = null;
            if (cmdToSvr is CmdStart76)
                step = (cmdToSvr as CmdStart76).Step;
            else if (cmdToSvr is CmdStart78)
                step = (cmdToSvr as CmdStart78).Step;
            else if (cmdToSvr is CmdStart79)
                step = (cmdToSvr as CmdStart79).Step;
            else if (cmdToSvr is CmdStart80)
                step = (cmdToSvr as CmdStart80).Step;
            else if (cmdToSvr is CmdStart81)
                step = (cmdToSvr as CmdStart81).Step;
            else if (cmdToSvr is CmdStart82)
                step = (cmdToSvr as CmdStart82).Step;
            else if (cmdToSvr is CmdStart83)
                step = (cmdToSvr as CmdStart83).Step;
            else if (cmdToSvr is CmdStart85)
                step = (cmdToSvr as CmdStart85).Step;
            return step;
        }
        /// <summary>
        /// Returns the Parent object of the matching start command, or null when nothing matches.
        /// </summary>
        private object GetStartParent(CmdToSvr cmdToSvr)
        {
            object parent = null;
            if (cmdToSvr is CmdStart76)
                parent = (cmdToSvr as CmdStart76).Parent;
            else if (cmdToSvr is CmdStart78)
                parent = (cmdToSvr as CmdStart78).Parent;
            else if (cmdToSvr is CmdStart79)
                parent = (cmdToSvr as CmdStart79).Parent;
            else if (cmdToSvr is CmdStart80)
                parent = (cmdToSvr as CmdStart80).Parent;
            else if (cmdToSvr is CmdStart81)
                parent = (cmdToSvr as CmdStart81).Parent;
            else if (cmdToSvr is CmdStart82)
                parent = (cmdToSvr as CmdStart82).Parent;
            else if (cmdToSvr is CmdStart83)
                parent = (cmdToSvr as CmdStart83).Parent;
            else if (cmdToSvr is CmdStart85)
                parent = (cmdToSvr as CmdStart85).Parent;
            return parent;
        }

        /// <summary>
        /// Returns the XmlInfo of the matching start command, or null when nothing matches.
        /// </summary>
        private StepStartXmlInfo GetStepStartXmlInfo(CmdToSvr cmdToSvr)
        {
            StepStartXmlInfo startXmlInfo = null;
            if (cmdToSvr is CmdStart76)
                startXmlInfo = (cmdToSvr as CmdStart76).XmlInfo;
            else if (cmdToSvr is CmdStart78)
                startXmlInfo = (cmdToSvr as CmdStart78).XmlInfo;
            else if (cmdToSvr is CmdStart79)
                startXmlInfo = (cmdToSvr as CmdStart79).XmlInfo;
            else if (cmdToSvr is CmdStart80)
                startXmlInfo = (cmdToSvr as CmdStart80).XmlInfo;
            else if (cmdToSvr is CmdStart81)
                startXmlInfo = (cmdToSvr as CmdStart81).XmlInfo;
            else if (cmdToSvr is CmdStart82)
                startXmlInfo = (cmdToSvr as CmdStart82).XmlInfo;
            else if (cmdToSvr is CmdStart83)
                startXmlInfo = (cmdToSvr as CmdStart83).XmlInfo;
            else if (cmdToSvr is CmdStart85)
                startXmlInfo = (cmdToSvr as CmdStart85).XmlInfo;
            
            return startXmlInfo;
        }

        /// <summary>
        /// Handles the test-ID reply. It clears per-channel start data for each listed channel,
        /// saves the temporary barcode file when anything was cleared, and forwards the test IDs to
        /// the parent.
        /// </summary>
        private void OnRespStartTestID(List<byte> data)
        {
            PacketSendTestIDResp p = new PacketSendTestIDResp();
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送启动测试ID回应解包失败");
                return;
            }

            // This flag records whether any of the four text fields held a value before clearing.
            // Checking happens before the fields are reset, so the order inside the loop matters.
            bool isChangeChlStructure = false;
            string testId = string.Empty;
            foreach (PacketSendTestIDResp.ChlTestID it in p.ListTestID)
            {
                // A channel that cannot be found locally is not cleared, but its ID and test ID
                // are still added to the log string.
                Channel chl = LookForChl((DevType.type)p.DevType, p.DevID, p.UnitID, it.ChlID);
                if (chl != null)
                {
                    if (!string.IsNullOrWhiteSpace(chl.Barcode) || !string.IsNullOrWhiteSpace(chl.StartRemark)
                        || !string.IsNullOrWhiteSpace(chl.BatteryMass) || !string.IsNullOrWhiteSpace(chl.BdmsBarcode))
                        isChangeChlStructure = true;

                    chl.Barcode = string.Empty;
                    chl.StartRemark = string.Empty;
                    chl.BdmsBarcode = string.Empty;
                    chl.BatteryMass = string.Empty;
                    // TestID is set to 0 even when none of the text fields changed, but only the
                    // text fields set the save flag.
                    chl.TestID = 0;
                }
                // Builds a log string such as "3-1001  4-1002  " from channel and test ID pairs.
                testId += string.Format("{0}-{1}  ", it.ChlID, it.TestID);
            }

            if (isChangeChlStructure)
            {
                // The barcode file is written for every channel of the device, not just those in
                // the reply. Because it runs after clearing, the cleared channels are saved with
                // empty barcodes.
                List<Channel> listChl = LookForChls((DevType.type)p.DevType, p.DevID);
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                for (int i = 0; i < listChl.Count; i++)
                {
                    BarcodeDefine barcodeDefine = new BarcodeDefine();
                    barcodeDefine.DevType = p.DevType;
                    barcodeDefine.DevID = p.DevID;
                    barcodeDefine.UnitID = listChl[i].UnitID;
                    // ChlID is narrowed to byte for the barcode record.
                    barcodeDefine.ChlID = (byte)listChl[i].ChlID;
                    barcodeDefine.Barcode = listChl[i].Barcode;
                    listBarcode.Add(barcodeDefine);
                }
                Common.BarcodeFile.SaveTempBarcode(SvrIP, listBarcode);
            }
            LogDebug(string.Format("发送启动测试ID回应，{0}-{1}-{2} GUID:{3}，result:{4}, Chl-TestID:{5}", (DevType.type)p.DevType, p.DevID, p.UnitID, Common.StrChg.BufToStr16(p.Guid, false), p.Result, testId));

            // This overload takes no task. It passes the unit and the raw test-ID list straight to
            // the parent.
            SendMsgToParent(NetEvent.type.StartTestID, p.DevType, p.DevID, p.UnitID, p.ListTestID);
        }
        /// <summary>
        /// Handles the reply to one file packet. This reply can answer step, password, upgrade,
        /// channel-move or adapter-config-JSON commands.
        /// </summary>
        private void OnRespSendZwjFile(List<byte> data)
        {
            PacketSendZwjFileResp p = new PacketSendZwjFileResp();
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送中位机文件回应解包失败");
                return;
            }
            List<CmdToSvr.CmdType> types = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SEND_STEP, CmdToSvr.CmdType.SEND_PASSWORD, CmdToSvr.CmdType.UPGRADE_SEND_FILE, CmdToSvr.CmdType.UPGRADE_MOVE_CHL, CmdToSvr.CmdType.SEND_ADAPTER_CONF_JSON };

            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, types, p.Result);
            if (!ResultSuccess((int)p.Result))
            {
                LogErr(string.Format("发送GUID文件失败,失败原因：{0}, cmdType:{1}", p.Result, p.CmdTypee));
    
                // If no task came back, a failure is only logged and no parent event is raised.
                if (task != null)
                {
                    // Adapter-config sends get their own failure event. Every other task type is
                    // reported as a failed step send.
                    if (task.CurrCmdType == CmdToSvr.CmdType.SEND_ADAPTER_CONF_JSON)
                        SendMsgToParent(task, p, NetEvent.type.SendAdapterJsonConfFail, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
                    else
                        SendMsgToParent(task, p, NetEvent.type.failedSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));

                    // A failed channel move also raises failedUpgradeMove with the target channel
                    // ID and channel index. This assumes the task is a CmdUpgradeMove83.
                    if (task.CurrCmdType == CmdToSvr.CmdType.UPGRADE_MOVE_CHL)
                        SendMsgToParent(task, p, NetEvent.type.failedUpgradeMove, p.Result, (ulong)(task as CmdUpgradeMove83).MoveToChl.ChlID, (task as CmdUpgradeMove83).ChlIndex);
                }


            }
            else
            {
                if (task != null)
                {
                    if (task.CurrCmdType == CmdToSvr.CmdType.SEND_ADAPTER_CONF_JSON)
                    {
                        // Adapter-config success is raised only on the End packet, so intermediate
                        // packets raise nothing. Other task types raise successSendStep for every
                        // packet.
                        if (p.CmdTypee == PacketSendZwjFile.CmdType.End)
                            SendMsgToParent(task, p, NetEvent.type.SendAdapterJsonConfSuccess, p.Result, null, null, null);
                    }
                    else
                        SendMsgToParent(task, p, NetEvent.type.successSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
                }


                if (p.CmdTypee == PacketSendZwjFile.CmdType.End)
                    LogDebug("发送GUID文件结束");
            }
        }

        /// <summary>
        /// Handles the reply to a SIM file packet. The flow matches the file reply above, but
        /// without the adapter-config case.
        /// </summary>
        private void OnRespSendSimFile(List<byte> data)
        {
            PacketSendSimFileResp p = new PacketSendSimFileResp();
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("发送SIM文件回应解包失败");
                return;
            }
            LogDebug(string.Format("SIM回应:{0}", p.CmdTypee));
            List<CmdToSvr.CmdType> types = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.SEND_STEP, CmdToSvr.CmdType.SEND_PASSWORD, CmdToSvr.CmdType.UPGRADE_SEND_FILE, CmdToSvr.CmdType.UPGRADE_MOVE_CHL };

            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, types, p.Result);
            if (!ResultSuccess((int)p.Result))
            {
                LogErr(string.Format("发送SIM文件失败,失败原因：{0}, cmdType:{1}", p.Result, p.CmdTypee));

                // Unlike the file handler, this raises failedSendStep even when the task is null.
                // In that case the GetStart helpers supply an empty list and nulls.
                SendMsgToParent(task, p, NetEvent.type.failedSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));

                // The null check keeps CurrCmdType from being read on a missing task before the
                // extra move-failure event.
                if (task != null && task.CurrCmdType == CmdToSvr.CmdType.UPGRADE_MOVE_CHL)
                    SendMsgToParent(task, p, NetEvent.type.failedUpgradeMove, p.Result, (ulong)(task as CmdUpgradeMove83).MoveToChl.ChlID, (task as CmdUpgradeMove83).ChlIndex);
            }
            else
            {
                SendMsgToParent(task, p, NetEvent.type.successSendStep, p.Result, GetStartChl(task), GetStartStep(task), GetStartParent(task));
            }
        }
        /// <summary>
        /// Handles the start-confirm reply, parsed as a ProtocStartConfirmResp inside a
        /// PacketProtoResp. This is where successSendStart is raised when OnRespStart80 skips it
        /// because HasConfirm is set.
        /// </summary>
        private void OnRespStartConfirm(List<byte> data)
        {
            PacketProtoResp p = new PacketProtoResp();
            p.ParseProto += ProtocStartConfirmResp.ParseFrom;
            if (p.Decode(data.ToArray()) < 0)
            {
                LogErr("启动确认回应解包失败");
                return;
            }
            ProtocStartConfirmResp resp = (ProtocStartConfirmResp)p.Proto;

            LogDebug(string.Format("发送启动确认回应，{0}-{1}-{2} GUID:{3}，result:{4}", (DevType.type)p.DevType, p.DevID, p.UnitID, Common.StrChg.BufToStr16(resp.Guid.ToArray(), false), p.Result));

            CmdToSvr task = SendNextCmd((DevType.type)p.DevType, p.DevID, CmdToSvr.CmdType.SEND_STEP, p.Result);
            if (!ResultSuccess((int)p.Result))
            {
                // On failure the event carries no channel, step or parent context, and handling
                // stops.
                SendMsgToParent(task, p, NetEvent.type.failedSendStart, p.Result, null, null, null);
                return;
            }
            // The channel list comes from the confirm reply, not from the task. Each entry has
            // only UnitID and ChlID set, both narrowed to byte.
            List<Common.Channel> listChl = new List<Channel>();
            foreach (ConfirmChl it in resp.ChlsList)
            {
                Channel chl = new Channel();
                chl.UnitID = (byte)it.UnitID;
                chl.ChlID = (byte)it.ChlID;
                listChl.Add(chl);
            }
            // Success is reported with result 0 through the overload that takes only the channel
            // list.
            SendMsgToParent(task, p, NetEvent.type.successSendStart, 0, listChl);
        }
        #endregion
    }
}
