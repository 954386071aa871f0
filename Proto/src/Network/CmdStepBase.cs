using System;
using System.Collections.Generic;
using System.Linq;
using BTSPLUS;
using Common;

namespace Network
{
    /// <summary>
    /// A command sent as a row of stages, one packet each: SendCmd sends the first, each reply the
    /// client passes on (by the stage's CmdType) moves to the next, and SendNextCmd returns false
    /// after the last. The start, step-change, move and history-continue commands fill the stages.
    /// </summary>
    public class CmdStages
    {
        private class Stage
        {
            public CmdToSvr.CmdType Type;
            public BTSCS.Packet Packet;
            public bool IsStep;
        }

        private readonly List<Stage> _stages = new List<Stage>();
        private int _index;

        public int Count
        {
            get { return _stages.Count; }
        }

        public void Add(CmdToSvr.CmdType type, BTSCS.Packet packet, bool bIsStep = false)
        {
            _stages.Add(new Stage { Type = type, Packet = packet, IsStep = bIsStep });
        }

        public void Insert(int nIndex, CmdToSvr.CmdType type, BTSCS.Packet packet)
        {
            _stages.Insert(nIndex, new Stage { Type = type, Packet = packet });
        }

        public void Clear()
        {
            _stages.Clear();
            _index = 0;
        }

        public CmdToSvr.CmdType CurrType
        {
            get { return _index < _stages.Count ? _stages[_index].Type : CmdToSvr.CmdType.None; }
        }

        public BTSCS.Packet Curr
        {
            get { return _index < _stages.Count ? _stages[_index].Packet : null; }
        }

        public void Restart()
        {
            _index = 0;
        }

        /// <summary>
        /// Moves to the next stage, passing over the step stages when bSkipSteps; false after the last.
        /// </summary>
        public bool Next(bool bSkipSteps)
        {
            _index++;
            while (bSkipSteps && _index < _stages.Count && _stages[_index].IsStep)
            {
                _index++;
            }
            return _index < _stages.Count;
        }
    }

    /// <summary>
    /// What the step-sending commands share: the stages, the GUID and global packet index that tie
    /// them together, the step program and the start information kept for the replies.
    /// </summary>
    public abstract class CmdStepBase : CmdToSvr
    {
        /// <summary>
        /// A step program goes in blocks of at most this many bytes, one packet each.
        /// </summary>
        public const int STEP_BLOCK_SIZE = 3000;

        private static uint _globalPacketIndex = 1;

        protected readonly CmdStages _stages = new CmdStages();

        public uint GlobalPacketIndex { get; private set; }

        public object Parent { get; set; }

        public SysConfigParam sysConfig = new SysConfigParam();

        public StepStartXmlInfo XmlInfo { get; set; }

        public byte[] Guid { get; set; } = new byte[PacketDefine.LEN_GUID];

        public Step Step { get; set; }

        public string StepFileName { get; set; } = string.Empty;

        public string TestName { get; set; } = string.Empty;

        public float CurrRange { get; set; }

        /// <summary>
        /// Why the step program could not be encoded (0 when it could).
        /// </summary>
        public int ErrCode { get; protected set; }

        protected CmdStepBase(OnLineInterface netWork)
            : base(netWork)
        {
            GlobalPacketIndex = _globalPacketIndex++;
        }

