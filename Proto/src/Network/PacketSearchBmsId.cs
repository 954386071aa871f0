/*
 * Builds BMS ID search packets, all under command 0x22b, from a list of request items, and sends
 * them in sequence. Each SETCFG, GETRESULT or QUERY item becomes one sub-command built through
 * base SetSubCmd. SETCFG carries the search settings, GETRESULT asks for one result sub-packet,
 * and QUERY asks for the search state. Items of any other type produce no packet. The packets are
 * built in the constructor; SendCmd, ResendCmd and SendNextCmd then walk _listCmd with
 * _packetIndex, and SendNextCmd returns false when all have been sent. Any exception while
 * building is logged and swallowed, so the list may hold only the packets built before the
 * failure.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BTSPLUS;
/// <summary>
/// 检索BMS的ID 和 查看IO板卡类型
/// </summary>
namespace Network
{
    public class PacketSearchBmsId : CmdToSvrPlus
    {
        /// <summary>
        /// 保存发送的命令
        /// </summary>
        List<PacketPlus> _listCmd = new List<PacketPlus>();

        /// <summary>
        /// 保存用户的通道信息
        /// </summary>
        List<Common.Channel> _listChl = new List<Common.Channel>();

        /// <summary>
        /// CAN的 RS485的
        /// </summary>
        List<Common.SearchBmsID> _listCmdItem = new List<Common.SearchBmsID>();

        /// <summary>
        /// Zero-based position in _listCmd; it is never reset, so each instance sends its list once
        /// in order.
        /// </summary>
        private int _packetIndex = 0;

        /// <summary>
        /// 第一次发送
        /// </summary>
        /// <param name="netWork"></param>
        /// <param name="listChl"></param>
        /// <param name="listItem"></param>
        public PacketSearchBmsId(OnLineInterface netWork, List<Common.Channel>
          listChl, List<Common.SearchBmsID> listItem, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _listChl = listChl;
            _listCmdItem = listItem;
            _currCmdType = CmdToSvr.CmdType.SearchBmsId;
            
            // Builds every packet up front; an error is logged, not thrown, so construction always
            // succeeds.
            GetCmd();
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        public override void SendCmd()
        {
            this.SendCurrCmd();
            this.LastSendTime = DateTime.Now;    //上次发送命令时间始终为上次发送命令时间
            ResendTimes = 0;
        }

        /// <summary>
        /// 重发命令，不改变命令传输的序号
        /// </summary>
        public override void ResendCmd()
        {
            this.SendCurrCmd();
            this.LastSendTime = DateTime.Now;
            ResendTimes += 1;
        }

        /// <summary>
        /// 发送下一个命令
        /// </summary>
        /// <returns>如果发送完了，则返回false，如果未发完，则发送下一个命令，返回true</returns>
        public override bool SendNextCmd()
        {
            _packetIndex += 1;
            // Past the end, nothing is sent and the retry state is left unchanged.
            if (_packetIndex >= _listCmd.Count)
            {
                return false;
            }
            this.SendCurrCmd();
            this.LastSendTime = DateTime.Now;
            ResendTimes = 0;
            return true;
        }

        private void SendCurrCmd()
        {
            // An index past the end sends nothing, and an empty list is not treated as an error.
            if (_packetIndex < _listCmd.Count)
            {
                this.SendNetWork.SendCmd(_listCmd[_packetIndex]);
            }
        }
        /// <summary>
        /// 第一次发送
        /// </summary>
        private void GetCmd()
        {
            try
            {
                // Replaces the list, so the packets always match only the items passed to the
                // constructor.
                _listCmd = new List<PacketPlus>();
                TPacketGetBmsSearch.Builder getBmsCanBuilder = null;

                foreach (var p in _listCmdItem)
                {
                    if (p.CmdType == Common.SearchBmsID.CmdTypes.SETCFG)
                    {
                        getBmsCanBuilder = new TPacketGetBmsSearch.Builder();
                        getBmsCanBuilder.BusIndex = (uint)p.CanID;
                        getBmsCanBuilder.SearchType = (uint)p.CmdType;

                        // 4S normal devices get their settings as pre-encoded bytes, and Plus
                        // devices get structured CAN parameters. For any other device, the SETCFG
                        // packet carries only the bus index and the search type.
                        if (Common.DevType.Is4SNormal(p.DevType))
                        {
                            getBmsCanBuilder.SearchCfg = Google.ProtocolBuffers.ByteString.CopyFrom(p.GetEncodeCmdPlus().ToArray());
                        }
                        else if (Common.DevType.IsPlus(p.DevType))
                        {
                            TBmsSearchCANSetParm.Builder canSetParm = new TBmsSearchCANSetParm.Builder();
                            canSetParm.CANType = (uint)(p.CanInfo.CanItem.IsCanFD ? TBmsSearchCANSetParm.Types.CANTYPE.CAN_FD : TBmsSearchCANSetParm.Types.CANTYPE.CAN);
                            canSetParm.CanFDAccelerate = (uint)(p.CanInfo.CanItem.CanFdAccelerate ?
                                TBmsSearchCANSetParm.Types.ENABLE.ENABLE_FD_ACCELERATE_ON : TBmsSearchCANSetParm.Types.ENABLE.ENABLE_FD_ACCELERATE_OFF);
                            canSetParm.BoxType = (uint)p.CanInfo.CanItem.CommBoxType;
                            canSetParm.BoxChl = (uint)p.CanInfo.MsgChl;
                            uint parsedValue;
                            // A failed TryParse sets parsedValue to 0, so blank or non-numeric
                            // text sends an interval of 0.
                            uint.TryParse(p.CanInfo.CanItem.AdjacentInterval, out parsedValue);
                            canSetParm.FrameInterval = parsedValue;
                            uint.TryParse(p.CanInfo.CanItem.SearchTime, out parsedValue);
                            // The parsed search time is multiplied by 1000, so "30" is sent as
                            // 30000; unparsable text gives 0.
                            canSetParm.SearchTime = parsedValue * 1000;

                            canSetParm.CmdType = (uint)p.CanInfo.CmdType;

                            // j holds the message count read once, and index walks from 0 up to
                            // it.
                            for (int j = p.CanInfo.CanItem.ListActivateMsg.Count, index = 0; index < j; ++index)
                            {
                                Common.ActivateMsgItem activateMsg = p.CanInfo.CanItem.ListActivateMsg[index];
                                TCANActivateCfg.Builder encodeActivate = new TCANActivateCfg.Builder();
                                encodeActivate.ID = activateMsg.MsgID;
                                encodeActivate.FrameType = (uint)activateMsg.FrameType;
                                encodeActivate.SendBuf = Google.ProtocolBuffers.ByteString.CopyFrom(activateMsg.ListActivateData.ToArray());
                                encodeActivate.TimeInterval = activateMsg.Interval;
                                // NoEnd messages are sent with SendCount 0; every other mode sends
                                // its SendNum.
                                if (activateMsg.SendType == Common.DBC.SendMode.NoEnd)
                                {
                                    encodeActivate.SendCount = 0;
                                }
                                else
                                {
                                    encodeActivate.SendCount = activateMsg.SendNum;
                                }
                                canSetParm.ActivateCfgList.Add(encodeActivate.Build());
                            }
                            getBmsCanBuilder.SearchParm = canSetParm.Build();
                        }
                        
                        // After the SETCFG branch, a stop request differs only in its log text;
                        // the packet built is the same.
                        base.SetSubCmd(getBmsCanBuilder.Build(), 0x22b, this._listCmd);
                        if (p.IsStopCmd())
                        {
                            Common.LogFile.LogHit(string.Format("设备{0}-{1}-{2}-{3}发送BMS的ID检索命令,总线序号:{4},检索指令类型:{5}(设置搜索条件),停止检索",
                                                                p.DevType, p.DevID, p.UnitID, p.ChlID, p.CanID, (uint)p.CmdType));
                        }
                        else
                        {
                            Common.LogFile.LogHit(string.Format("设备{0}-{1}-{2}-{3}发送BMS的ID检索命令,总线序号:{4},检索指令类型:{5}(设置搜索条件)",
                                                                p.DevType, p.DevID, p.UnitID, p.ChlID, p.CanID, (uint)p.CmdType));
                        }
                    }
                    else if (p.CmdType == Common.SearchBmsID.CmdTypes.GETRESULT)
                    {
                        getBmsCanBuilder = new TPacketGetBmsSearch.Builder();
                        getBmsCanBuilder.BusIndex = (uint)p.CanID;
                        getBmsCanBuilder.SearchType = (uint)p.CmdType;
                        // Selects which sub-packet of the search result the device should return.
                        getBmsCanBuilder.GetSubPacketIndex = (uint)p.GetResultIndex;
                        base.SetSubCmd(getBmsCanBuilder.Build(), 0x22b, this._listCmd);
                        Common.LogFile.LogHit(string.Format("设备{0}-{1}-{2}-{3}发送BMS的ID检索命令,总线序号:{4},检索指令类型:{5}(获取搜索结果), 分包索引:{6}",
                                                            p.DevType, p.DevID, p.UnitID, p.ChlID, p.CanID, (uint)p.CmdType, p.GetResultIndex));

                    }
                    else if (p.CmdType == Common.SearchBmsID.CmdTypes.QUERY)
                    {
                        getBmsCanBuilder = new TPacketGetBmsSearch.Builder();
                        getBmsCanBuilder.BusIndex = (uint)p.CanID;
                        getBmsCanBuilder.SearchType = (uint)p.CmdType;
                        base.SetSubCmd(getBmsCanBuilder.Build(), 0x22b, this._listCmd);
                        Common.LogFile.LogHit(string.Format("设备{0}-{1}-{2}-{3}发送BMS的ID检索命令,总线序号:{4},检索指令类型:{5}(查询搜索状态)",
                                                    p.DevType, p.DevID, p.UnitID, p.ChlID, p.CanID, (uint)p.CmdType));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Swallowed after logging, so the caller is not told that the packet list is
                // incomplete.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
