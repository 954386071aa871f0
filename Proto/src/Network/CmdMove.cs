using System;
using System.Collections.Generic;
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// Moves a channel's test to another channel of the same device (移动通道): stops the channel
    /// (CmdType move, answered by STOP_CHL_RESPONSE), copies its map to the other channel (copyMove,
    /// COPY_OR_MOVE_MAP_TODB_RESPONSE), reads the device's channels again (moveToChl, answered by
    /// GET_CHLMAP_RESPONSE; SendStart and the Plus device information for devices of type FCT and
    /// later), then continues the test there (copyMove, LocalToRemoteNew, answered by
    /// SPECIAL_CONTINUE_CHL_RESPONSE).
    /// </summary>
    public class CmdMove : CmdStepBase
    {
        public Channel MoveFromChl { get; private set; }

        /// <summary>
        /// The channel the test goes to; the client puts the new object in after the channels are
        /// read again.
        /// </summary>
        public Channel MoveToChl { get; set; }

        /// <summary>
        /// Whether the aux channels go with the test.
        /// </summary>
        public bool IsMoveAux { get; set; }

        public CmdMove(OnLineInterface netWork, Channel chlMoveFrom, Channel chlMoveTo)
            : base(netWork)
        {
            MoveFromChl = chlMoveFrom;
            MoveToChl = chlMoveTo;
        }

        /// <summary>
        /// Builds the stages when the command goes out first, after the client set its fields.
        /// </summary>
        public override void SendCmd()
        {
            if (_stages.Count == 0)
            {
                BuildStages();
            }
            base.SendCmd();
        }

        private void BuildStages()
        {
            PacketStop stop = new PacketStop();
            stop.DevType = (byte)MoveFromChl.DevType;
            stop.DevID = MoveFromChl.DevID;
            stop.UnitID = MoveFromChl.UnitID;
            stop.ChannelID = 1UL << (MoveFromChl.ChlID - 1);
            _stages.Add(CmdType.move, stop);

            PacketSendMoveMap move = new PacketSendMoveMap();
            move.DevType = (byte)MoveFromChl.DevType;
            move.DevID = MoveFromChl.DevID;
            move.UnitID = MoveFromChl.UnitID;
            move.Guid = Guid;
            move.FromDevType = (byte)MoveFromChl.DevType;
            move.FromDevID = MoveFromChl.DevID;
            move.FromUnitID = MoveFromChl.UnitID;
            move.FromChlID = (ushort)MoveFromChl.ChlID;
            move.ToDevType = (byte)MoveToChl.DevType;
            move.ToDevID = MoveToChl.DevID;
            move.ToUnitID = MoveToChl.UnitID;
            move.ToChlID = (ushort)MoveToChl.ChlID;
            move.IsMoveAux = IsMoveAux;
            _stages.Add(CmdType.copyMove, move);

            if (MoveToChl.DevType >= Common.DevType.type.FCT)
            {
                BTSPLUS.PacketPlus devInfo = new BTSPLUS.PacketPlus((ushort)App.NDCPlusApp.CommandConstPlus.CMD_POLL_DEVICE_INFO, BTSPLUS.TPacketGetDeviceInfo.DefaultInstance);
                devInfo.DevType = (byte)MoveToChl.DevType;
                devInfo.DevID = MoveToChl.DevID;
                _stages.Add(CmdType.SendStart, devInfo);
            }
            else
            {
                PacketGetMap612 map = new PacketGetMap612();
                map.DevType = (byte)MoveToChl.DevType;
                map.DevID = MoveToChl.DevID;
                _stages.Add(CmdType.moveToChl, map);
            }

            PacketSpecialContinue cont = new PacketSpecialContinue();
            cont.DevType = (byte)MoveToChl.DevType;
            cont.DevID = MoveToChl.DevID;
            cont.UnitID = MoveToChl.UnitID;
            cont.ContinueType = PacketSpecialContinue.Type.LocalToRemoteNew;
            cont.Channel = 1UL << (MoveToChl.ChlID - 1);
            cont.Guid = Guid;
            _stages.Add(CmdType.copyMove, cont);
        }
    }

    /// <summary>
    /// Continues a channel's test from the history data of a channel (历史数据接续, 83-series): the
    /// step packets and the ES file's pieces (SEND_STEP, answered by SEND_STEP82_RESPONSE and
    /// SEND_ZWJFILE_RESPONSE), the map and the barcodes, the set-DBC packets, the history continue
    /// (发送数据恢复指令83, answered by CHL_CTRL_RESPONSE_EX_HIS, which gives TestID), then the special
    /// continue with ContinueType (hisContinue, answered by SPECIAL_CONTINUE_CHL_RESPONSE).
    /// </summary>
    public class CmdHisContinue83 : CmdStart82
    {
        /// <summary>
        /// The ES file goes in pieces of at most this many bytes.
        /// </summary>
        public const int ES_BLOCK_SIZE = 3000;

        private readonly uint _nMaxSeqID;

        /// <summary>
        /// The channel the test goes on in.
        /// </summary>
        public Channel Chl { get; private set; }

        /// <summary>
        /// The channel (and its TestID) whose history the test continues.
        /// </summary>
        public Channel ChlHis { get; private set; }

        /// <summary>
        /// The test id the history continue's answer gave.
        /// </summary>
        public uint TestID { get; set; }

        public BackupParam BackupTask { get; set; }

        /// <summary>
        /// How the channel goes on after the continue (CT_Current when not set).
        /// </summary>
        public PacketSpecialContinue.Type ContinueType { get; set; } = PacketSpecialContinue.Type.CT_Current;

        /// <param name="ndcLastDf">the history's data file (read by the caller; the continue takes its last sequence id as nMaxSeqID)</param>
        /// <param name="nMaxSeqID">the last data record's sequence id of the history</param>
        public CmdHisContinue83(OnLineInterface netWork, Channel chl, Channel hisChl, Common.Ndc.NdcFile ndcLastDf, uint nMaxSeqID)
            : base(netWork)
        {
            Chl = chl;
            ChlHis = hisChl;
            _nMaxSeqID = nMaxSeqID;
        }

        /// <summary>
        /// Adds the ES file's pieces after the step packets: the data in pieces of ES_BLOCK_SIZE
        /// (index from 1), then the end with the CRC-32 of the whole file.
        /// </summary>
        public void SetEsFile(byte[] esBuf)
        {
            if (esBuf == null || esBuf.Length == 0)
            {
                return;
            }
            uint nIndex = 1;
            for (int nOffset = 0; nOffset < esBuf.Length; nOffset += ES_BLOCK_SIZE)
            {
                PacketSendZwjFile p = EsPacket(PacketSendZwjFile.CmdType.Data, nIndex++);
                p.FileData = new byte[Math.Min(ES_BLOCK_SIZE, esBuf.Length - nOffset)];
                Array.Copy(esBuf, nOffset, p.FileData, 0, p.FileData.Length);
                _listStepCmd.Add(p);
            }
            PacketSendZwjFile end = EsPacket(PacketSendZwjFile.CmdType.End, nIndex);
            Crc32 crc32 = new Crc32();
            crc32.CalcCrc32(esBuf, 0);
            end.FileData = BitConverter.GetBytes(crc32.Get());
            _listStepCmd.Add(end);
        }

        private PacketSendZwjFile EsPacket(PacketSendZwjFile.CmdType type, uint nIndex)
        {
            PacketSendZwjFile p = new PacketSendZwjFile();
            SetHead(p);
            p.Guid = Guid;
            p.FileTypee = PacketSendZwjFile.FileType.EsFile;
            p.CmdTypee = type;
            p.Index = nIndex;
            return p;
        }

        /// <summary>
        /// The history continue takes the start's place.
        /// </summary>
        protected override void AddStartStages()
        {
            PacketHisContinue83 his = new PacketHisContinue83();
            SetHead(his);
            his.Guid = Guid;
            his.ChlID = (ushort)Chl.ChlID;
            his.HisDevType = (byte)ChlHis.DevType;
            his.HisDevID = ChlHis.DevID;
            his.HisUnitID = ChlHis.UnitID;
            his.HisChlID = (ushort)ChlHis.ChlID;
            his.HisTestID = ChlHis.TestID;
            his.MaxSeqID = _nMaxSeqID;
            his.ContinueType = ContinueType;
            _stages.Add(CmdType.发送数据恢复指令83, his);

            PacketSpecialContinue cont = new PacketSpecialContinue();
            SetHead(cont);
            cont.ContinueType = ContinueType;
            cont.Channel = ChannelID;
            cont.Guid = Guid;
            _stages.Add(CmdType.hisContinue, cont);
        }
    }

    /// <summary>
    /// Moves a test kept on the device to a stopped channel after a power-off upgrade (升级迁移,
    /// 83-series): the step packets (UPGRADE_MOVE_CHL, answered by SEND_STEP82_RESPONSE), the map
    /// and the barcode, the set-DBC packets (UpgradeMove, answered by SET_KEY_DBC_RESPONSE), the move
    /// (upgradeMove83, MOVE_MAP_TODB_RESPONSE), the start and its confirmation as CmdStart83 has them,
    /// then the continue on the target channel (upgradeMove83, RemoteToLocal, answered by
    /// SPECIAL_CONTINUE_CHL_RESPONSE).
    /// </summary>
    public class CmdUpgradeMove83 : CmdStart83
    {
        public Channel MoveFromChl { get; private set; }

        public Channel MoveToChl { get; private set; }

        /// <summary>
        /// The caller's index of the move, passed back with its events.
        /// </summary>
        public int ChlIndex { get; set; }

        public CmdUpgradeMove83(OnLineInterface netWork, Channel chlMoveFrom, Channel chlMoveTo)
            : base(netWork)
        {
            MoveFromChl = chlMoveFrom;
            MoveToChl = chlMoveTo;
        }

        protected override CmdType StepType
        {
            get { return CmdType.UPGRADE_MOVE_CHL; }
        }

        protected override CmdType DbcType
        {
            get { return CmdType.UpgradeMove; }
        }

        protected override void AddStartStages()
        {
            PacketSendMoveMap move = new PacketSendMoveMap(CMD_ID_BTSCS.MOVE_MAP_TODB_REQUEST);
            SetHead(move);
            move.Guid = Guid;
            move.FromDevType = (byte)MoveFromChl.DevType;
            move.FromDevID = MoveFromChl.DevID;
            move.FromUnitID = MoveFromChl.UnitID;
            move.FromChlID = (ushort)MoveFromChl.ChlID;
            move.ToDevType = (byte)MoveToChl.DevType;
            move.ToDevID = MoveToChl.DevID;
            move.ToUnitID = MoveToChl.UnitID;
            move.ToChlID = (ushort)MoveToChl.ChlID;
            _stages.Add(CmdType.upgradeMove83, move);

            base.AddStartStages();

            PacketSpecialContinue cont = new PacketSpecialContinue();
            SetHead(cont);
            cont.UnitID = MoveToChl.UnitID;
            cont.ContinueType = PacketSpecialContinue.Type.RemoteToLocal;
            cont.Channel = 1UL << (MoveToChl.ChlID - 1);
            cont.Guid = Guid;
            _stages.Add(CmdType.upgradeMove83, cont);
        }
    }
}
