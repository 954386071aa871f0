using System;
using System.Collections.Generic;
using BTS9;

namespace Network
{
    /// <summary>
    /// 设置温箱协议: one packet to a temperature-chamber controller.
    /// </summary>
    public class CmdSetTempBoxProtocal9 : CmdSingle9
    {
        public PacketSetTempBoxProtocal Cmd { get; } = new PacketSetTempBoxProtocal();

        public CmdSetTempBoxProtocal9(OnLineInterface9 netWork)
            : base(netWork, CmdType.SetTempBoxProtocal)
        {
        }

        protected override void SendCurrCmd()
        {
            SendNetWork.SendCmd(Cmd);
        }
    }

    /// <summary>
    /// 重置工步: sends the new step program (Step) to the channels (ListChl, of one lower machine)
    /// in step packets, each answered by SendStepResp, then continues them (PacketContinue, answered
    /// by ContinueResp, which raises ResetStep9). Its replies advance it as a Continue command.
    /// </summary>
    public class CmdResetStep9 : CmdToSvr9
    {
        public List<Common.Channel> ListChl { get; set; } = new List<Common.Channel>();

        public Common.Step9 Step { get; set; }

        /// <summary>
        /// The step packets, made on the first send; then the continue packet.
        /// </summary>
        private List<BTS9.Packet> _listPacket;

        private int _packetIndex;

        public CmdResetStep9(OnLineInterface9 netWork)
            : base(netWork, CmdType.Continue)
        {
        }

        private void SendCurrCmd()
        {
            if (_listPacket == null)
            {
                _listPacket = CmdStart9.MakeStepPackets(Step, ListChl);
                PacketContinue packet = new PacketContinue();
                if (ListChl.Count > 0 && ListChl[0].Zwj != null)
                {
                    packet.NUID = ListChl[0].Zwj.Nuid;
                }
                packet.SetChl(ListChl);
                _listPacket.Add(packet);
            }
            SendNetWork.SendCmd(_listPacket[_packetIndex]);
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
        /// Sends the next step packet, or the continue after the last; false once the continue is
        /// answered.
        /// </summary>
        public override bool SendNextCmd()
        {
            if (_listPacket == null || _packetIndex + 1 >= _listPacket.Count)
            {
                return false;
            }
            _packetIndex++;
            SendCmd();
            return true;
        }
    }
}
