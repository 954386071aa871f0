using System.Collections.Generic;
using Network;

namespace BTSCS
{
    // The BTSCS packets that start, stop and change tests. Channels of a unit go as a bit mask
    // (ChannelID, bit n = channel n); a start or change carries the GUID that ties its packets together.

    /// <summary>
    /// Stops the channels of the unit in the head.
    /// </summary>
    public class PacketStop : PacketSendEx
    {
        public ulong ChannelID { get; set; }

        public PacketStop() : base(CMD_ID_BTSCS.STOP_CHL_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            ChannelID = c.U64(ChannelID);
        }
    }

    /// <summary>
    /// An answer naming the channels (bit mask) of the unit in the head it is about.
    /// </summary>
    public abstract class PacketChlResp : PacketRespEx
    {
        public ulong ChannelID { get; set; }

        protected PacketChlResp(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            ChannelID = c.U64(ChannelID);
        }
    }

    public class PacketStopResp : PacketChlResp
    {
        public PacketStopResp() : base(CMD_ID_BTSCS.STOP_CHL_RESPONSE) { }
    }

    public class PacketContinueResp : PacketChlResp
    {
        public PacketContinueResp() : base(CMD_ID_BTSCS.CONTINUE_CHL_RESPONSE) { }
    }

    public class PacketJumpResp : PacketChlResp
    {
        public PacketJumpResp() : base(CMD_ID_BTSCS.SEND_JUMP_RESPONSE) { }
    }

    public class PacketResetChlStatusResp : PacketChlResp
    {
        public PacketResetChlStatusResp() : base(CMD_ID_BTSCS.RESET_CHL_TEST_RESPONSE) { }
    }

    public class PacketSendBgsAuxResp : PacketChlResp
    {
        public PacketSendBgsAuxResp() : base(CMD_ID_BTSCS.SEND_AUX_RESPONSE) { }
    }

    /// <summary>
    /// The answer to one step packet of a start: the channels and the packet's index.
    /// </summary>
    public abstract class PacketSendStepResp : PacketChlResp
    {
        public ushort Index { get; set; }

        protected PacketSendStepResp(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            base.Body(c);
            Index = c.U16(Index);
        }
    }

    public class PacketSendStep76Resp : PacketSendStepResp
    {
        public PacketSendStep76Resp() : base(CMD_ID_BTSCS.SEND_STEP_RESPONSE) { }
    }

    public class PacketSendStep78Resp : PacketSendStepResp
    {
        public PacketSendStep78Resp() : base(CMD_ID_BTSCS.SEND_STEP78_RESPONSE) { }
    }

    public class PacketSendStep79Resp : PacketSendStepResp
    {
        public PacketSendStep79Resp() : base(CMD_ID_BTSCS.SEND_STEP79_RESPONSE) { }
    }

    /// <summary>
    /// One step packet of a 80-series start: its index, the channels it starts (per unit a bit
    /// mask) and its share of the encoded step program.
    /// </summary>
    public class PacketSendStep80 : PacketSendEx
    {
        public class StartChl
        {
            public byte btUnitID { get; set; }

            public uint nChlID { get; set; }

            internal static List<StartChl> Code(PacketCodec c, List<StartChl> list)
            {
                return c.Items(list, s =>
                {
                    s.btUnitID = c.U8(s.btUnitID);
                    s.nChlID = c.U32(s.nChlID);
                });
            }
        }

        public ushort Index { get; set; }

        public List<StartChl> ListStartChl { get; set; } = new List<StartChl>();

        public byte[] StepData { get; set; } = new byte[0];

        public PacketSendStep80() : base(CMD_ID_BTSCS.SEND_STEP80_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            Index = c.U16(Index);
            ListStartChl = StartChl.Code(c, ListStartChl);
            StepData = c.Bytes(StepData);
        }
    }

    public class PacketSendStep80Resp : PacketRespEx
    {
        public ushort Index { get; set; }

        public List<PacketSendStep80.StartChl> ListStartChl { get; set; } = new List<PacketSendStep80.StartChl>();

        public PacketSendStep80Resp() : base(CMD_ID_BTSCS.SEND_STEP80_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            Index = c.U16(Index);
            ListStartChl = PacketSendStep80.StartChl.Code(c, ListStartChl);
        }
    }

    /// <summary>
    /// The answer to a 70-series start: the channels and the start's GUID.
    /// </summary>
    public class PacketSendStart70Resp : PacketChlResp
    {
        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public PacketSendStart70Resp() : base(CMD_ID_BTSCS.START_CHL_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            base.Body(c);
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
        }
    }

    /// <summary>
    /// An answer that carries the GUID of the start, change or move it answers.
    /// </summary>
    public abstract class PacketGuidResp : PacketRespEx
    {
        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        protected PacketGuidResp(ushort sCmd) : base(sCmd) { }

        protected override void Body(PacketCodec c)
        {
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
        }
    }

    /// <summary>
    /// The answer to a 80-series start (0x80BD).
    /// </summary>
    public class PacketSendStart80Resp : PacketGuidResp
    {
        public const ushort CMD_SEND_START80_RESP = 0x80BD;

        public PacketSendStart80Resp() : base(CMD_SEND_START80_RESP) { }
    }

    /// <summary>
    /// The test ids a start gave the channels of the unit in the head (0x8079).
    /// </summary>
    public class PacketSendTestIDResp : PacketGuidResp
    {
        public const ushort CMD_SEND_TEST_ID_RESP = 0x8079;

