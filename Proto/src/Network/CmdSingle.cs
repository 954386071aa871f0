using System;
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// A command of one BTSCS packet (Cmd, filled by the caller before it is queued): sent when it
    /// reaches the head of its device's queue, sent once more on a time-out, done with its reply.
    /// </summary>
    public abstract class CmdSingle : CmdToSvr
    {
        protected CmdSingle(OnLineInterface netWork, CmdType cmdType)
            : base(netWork)
        {
            _currCmdType = cmdType;
        }

        /// <summary>
        /// The packet on the wire.
        /// </summary>
        protected abstract Packet CurrPacket { get; }

        public override void SendCmd()
        {
            _sendNetWork.SendCmd(CurrPacket);
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            _sendNetWork.SendCmd(CurrPacket);
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }
    }

    /// <summary>
    /// 登录: the login packet (its reply is the 1-byte RESP_CONNECT, PacketConnectResp).
    /// </summary>
    public class CmdLogin : CmdSingle
    {
        public PacketConnect Cmd { get; } = new PacketConnect();

        public CmdLogin(OnLineInterface netWork)
            : base(netWork, CmdType.login)
        {
        }

        protected override Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 接续: continues the channels of one unit.
    /// </summary>
    public class CmdContinue : CmdSingle
    {
        public PacketContinue Cmd { get; } = new PacketContinue();

        public CmdContinue(OnLineInterface netWork)
            : base(netWork, CmdType.continueChl)
        {
        }

        protected override Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 跳转: makes the channels of one unit go on at a step.
    /// </summary>
    public class CmdJump : CmdSingle
    {
        public PacketJump Cmd { get; } = new PacketJump();

        public CmdJump(OnLineInterface netWork)
            : base(netWork, CmdType.JUMP_TO_CTL)
        {
        }

        protected override Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 清除标记: clears the flags of the channels of one unit.
    /// </summary>
    public class CmdResetChlStatus : CmdSingle
    {
        public PacketResetChlStatus Cmd { get; } = new PacketResetChlStatus();

        public CmdResetChlStatus(OnLineInterface netWork)
            : base(netWork, CmdType.RESET_CHL_STATUS)
        {
        }

        protected override Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 设置映射: removes a device's old map entries from the server's database (CmdDelMap), then,
    /// once that is answered, writes the new ones (CmdSetMap); both answers advance setMapToDb.
    /// </summary>
    public class CmdSetMapToDb : CmdToSvr
    {
        public PacketDelChlMap CmdDelMap { get; } = new PacketDelChlMap();

        public PacketSetChlMapDb CmdSetMap { get; } = new PacketSetChlMapDb();

        /// <summary>
        /// False while the removal is on the wire, true once the new entries are.
        /// </summary>
        private bool _isSetStage;

        public CmdSetMapToDb(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.setMapToDb;
        }

        private Packet CurrPacket
        {
            get { return _isSetStage ? (Packet)CmdSetMap : CmdDelMap; }
        }

        public override void SendCmd()
        {
            _sendNetWork.SendCmd(CurrPacket);
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            _sendNetWork.SendCmd(CurrPacket);
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        public override bool SendNextCmd()
        {
            if (_isSetStage)
            {
                return false;
            }
            _isSetStage = true;
            SendCmd();
            return true;
        }
    }
}
