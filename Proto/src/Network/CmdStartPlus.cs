using System.Collections.Generic;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    /// <summary>
    /// Starts a test on a Plus (85-series) device: the start info (CMD_DEV_INFO, CmdType SendStart;
    /// its reply tells whether the step program already is on the ZWJ, and then the step stages are
    /// passed over), the remark info (CMD_SET_DB_OPTION, SendStart), the step program and its DBC
    /// (CMD_SEND_STEP, CMD_SET_DBC_STEP, SendStep), the start (CMD_SEND_START_INFO, SendStart; its
    /// reply gives ConfirmTestID) and the start confirmation with that test id
    /// (CMD_SEND_START_INFO_CONFIRM, StartConfirm).
    /// </summary>
    public class CmdStart85 : CmdStepPlus
    {
        private PacketPlus _confirm;

        /// <summary>
        /// The channels to start, grouped by the GUID of their step program.
        /// </summary>
        public TPacketStartInfo StartInfo { get; set; } = TPacketStartInfo.DefaultInstance;

        public List<BarcodeDefine> ListBarcode { get; set; } = new List<BarcodeDefine>();

        /// <summary>
        /// Set by the start info's reply: the ZWJ has the step program already.
        /// </summary>
        public bool IsStepExistInZwj { get; set; }

        /// <summary>
        /// The test id the start's reply gave, which the confirmation sends back.
        /// </summary>
        public uint ConfirmTestID { get; set; }

        public CmdStart85(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
        }

        protected override bool SkipSteps
        {
            get { return IsStepExistInZwj; }
        }

        /// <summary>
        /// Builds the stages, after Step, StartInfo and ListBarcode are set; Guid becomes the step
        /// program's GUID.
        /// </summary>
        public void SetCmds()
        {
            _stages.Clear();
            if (Step != null)
            {
                Guid = Step.GUID.ToByteArray();
            }
            AddStage(CmdType.SendStart, CMD.CMD_DEV_INFO, StartInfo);

            TPacketRemarkInfo.Builder remark = TPacketRemarkInfo.CreateBuilder();
            remark.Guid = GuidBytes();
            remark.TestName = Step == null ? string.Empty : Step.TestName ?? string.Empty;
            foreach (BarcodeDefine b in ListBarcode ?? new List<BarcodeDefine>())
            {
                TStartSingleChlInfo.Builder chl = TStartSingleChlInfo.CreateBuilder();
                chl.ChlID = (uint)b.ChlID;
                chl.Remark = b.Remark ?? string.Empty;
                double dMass;
                if (double.TryParse(b.BatteryMass, out dMass))
                {
                    chl.BatteryMassF = google.protobuf.DoubleValue.CreateBuilder().SetValue(dMass).Build();
                }
                remark.AddChlInfo(chl.Build());
            }
            AddStage(CmdType.SendStart, CMD.CMD_SET_DB_OPTION, remark.Build());

            AddStepStages(CmdType.SendStep);
            AddStage(CmdType.SendStart, CMD.CMD_SEND_START_INFO, StartInfo);
            _confirm = AddStage(CmdType.StartConfirm, CMD.CMD_SEND_START_INFO_CONFIRM, TPacketStartConfirm.DefaultInstance);
        }

        public override bool SendNextCmd()
        {
            if (_confirm != null)
            {
                _confirm.Proto = TPacketStartConfirm.CreateBuilder().SetTestId(ConfirmTestID).Build();
            }
            return base.SendNextCmd();
        }
    }

    /// <summary>
    /// Changes the step program of a running channel on a Plus (85-series) device: the program and
    /// its DBC (CMD_SEND_STEP, CMD_SET_DBC_STEP, CmdType SendStep), the step reset onto it
    /// (CMD_RESET_STEP, SendFile), then the channel's resume (specialContinue).
    /// </summary>
    public class CmdResetStep85 : CmdStepPlus
    {
        public uint ChlID { get; set; }

        public CmdResetStep85(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
        }

        /// <summary>
        /// Builds the stages, after ChlID, Guid and Step are set.
        /// </summary>
        public void SetCmds()
        {
            _stages.Clear();
            AddStepStages(CmdType.SendStep);
            TPacketStepReset.Builder reset = TPacketStepReset.CreateBuilder();
            reset.ChNo = ChlID;
            reset.Guid = GuidBytes();
            AddStage(CmdType.SendFile, CMD.CMD_RESET_STEP, reset.Build());
            AddContinueStage(CmdType.specialContinue, (int)ChlID);
        }
    }

    /// <summary>
    /// Continues a channel's test from a history (another test, maybe of another channel) on a Plus
    /// (85-series) device: the channel's flag cleared when SetClearFlag was called (ClearFlag), the
    /// step program and its DBC (SendStep), the history continue with the last data point and the
    /// energy-storage file (CMD_SEND_HIS_CONTINUE, GetTestData), then the channel's resume
    /// (hasXwjConnected).
    /// </summary>
    public class CmdHisContinue : CmdStepPlus
    {
        private bool _clearFlag;

        public uint ChlID { get; set; }

        public uint TestID { get; set; }

        public Channel HisContinueChl { get; set; }

        public uint HisContinueTestID { get; set; }

        /// <summary>
        /// The channel's state after the continue; RESUME_NONE leaves it to the device.
        /// </summary>
        public TResumType ContinueType { get; set; } = TResumType.RESUME_NONE;

        /// <summary>
        /// The last data point the test continues from.
        /// </summary>
        public TProtoOneDf.Builder LastDf { get; set; }

        /// <summary>
        /// The energy-storage file of the history.
        /// </summary>
        public byte[] EsBuf { get; set; }

        public BackupParam BackupTask { get; set; }

        public CmdHisContinue(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
        }

        /// <summary>
        /// Clears the channel's flag first.
        /// </summary>
        public void SetClearFlag()
        {
            _clearFlag = true;
        }

        /// <summary>
        /// Builds the stages, after every other member is set.
        /// </summary>
        public void SetCmds()
        {
            _stages.Clear();
            if (_clearFlag)
            {
                TPacketClear.Builder clear = TPacketClear.CreateBuilder();
                clear.AddChNo(ChlID);
                AddStage(CmdType.ClearFlag, (ushort)TCmd.eBtsPlusChl85Capacity, clear.Build());
            }
            AddStepStages(CmdType.SendStep);

            TPacketHisContinue.Builder his = TPacketHisContinue.CreateBuilder();
            his.ChNo = ChlID;
            his.TestId = TestID;
            if (HisContinueChl != null)
            {
                his.HisDevType = (uint)HisContinueChl.DevType;
                his.HisDevID = HisContinueChl.DevID;
                his.HisChNo = (uint)HisContinueChl.ChlID;
            }
            his.HisTestId = HisContinueTestID;
            his.ContinueType = ContinueType;
            if (LastDf != null)
            {
                his.LastDf = LastDf.Build();
            }
            his.EsBuf = ByteString.CopyFrom(EsBuf ?? new byte[0]);
            his.Guid = GuidBytes();
            AddStage(CmdType.GetTestData, CMD.CMD_SEND_HIS_CONTINUE, his.Build());
            AddContinueStage(CmdType.hasXwjConnected, (int)ChlID);
        }
    }
}
