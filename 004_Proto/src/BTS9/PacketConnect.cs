using System.Collections.Generic;

namespace BTS9
{
    /// <summary>
    /// The client's first packet on a connection to a 9-series server: the head alone.
    /// </summary>
    public class PacketConnect : Packet
    {
        public PacketConnect()
        {
            Cmd = PacketBase.Cmds.sendConnect;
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
}