        public class ChlTestID
        {
            public ushort ChlID { get; set; }

            public uint TestID { get; set; }
        }

        public List<ChlTestID> ListTestID { get; set; } = new List<ChlTestID>();

        public PacketSendTestIDResp() : base(CMD_SEND_TEST_ID_RESP) { }

        protected override void Body(PacketCodec c)
        {
            base.Body(c);
            ListTestID = c.Items(ListTestID, t =>
            {
                t.ChlID = c.U16(t.ChlID);
                t.TestID = c.U32(t.TestID);
            });
        }
    }

    public class PacketSendCopyMoveMapResp : PacketGuidResp
    {
        public PacketSendCopyMoveMapResp() : base((ushort)CMD_ID_BTSCS.COPY_OR_MOVE_MAP_TODB_RESPONSE) { }
    }

    public class PacketSendDelMoveMapResp : PacketGuidResp
    {
        public PacketSendDelMoveMapResp() : base((ushort)CMD_ID_BTSCS.DEL_MOVE_MAP_TODB_RESPONSE) { }
    }

    public class PacketSendMoveMapResp : PacketGuidResp
    {
        public PacketSendMoveMapResp() : base((ushort)CMD_ID_BTSCS.MOVE_MAP_TODB_RESPONSE) { }
    }

    /// <summary>
    /// The answer to a change of a running test's steps: the channel and the change's GUID.
    /// </summary>
    public class PacketSendStepModifyResp : PacketGuidResp
    {
        public ushort ChlID { get; set; }

        public PacketSendStepModifyResp() : base((ushort)CMD_ID_BTSCS.SEND_RESETSTEP_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            ChlID = c.U16(ChlID);
            base.Body(c);
        }
    }

    /// <summary>
    /// Continues tests in a special way (接续): from local data to the server or back, or at the
    /// current step or after a stop.
    /// </summary>
    public class PacketSpecialContinue : PacketSendEx
    {
        public enum Type : byte
        {
            CT_Current = 0,
            CT_Stop = 1,
            LocalToRemoteNew = 2,
            LocalToRemoteNotNew = 3,
            LocalToRemoteCurrTail = 4,
            LocalToRemoteNotCurrTail = 5,
            RemoteToLocal = 6,
        }

        public Type ContinueType { get; set; }

        public ulong Channel { get; set; }

        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public PacketSpecialContinue() : base(CMD_ID_BTSCS.SPECIAL_CONTINUE_CHL_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            ContinueType = (Type)c.U8((byte)ContinueType);
            Channel = c.U64(Channel);
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
        }
    }

    public class PacketSpecialContinueResp : PacketRespEx
    {
        public PacketSpecialContinue.Type ContinueType { get; set; }

        public ulong Channel { get; set; }

        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public PacketSpecialContinueResp() : base(CMD_ID_BTSCS.SPECIAL_CONTINUE_CHL_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            ContinueType = (PacketSpecialContinue.Type)c.U8((byte)ContinueType);
            Channel = c.U64(Channel);
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
        }
    }

    /// <summary>
    /// The channel map of a start: each channel's unit, channel and aux channel as the test sees
    /// them and the real channel.
    /// </summary>
    public class PacketSendChlMap70 : PacketSendEx
    {
        public class ChlMap
        {
            public byte UnitIDMap { get; set; }

            public ushort ChlIDMap { get; set; }

            public ushort AuxChlIDMap { get; set; }

            public ushort RealChlID { get; set; }
        }

        public List<ChlMap> ListChlMap { get; set; } = new List<ChlMap>();

        public PacketSendChlMap70() : base(CMD_ID_BTSCS.SEND_MAP_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            ListChlMap = c.Items(ListChlMap, m =>
            {
                m.UnitIDMap = c.U8(m.UnitIDMap);
                m.ChlIDMap = c.U16(m.ChlIDMap);
                m.AuxChlIDMap = c.U16(m.AuxChlIDMap);
                m.RealChlID = c.U16(m.RealChlID);
            });
        }
    }

    public class PacketSendChlMap70Resp : PacketRespEx
    {
        public PacketSendChlMap70Resp() : base(CMD_ID_BTSCS.SEND_MAP_RESPONSE) { }
    }

    public class PacketSendBarcodeResp : PacketRespEx
    {
        public PacketSendBarcodeResp() : base(CMD_ID_BTSCS.SEND_BARCODE_RESPONSE) { }
    }

    public class PacketSendBarcode760Resp : PacketRespEx
    {
        public PacketSendBarcode760Resp() : base(CMD_ID_BTSCS.PACKET_76_SENDBARCODEEX_RESPONSE) { }
    }

    /// <summary>
    /// The answer to a piece of a file sent to the lower machine (PacketSendZwjFile): data or end.
    /// </summary>
    public class PacketSendZwjFileResp : PacketRespEx
    {
        public PacketSendZwjFile.CmdType CmdTypee { get; set; }

        public PacketSendZwjFileResp() : this(CMD_ID_BTSCS.SEND_ZWJFILE_RESPONSE) { }

        protected PacketSendZwjFileResp(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            CmdTypee = (PacketSendZwjFile.CmdType)c.U8((byte)CmdTypee);
        }
    }

    /// <summary>
    /// The answer to a piece of a simulation (SIM) file: data or end.
    /// </summary>
    public class PacketSendSimFileResp : PacketSendZwjFileResp
    {
        public PacketSendSimFileResp() : base(CMD_ID_BTSCS.SEND_SIMFILE_RESPONSE) { }
    }
}
