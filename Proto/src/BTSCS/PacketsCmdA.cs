using System.Collections.Generic;
using Network;

namespace BTSCS
{
    // The BTSCS requests of the queued commands (Proto/src/Network/CmdA*.cs): login, continue, jump,
    // reset of a channel's status, and the queries of a device's channel view, alarms, IP, serial
    // numbers and versions. The device type, device and unit go in the frame's head; the answers are
    // in PacketsDev.cs and PacketsTest.cs.

    /// <summary>
    /// The client's login (CMD_CONNECT, a plain command): its type (ClientSpecialType) and version.
    /// PacketConnectResp answers it.
    /// </summary>
    public class PacketConnect : PacketSend
    {
        public byte ClientType { get; set; }

        public ushort Version { get; set; }

        public PacketConnect()
        {
            Cmd = PacketDefine.CMD_CONNECT;
        }

        private void Body(PacketCodec c)
        {
            ClientType = c.U8(ClientType);
            Version = c.U16(Version);
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            Body(new PacketCodec(data));
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            return PacketCodec.Decode(data, DecodeHead, Body, DecodeTail);
        }
    }

    /// <summary>
    /// A request about channels (bit mask, bit n = channel n) of the unit in the head.
    /// </summary>
    public abstract class PacketChlSend : PacketSendEx
    {
        public ulong ChannelID { get; set; }

        protected PacketChlSend(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            ChannelID = c.U64(ChannelID);
        }
    }

    /// <summary>
    /// Continues the tests of the channels; PacketContinueResp answers it.
    /// </summary>
    public class PacketContinue : PacketChlSend
    {
        public PacketContinue() : base(CMD_ID_BTSCS.CONTINUE_CHL_REQUEST) { }
    }

    /// <summary>
    /// Makes the channels go on at the step StepID; PacketJumpResp answers it.
    /// </summary>
    public class PacketJump : PacketChlSend
    {
        public ushort StepID { get; set; }

        public PacketJump() : base(CMD_ID_BTSCS.SEND_JUMP_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            base.Body(c);
            StepID = c.U16(StepID);
        }
    }

    /// <summary>
    /// Clears the channels' flags (their test state); PacketResetChlStatusResp answers it.
    /// </summary>
    public class PacketResetChlStatus : PacketChlSend
    {
        public PacketResetChlStatus() : base(CMD_ID_BTSCS.RESET_CHL_TEST_REQUEST) { }
    }

    /// <summary>
    /// Asks for the type of each real channel of the device; PacketGetChlViewResp answers it.
    /// </summary>
    public class PacketGetChlView : PacketSendEx
    {
        public PacketGetChlView() : base(CMD_ID_BTSCS.GET_CHLVIEW_REQUEST) { }
    }

    /// <summary>
    /// Asks for the device's channel alarms; PacketGetAlarmResp answers it.
    /// </summary>
    public class PacketGetAlarm : PacketSendEx
    {
        public PacketGetAlarm() : base(CMD_ID_BTSCS.GET_ALARM_REQUEST) { }
    }

    /// <summary>
    /// Asks for the lower machine's IP addresses; PacketGetIPResp answers it.
    /// </summary>
    public class PacketGetIP : PacketSendEx
    {
        public PacketGetIP() : base(CMD_ID_BTSCS.GET_ZWJIP_REQUEST) { }
    }

    /// <summary>
    /// Asks for the lower machine's serial number; PacketGetZwjSnResp answers it.
    /// (UPGRADE_ZWJ has a PacketGetZwjSn of its own, hence the suffix.)
    /// </summary>
    public class PacketGetZwjSnReq : PacketSendEx
    {
        public PacketGetZwjSnReq() : base(CMD_ID_BTSCS.GET_ZWJSN_REQUEST) { }
    }

    /// <summary>
    /// Asks for the lower machine's version; PacketGetZwjVerResp answers it.
    /// </summary>
    public class PacketGetZwjVer : PacketSendEx
    {
        public PacketGetZwjVer() : base(CMD_ID_BTSCS.GET_ZWJVER_REQUEST) { }
    }

    /// <summary>
    /// Asks for the version of the sub machine whose number is the head's UnitID;
    /// PacketGetXwjVerResp answers it.
    /// </summary>
    public class PacketGetXwjVer : PacketSendEx
    {
        public PacketGetXwjVer() : base(CMD_ID_BTSCS.GET_XWJVER_REQUEST) { }
    }

    /// <summary>
    /// A query for a channel (ChlID) of the unit in the head, made for a test (TestID; 0 when the
    /// client asks for itself); the answer carries both back.
    /// </summary>
    public abstract class PacketChlTestSend : PacketSendEx
    {
        public byte ChlID { get; set; }

        public uint TestID { get; set; }

        protected PacketChlTestSend(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            ChlID = c.U8(ChlID);
            TestID = c.U32(TestID);
        }
    }

    /// <summary>
    /// Asks for the versions of the server, lower and sub machines; PacketGetVersionInfoResp answers it.
    /// </summary>
    public class PacketGetVersionInfo : PacketChlTestSend
    {
        public PacketGetVersionInfo() : base(CMD_ID_BTSCS.SAVE_DEV_VERSION_REQUEST) { }
    }

    /// <summary>
    /// Asks for the lower machine's extended serial number; PacketGetZwjSnExResp (0x80C2) answers it.
    /// </summary>
    public class PacketGetZwjSnEx : PacketChlTestSend
    {
        public PacketGetZwjSnEx() : base(CMD_ID_BTSCS.GET_ZWJ_SN_EX_REQUEST) { }
    }

    /// <summary>
    /// Asks for the sub machines' serial numbers; PacketGetXwjSnResp answers it.
    /// </summary>
    public class PacketGetXwjSn : PacketChlTestSend
    {
        public PacketGetXwjSn() : base(CMD_ID_BTSCS.GET_XWJSN_REQUEST) { }
    }

    /// <summary>
    /// One block of a lower machine's program (an updateZwj request): the block's index from 0, the
    /// number of blocks and the block's bytes.
    /// </summary>
    public class PacketUpdateZwjData : PacketUpdateZwj
    {
        public ushort PacketIndex { get; set; }

        public ushort PacketCount { get; set; }

        public byte[] Data { get; set; } = new byte[0];

        public PacketUpdateZwjData()
        {
            UpdateCmdType = type.updateZwj;
        }

        protected override void Body(PacketCodec c)
        {
            base.Body(c);
            PacketIndex = c.U16(PacketIndex);
            PacketCount = c.U16(PacketCount);
            Data = c.Bytes(Data);
        }
    }

    /// <summary>
    /// One block of the sub machines' program (an updateXwj request): the sub machines it is for,
    /// the block's index from 0, the number of blocks and the block's bytes.
    /// </summary>
    public class PacketUpdateXwjData : PacketUpdateXwj
    {
        public List<byte> XwjID { get; set; } = new List<byte>();

        public ushort PacketIndex { get; set; }

        public ushort PacketCount { get; set; }

        public byte[] Data { get; set; } = new byte[0];

        public PacketUpdateXwjData()
        {
            UpdateCmdType = type.updateXwj;
        }

        protected override void Body(PacketCodec c)
        {
            base.Body(c);
            XwjID = c.List(XwjID, c.U8);
            PacketIndex = c.U16(PacketIndex);
            PacketCount = c.U16(PacketCount);
            Data = c.Bytes(Data);
        }
    }
}
