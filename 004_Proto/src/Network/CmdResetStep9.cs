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
                _listPacket = MakeStepPackets(Step, ListChl);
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

        /// <summary>
        /// The step program as njob middle code in pieces of at most 60000 bytes (PacketSetStep,
        /// numbered from 1, each with the count), for the channels; none when the program does not
        /// encode.
        /// </summary>
        internal static List<BTS9.Packet> MakeStepPackets(Common.Step9 step, List<Common.Channel> listChl)
        {
            List<BTS9.Packet> list = new List<BTS9.Packet>();
            NjobFile file = step.ChangeToNjob();
            byte[] b = new byte[8 * 1024 * 1024];
            string strError = string.Empty;
            StepInfoTS info = file.StepInfoo;
            if (false == file.PreSpecialCodeData(ref info, file.TestInfoo, ref strError))
            {
                Common.LogFile.LogErr(strError);
                return list;
            }
            int nStepLen = file.WriteMidCodeData(ref b, ref info, file.TestInfoo, ref strError);
            uint nPacketCount = 0;
            for (int nStepIndex = 0; nStepIndex < nStepLen; nStepIndex += 60000)
            {
                int nLen = Math.Min(60000, nStepLen - nStepIndex);
                PacketSetStep packetStep = new PacketSetStep();
                if (listChl.Count > 0 && listChl[0].Zwj != null)
                {
                    packetStep.NUID = listChl[0].Zwj.Nuid;
                }
                packetStep.SetChl(listChl);
                packetStep.StepLen = nLen;
                packetStep.PacketIndex = ++nPacketCount;
                packetStep.StepBuf = new byte[nLen];
                Array.Copy(b, nStepIndex, packetStep.StepBuf, 0, nLen);
                list.Add(packetStep);
            }
            foreach (BTS9.Packet packet in list)
            {
                ((PacketSetStep)packet).PacketCount = (ushort)nPacketCount;
            }
            return list;
        }
    }
}
