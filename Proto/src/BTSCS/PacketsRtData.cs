using System.Collections.Generic;

namespace BTSCS
{
    // The real-time data the server sends for the channels of a unit (the unit in the head), one
    // packet kind per device generation. Each channel's (or aux channel's) record:
    //   ids:    channel, aux channel (0 for the channel itself): 1 byte each in 70 and 76,
    //           2 bytes each in 70Ex, 76Ex, 79 and 80
    //   state:  data flag (1), cycle (4), step (2), step type (1), work type (1), test time (4, s),
    //           voltage (4, float V), current (4, float A), IR (2), temperature (2, signed)
    //   capacity: 70/70Ex one capacity (4, float Ah); 76 and later charge and discharge capacity
    //           (4 each, float Ah) and charge and discharge energy (4 each)
    //   then:   step current range (1), protection code (4)
    //   79, 80: test id (4), record sequence id (4), total time (4, s); 80 also the sequence id of
    //           the data-file record now written (4)
    // The records follow their count (2 bytes).

    /// <summary>
    /// The fields every real-time record has, and the record's layout (see the top of the file).
    /// </summary>
    public abstract class RtDataBase
    {
        public ushort ChlID { get; set; }

        public ushort AuxChlID { get; set; }

        public byte DataFlag { get; set; }

        public uint Cycle { get; set; }

        public ushort StepID { get; set; }

        public byte StepType { get; set; }

        public byte WorkType { get; set; }

        public uint TestTime { get; set; }

        public float Volt { get; set; }

        public float Curr { get; set; }

        public ushort IR { get; set; }

        public short Temp { get; set; }

        public byte CurrStepRange { get; set; }

        public uint PrtCode { get; set; }

        internal void Code(PacketCodec c, bool bWideID)
        {
            if (bWideID)
            {
                ChlID = c.U16(ChlID);
                AuxChlID = c.U16(AuxChlID);
            }
            else
            {
                ChlID = c.U8((byte)ChlID);
                AuxChlID = c.U8((byte)AuxChlID);
            }
            DataFlag = c.U8(DataFlag);
            Cycle = c.U32(Cycle);
            StepID = c.U16(StepID);
            StepType = c.U8(StepType);
            WorkType = c.U8(WorkType);
            TestTime = c.U32(TestTime);
            Volt = c.F32(Volt);
            Curr = c.F32(Curr);
            IR = c.U16(IR);
            Temp = c.I16(Temp);
            CodeCap(c);
            CurrStepRange = c.U8(CurrStepRange);
            PrtCode = c.U32(PrtCode);
            CodeTail(c);
        }

        protected abstract void CodeCap(PacketCodec c);

        protected virtual void CodeTail(PacketCodec c)
        {
        }
    }

    /// <summary>
    /// A real-time data packet: the records of the unit in the head.
    /// </summary>
    public abstract class PacketRtData<T> : PacketRespEx where T : RtDataBase, new()
    {
        private readonly bool _wideID;

        public List<T> ListRtData { get; set; } = new List<T>();

        protected PacketRtData(CMD_ID_BTSCS cmd, bool bWideID) : base(cmd)
        {
            _wideID = bWideID;
        }

        protected override void Body(PacketCodec c)
        {
            ListRtData = c.Items(ListRtData, r => r.Code(c, _wideID));
        }
    }

    public class PacketRtData70 : PacketRtData<PacketRtData70.RtData>
    {
        public class RtData : RtDataBase
        {
            public float Cap { get; set; }

            protected override void CodeCap(PacketCodec c)
            {
                Cap = c.F32(Cap);
            }
        }

        public PacketRtData70() : base(CMD_ID_BTSCS.RT_DATA70_RESPONSE, false) { }
    }

    public class PacketRtData70Ex : PacketRtData<PacketRtData70Ex.RtData>
    {
        public class RtData : PacketRtData70.RtData
        {
        }

        public PacketRtData70Ex() : base(CMD_ID_BTSCS.RT_DATA70EX_RESPONSE, true) { }
    }

    public class PacketRtData76 : PacketRtData<PacketRtData76.RtData>
    {
        public class RtData : RtDataBase
        {
            public float CCap { get; set; }

            public float DCap { get; set; }

            public uint CEng { get; set; }

            public uint DEng { get; set; }

            protected override void CodeCap(PacketCodec c)
            {
                CCap = c.F32(CCap);
                DCap = c.F32(DCap);
                CEng = c.U32(CEng);
                DEng = c.U32(DEng);
            }
        }

        public PacketRtData76() : base(CMD_ID_BTSCS.RT_DATA76_RESPONSE, false) { }
    }

    public class PacketRtData76Ex : PacketRtData<PacketRtData76Ex.RtData>
    {
        public class RtData : PacketRtData76.RtData
        {
        }

        public PacketRtData76Ex() : base(CMD_ID_BTSCS.RT_DATA76EX_RESPONSE, true) { }
    }

    public class PacketRtData79 : PacketRtData<PacketRtData79.RtData>
    {
        public class RtData : PacketRtData76.RtData
        {
            public uint TestID { get; set; }

            public uint SeqID { get; set; }

            public uint TotalTime { get; set; }

            protected override void CodeTail(PacketCodec c)
            {
                TestID = c.U32(TestID);
                SeqID = c.U32(SeqID);
                TotalTime = c.U32(TotalTime);
            }
        }

        public PacketRtData79() : base(CMD_ID_BTSCS.RT_DATA79_RESPONSE, true) { }
    }

    public class PacketRtData80 : PacketRtData<PacketRtData80.RtData>
    {
        public class RtData : PacketRtData79.RtData
        {
            public uint DfCurrSeqID { get; set; }

            protected override void CodeTail(PacketCodec c)
            {
                base.CodeTail(c);
                DfCurrSeqID = c.U32(DfCurrSeqID);
            }
        }

        public PacketRtData80() : base(CMD_ID_BTSCS.RT_DATA80_RESPONSE, true) { }
    }
}
