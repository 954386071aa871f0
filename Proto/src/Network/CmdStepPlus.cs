using System;
using System.Collections.Generic;
using System.Linq;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    using DBC = Common.DBC;

    /// <summary>
    /// What the step-sending Plus commands share: CmdStepBase's members on a Plus command (the
    /// stages, the GUID and global packet index, the step program and the start information kept
    /// for the replies). A message larger than one packet goes as sub-packets, one stage each, all
    /// of the same CmdType (each one answered).
    /// </summary>
    public abstract class CmdStepPlus : CmdToSvrPlus
    {
        protected readonly CmdStages _stages = new CmdStages();

        public uint GlobalPacketIndex { get; private set; }

        public object Parent { get; set; }

        public SysConfigParam sysConfig = new SysConfigParam();

        public StepStartXmlInfo XmlInfo { get; set; }

        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public Step Step { get; set; }

        protected CmdStepPlus(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            GlobalPacketIndex = CmdStepBase.NextGlobalPacketIndex();
        }

        /// <summary>
        /// Whether the next stage passes over the step stages.
        /// </summary>
        protected virtual bool SkipSteps
        {
            get { return false; }
        }

        public override void SendCmd()
        {
            SendCurr();
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            SendCurr();
            ResendTimes += 1;
        }

        public override bool SendNextCmd()
        {
            if (!_stages.Next(SkipSteps))
            {
                return false;
            }
            SendCurr();
            ResendTimes = 0;
            return true;
        }

        protected void SendCurr()
        {
            _currCmdType = _stages.CurrType;
            LastSendTime = DateTime.Now;
            if (_stages.Curr != null)
            {
                _sendNetWork.SendCmd(_stages.Curr);
            }
        }

        /// <summary>
        /// Adds the message as one stage, or as one stage per sub-packet when it is too big for one.
        /// </summary>
        protected PacketPlus AddStage(CmdType type, ushort sCmd, ProtoInterface proto, bool bIsStep = false)
        {
            List<PacketPlus> list = new List<PacketPlus>();
            SetSubCmd(proto, sCmd, list);
            foreach (PacketPlus p in list)
            {
                _stages.Add(type, p, bIsStep);
            }
            return list.LastOrDefault();
        }

        protected ByteString GuidBytes()
        {
            return ByteString.CopyFrom(Guid ?? new byte[0]);
        }

        /// <summary>
        /// Adds the step program (under Guid) and, when it has any, its DBC definitions, both as step
        /// stages of the given type; false (nothing added) when there is no program or it cannot be
        /// encoded.
        /// </summary>
        protected bool AddStepStages(CmdType type)
        {
            if (Step == null)
            {
                return false;
            }
            TPacketStepData stepData;
            try
            {
                stepData = CmdStepBase.EncodeStep(Step);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            TPacketSendStep.Builder step = TPacketSendStep.CreateBuilder();
            step.Guid = GuidBytes();
            step.StepData = stepData;
            AddStage(type, CMD.CMD_SEND_STEP, step.Build(), true);

            List<DBC> listCan = Step.ListDbc.FindAll(p => p.sendType == DBC.Type.VAL && p.messages.Count > 0);
            List<DBC> listRs485 = Step.ListDbc.FindAll(p => p.sendType == DBC.Type.SMBUS_BIN && p.messages.Count > 0);
            if (listCan.Count + listRs485.Count == 0)
            {
                return true;
            }
            TPacketSetDbc.Builder dbc = TPacketSetDbc.CreateBuilder();
            dbc.SnedType = (uint)SnedType.FromVAL;
            dbc.CanDbcCount = (uint)listCan.Count;
            dbc.Rs485DbcCount = (uint)listRs485.Count;
            uint nCount = 0;
            for (int i = 0; i < listCan.Count; i++)
            {
                List<DBCItem> items = new List<DBCItem>();
                DBCEncodePlus.EncodeGeneralSend(listCan[i], items, i + 1, ref nCount);
                dbc.AddRangeDBCData(items);
            }
            for (int i = 0; i < listRs485.Count; i++)
            {
                List<DBCItem> items = new List<DBCItem>();
                DBCEncodePlus.EncodeRs485BinSend(listRs485[i], items, i + 1, ref nCount);
                dbc.AddRangeRs485BinData(items);
            }
            AddStage(type, CMD.CMD_SET_DBC_STEP, dbc.Build(), true);
            return true;
        }

        /// <summary>
        /// The move (under Guid) of chlFrom's test onto chlTo, a channel of this device.
        /// </summary>
        protected TPacketMove MovePacket(Channel chlFrom, Channel chlTo, bool bMoveAux)
        {
            TPacketMove.Builder move = TPacketMove.CreateBuilder();
            move.FromDevType = (uint)chlFrom.DevType;
            move.FromDevID = chlFrom.DevID;
            move.FromChNo = (uint)chlFrom.ChlID;
            move.ChNo = (uint)chlTo.ChlID;
            move.MoveAux = bMoveAux;
            move.Guid = GuidBytes();
            return move.Build();
        }

        /// <summary>
        /// Adds the stop of a channel of this device.
        /// </summary>
        protected void AddStopStage(CmdType type, int nChlID)
        {
            TPacketStop.Builder stop = TPacketStop.CreateBuilder();
            stop.AddChNo((uint)nChlID);
            AddStage(type, (ushort)PacketPlus.Command.StopChl, stop.Build());
        }

        /// <summary>
        /// Adds the resume of a channel of this device (the last stage: its reply reports the
        /// command's success).
        /// </summary>
        protected void AddContinueStage(CmdType type, int nChlID)
        {
            TPacketResume.Builder resume = TPacketResume.CreateBuilder();
            resume.AddChNo((uint)nChlID);
            AddStage(type, (ushort)PacketPlus.Command.ConinueChl, resume.Build());
        }
    }
}
