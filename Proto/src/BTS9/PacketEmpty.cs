using System.Collections.Generic;

namespace BTS9
{
    /// <summary>
    /// A packet that is its head alone: the command, the NUID, the result and the channels.
    /// </summary>
    public class PacketEmpty : Packet
    {
        public PacketEmpty(PacketBase.Cmds cmd)
        {
            Cmd = cmd;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nPos = DecodeHead(data);
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// Logs the client in after the server accepted the connection.
    /// </summary>
    public class PacketLogin : PacketEmpty
    {
        public PacketLogin() : base(PacketBase.Cmds.sendLogin)
        {
        }
    }

    /// <summary>
    /// Continues the test of the channels in the head.
    /// </summary>
    public class PacketContinue : PacketEmpty
    {
        public PacketContinue() : base(PacketBase.Cmds.Continue)
        {
        }
    }

    /// <summary>
    /// The server's answer about the export list.
    /// </summary>
    public class PacketGetExportList : PacketEmpty
    {
        public PacketGetExportList() : base(PacketBase.Cmds.GetExportListResp)
        {
        }
    }

    /// <summary>
    /// The server's answer to setting the channels' status; the channels in the head.
    /// </summary>
    public class PacketSetChlStatusResp : PacketEmpty
    {
        public PacketSetChlStatusResp() : base(PacketBase.Cmds.SetChlStausResp)
        {
        }
    }
}