        /// <summary>
        /// The next global packet index, for the step-sending Plus commands (CmdStepPlus).
        /// </summary>
        internal static uint NextGlobalPacketIndex()
        {
            return _globalPacketIndex++;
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
            if (!_stages.Next(false))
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
        /// The step program as the protobuf step packet (TPacketStepData), inner (cycle-start)
        /// programs nested.
        /// </summary>
        public static TPacketStepData EncodeStep(Step step)
        {
            TPacketStepData.Builder build = TPacketStepData.CreateBuilder();
            foreach (StepItem item in step.ListStep)
            {
                TStepInfo.Builder info;
                if (item.StepTypee == Common.StepType.type.CycleStart && item.SubStep != null)
                {
                    info = TStepInfo.CreateBuilder();
                    info.SubStep = EncodeStep(item.SubStep);
                    info.SubStepRemark = item.SubStep.Remark ?? string.Empty;
                }
                else
                {
                    info = Proto.ProtoStep.StepItemToProto(item, step.StandardCap);
                }
                info.StepID = (uint)item.StepID;
                info.StepType = (uint)item.StepTypee;
                build.AddStepInfo(info.Build());
            }
            build.RateMode = (uint)step.RateTypee;
            build.StartStepID = (uint)Math.Max(0, step.StartStepID);
            build.CycleStartNo = step.StepNoCycle ?? string.Empty;
            build.CycleEndNo = step.StepNoCycleEnd ?? string.Empty;
            if (step.StepGlobalPrt != null)
            {
                build.GlobalParam = Proto.ProtoStep.StepGlobalPrtToProto(step.StepGlobalPrt);
            }
            return build.Build();
        }

        /// <summary>
        /// The set-DBC packets (SET_KEY_DBC, answered by SET_KEY_DBC_RESPONSE) of a program's DBC
        /// definitions, for each channel of listChl: the CAN (BIN) definitions, then the RS485 ones,
        /// each numbered from 1 within its kind, their messages in packets as DBCEncode groups them
        /// (CanID the packet's item count). None when the program has no definition with messages.
        /// </summary>
        protected static List<BTSCS.Packet> EncodeSmbusAndDBC(Step step, List<Channel> listChl)
        {
            List<BTSCS.Packet> listCmd = new List<BTSCS.Packet>();
            if (step == null || step.ListDbc == null || listChl == null)
            {
                return listCmd;
            }
            List<Common.DBC> listBin = step.ListDbc.FindAll(p => p != null && p.sendType == Common.DBC.Type.BIN && p.messages.Count > 0);
            List<Common.DBC> listRs485 = step.ListDbc.FindAll(p => p != null && p.sendType == Common.DBC.Type.RS485BIN && p.messages.Count > 0);
            List<Tuple<bool, List<BTSCS.DBCItem>>> listGroup = new List<Tuple<bool, List<BTSCS.DBCItem>>>();
            foreach (List<Common.DBC> listDbc in new[] { listBin, listRs485 })
            {
                for (int i = 0; i < listDbc.Count; i++)
                {
                    Dictionary<int, List<BTSCS.DBCItem>> dicList = new Dictionary<int, List<BTSCS.DBCItem>>();
                    uint nCount = 0;
                    bool bRs485 = listDbc[i].sendType == Common.DBC.Type.RS485BIN;
                    if (bRs485)
                    {
                        DBCEncode.EncodeRs485BinSend(listDbc[i], dicList, i + 1, ref nCount);
                    }
                    else
                    {
                        DBCEncode.EncodeGeneralSend(listDbc[i], dicList, i + 1, ref nCount);
                    }
                    foreach (KeyValuePair<int, List<BTSCS.DBCItem>> item in dicList.OrderBy(p => p.Key))
                    {
                        listGroup.Add(Tuple.Create(bRs485, item.Value));
                    }
                }
            }
            foreach (Channel chl in listChl)
            {
                foreach (Tuple<bool, List<BTSCS.DBCItem>> group in listGroup)
                {
                    BTSCS.ProtocSendDBC.Builder build = BTSCS.ProtocSendDBC.CreateBuilder();
                    build.DevType = (int)chl.DevType;
                    build.DevID = chl.DevID;
                    build.UnitID = chl.UnitID;
                    build.RealChl = chl.RealChlID;
                    build.SnedType = 1;
                    build.CanDbcCount = (uint)listBin.Count;
                    build.Rs485DbcCount = (uint)listRs485.Count;
                    build.CanID = (uint)group.Item2.Count;
                    if (group.Item1)
                    {
                        build.AddRangeRs485BinData(group.Item2);
                    }
                    else
                    {
                        build.AddRangeDBCData(group.Item2);
                    }
                    BTSCS.PacketProto p = new BTSCS.PacketProto((ushort)BTSCS.CMD_ID_BTSCS.SET_KEY_DBC_REQUEST, BTSCS.ProtocSendDBC.DefaultInstance);
                    p.Proto = build.Build();
                    p.DevType = (byte)chl.DevType;
                    p.DevID = chl.DevID;
                    p.UnitID = chl.UnitID;
                    listCmd.Add(p);
                }
            }
            return listCmd;
        }

        /// <summary>
        /// The encoded step program cut into blocks of STEP_BLOCK_SIZE bytes (one empty block for an
        /// empty program), or null with ErrCode set when it cannot be encoded.
        /// </summary>
        protected List<byte[]> EncodeStepBlocks(Step step)
        {
            byte[] buf;
            try
            {
                buf = EncodeStep(step).ToByteArray();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                ErrCode = -1;
                return null;
            }
            List<byte[]> blocks = new List<byte[]>();
            for (int nOffset = 0; nOffset < buf.Length || blocks.Count == 0; nOffset += STEP_BLOCK_SIZE)
            {
                blocks.Add(buf.Skip(nOffset).Take(STEP_BLOCK_SIZE).ToArray());
            }
            ErrCode = 0;
            return blocks;
        }
    }
}
