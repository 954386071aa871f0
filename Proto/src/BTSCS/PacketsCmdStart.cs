using System.Collections.Generic;
using Network;

namespace BTSCS
{
    // The requests of the start, step-change, move and history-continue commands (Network.CmdStart76
    // and its kin). Each answer is in PacketsTest.cs or a PacketProtoResp.

    /// <summary>
    /// One step packet of a 70-series start (76, 78, 79 by its command): the channels (bit mask of
    /// the unit in the head), the packet's index, the number of packets and its share of the encoded
    /// step program.
    /// </summary>
    public class PacketSendStep : PacketSendEx
    {
        public ulong ChannelID { get; set; }

        public ushort Index { get; set; }

        public ushort Count { get; set; }

        public byte[] StepData { get; set; } = new byte[0];

        public PacketSendStep(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            ChannelID = c.U64(ChannelID);
            Index = c.U16(Index);
            Count = c.U16(Count);
            StepData = c.Bytes(StepData);
        }
    }

    /// <summary>
    /// Starts the test whose steps went before: the channels (bit mask of the unit in the head, or
    /// per unit for the 80-series and later), the start's GUID, the first step, the current range
    /// and what the test records about itself.
    /// </summary>
    public class PacketSendStart : PacketSendEx
    {
        public ulong ChannelID { get; set; }

        public List<PacketSendStep80.StartChl> ListStartChl { get; set; } = new List<PacketSendStep80.StartChl>();

        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public ushort StartStepID { get; set; }

        public float CurrRange { get; set; }

        public string StepFileName { get; set; } = string.Empty;

        public string TestName { get; set; } = string.Empty;

        public string SN { get; set; } = string.Empty;

        public PacketSendStart() : this(CMD_ID_BTSCS.START_CHL_REQUEST) { }

        public PacketSendStart(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            ChannelID = c.U64(ChannelID);
            ListStartChl = PacketSendStep80.StartChl.Code(c, ListStartChl);
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
            StartStepID = c.U16(StartStepID);
            CurrRange = c.F32(CurrRange);
            StepFileName = c.Str(StepFileName);
            TestName = c.Str(TestName);
            SN = c.Str(SN);
        }
    }

    /// <summary>
    /// Confirms a start (指令确认): its GUID and the channels with the test ids the start gave them.
    /// </summary>
    public class PacketStartConfirm : PacketSendEx
    {
        public class ConfirmTest
        {
            public byte UnitID { get; set; }

            public ushort ChlID { get; set; }

            public uint TestID { get; set; }
        }

        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public List<ConfirmTest> ListTest { get; set; } = new List<ConfirmTest>();

        public PacketStartConfirm() : base(CMD_ID_BTSCS.INSTRUCTIONS_CONFIRMATION_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
            ListTest = c.Items(ListTest, t =>
            {
                t.UnitID = c.U8(t.UnitID);
                t.ChlID = c.U16(t.ChlID);
                t.TestID = c.U32(t.TestID);
            });
        }
    }

    /// <summary>
    /// The barcodes of a start's channels, each with its remark, battery mass and BDMS barcode.
    /// </summary>
    public class PacketSendBarcode : PacketSendEx
    {
        public class ChlBarcode
        {
            public byte UnitID { get; set; }

            public ushort ChlID { get; set; }

            public string Barcode { get; set; } = string.Empty;

            public string Remark { get; set; } = string.Empty;

            public string BatteryMass { get; set; } = string.Empty;

            public string BdmsBarcode { get; set; } = string.Empty;
        }

        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public List<ChlBarcode> ListBarcode { get; set; } = new List<ChlBarcode>();

        public PacketSendBarcode() : base(CMD_ID_BTSCS.SEND_BARCODE_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
            ListBarcode = c.Items(ListBarcode, b =>
            {
                b.UnitID = c.U8(b.UnitID);
                b.ChlID = c.U16(b.ChlID);
                b.Barcode = c.Str(b.Barcode);
                b.Remark = c.Str(b.Remark);
                b.BatteryMass = c.Str(b.BatteryMass);
                b.BdmsBarcode = c.Str(b.BdmsBarcode);
            });
        }
    }

