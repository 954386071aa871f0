using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// Starts a test on a 76-series device: the step packets (CmdType SEND_STEP, answered by
    /// SEND_STEP_RESPONSE and its 78/79/80/81/82 kin), then the channel map and the barcodes when
    /// there are any (PACKET_DOWNLOAD_ID_RESP, answered by SEND_MAP_RESPONSE / SEND_BARCODE_RESPONSE),
    /// then the start (SEND_STEP, answered by START_CHL_RESPONSE or 0x80BD), then the start
    /// confirmation where the device has one (SEND_STEP, INSTRUCTIONS_CONFIRMATION_RESPONSE).
    /// The later series derive from it and change the step and start packets.
    /// </summary>
    public class CmdStart76 : CmdStepBase
    {
        protected readonly List<Packet> _listStepCmd = new List<Packet>();
        protected PacketStartConfirm _confirm;

        public byte DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        /// <summary>
        /// The started channels of the unit, a bit mask (bit n = channel n + 1); 0 when ListStartChl
        /// gives them per unit.
        /// </summary>
        public ulong ChannelID { get; set; }

        public string SN { get; set; } = string.Empty;

        public List<BarcodeDefine> ListBarcode { get; set; } = new List<BarcodeDefine>();

        public List<Channel> ListChl { get; set; } = new List<Channel>();

        public List<List<Channel>> ListParalChl { get; set; } = new List<List<Channel>>();

        public List<PacketSendChlMap70.ChlMap> ListMap { get; set; } = new List<PacketSendChlMap70.ChlMap>();

        public List<PacketSendStep80.StartChl> ListStartChl { get; set; } = new List<PacketSendStep80.StartChl>();

        public List<List<TempBoxMapItem>> ListTempBoxMap { get; set; } = new List<List<TempBoxMapItem>>();

        public List<TempBoxMapItem> ListWaterMap { get; set; } = new List<TempBoxMapItem>();

        public List<TempBoxMapItem> ListPressureMap { get; set; } = new List<TempBoxMapItem>();

        public List<TempBoxMapItem> ListTempModeMap { get; set; } = new List<TempBoxMapItem>();

        public List<TempBoxMapItem> ListHeightGuageMap { get; set; } = new List<TempBoxMapItem>();

        public CmdStart76(OnLineInterface netWork)
            : base(netWork)
        {
        }

        /// <summary>
        /// Encodes the step program into the step packets; false (ErrCode set) when it cannot be.
        /// </summary>
        public bool SetStep(Step step, Device dev)
        {
            Step = step;
            return AddStepCmd(step, null);
        }

        /// <summary>
        /// Builds the stages, after the steps, the barcodes, the channels and the map are set.
        /// </summary>
        public void SetBarcodeCmd()
        {
            _stages.Clear();
            foreach (Packet p in _listStepCmd)
            {
                _stages.Add(StepType, p, true);
            }
            if (ListMap != null && ListMap.Count > 0)
            {
                PacketSendChlMap70 map = new PacketSendChlMap70();
                SetHead(map);
                map.ListChlMap = ListMap;
                _stages.Add(CmdType.PACKET_DOWNLOAD_ID_RESP, map);
            }
            if (ListBarcode != null && ListBarcode.Count > 0)
            {
                PacketSendBarcode barcode = new PacketSendBarcode();
                SetHead(barcode);
                barcode.Guid = Guid;
                foreach (BarcodeDefine b in ListBarcode)
                {
                    barcode.ListBarcode.Add(new PacketSendBarcode.ChlBarcode
                    {
                        UnitID = b.UnitID,
                        ChlID = (ushort)b.ChlID,
                        Barcode = b.Barcode ?? string.Empty,
                        Remark = b.Remark ?? string.Empty,
                        BatteryMass = b.BatteryMass ?? string.Empty,
                        BdmsBarcode = b.BdmsBarcode ?? string.Empty,
                    });
                }
                _stages.Add(CmdType.PACKET_DOWNLOAD_ID_RESP, barcode);
            }
            _startStage = _stages.Count;
            AddStartStages();
        }

        /// <summary>
        /// The stage where the stages that must go before the start (set-DBC) are put.
        /// </summary>
        protected int _startStage;

        /// <summary>
        /// Adds the start and, where the device has one, the start confirmation.
        /// </summary>
        protected virtual void AddStartStages()
        {
            PacketSendStart start = new PacketSendStart(StartCmd);
            SetHead(start);
            start.ChannelID = ChannelID;
            start.ListStartChl = StartChls();
            start.Guid = Guid;
            start.StartStepID = (ushort)(Step == null ? 0 : Math.Max(0, Step.StartStepID));
            start.CurrRange = CurrRange;
            start.StepFileName = StepFileName ?? string.Empty;
            start.TestName = TestName ?? string.Empty;
            start.SN = SN ?? string.Empty;
            _stages.Add(StartType, start);
            if (HasConfirm)
            {
                _confirm = new PacketStartConfirm();
                SetHead(_confirm);
                _confirm.Guid = Guid;
                foreach (Channel chl in ListChl)
                {
                    _confirm.ListTest.Add(new PacketStartConfirm.ConfirmTest { UnitID = chl.UnitID, ChlID = (ushort)chl.ChlID });
                }
                _stages.Add(CmdType.SEND_STEP, _confirm);
            }
        }

        /// <summary>
        /// The CmdType the step packets' answers pass on.
        /// </summary>
        protected virtual CmdType StepType
        {
            get { return CmdType.SEND_STEP; }
        }

        /// <summary>
        /// The command of the start packet.
        /// </summary>
        protected virtual CMD_ID_BTSCS StartCmd
        {
            get { return CMD_ID_BTSCS.START_CHL_REQUEST; }
        }

        /// <summary>
        /// The CmdType the start packet's answer passes on.
        /// </summary>
        protected virtual CmdType StartType
        {
            get { return CmdType.SEND_STEP; }
        }

        protected virtual bool HasConfirm
        {
            get { return false; }
        }

        protected virtual Packet CreateStepCmd(ushort sIndex, ushort sCount, byte[] block, List<PacketSendStep80.StartChl> listChl)
        {
            PacketSendStep p = new PacketSendStep(CMD_ID_BTSCS.SEND_STEP_REQUEST);
            p.ChannelID = ChannelID;
            p.Index = sIndex;
            p.Count = sCount;
            p.StepData = block;
            return p;
        }

        /// <summary>
        /// Adds the step packets of a program, for the channels listChl (null: the command's own).
        /// </summary>
        protected bool AddStepCmd(Step step, List<PacketSendStep80.StartChl> listChl)
        {
            List<byte[]> blocks = EncodeStepBlocks(step);
            if (blocks == null)
            {
                return false;
            }
            for (int i = 0; i < blocks.Count; i++)
            {
                Packet p = CreateStepCmd((ushort)i, (ushort)blocks.Count, blocks[i], listChl ?? StartChls());
                SetHead(p);
                _listStepCmd.Add(p);
            }
            return true;
        }

        /// <summary>
        /// The started channels per unit: ListStartChl, or the unit and ChannelID when it is empty.
        /// </summary>
        protected List<PacketSendStep80.StartChl> StartChls()
        {
            if (ListStartChl.Count > 0)
            {
                return ListStartChl;
            }
            return new List<PacketSendStep80.StartChl> { new PacketSendStep80.StartChl { btUnitID = UnitID, nChlID = (uint)ChannelID } };
        }

        protected void SetHead(Packet p)
        {
            p.DevType = DevType;
            p.DevID = DevID;
            p.UnitID = UnitID;
        }
    }

    public class CmdStart78 : CmdStart76
    {
        public CmdStart78(OnLineInterface netWork) : base(netWork) { }

        protected override Packet CreateStepCmd(ushort sIndex, ushort sCount, byte[] block, List<PacketSendStep80.StartChl> listChl)
        {
            PacketSendStep p = (PacketSendStep)base.CreateStepCmd(sIndex, sCount, block, listChl);
            p.CmdEx = (ushort)CMD_ID_BTSCS.SEND_STEP78_REQUEST;
            return p;
        }
    }

    public class CmdStart79 : CmdStart76
    {
        public CmdStart79(OnLineInterface netWork) : base(netWork) { }

        protected override Packet CreateStepCmd(ushort sIndex, ushort sCount, byte[] block, List<PacketSendStep80.StartChl> listChl)
        {
            PacketSendStep p = (PacketSendStep)base.CreateStepCmd(sIndex, sCount, block, listChl);
            p.CmdEx = (ushort)CMD_ID_BTSCS.SEND_STEP79_REQUEST;
            return p;
        }
    }

    /// <summary>
    /// 80-series: the step packets name the started channels per unit (PacketSendStep80).
    /// </summary>
    public class CmdStart80 : CmdStart76
    {
        public CmdStart80(OnLineInterface netWork) : base(netWork) { }

        protected virtual CMD_ID_BTSCS StepCmd
        {
            get { return CMD_ID_BTSCS.SEND_STEP80_REQUEST; }
        }

        protected override Packet CreateStepCmd(ushort sIndex, ushort sCount, byte[] block, List<PacketSendStep80.StartChl> listChl)
        {
            PacketSendStep80 p = new PacketSendStep80();
            p.CmdEx = (ushort)StepCmd;
            p.Index = sIndex;
            p.ListStartChl = listChl;
            p.StepData = block;
            return p;
        }
    }

    public class CmdStart81 : CmdStart80
    {
        public CmdStart81(OnLineInterface netWork) : base(netWork) { }

        protected override CMD_ID_BTSCS StepCmd
        {
            get { return CMD_ID_BTSCS.SEND_STEP81_REQUEST; }
        }
    }

    /// <summary>
    /// 82-series (BTS3000Plus): several units at once (ListStartChl), a step program per channel
    /// when the channels have their own (SetChlStep), and the start confirmation when the server has it.
    /// </summary>
    public class CmdStart82 : CmdStart80
    {
        public CmdStart82(OnLineInterface netWork) : base(netWork) { }

        public bool AllowStartConfirm82 { get; set; }

        protected override CMD_ID_BTSCS StepCmd
        {
            get { return CMD_ID_BTSCS.SEND_STEP82_REQUEST; }
        }

        protected override bool HasConfirm
        {
            get { return AllowStartConfirm82; }
        }

        /// <summary>
        /// Adds the step packets of one channel's own program, for that channel alone.
        /// </summary>
        public bool SetChlStep(Step step, Channel chl, Device dev)
        {
            PacketSendStep80.StartChl startChl = new PacketSendStep80.StartChl { btUnitID = chl.UnitID, nChlID = 1u << (chl.ChlID - 1) };
            return AddStepCmd(step, new List<PacketSendStep80.StartChl> { startChl });
        }

        /// <summary>
        /// Adds the set-DBC packets of the program's DBC definitions for each started channel
        /// (CmdType SetDBC, answered by SET_KEY_DBC_RESPONSE) before the start, after SetBarcodeCmd.
        /// </summary>
        public void SetSmbusAndDBC(Step step)
        {
            foreach (Packet p in EncodeSmbusAndDBC(step, ListChl))
            {
                _stages.Insert(_startStage++, DbcType, p);
            }
        }

        /// <summary>
        /// The CmdType the set-DBC packets' answers pass on.
        /// </summary>
        protected virtual CmdType DbcType
        {
            get { return CmdType.SetDBC; }
        }

        /// <summary>
        /// Takes the program the start's settings (first step) come from when each channel has its
        /// own; false (ErrCode set) when it cannot be encoded.
        /// </summary>
        public bool SetStepDefSetting(Step step)
        {
            Step = step;
            return EncodeStepBlocks(step) != null;
        }
    }

    /// <summary>
    /// 83-series (BTS_2CH/2CLAB): the start is SEND_START83 (CmdType Ready, answered by
    /// SEND_START83_RESPONSE, which fills ListConfirmTest), then always the confirmation with the
    /// test ids the start gave (SEND_STEP).
    /// </summary>
    public class CmdStart83 : CmdStart82
    {
        public CmdStart83(OnLineInterface netWork) : base(netWork) { }

        /// <summary>
        /// (unit, channel, test id) of the started channels, from the start's answer.
        /// </summary>
        public List<Tuple<int, int, uint>> ListConfirmTest { get; set; } = new List<Tuple<int, int, uint>>();

        protected override CMD_ID_BTSCS StartCmd
        {
            get { return CMD_ID_BTSCS.SEND_START83_REQUEST; }
        }

        protected override CmdType StartType
        {
            get { return CmdType.Ready; }
        }

        protected override bool HasConfirm
        {
            get { return true; }
        }

        public override bool SendNextCmd()
        {
            if (_confirm != null && ListConfirmTest.Count > 0)
            {
                _confirm.ListTest = ListConfirmTest.Select(t => new PacketStartConfirm.ConfirmTest
                {
                    UnitID = (byte)t.Item1,
                    ChlID = (ushort)t.Item2,
                    TestID = t.Item3,
                }).ToList();
            }
            return base.SendNextCmd();
        }
    }
}
