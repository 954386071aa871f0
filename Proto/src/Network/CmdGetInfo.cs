using System;
using System.Collections.Generic;
using BTSCS;
using BTSPLUS;

namespace Network
{
    // The queries a device's queue carries: each one packet (Cmd), answered once; Parent (or
    // ParentWnd) is whoever asked, handed back with the answer's event.

    /// <summary>
    /// 获取通道视图
    /// </summary>
    public class CmdGetChlView : CmdSingle
    {
        public PacketGetChlView Cmd { get; } = new PacketGetChlView();

        /// <summary>
        /// Who asked (null: the client itself, which then updates its channels).
        /// </summary>
        public object Parent { get; set; }

        public CmdGetChlView(OnLineInterface netWork, object parent)
            : base(netWork, CmdType.getChlView)
        {
            Parent = parent;
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取声光报警: the answer's alarms are cleared for ListChl, or for all channels of the device
    /// when IsClearAllAlarm.
    /// </summary>
    public class CmdGetAlarm : CmdSingle
    {
        public PacketGetAlarm Cmd { get; } = new PacketGetAlarm();

        public bool IsClearAllAlarm { get; set; }

        public List<Common.Channel> ListChl { get; set; } = new List<Common.Channel>();

        public CmdGetAlarm(OnLineInterface netWork)
            : base(netWork, CmdType.NET_EVENT_GET_ALARM)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取中位机IP
    /// </summary>
    public class CmdGetIP : CmdSingle
    {
        public PacketGetIP Cmd { get; } = new PacketGetIP();

        public object Parent { get; set; }

        public CmdGetIP(OnLineInterface netWork)
            : base(netWork, CmdType.NET_EVENT_GET_ZWJIP)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取中位机序列号
    /// </summary>
    public class CmdGetZwjSn : CmdSingle
    {
        public PacketGetZwjSnReq Cmd { get; } = new PacketGetZwjSnReq();

        public object Parent { get; set; }

        public CmdGetZwjSn(OnLineInterface netWork)
            : base(netWork, CmdType.NET_EVENT_GET_ZWJSN)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取中位机扩展序列号
    /// </summary>
    public class CmdGetZwjSnEx : CmdSingle
    {
        public PacketGetZwjSnEx Cmd { get; } = new PacketGetZwjSnEx();

        public object Parent { get; set; }

        public CmdGetZwjSnEx(OnLineInterface netWork)
            : base(netWork, CmdType.NET_EVENT_ZWJ_SN_EX)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取中位机版本
    /// </summary>
    public class CmdGetZwjVer : CmdSingle
    {
        public PacketGetZwjVer Cmd { get; } = new PacketGetZwjVer();

        public object Parent { get; set; }

        public CmdGetZwjVer(OnLineInterface netWork)
            : base(netWork, CmdType.NET_EVENT_GET_ZWJ_VER)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取下位机版本 (the sub machine's number in Cmd.UnitID)
    /// </summary>
    public class CmdGetXwjVer : CmdSingle
    {
        public PacketGetXwjVer Cmd { get; } = new PacketGetXwjVer();

        public object Parent { get; set; }

        public CmdGetXwjVer(OnLineInterface netWork)
            : base(netWork, CmdType.NET_EVENT_GET_XWJ_VER)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取下位机序列号
    /// </summary>
    public class CmdGetXwjSn : CmdSingle
    {
        public PacketGetXwjSn Cmd { get; } = new PacketGetXwjSn();

        public object Parent { get; set; }

        public CmdGetXwjSn(OnLineInterface netWork)
            : base(netWork, CmdType.NET_EVENT_ZWJ_XWJ_SN)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取版本信息
    /// </summary>
    public class CmdGetVersionInfo : CmdSingle
    {
        public PacketGetVersionInfo Cmd { get; } = new PacketGetVersionInfo();

        public object Parent { get; set; }

        public CmdGetVersionInfo(OnLineInterface netWork)
            : base(netWork, CmdType.getVersionInfo)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取权限: the answer comes in frames, each adding its bytes to ListRespBuf; the command stays
    /// at the head of the queue until the frame whose RespEndFlag is notExist.
    /// </summary>
    public class CmdGetPopedom : CmdSingle
    {
        public PacketGetPopedom Cmd { get; set; } = new PacketGetPopedom();

        public object ParentWnd { get; set; }

        public PacketGetPopedomResp.endFlag RespEndFlag { get; set; }

        public List<byte> ListRespBuf { get; } = new List<byte>();

        public CmdGetPopedom(OnLineInterface netWork)
            : base(netWork, CmdType.getPopdom)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }

        /// <summary>
        /// Nothing more to send: true (keep waiting, the time-out counting from this frame) while
        /// more frames follow.
        /// </summary>
        public override bool SendNextCmd()
        {
            if (RespEndFlag == PacketGetPopedomResp.endFlag.notExist)
            {
                return false;
            }
            LastSendTime = DateTime.Now;
            return true;
        }
    }

    /// <summary>
    /// 设置权限
    /// </summary>
    public class CmdSetPopedom : CmdSingle
    {
        public PacketSetPopedom Cmd { get; set; } = new PacketSetPopedom();

        public object ParentWnd { get; set; }

        public CmdSetPopedom(OnLineInterface netWork)
            : base(netWork, CmdType.setPopdom)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取预约暂停 (a proto request, ProtocGetReserveStop82)
    /// </summary>
    public class CmdGetReservePause : CmdSingle
    {
        public PacketProto Cmd { get; } = new PacketProto((ushort)CMD_ID_BTSCS.GET_RESERVE_PAUSE_REQUEST,
            ProtocGetReserveStop82.DefaultInstance);

        public object Parent { get; set; }

        public CmdGetReservePause(OnLineInterface netWork)
            : base(netWork, CmdType.getReservePause)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 发送化成结果 (a proto request, ProtocPLCFormationResult)
    /// </summary>
    public class CmdSendFormResult : CmdSingle
    {
        public PacketProto Cmd { get; } = new PacketProto((ushort)CMD_ID_BTSCS.GET_FORMING_RESULT_REQUEST,
            ProtocPLCFormationResult.DefaultInstance);

        public CmdSendFormResult(OnLineInterface netWork)
            : base(netWork, CmdType.FormationResult)
        {
        }

        protected override BTSCS.Packet CurrPacket
        {
            get { return Cmd; }
        }
    }

    /// <summary>
    /// 获取版本信息 of a Plus device: TPacketGetVersionInfo in a Plus packet; the answer
    /// (NORESP_VERSION_INFO) carries the serial numbers and versions.
    /// </summary>
    public class CmdGetVersionInfoPlus : CmdToSvr
    {
        /// <summary>
        /// The Plus command; its answer's code is it with 0x8000 set (NORESP_VERSION_INFO).
        /// </summary>
        public const ushort CMD_GET_VERSION_INFO = 0x7020;

        public Common.DevType.type DeviceType { get; set; }

        public ushort DevID { get; set; }

        public object Parent { get; set; }

        /// <summary>
        /// The request (a TPacketGetVersionInfo).
        /// </summary>
        public ProtoInterface Cmd { get; set; } = TPacketGetVersionInfo.DefaultInstance;

        public CmdGetVersionInfoPlus(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetVersionInfo;
        }

        private void SendCurrCmd()
        {
            PacketPlus packet = new PacketPlus(CMD_GET_VERSION_INFO, Cmd);
            packet.DevType = (byte)DeviceType;
            packet.DevID = DevID;
            _sendNetWork.SendCmd(packet);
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
    }
}
