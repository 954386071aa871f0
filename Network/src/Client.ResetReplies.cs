/*
 * Handles reset-step, special-continue, channel-move, permission and version-info exchanges with
 * devices. Each outgoing request is built as a command object and handed to SaveCmd, keyed by
 * device type and ID. Each OnResp handler decodes its reply packet and logs it. It then passes the
 * result to SendNextCmd along with the command types it may be answering, and treats the returned
 * command, which may be null, as the request being answered. Outcomes go to the command's parent
 * through SendEventResetStep, SendEventMove or SendMsgToParent, and successful continues also
 * write adapter-mapping XML to MySQL under the client's SvrIP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

using Common;
using BTSCS;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Builds one reset command for a single channel and queues it. If the channel's device
        /// cannot be found, it logs an error and returns without queuing anything. The parent
        /// object is stored on the command so GetResetParent can hand it back when a failed reply
        /// is reported.
        /// </summary>
        private void SendResetStep83Child(Channel chl, Step step, Object parent = null)
        {
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep82 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return;
            }

            // A new GUID for each request, stored as its 16-byte array and logged in hex, so the
            // GUID echoed in the reply log can be matched to this send.
            Guid guidStart = Guid.NewGuid();

            string apRtXmlStr = Common.XmlStep.GetStepAdapterRtDfXmlStr(step);
            Common.StepStartXmlInfo xmlInfo = null;
            // If the step already carries XmlInfo, that same object is changed, so the step keeps
            // the new adapter map afterwards. Otherwise a new info object is made only when the
            // map string is not blank. With a blank string and no existing info, xmlInfo stays
            // null and the command carries no XML.
            if (step.XmlInfo != null)
            {
                xmlInfo = step.XmlInfo;
                xmlInfo.AdapterMapXmlInfo = string.Empty;
                xmlInfo.AdapterMapXmlInfo = apRtXmlStr;   //启动时保存适配器映射信息，用于展示RT和调整
            }
            else
            {
                if (string.IsNullOrWhiteSpace(apRtXmlStr) == false)
                {
                    xmlInfo = new Common.StepStartXmlInfo();
                    xmlInfo.AdapterMapXmlInfo = apRtXmlStr;   //启动时保存适配器映射信息，用于展示RT和调整
                }
            }

            CmdResetStep83 reStep83 = new CmdResetStep83(this);
            reStep83.Parent = parent;
            reStep83.XmlInfo = xmlInfo;
            reStep83.DevType = (byte)chl.DevType;
            reStep83.DevID = (byte)chl.DevID;
            reStep83.UnitID = chl.UnitID;
            reStep83.ChlID = (byte)chl.ChlID;
            reStep83.Guid = guidStart.ToByteArray();

            // The channel's charge current range is narrowed to float for the command.
            reStep83.CurrRange = (float)chl.ChgCurrRange;
            reStep83.StepFileName = step.StepFileName;
            reStep83.TestName = step.TestName;
            reStep83.ListChl.Add(chl);

            reStep83.sysConfig = sysConfig;

            //整理限制电压为1/10000精度
            bool is10000Accuracy = chl.Is10000Accuracy;
            // This writes into the caller's step items, so the channel's accuracy flag stays on
            // the step after this call. It runs before SetStep, so SetStep sees the updated
            // limits.
            foreach (StepItem item in step.ListStep)
            {
                item.Limit.Is10000Accuracy = is10000Accuracy;
            }

            // ListChl holds only this channel at this point, so GetModifyChl works on a
            // one-element list; its result is cast to uint for the start entry.
            PacketSendStep80.StartChl startChl = new PacketSendStep80.StartChl();
            startChl.btUnitID = chl.UnitID;
            startChl.nChlID = (uint)GetModifyChl(reStep83.ListChl);
            reStep83.ListStartChl.Add(startChl);
            reStep83.SetStep(step, dev);
            reStep83.SetSmbusAndDBC(step);
            // Queued only after every field, the step and the SMBus/DBC data are set.
            SaveCmd(chl.DevType, chl.DevID, reStep83);

            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, StrChg.BufToStr16(reStep83.Guid, false)));
        }
        /// <summary>
        /// Reply to the reset command above. The payload is a protocol message rather than fixed
        /// fields. SendNextCmd runs whatever the result, and a reset event is raised here only on
        /// failure, with null step and XML info. If decoding fails, the reply is logged and dropped
        /// without calling SendNextCmd.
        /// </summary>
        private void OnRespResetStep83(List<byte> data)
        {
            PacketProtoResp packResp = new PacketProtoResp(0);
            // The parser must be attached before Decode so the body is parsed into a
            // ProtocModify83Resp; Proto is cast to that type below.
            packResp.ParseProto += ProtocModify83Resp.ParseFrom;
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS83重置工步回应解包失败"));
                return;
            }

            ProtocModify83Resp respMsg = (ProtocModify83Resp)packResp.Proto;
            LogDebug(string.Format("发送重置工步指令回应，{0}-{1}-{2}-{3} GUID:{4}，result:{5}", (DevType.type)packResp.DevType, packResp.DevID, packResp.UnitID, respMsg.ChlID, StrChg.BufToStr16(respMsg.Guid.ToArray(), false), packResp.Result));

            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, CmdToSvr.CmdType.addStep, (uint)packResp.Result);
            if (ResultSuccess((int)packResp.Result) == false)
            {
                object parent = GetResetParent(cmdToSvr);

                SendEventResetStep(parent, packResp.DevType, packResp.DevID, packResp.UnitID, respMsg.ChlID, (uint)packResp.Result, null, null);
            }
        }
        /// <summary>
        /// Same flow as OnRespResetStep83 for the fixed-layout reply packet, where the channel ID
        /// is read directly from the packet rather than from a parsed message.
        /// </summary>
        private void OnRespResetStep(List<byte> data)
        {
            PacketSendStepModifyResp packResp = new PacketSendStepModifyResp();
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送重置工步回应解包失败"));
                return;
            }

            LogDebug(string.Format("发送重置工步指令回应，{0}-{1}-{2}-{3} GUID:{4}，result:{5}", (DevType.type)packResp.DevType, packResp.DevID, packResp.UnitID, packResp.ChlID, StrChg.BufToStr16(packResp.Guid, false), packResp.Result));

            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, CmdToSvr.CmdType.addStep, (uint)packResp.Result);
            if (ResultSuccess((int)packResp.Result) == false)
            {
                object parent = GetResetParent(cmdToSvr);

                SendEventResetStep(parent, packResp.DevType, packResp.DevID, packResp.UnitID, (int)packResp.ChlID, (uint)packResp.Result, null, null);
            }
        }
        /// <summary>
        /// Completes every command type in respCmd; the returned command decides what is reported.
        /// On failure the continue type picks one event, and a second event may follow from the
        /// command type. For example, a LocalToRemoteNew failure answering an upgradeMove83 command
        /// sends both failedMove and failedUpgradeMove. On success a specialContinue event is
        /// always sent, and then the mapping XML is saved according to the command type.
        /// </summary>
        private void OnRespSpecialContinue(List<byte> data)
        {
            PacketSpecialContinueResp packResp = new PacketSpecialContinueResp();
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送特殊接续回应解包失败"));
                return;
            }

            LogDebug(string.Format("发送特殊接续指令回应，{0}-{1}-{2}-0x{3:X} GUID:{4}，result:{5}", (DevType.type)packResp.DevType, packResp.DevID, packResp.UnitID, packResp.Channel, StrChg.BufToStr16(packResp.Guid, false), packResp.Result));

            List<CmdToSvr.CmdType> respCmd = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.copyMove, CmdToSvr.CmdType.addStep, CmdToSvr.CmdType.hisContinue, CmdToSvr.CmdType.upgradeMove83 };
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, respCmd, (uint)packResp.Result);
            if (ResultSuccess((int)packResp.Result) == false)
            {
                // A continue type outside these five values sends no event from this chain; only
                // the command-type checks below can then report.
                if (packResp.ContinueType == PacketSpecialContinue.Type.LocalToRemoteNotNew || packResp.ContinueType == PacketSpecialContinue.Type.LocalToRemoteNotCurrTail)
                {
                    SendEventResetStep(GetResetParent(cmdToSvr), packResp.DevType, packResp.DevID, packResp.UnitID, packResp.Channel, (uint)packResp.Result, null, null);
                }
                else if (packResp.ContinueType == PacketSpecialContinue.Type.LocalToRemoteNew || packResp.ContinueType == PacketSpecialContinue.Type.LocalToRemoteCurrTail)
                {
                    SendMsgToParent(cmdToSvr, packResp, NetEvent.type.failedMove, packResp.Result, packResp.Channel, 0, null, null);
                }
                else if (packResp.ContinueType == PacketSpecialContinue.Type.RemoteToLocal)
                {
                    SendMsgToParent(cmdToSvr, packResp, NetEvent.type.failedUpgradeContinue, packResp.Result, packResp.Channel, 0, null, null);
                }
                // A null command means no queued command matched, so the command-type events are
                // skipped; the continue-type events above are still sent with a null command.
                if (cmdToSvr != null)
                {
                    if (cmdToSvr.CurrCmdType == CmdToSvr.CmdType.upgradeMove83)
                    {
                        SendMsgToParent(cmdToSvr, packResp, NetEvent.type.failedUpgradeMove, packResp.Result, packResp.Channel, ((CmdUpgradeMove83)cmdToSvr).ChlIndex, null, null);
                    }
                    else if (cmdToSvr.CurrCmdType == CmdToSvr.CmdType.hisContinue)
                    {
                        SendMsgToParent(cmdToSvr, packResp, NetEvent.type.failedHisContinue, null, null, null, null, null);
                    }
                }
            }
            else
            {
                // Only upgradeMove83 successes carry the start step, XML info and channel index;
                // every other success, including a null command, reports zero and nulls.
                if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.upgradeMove83)
                {
                    SendMsgToParent(cmdToSvr, packResp, NetEvent.type.specialContinue, packResp.Result, packResp.Channel, ((CmdUpgradeMove83)cmdToSvr).ChlIndex, GetStartStep(cmdToSvr), GetStepStartXmlInfo(cmdToSvr));
                }
                else
                {
                    SendMsgToParent(cmdToSvr, packResp, NetEvent.type.specialContinue, packResp.Result, packResp.Channel, 0, null, null);
                }
                // Step-add success: the reset event now carries the start step and XML info, and
                // the mapping rows are rewritten for each channel in the reply.
                if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.addStep)
                {
                    ///修改存储记录信息
                    Common.StepStartXmlInfo xmlInfo = GetStepStartXmlInfo(cmdToSvr);
                    object parent = GetResetParent(cmdToSvr);

                    SendEventResetStep(parent, packResp.DevType, packResp.DevID, packResp.UnitID, packResp.Channel, (uint)packResp.Result, GetStartStep(cmdToSvr), xmlInfo);
                    if (xmlInfo != null)
                    {
                        // The external adapter config is read once per device and then reused for
                        // each channel row written below.
                        string externalAdapterConfigXmlInfo = Common.MySql.GetZwjExternalAdapterConfigXmlStr(SvrIP, packResp.DevType, packResp.DevID);
                        string tableNameXmlInfo = xmlInfo.AdapterMapXmlInfo;
                        ulong ullValude = 1;
                        // Channel is a bitmask where bit i stands for channel i+1, and 64 steps
                        // cover every bit of the ulong. For example, Channel 0x5 sets bits 0 and
                        // 2, so channels 1 and 3 are updated.
                        for (int i = 0; i < 64; ++i)
                        {
                            if (((packResp.Channel) & (ullValude << i)) != 0)
                            {
                                Common.MySql.UpdateXmlInfo(xmlInfo, externalAdapterConfigXmlInfo, tableNameXmlInfo, SvrIP, packResp.DevType, packResp.DevID, packResp.UnitID, i + 1);
                            }
                        }
                    }

                }
                else if (cmdToSvr != null && cmdToSvr is CmdMove)
                {
                    //移动通道
                    CmdMove cmdMove = (CmdMove)cmdToSvr;

                    // The move event goes out before the database work and is sent even when no
                    // XML info exists.
                    SendEventMove(cmdMove);

                    StepStartXmlInfo xmlInfo = cmdMove.XmlInfo;
                    if (xmlInfo != null)
                    {
                        // The test ID comes from the destination channel. The table name comes
                        // from the source channel, so the destination's rows are written under the
                        // source's table.
                        uint testID = Common.MySql.GetCurrTestID(SvrIP, (byte)cmdMove.MoveToChl.DevType, cmdMove.MoveToChl.DevID, cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID);
                        string externalAdapterConfigXmlInfo = xmlInfo.AdapterXmlInfo;
                        string tableNameXmlInfo = xmlInfo.AdapterMapXmlInfo;

                        // Replaces any earlier list with a single (DevUid, UnitID, ChlID, testID)
                        // entry for the destination channel before the update.
                        xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                        xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(cmdMove.MoveToChl.DevUid, cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID, testID));
                        string sqlTableName = Common.MySql.GetXmlInfoTableNameFromSql(SvrIP, (byte)cmdMove.MoveFromChl.DevType, cmdMove.MoveFromChl.DevID, cmdMove.MoveFromChl.UnitID, cmdMove.MoveFromChl.ChlID, 0, 0);
                        Common.MySql.UpdateXmlInfo(xmlInfo, externalAdapterConfigXmlInfo, tableNameXmlInfo, SvrIP, (byte)cmdMove.MoveToChl.DevType, cmdMove.MoveToChl.DevID, cmdMove.MoveToChl.UnitID, sqlTableName, 0);
                    }
                }
                else if (cmdToSvr != null && cmdToSvr is CmdUpgradeMove83)
                {
                    //升级迁移通道
                    CmdUpgradeMove83 cmdMove = (CmdUpgradeMove83)cmdToSvr;

                    // Same event and database steps as the plain move: test ID from the
                    // destination channel, table name from the source, and the list reset to one
                    // destination entry.
                    SendEventMove(cmdMove);

                    // 保存映射信息
                    StepStartXmlInfo xmlInfo = cmdMove.XmlInfo;
                    if (xmlInfo != null)
                    {
                        uint testID = Common.MySql.GetCurrTestID(SvrIP, (byte)cmdMove.MoveToChl.DevType, cmdMove.MoveToChl.DevID, cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID);
                        string externalAdapterConfigXmlInfo = xmlInfo.AdapterXmlInfo;
                        string tableNameXmlInfo = xmlInfo.AdapterMapXmlInfo;

                        xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                        xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(cmdMove.MoveToChl.DevUid, cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID, testID));
                        string sqlTableName = Common.MySql.GetXmlInfoTableNameFromSql(SvrIP, (byte)cmdMove.MoveFromChl.DevType, cmdMove.MoveFromChl.DevID, cmdMove.MoveFromChl.UnitID, cmdMove.MoveFromChl.ChlID, 0, 0);
                        Common.MySql.UpdateXmlInfo(xmlInfo, externalAdapterConfigXmlInfo, tableNameXmlInfo, SvrIP, (byte)cmdMove.MoveToChl.DevType, cmdMove.MoveToChl.DevID, cmdMove.MoveToChl.UnitID, sqlTableName, 0);
                    }
                }
                else if (cmdToSvr != null && cmdToSvr is CmdHisContinue83)
                {
                    //历史接续
                    CmdHisContinue83 cmdHiscont83 = (CmdHisContinue83)cmdToSvr;

                    // For a history continue there is no source/destination pair. Device type, ID
                    // and unit come from the reply and the channel from the command, so the test
                    // ID and table name refer to the same channel.
                    SendEventHisConginue(cmdHiscont83);

                    // 保存映射信息
                    StepStartXmlInfo xmlInfo = cmdHiscont83.XmlInfo;
                    if (xmlInfo != null)
                    {
                        uint testID = Common.MySql.GetCurrTestID(SvrIP, (byte)packResp.DevType, packResp.DevID, packResp.UnitID, cmdHiscont83.Chl.ChlID);
                        string externalAdapterConfigXmlInfo = xmlInfo.AdapterXmlInfo;
                        string tableNameXmlInfo = xmlInfo.AdapterMapXmlInfo;

                        xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                        xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(cmdHiscont83.Chl.DevUid, packResp.UnitID, cmdHiscont83.Chl.ChlID, testID));
                        string sqlTableName = Common.MySql.GetXmlInfoTableNameFromSql(SvrIP, (byte)packResp.DevType, packResp.DevID, packResp.UnitID, cmdHiscont83.Chl.ChlID, 0, 0);
                        Common.MySql.UpdateXmlInfo(xmlInfo, externalAdapterConfigXmlInfo, tableNameXmlInfo, SvrIP, (byte)packResp.DevType, packResp.DevID, packResp.UnitID, sqlTableName, 0);
                    }
                }

                // This runs on every successful reply whatever the command, including null, but
                // only for this device-type check. Channels are taken from the same bitmask as
                // above, and channels LookForChl cannot find are skipped.
                if (Common.DevType.Is4SNormal((DevType.type)packResp.DevType) && packResp.DevType >= 24)
                {
                    //本机升级接续, 影子辅助通道
                    List<Channel> listUpgradeChl = new List<Channel>();
                    ulong ullValude = 1;
                    for (int i = 0; i < 64; ++i)
                    {
                        if ((packResp.Channel & (ullValude << i)) != 0)
                        {
                            Channel upgradeChl = LookForChl((DevType.type)packResp.DevType, packResp.DevID, packResp.UnitID, i + 1);
                            if (upgradeChl != null)
                            {
                                listUpgradeChl.Add(upgradeChl);
                            }
                        }
                    }

                    InitListChlVirtualAux(listUpgradeChl, false);
                }
            }
        }
        /// <summary>
        /// Returns the Parent of whichever of the five reset command classes matches. For any other
        /// command, or null (an is-test on null is false), it returns null, so events are raised
        /// with no parent.
        /// </summary>
        private Object GetResetParent(CmdToSvr cmdToSvr)
        {
            Object parent = null;
            if (cmdToSvr is CmdResetStep80)
            {
                parent = ((CmdResetStep80)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdResetStep81)
            {
                parent = ((CmdResetStep81)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdResetStep82)
            {
                parent = ((CmdResetStep82)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdResetStep83)
            {
                parent = ((CmdResetStep83)cmdToSvr).Parent;
            }
            else if (cmdToSvr is CmdResetStep85)
            {
                parent = ((CmdResetStep85)cmdToSvr).Parent;
            }
            return parent;
        }

        /// <summary>
        /// Plus device types go to the separate Plus path and return there. For the others, the
        /// move's XML info is loaded using the source channel's own SvrIP, and the command is
        /// queued under the source channel's device.
        /// </summary>
        public void SendMoveChl(Channel chlMoveFrom, Channel chlMoveTo, bool bMoveAux)
        {
            if (DevType.IsPlus(chlMoveFrom.DevType))
            {
                SendMoveChlPlus(chlMoveFrom, chlMoveTo, bMoveAux);
                return;
            }

            CmdMove cmdMove = new CmdMove(this, chlMoveFrom, chlMoveTo);
            cmdMove.XmlInfo = Common.MySql.GetXmlInfoFromSql(chlMoveFrom.SvrIP, (byte)chlMoveFrom.DevType, chlMoveFrom.DevID, chlMoveFrom.UnitID, chlMoveFrom.ChlID, 0
		    ,0);
            cmdMove.IsMoveAux = bMoveAux;
            Guid guidStart = Guid.NewGuid();
            cmdMove.Guid = guidStart.ToByteArray();
            cmdMove.sysConfig = sysConfig;

            SaveCmd(chlMoveFrom.DevType, chlMoveFrom.DevID, cmdMove);
        }
        /// <summary>
        /// On failure, it reports failedMove with zero channel and index and stops. On success with
        /// no matching queued command, it refreshes the device through UpdateDevice. On success
        /// with a command, it does nothing further here.
        /// </summary>
        private void OnRespSendCopyMoveMap(List<byte> data)
        {
            PacketSendCopyMoveMapResp packResp = new PacketSendCopyMoveMapResp();
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送拷贝迁移通道映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送拷贝迁移通道映射回应，{0}-{1} GUID:{2}，result:{3}", (DevType.type)packResp.DevType, packResp.DevID, StrChg.BufToStr16(packResp.Guid, false), packResp.Result));

            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, CmdToSvr.CmdType.copyMove, (uint)packResp.Result);
            if (ResultSuccess((int)packResp.Result) == false)
            {
                SendMsgToParent(cmdToSvr, packResp, NetEvent.type.failedMove, packResp.Result, 0, 0, null, null);
                return;
            }

            if (cmdToSvr == null)
            {
                UpdateDevice(packResp.DevType, packResp.DevID);
            }
        }
        /// <summary>
        /// Same flow as the copy-move map reply, also completing the copyMove command type.
        /// </summary>
        private void OnRespSendDelMoveMap(List<byte> data)
        {
            PacketSendDelMoveMapResp packResp = new PacketSendDelMoveMapResp();
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送删除被迁移通道映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送删除被迁移通道映射回应，{0}-{1} GUID:{2}，result:{3}", (DevType.type)packResp.DevType, packResp.DevID, StrChg.BufToStr16(packResp.Guid, false), packResp.Result));

            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, CmdToSvr.CmdType.copyMove, (uint)packResp.Result);
            if (ResultSuccess((int)packResp.Result) == false)
            {
                SendMsgToParent(cmdToSvr, packResp, NetEvent.type.failedMove, packResp.Result, 0, 0, null, null);
                return;
            }

            if (cmdToSvr == null)
            {
                UpdateDevice(packResp.DevType, packResp.DevID);
            }
        }

        /// <summary>
        /// Completes a copyMove or upgradeMove83 command, and reports only failures. An upgrade
        /// failure carries the destination channel ID and the command's channel index; any other
        /// failure, including with a null command, reports zero for both.
        /// </summary>
        private void OnRespSendMoveMap(List<byte> data)
        {
            PacketSendMoveMapResp packResp = new PacketSendMoveMapResp();
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送迁移回应解包失败"));
                return;
            }

            LogDebug(string.Format("发送迁移回应，{0}-{1} GUID:{2}，result:{3}", (DevType.type)packResp.DevType, packResp.DevID, StrChg.BufToStr16(packResp.Guid, false), packResp.Result));

            List<CmdToSvr.CmdType> listCmdType = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.copyMove, CmdToSvr.CmdType.upgradeMove83 };

            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, listCmdType, (uint)packResp.Result);
            if (ResultSuccess((int)packResp.Result) == false)
            {
                if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.upgradeMove83)
                {
                    CmdUpgradeMove83 cmdUpgrade = (CmdUpgradeMove83)cmdToSvr;
                    SendMsgToParent(cmdToSvr, packResp, NetEvent.type.failedUpgradeMove, packResp.Result, (ulong)cmdUpgrade.MoveToChl.ChlID, cmdUpgrade.ChlIndex, null, null);
                }
                else
                {
                    SendMsgToParent(cmdToSvr, packResp, NetEvent.type.failedMove, packResp.Result, 0, 0, null, null);
                }
            }
        }

        /// <summary>
        /// Wraps the given permission packet and stores the parent window on it, so the final reply
        /// can be delivered there.
        /// </summary>
        public void SendGetPopedom(BTSCS.PacketGetPopedom cmdPope, Object parent)
        {
            CmdGetPopedom cmd = new CmdGetPopedom(this);
            cmd.Cmd = cmdPope;
            cmd.ParentWnd = parent;
            SaveCmd((DevType.type)cmdPope.DevType, cmdPope.DevID, cmd);
        }
        /// <summary>
        /// Permission data may arrive over several replies. The command is looked up with
        /// GetLastCmd, and each reply's DataBuf is appended to its ListRespBuf. Only when EndFlag
        /// is notExist is the whole buffer decoded into group and user lists and sent to the
        /// parent. SendNextCmd is called after the accumulation for every decoded reply, final or
        /// not.
        /// </summary>
        void OnRespGetPopedom(List<byte> data)
        {
            PacketGetPopedomResp packResp = new PacketGetPopedomResp();
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取权限回应解包失败"));
                return;
            }

            LogDebug(string.Format("获取权限回应，result:{0} endFlag:{1}", packResp.Result, packResp.EndFlag));

            //先取出命令发送序列中的命令
            CmdToSvr cmdToSvr = GetLastCmd((DevType.type)packResp.DevType, packResp.DevID); 
            // Guards against a different command type being at the end of the device's queue, in
            // which case the data is not accumulated.
            if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.getPopdom)
            {
                CmdGetPopedom gp = cmdToSvr as CmdGetPopedom;
                if (gp != null)
                {
                    gp.RespEndFlag = packResp.EndFlag;
                    gp.ListRespBuf.AddRange(packResp.DataBuf);
                    // Any other end-flag value only appends data and sends nothing yet.
                    if (packResp.EndFlag == PacketGetPopedomResp.endFlag.notExist)
                    {
                        List<PacketGetPopedomResp.UGroupInfo> listGroupInfoResp = new List<PacketGetPopedomResp.UGroupInfo>();
                        List<PacketGetPopedomResp.UserInfo> listUserInfoResp = new List<PacketGetPopedomResp.UserInfo>();
                        PacketGetPopedomResp.DecodeBuf(gp.ListRespBuf.ToArray(), ref listGroupInfoResp, ref listUserInfoResp);
                        ///处理并发送消息
                        SendMsgToParent(NetEvent.type.getPopedom, 0, 0, 0, listGroupInfoResp, listUserInfoResp, gp.ParentWnd, packResp.Result, null);
                    }
                }
            }

            // The return value is not used; the call only tells the queue that a getPopdom reply
            // arrived.
            cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, CmdToSvr.CmdType.getPopdom, 0);
        }

        public void SendSetPopedom(BTSCS.PacketSetPopedom cmdPope, Object parent)
        {
            CmdSetPopedom cmd = new CmdSetPopedom(this);
            cmd.Cmd = cmdPope;
            cmd.ParentWnd = parent;
            SaveCmd((DevType.type)cmdPope.DevType, cmdPope.DevID, cmd);
        }
        /// <summary>
        /// Here SendNextCmd runs first and the returned command is checked for type. The event
        /// carries the CmdSetPopedom itself, or null if the as-cast fails.
        /// </summary>
        void OnRespSetPopedom(List<byte> data)
        {
            PacketSetPopedomResp packResp = new PacketSetPopedomResp();
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置权限回应解包失败"));
                return;
            }

            LogHit(string.Format("设置权限回应，result:{0}", packResp.Result));

            //先取出命令发送序列中的命令
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, CmdToSvr.CmdType.setPopdom, 0);
            if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.setPopdom)
            {
                CmdSetPopedom setPopedom = cmdToSvr as CmdSetPopedom;
                SendMsgToParent(cmdToSvr, packResp, NetEvent.type.SetPopedom, packResp.Result, setPopedom, null, null, null);
            }
        }

        /// <summary>
        /// Records the logged-in group and user, sets the login flag, stamps the local time of the
        /// login and writes a login entry to the action log under the user's string.
        /// </summary>
        public void SetUserLoginSuccess(BTSCS.PacketGetPopedomResp.UGroupInfo userGroup, BTSCS.PacketGetPopedomResp.UserInfo userInfo)
        {
            _currUserGroup = userGroup;
            _currUserInfo = userInfo;
            _isUserLogin = true;
            _timeUserLogin = DateTime.Now;

            LogAction.WriteLine(LogAction.LogType.LOGIN, userInfo.UserStr, "");
        }
        /// <summary>
        /// Only the flag is cleared; the stored group, user and login time stay until the next
        /// successful login overwrites them.
        /// </summary>
        public void LoginOut()
        {
            _isUserLogin = false;
        }

        /// <summary>
        /// Plus device types go to the Plus path. For the others, unit and channel IDs are narrowed
        /// to byte, so only their low 8 bits reach the packet. A TestID of 0 marks a device-level
        /// query in the reply handler.
        /// </summary>
        public void SendGetVersionInfo(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, Object objParent = null)
        {
            if (DevType.IsPlus(devType))
            {
                SendGetVersionInfoPlus(devType, sDevID, btUnitID, nChlID, nTestID, objParent);
                return;
            }

            CmdGetVersionInfo cmdGetVersionInfo = new CmdGetVersionInfo(this);
            cmdGetVersionInfo.Cmd.DevType = (byte)devType;
            cmdGetVersionInfo.Cmd.DevID = sDevID;
            cmdGetVersionInfo.Cmd.UnitID = (byte)btUnitID;
            cmdGetVersionInfo.Cmd.ChlID = (byte)nChlID;
            cmdGetVersionInfo.Cmd.TestID = nTestID;
            cmdGetVersionInfo.Parent = objParent;

            LogDebug(string.Format("发送获取版本信息命令，{0}-{1}-{2}-{3}-{4}", devType, sDevID, btUnitID, nChlID, nTestID));

            SaveCmd(devType, sDevID, cmdGetVersionInfo);
        }
        /// <summary>
        /// SendNextCmd runs before the version structure is built, so the queue moves on even when
        /// the data is unused. When TestID is 0, the reply is logged with its function bytes and
        /// also updates the cached Device's version string and function list.
        /// </summary>
        private void OnRespGetVersionInfo(List<byte> data)
        {
            PacketGetVersionInfoResp packResp = new PacketGetVersionInfoResp();
            if (packResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("清获取版本信息回应解包失败"));
                return;
            }

            if (packResp.TestID == 0)
            {
                LogHit(string.Format("发送获取版本信息回应，{0}-{1}-{2}-{3}-{4}，result:{5}, function:0x{6}", (DevType.type)packResp.DevType, packResp.DevID, packResp.UnitID, packResp.ChlID, packResp.TestID, packResp.Result, StrChg.BufToStr16(packResp.ListZwjFunc.ToArray(), false)));
            }

            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)packResp.DevType, packResp.DevID, CmdToSvr.CmdType.getVersionInfo, 0);

            Common.Nda.NdaDefine.NdaVersionInfo ver = new Common.Nda.NdaDefine.NdaVersionInfo();
            ver.btServerVer = packResp.ServerVer;
            ver.btCurServerVer = packResp.CurServerVer;
            ver.btZwjVer = packResp.ZwjVer;
            ver.btZwjSN = packResp.ZwjSn;
            ver.btMainXwjVer = packResp.MainXwjVer;
            // The aux array always has 32 slots, and the count is capped to match. For example, 40
            // reported aux versions give a count of 32, and versions 33 to 40 are dropped.
            ver.auxXwjVer = new Common.Nda.NdaDefine.NdaAuxXwjVer[32];
            ver.btAuxXwjCount = (byte)Math.Min(packResp.ListAuxXwjVersion.Count, 32);
            for (int i = 0; i < ver.btAuxXwjCount; ++i)
            {
                ver.auxXwjVer[i].btXwjID = packResp.ListAuxXwjVersion[i].XwjID;
                ver.auxXwjVer[i].btXwjVer = packResp.ListAuxXwjVersion[i].Version;
            }

            if (packResp.TestID == 0)
            {
                Device getVerDev = LookForDev((DevType.type)packResp.DevType, packResp.DevID);
                if (getVerDev != null)
                {
                    getVerDev.ZwjVer = StrChg.ByteToStr(ver.btZwjVer, true);
                    getVerDev.ListZwjFunc = packResp.ListZwjFunc;
                }
            }

            // Only a CmdGetVersionInfo has a stored parent. Any other command or null sends the
            // event with a null parent.
            if (cmdToSvr is CmdGetVersionInfo)
            {
                CmdGetVersionInfo cmdGet = (CmdGetVersionInfo)cmdToSvr;
                SendMsgToParent(cmdToSvr, packResp, NetEvent.type.GetVersionInfo, ver, cmdGet.Parent, (int)packResp.ChlID, packResp.TestID, null);
            }
            else
            {
                SendMsgToParent(cmdToSvr, packResp, NetEvent.type.GetVersionInfo, ver, null, (int)packResp.ChlID, packResp.TestID, null);
            }
        }

        /// <summary>
        /// Plus device types return without queuing anything, so no reply event will come for them.
        /// For the others, IDs are narrowed to the packet's byte and ushort fields before queuing.
        /// </summary>
        public void SendGetZwjSnEx(DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID, Object objParent = null)
        {
            if (DevType.IsPlus(devType))
            {
                return;
            }

            CmdGetZwjSnEx cmdGetAllVer = new CmdGetZwjSnEx(this);
            cmdGetAllVer.Cmd.DevType = (byte)devType;
            cmdGetAllVer.Cmd.DevID = (ushort)nDevID;
            cmdGetAllVer.Cmd.UnitID = (byte)nUnitID;
            cmdGetAllVer.Cmd.ChlID = (byte)nChlID;
            cmdGetAllVer.Cmd.TestID = nTestID;
            cmdGetAllVer.Parent = objParent;

            SaveCmd(devType, nDevID, cmdGetAllVer);

            LogDebug(string.Format("发送获取中位机序列号命令，{0}-{1}-{2}-{3}-{4}", devType, nDevID, nUnitID, nChlID, nTestID));
        }
    }
}