    /// <summary>
    /// Changes the steps of a running test (重置工步) after its new step packets went: the channel,
    /// the change's GUID, the step the test goes on at and the current range.
    /// </summary>
    public class PacketSendStepModify : PacketSendEx
    {
        public ushort ChlID { get; set; }

        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public ushort StartStepID { get; set; }

        public float CurrRange { get; set; }

        public string StepFileName { get; set; } = string.Empty;

        public string TestName { get; set; } = string.Empty;

        public PacketSendStepModify() : this(CMD_ID_BTSCS.SEND_RESETSTEP_REQUEST) { }

        public PacketSendStepModify(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            ChlID = c.U16(ChlID);
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
            StartStepID = c.U16(StartStepID);
            CurrRange = c.F32(CurrRange);
            StepFileName = c.Str(StepFileName);
            TestName = c.Str(TestName);
        }
    }

    /// <summary>
    /// Moves (or copies, COPY_OR_MOVE_MAP_TODB_REQUEST) a channel's test to another channel in the
    /// server's map: the move's GUID, the channel it comes from and the one it goes to, and whether
    /// the aux channels go with it.
    /// </summary>
    public class PacketSendMoveMap : PacketSendEx
    {
        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public byte FromDevType { get; set; }

        public ushort FromDevID { get; set; }

        public byte FromUnitID { get; set; }

        public ushort FromChlID { get; set; }

        public byte ToDevType { get; set; }

        public ushort ToDevID { get; set; }

        public byte ToUnitID { get; set; }

        public ushort ToChlID { get; set; }

        public bool IsMoveAux { get; set; }

        public PacketSendMoveMap() : this(CMD_ID_BTSCS.COPY_OR_MOVE_MAP_TODB_REQUEST) { }

        public PacketSendMoveMap(CMD_ID_BTSCS cmd) : base(cmd) { }

        protected override void Body(PacketCodec c)
        {
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
            FromDevType = c.U8(FromDevType);
            FromDevID = c.U16(FromDevID);
            FromUnitID = c.U8(FromUnitID);
            FromChlID = c.U16(FromChlID);
            ToDevType = c.U8(ToDevType);
            ToDevID = c.U16(ToDevID);
            ToUnitID = c.U8(ToUnitID);
            ToChlID = c.U16(ToChlID);
            IsMoveAux = c.Bool(IsMoveAux);
        }
    }

    /// <summary>
    /// Continues a channel's test from the history of another (历史数据接续, 83-series): the GUID,
    /// the channel and the history channel with its test, the last data record's sequence id and how
    /// the channel goes on afterwards.
    /// </summary>
    public class PacketHisContinue83 : PacketSendEx
    {
        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public ushort ChlID { get; set; }

        public byte HisDevType { get; set; }

        public ushort HisDevID { get; set; }

        public byte HisUnitID { get; set; }

        public ushort HisChlID { get; set; }

        public uint HisTestID { get; set; }

        public uint MaxSeqID { get; set; }

        public PacketSpecialContinue.Type ContinueType { get; set; }

        public PacketHisContinue83() : base(CMD_ID_BTSCS.CHL_CTRL_REQUEST_EX_HIS) { }

        protected override void Body(PacketCodec c)
        {
            Guid = c.Bytes(Guid, PacketDefine.LEN_GUID);
            ChlID = c.U16(ChlID);
            HisDevType = c.U8(HisDevType);
            HisDevID = c.U16(HisDevID);
            HisUnitID = c.U8(HisUnitID);
            HisChlID = c.U16(HisChlID);
            HisTestID = c.U32(HisTestID);
            MaxSeqID = c.U32(MaxSeqID);
            ContinueType = (PacketSpecialContinue.Type)c.U8((byte)ContinueType);
        }
    }
}
