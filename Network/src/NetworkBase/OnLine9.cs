using System;
using System.Collections.Generic;
using Common;

namespace Network
{
    /// <summary>
    /// A connection to a 9-series server speaking BTS9 packets (the frame of BTS9.Packet: start flag,
    /// 4-byte length, 4-byte command, NUID, result, channels, check byte, end flag). Each whole packet
    /// in the receive buffer goes to OnCmd with its command; the handler cuts it from the buffer, and
    /// if it leaves it, it is cut here. Bytes before a start flag and heads too short to be a packet
    /// are dropped. The server's port is Port (Config/Network.ini [Server] Port9, 9003 unless set).
    /// </summary>
    public abstract class OnLine9 : OnLine
    {
        private const int LOC_CMD = 5;
        private const int LEN_HEAD = 19;

        /// <summary>
        /// Port of the 9-series server; the connections made after a change use the new one.
        /// </summary>
        public static int Port { get; set; } = IniFile.ReadInt(IniPath, "Server", "Port9", "9003");

        /// <summary>
        /// With bStart the first connect attempt is made before the constructor returns.
        /// </summary>
        protected OnLine9(string strIP, object parent, bool bStart)
            : base(strIP, Port, parent)
        {
            if (bStart)
            {
                Start();
            }
        }

        /// <summary>
        /// Encodes the packet and sends it.
        /// </summary>
        public void SendCmd(BTS9.Packet packet)
        {
            if (packet == null)
            {
                return;
            }
            List<byte> data = new List<byte>();
            packet.Encode(data);
            SendData(data.ToArray());
        }

        protected override void ProcessRecBuf(List<byte> listRecBuf)
        {
            while (listRecBuf.Count > 0)
            {
                if (listRecBuf[0] != PacketDefine.FLAG_PACK_START)
                {
                    int nStart = listRecBuf.IndexOf(PacketDefine.FLAG_PACK_START);
                    listRecBuf.RemoveRange(0, nStart < 0 ? listRecBuf.Count : nStart);
                    continue;
                }
                if (listRecBuf.Count < LOC_CMD + 4)
                {
                    return;
                }
                int nLen = BTS9.Packet.GetPacketLenFromData(listRecBuf);
                if (nLen < LEN_HEAD + PacketDefine.LEN_TAIL)
                {
                    listRecBuf.RemoveAt(0);
                    continue;
                }
                if (listRecBuf.Count < nLen)
                {
                    return;
                }
                uint nCmd = (uint)(listRecBuf[LOC_CMD] | (listRecBuf[LOC_CMD + 1] << 8) | (listRecBuf[LOC_CMD + 2] << 16) | (listRecBuf[LOC_CMD + 3] << 24));
                HandlePacket(listRecBuf, nLen, () => OnCmd(nCmd, listRecBuf));
            }
        }

        /// <summary>
        /// A packet with command nCmd at the front of listRecBuf; the handler cuts it.
        /// </summary>
        protected virtual void OnCmd(uint nCmd, List<byte> listRecBuf)
        {
            LogErr(string.Format("不识别命令：0x{0:X}", nCmd));
        }

        /// <summary>
        /// Queues an event answering cmd (or pushed by the server, cmd null) for the parent, with the
        /// result of the packet.
        /// </summary>
        protected void SendMsgToParent(CmdToSvr9 cmd, BTS9.Packet packet, NetEvent.type msgType,
            object msg1 = null, object msg2 = null, object msg3 = null, object msg4 = null, object msg5 = null)
        {
            NetEvent e = MakeEvent(msgType, 0, 0, 0, msg1, msg2, msg3, msg4, msg5);
            if (packet != null)
            {
                e.Result = packet.Result;
            }
            e.Parent = cmd;
            PostMsgToParent(e);
        }
    }
}
