using System.Collections.Generic;
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// Changes the steps of a channel's running test (重置工步): the new step packets (CmdType
    /// SEND_STEP, answered by the series' step answer), then the change (addStep, answered by
    /// SEND_RESETSTEP_RESPONSE or SEND_RESETSTEP83_RESPONSE), then the special continue that lets the
    /// test go on with them (addStep, LocalToRemoteNotNew, answered by SPECIAL_CONTINUE_CHL_RESPONSE).
    /// </summary>
    public class CmdResetStep80 : CmdStepBase
    {
        public byte DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public byte ChlID { get; set; }

        public CmdResetStep80(OnLineInterface netWork)
            : base(netWork)
        {
        }

        protected virtual CMD_ID_BTSCS StepCmd
        {
            get { return CMD_ID_BTSCS.SEND_STEP80_REQUEST; }
        }

        protected virtual CMD_ID_BTSCS ModifyCmd
        {
            get { return CMD_ID_BTSCS.SEND_RESETSTEP_REQUEST; }
        }

        /// <summary>
        /// The started channels of the step packets: this channel of its unit.
        /// </summary>
        protected virtual List<PacketSendStep80.StartChl> StartChls()
        {
            return new List<PacketSendStep80.StartChl> { new PacketSendStep80.StartChl { btUnitID = UnitID, nChlID = 1u << (ChlID - 1) } };
        }

        /// <summary>
        /// Encodes the new step program; false (ErrCode set) when it cannot be encoded.
        /// </summary>
        public bool SetStep(Step step, Device dev)
        {
            Step = step;
            _blocks = EncodeStepBlocks(step);
            return _blocks != null;
        }

        /// <summary>
        /// Builds the stages when the command goes out first, after the client set all its fields.
        /// </summary>
        public override void SendCmd()
        {
            if (_stages.Count == 0 && _blocks != null)
            {
                BuildStages();
            }
            base.SendCmd();
        }

        private List<byte[]> _blocks;

        /// <summary>
        /// The set-DBC packets that go before the change (SetSmbusAndDBC).
        /// </summary>
        protected List<Packet> _listDbcCmd = new List<Packet>();

        private void BuildStages()
        {
            for (int i = 0; i < _blocks.Count; i++)
            {
                PacketSendStep80 p = new PacketSendStep80();
                p.CmdEx = (ushort)StepCmd;
                p.Index = (ushort)i;
                p.ListStartChl = StartChls();
                p.StepData = _blocks[i];
                SetHead(p);
                _stages.Add(CmdType.SEND_STEP, p, true);
            }
            foreach (Packet p in _listDbcCmd)
            {
                _stages.Add(CmdType.SetDBC, p);
            }
            PacketSendStepModify modify = new PacketSendStepModify(ModifyCmd);
            SetHead(modify);
            modify.ChlID = ChlID;
            modify.Guid = Guid;
            modify.StartStepID = (ushort)System.Math.Max(0, Step.StartStepID);
            modify.CurrRange = CurrRange;
            modify.StepFileName = StepFileName ?? string.Empty;
            modify.TestName = TestName ?? string.Empty;
            _stages.Add(CmdType.addStep, modify);
            PacketSpecialContinue cont = new PacketSpecialContinue();
            SetHead(cont);
            cont.ContinueType = PacketSpecialContinue.Type.LocalToRemoteNotNew;
            cont.Channel = 1UL << (ChlID - 1);
            cont.Guid = Guid;
            _stages.Add(CmdType.addStep, cont);
        }

        protected void SetHead(Packet p)
        {
            p.DevType = DevType;
            p.DevID = DevID;
            p.UnitID = UnitID;
        }
    }

    public class CmdResetStep81 : CmdResetStep80
    {
        public CmdResetStep81(OnLineInterface netWork) : base(netWork) { }

        protected override CMD_ID_BTSCS StepCmd
        {
            get { return CMD_ID_BTSCS.SEND_STEP81_REQUEST; }
        }
    }

    /// <summary>
    /// 82-series: the step packets name the channels of ListStartChl when it is given.
    /// </summary>
    public class CmdResetStep82 : CmdResetStep80
    {
        public CmdResetStep82(OnLineInterface netWork) : base(netWork) { }

        public List<Channel> ListChl { get; set; } = new List<Channel>();

        public List<PacketSendStep80.StartChl> ListStartChl { get; set; } = new List<PacketSendStep80.StartChl>();

        protected override CMD_ID_BTSCS StepCmd
        {
            get { return CMD_ID_BTSCS.SEND_STEP82_REQUEST; }
        }

        protected override List<PacketSendStep80.StartChl> StartChls()
        {
            return ListStartChl.Count > 0 ? ListStartChl : base.StartChls();
        }

        /// <summary>
        /// Sets the set-DBC packets of the program's DBC definitions for the channels of ListChl
        /// (CmdType SetDBC, answered by SET_KEY_DBC_RESPONSE), sent before the change.
        /// </summary>
        public void SetSmbusAndDBC(Step step)
        {
            _listDbcCmd = EncodeSmbusAndDBC(step, ListChl);
        }
    }

    /// <summary>
    /// 83-series: the change is SEND_RESETSTEP83 (answered by SEND_RESETSTEP83_RESPONSE).
    /// </summary>
    public class CmdResetStep83 : CmdResetStep82
    {
        public CmdResetStep83(OnLineInterface netWork) : base(netWork) { }

        protected override CMD_ID_BTSCS ModifyCmd
        {
            get { return CMD_ID_BTSCS.SEND_RESETSTEP83_REQUEST; }
        }
    }
}
