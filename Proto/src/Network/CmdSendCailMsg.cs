using System;
using BTSCS;
using BTSPLUS;

namespace Network
{
    /// <summary>
    /// 校准消息: one calibration message (a middle-machine packet) to a device, in a ProtocCali
    /// (SEND_CALI_MSG) or, for a Plus device, in a TPacketCali (SEND_CALI_PLUS). The reply of either
    /// advances CaliCmd; cailMessage is the message the reply is matched with.
    /// </summary>
    public class CmdSendCailMsg : CmdSingle
    {
        public PacketProto Cmd { get; } = new PacketProto((ushort)CMD_ID_BTSCS.SEND_CALI_MSG_REQUEST,
            ProtocCali.DefaultInstance);

        public PacketPlus CmdPlus { get; } = new PacketPlus((ushort)CMD_ID_BTSCS.SEND_CALI_PLUS_REQUEST,
            TPacketCali.DefaultInstance);

        public Common.Cail.CailMessage cailMessage { get; set; }

        private readonly bool _bPlus;

        public CmdSendCailMsg(OnLineInterface netWork, Common.DevType.type devType)
            : base(netWork, CmdType.CaliCmd)
        {
            _bPlus = Common.DevType.IsPlus(devType);
            Cmd.DevType = (byte)devType;
        }

        /// <summary>
        /// The packet of the device's kind; a ProtocCali's head takes the device the message names.
        /// </summary>
        protected override BTSCS.Packet CurrPacket
        {
            get
            {
                if (_bPlus)
                {
                    return CmdPlus;
                }
                Cmd.DevID = (ushort)((ProtocCali)Cmd.Proto).DevID;
                return Cmd;
            }
        }
    }
}
