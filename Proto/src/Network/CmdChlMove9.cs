using System;
using System.Collections.Generic;
using BTS9;

namespace Network
{
    /// <summary>
    /// 通道转移: moves the test of SourceChl to TargetChl (both of the target's lower machine
    /// queue). To the target it sends the step program (Step) in step packets (SendStepResp each),
    /// where the test comes from (PacketSetChlTestInfoSrc, SetChlTestInfoSrcResp), the source's
    /// image when there is one (PacketSetChlImage in pieces, SetChlImageResp each), the status
    /// paused (PacketSetChlStatus, SetChlStausResp) and then continues it (PacketContinue,
    /// ContinueResp, which raises ChlMove9). Its replies advance it as a Continue command.
    /// </summary>
    public class CmdChlMove9 : CmdToSvr9
    {
        /// <summary>
        /// The size of one piece of step data or image.
        /// </summary>
        private const int PieceLen = 60000;

        public Common.Channel SourceChl { get; set; }

        public Common.Channel TargetChl { get; set; }

        public string SourceBarcode { get; set; } = string.Empty;

        public Common.Step9 Step { get; set; }

        /// <summary>
        /// The source test's start information as the server keeps it.
        /// </summary>
        public byte[] SourceStartInfo { get; set; }

        /// <summary>
        /// The source channel's image without its length; null when there is none.
        /// </summary>
        public byte[] ImageBuf { get; set; }

        public TestInfoSrcTS SourceTestInfo { get; } = new TestInfoSrcTS();

        public string UserName { get; set; } = string.Empty;

        /// <summary>
        /// All packets of the move, made on the first send.
        /// </summary>
        private List<BTS9.Packet> _listPacket;

        private int _packetIndex;

        public CmdChlMove9(OnLineInterface9 netWork)
            : base(netWork, CmdType.Continue)
        {
        }

        private void SendCurrCmd()
        {
            if (_listPacket == null)
            {
                _listPacket = MakePackets();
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
        /// Sends the next packet; false once the continue is answered.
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

        private List<BTS9.Packet> MakePackets()
        {
            List<Common.Channel> listChl = new List<Common.Channel> { TargetChl };
            uint nNuid = TargetChl.Zwj != null ? TargetChl.Zwj.Nuid : 0;
            List<BTS9.Packet> list = CmdStart9.MakeStepPackets(Step, listChl);

            PacketSetChlTestInfoSrc src = new PacketSetChlTestInfoSrc();
            src.SourceChl.DevID = (ushort)SourceChl.DevID;
            if (SourceChl.Zwj != null)
            {
                src.SourceChl.DevType = SourceChl.Zwj.DevType;
                src.SourceChl.ZwjNuid = SourceChl.Zwj.Nuid;
                src.SourceChl.UnitNuid = SourceChl.Zwj.UnitNuid;
            }
            src.SourceChl.UnitID = (byte)SourceChl.UnitIDDisplay;
            src.SourceChl.RealChlID = (byte)SourceChl.RealChlID;
            src.SourceChl.ChlRow = (byte)SourceChl.UnitID;
            src.SourceChl.ChlCol = (byte)SourceChl.ChlID;
            src.SourceBarcode = SourceBarcode ?? string.Empty;
            src.TestInfo = SourceTestInfo;
            src.StartInfo = SourceStartInfo ?? new byte[0];
            src.UserName = UserName ?? string.Empty;
            list.Add(src);

            if (ImageBuf != null && ImageBuf.Length > 0)
            {
                ushort sCount = (ushort)((ImageBuf.Length + PieceLen - 1) / PieceLen);
                uint nIndex = 0;
                for (int nPos = 0; nPos < ImageBuf.Length; nPos += PieceLen)
                {
                    int nLen = Math.Min(PieceLen, ImageBuf.Length - nPos);
                    PacketSetChlImage image = new PacketSetChlImage();
                    image.PacketIndex = ++nIndex;
                    image.PacketCount = sCount;
                    image.StepLen = nLen;
                    image.StepBuf = new byte[nLen];
                    Array.Copy(ImageBuf, nPos, image.StepBuf, 0, nLen);
                    list.Add(image);
                }
            }

            PacketSetChlStatus status = new PacketSetChlStatus();
            status.ChlStatus = (byte)Common.WorkType.type.WT_PAUSE;
            list.Add(status);

            list.Add(new PacketContinue());

            foreach (BTS9.Packet packet in list)
            {
                packet.NUID = nNuid;
                packet.SetChl(listChl);
            }
            return list;
        }
    }
}
