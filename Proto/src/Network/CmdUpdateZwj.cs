using System;
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// 升级中位机: the program (ListData, filled before the command is queued) goes in blocks of
    /// BLOCK_SIZE bytes, one packet each; every answer (updateZwj) sends the next block, and the
    /// command is done after the last one. PacketIndex counts from 0 (the block on the wire, or
    /// PacketCount once all are answered).
    /// </summary>
    public class CmdUpdateZwj : CmdToSvr
    {
        public const int BLOCK_SIZE = 3500;

        public byte DevType { get; set; }

        public ushort DevID { get; set; }

        public List<byte> ListData { get; } = new List<byte>();

        private List<Packet> _listCmd;

        private int _packetIndex;

        public int PacketIndex
        {
            get { return _packetIndex; }
        }

        public int PacketCount
        {
            get { return ListCmd.Count; }
        }

        public CmdUpdateZwj(OnLineInterface netWork)
            : this(netWork, CmdType.updateZwj)
        {
        }

        protected CmdUpdateZwj(OnLineInterface netWork, CmdType cmdType)
            : base(netWork)
        {
            _currCmdType = cmdType;
        }

        /// <summary>
        /// The block packets, made from ListData on first use.
        /// </summary>
        private List<Packet> ListCmd
        {
            get
            {
                if (_listCmd == null)
                {
                    _listCmd = new List<Packet>();
                    int nCount = (ListData.Count + BLOCK_SIZE - 1) / BLOCK_SIZE;
                    for (int i = 0; i < nCount; i++)
                    {
                        byte[] buf = ListData.GetRange(i * BLOCK_SIZE, Math.Min(BLOCK_SIZE, ListData.Count - i * BLOCK_SIZE)).ToArray();
                        Packet packet = MakeBlock(i, nCount, buf);
                        packet.DevType = DevType;
                        packet.DevID = DevID;
                        _listCmd.Add(packet);
                    }
                }
                return _listCmd;
            }
        }

        protected virtual Packet MakeBlock(int nIndex, int nCount, byte[] buf)
        {
            PacketUpdateZwjData packet = new PacketUpdateZwjData();
            packet.PacketIndex = (ushort)nIndex;
            packet.PacketCount = (ushort)nCount;
            packet.Data = buf;
            return packet;
        }

        private void SendCurrCmd()
        {
            if (ListCmd.Count == 0)
            {
                throw new Exception("升级数据长度为0");
            }
            if (_packetIndex >= PacketCount)
            {
                Common.LogFile.LogErr(string.Format("数据总包数:{0},当前包序号:{1}", PacketCount, _packetIndex));
                return;
            }
            _sendNetWork.SendCmd(ListCmd[_packetIndex]);
        }

        public override void SendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;
            ResendTimes = 0;
        }

        public override void ResendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        /// <summary>
        /// Sends the next block; false after the last.
        /// </summary>
        public override bool SendNextCmd()
        {
            _packetIndex++;
            if (_packetIndex >= PacketCount)
            {
                return false;
            }
            SendCmd();
            return true;
        }
    }

    /// <summary>
    /// 升级下位机: as CmdUpdateZwj, each block naming the sub machines (XwjID) it is for; the
    /// answers advance updateXwj.
    /// </summary>
    public class CmdUpdateXwj : CmdUpdateZwj
    {
        public List<byte> XwjID { get; set; } = new List<byte>();

        public CmdUpdateXwj(OnLineInterface netWork)
            : base(netWork, CmdType.updateXwj)
        {
        }

        protected override Packet MakeBlock(int nIndex, int nCount, byte[] buf)
        {
            PacketUpdateXwjData packet = new PacketUpdateXwjData();
            packet.XwjID = XwjID;
            packet.PacketIndex = (ushort)nIndex;
            packet.PacketCount = (ushort)nCount;
            packet.Data = buf;
            return packet;
        }
    }
}
