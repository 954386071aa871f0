using System;
using System.Collections.Generic;
using Common;
using Common.Version;

namespace Network
{
    /// <summary>
    /// A connection to the BTS server speaking BTSCS packets (the frame of BTSCS.Packet). Each whole
    /// packet in the receive buffer goes by its command byte (PacketDefine.LOC_CMD): RESP_EX (0xFE)
    /// to OnRespEx with the 2-byte extended command at LOC_CMD_EX, a Plus command (RESP_PLUS_EX 0xFF
    /// or CMD_PLUS_EX 0x7F) to OnRespEx with the code at LOC_CMD_PLUS_EX, any other to OnResp with the
    /// command byte. The handler cuts the packet from the buffer; if it leaves it, it is cut here.
    /// Bytes before a start flag (0xFF) and heads too short to be a packet are dropped.
    /// The server's port is Port (Config/Network.ini [Server] Port, 9001 unless set).
    /// </summary>
    public abstract class OnLineEx : OnLine, OnLineInterface
    {
        /// <summary>
        /// Port of the BTS server; the connections made after a change use the new one.
        /// </summary>
        public static int Port { get; set; } = IniFile.ReadInt(IniPath, "Server", "Port", "9001");

        /// <summary>
        /// The client's version, as it logs in.
        /// </summary>
        protected ushort _version;
        private readonly DevType.type _clientType;
        private readonly bool _bDevTypeType;
        private ServerVersion _svrVersion;
        private string _svrVerStr = string.Empty;

        /// <summary>
        /// With bStart the first connect attempt is made before the constructor returns.
        /// </summary>
        protected OnLineEx(string strIP, DevType.type clientType, object parent, ushort version, bool bStart)
            : base(strIP, Port, parent)
        {
            _clientType = clientType;
            _bDevTypeType = true;
            _version = version;
            if (bStart)
            {
                Start();
            }
        }

        /// <summary>
        /// The kind of client this connection logs in as, when it is given as a device type.
        /// </summary>
        public DevType.type ClientType
        {
            get { return _clientType; }
        }

        /// <summary>
        /// The kind of client this connection logs in as (the login packet's client type).
        /// </summary>
        public ClientSpecialType ClientSpecialType { get; set; } = ClientSpecialType.ST_SCS;

        /// <summary>
        /// Whether the client's kind was given as a device type (ClientType).
        /// </summary>
        public bool IsDevTypeType
        {
            get { return _bDevTypeType; }
        }

        /// <summary>
        /// Whether the server lists the devices of every type in one Plus request.
        /// </summary>
        public bool AllowUndefinedDev { get; set; }

        public ServerVersion SvrVersion
        {
            get { return _svrVersion; }
            set { _svrVersion = value; }
        }

        public string SvrVerStr
        {
            get { return _svrVerStr; }
            set { _svrVerStr = value; }
        }

        /// <summary>
        /// A result of 0 is success.
        /// </summary>
        protected bool ResultSuccess(int nResult)
        {
            return nResult == 0;
        }

        protected bool ResultSuccess(uint nResult)
        {
            return nResult == 0;
        }

        /// <summary>
        /// Encodes the packet and sends it.
        /// </summary>
        public bool SendCmd(BTSCS.Packet packet)
        {
            if (packet == null)
            {
                return false;
            }
            List<byte> data = new List<byte>();
            packet.Encode(data);
            return SendData(data.ToArray());
        }

        void OnLineInterface.SendCmd(BTSCS.Packet packet)
        {
            SendCmd(packet);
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
                if (listRecBuf.Count < PacketDefine.LOC_CMD_LEN + 2)
                {
                    return;
                }
                int nLen = BTSCS.Packet.GetMsgLenFromData(listRecBuf);
                if (nLen < PacketDefine.LEN_CMD_HEAD + PacketDefine.LEN_TAIL)
                {
                    listRecBuf.RemoveAt(0);
                    continue;
                }
                if (listRecBuf.Count < nLen)
                {
                    return;
                }

                byte btCmd = listRecBuf[PacketDefine.LOC_CMD];
                if (btCmd == PacketDefine.RESP_EX && nLen >= PacketDefine.LEN_RESP_EX_HEAD + PacketDefine.LEN_TAIL)
                {
                    ushort sCmd = (ushort)(listRecBuf[PacketDefine.LOC_CMD_EX] | (listRecBuf[PacketDefine.LOC_CMD_EX + 1] << 8));
                    HandlePacket(listRecBuf, nLen, () => OnRespEx(sCmd, listRecBuf));
                }
                else if (btCmd == PacketDefine.RESP_PLUS_EX || btCmd == PacketDefine.CMD_PLUS_EX)
                {
                    ushort sCmd = (ushort)(listRecBuf[PacketDefine.LOC_CMD_PLUS_EX] | (listRecBuf[PacketDefine.LOC_CMD_PLUS_EX + 1] << 8));
                    HandlePacket(listRecBuf, nLen, () => OnRespEx(sCmd, listRecBuf));
                }
                else
                {
                    HandlePacket(listRecBuf, nLen, () => OnResp(btCmd, listRecBuf));
                }
            }
        }

        /// <summary>
        /// A packet with a one-byte command at the front of listRecBuf; the handler cuts it.
        /// </summary>
        protected virtual void OnResp(byte btCmd, List<byte> listRecBuf)
        {
            LogErr(string.Format("不识别命令：0x{0:x}", btCmd));
        }

        /// <summary>
        /// A packet with an extended or Plus command at the front of listRecBuf; the handler cuts it.
        /// </summary>
        protected virtual void OnRespEx(ushort sCmd, List<byte> listRecBuf)
        {
            LogErr(string.Format("不识别命令：0x{0:x}", sCmd));
        }

        /// <summary>
        /// Queues an event answering cmd (or pushed by the server, cmd null) for the parent, with the
        /// device, unit and result of the packet.
        /// </summary>
        protected void SendMsgToParent(CmdToSvr cmd, BTSCS.Packet packet, NetEvent.type msgType,
            object msg1 = null, object msg2 = null, object msg3 = null, object msg4 = null, object msg5 = null)
        {
            NetEvent e = packet == null
                ? MakeEvent(msgType, 0, 0, 0, msg1, msg2, msg3, msg4, msg5)
                : MakeEvent(msgType, packet.DevType, packet.DevID, packet.UnitID, msg1, msg2, msg3, msg4, msg5);
            if (packet != null)
            {
                e.Result = packet.Result;
            }
            e.Parent = cmd;
            PostMsgToParent(e);
        }

        #region 设备
        /// <summary>
        /// Reads the layout of a device again; this connection keeps no devices.
        /// </summary>
        public virtual void UpdateDevice(byte btDevType, ushort sDevID)
        {
        }

        /// <summary>
        /// Stops the tests on the channels; this connection has no stop command.
        /// </summary>
        public virtual void SendStop(List<Channel> listChl, bool bAllowStopWhenPause)
        {
        }

        /// <summary>
        /// Clears the channels' flags; this connection has no such command.
        /// </summary>
        public virtual void SendClearFlag(List<Channel> listChl)
        {
        }

        /// <summary>
        /// Whether the server takes a simulation file's real units; not without a server that says so.
        /// </summary>
        public virtual bool AllowSimRealUnit()
        {
            return false;
        }

        /// <summary>
        /// Sets or updates the chamber map of a device; this connection has no such command.
        /// </summary>
        public virtual void SendTempMap(byte btDevType, ushort sDevID, List<TempBoxMapItem> listMap, TempBoxMap.Action action, OtherDev.type otherDevType)
        {
        }
        #endregion
    }
}
