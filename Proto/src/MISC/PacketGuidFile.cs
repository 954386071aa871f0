using BTSCS;

namespace MISC
{
    /// <summary>
    /// Asks the server for the simulation file a channel's step names by GUID. The server answers
    /// with the file's header (PacketGetSimInfoResp), then its rows in PacketGuidFileResp chunks.
    /// </summary>
    public class PacketGetSimFileInfo : PacketSendEx
    {
        public ushort ChlID { get; set; }

        public uint TestID { get; set; }

        public byte StepID { get; set; }

        public byte[] Guid { get; set; } = new byte[16];

        public PacketGetSimFileInfo() : base(CMD_ID_BTSCS.GET_SIM_FILE_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            ChlID = c.U16(ChlID);
            TestID = c.U32(TestID);
            StepID = c.U8(StepID);
            Guid = c.Bytes(Guid, 16);
        }
    }

    /// <summary>
    /// Asks the server for a file the middle machine keeps by GUID (a condition or expression
    /// file); the answer is PacketGuidFileResp chunks.
    /// </summary>
    public class PacketGetZwjFileInfo : PacketSendEx
    {
        public byte[] Guid { get; set; } = new byte[16];

        public PacketGetZwjFileInfo() : base(CMD_ID_BTSCS.GET_ZWJ_FILE_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            Guid = c.Bytes(Guid, 16);
        }
    }

    /// <summary>
    /// A part of a GUID file (Flag Data, with the bytes), its end (End) or the server's failure to
    /// give it (Failed).
    /// </summary>
    public class PacketGuidFileResp : PacketRespEx
    {
        public enum FlagType : byte
        {
            Data = 0,
            End = 1,
            Failed = 2,
        }

        public FlagType Flag { get; set; }

        public byte[] Data { get; set; } = new byte[0];

        public PacketGuidFileResp() : base(CMD_ID_BTSCS.GUID_FILE_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            Flag = (FlagType)c.U8((byte)Flag);
            Data = c.Bytes(Data);
        }
    }
}
