using System.Collections.Generic;
using Common;

namespace BTS9
{
    /// <summary>
    /// The client's first packet on a connection to a 9-series server. Body: what the sender is and
    /// what kind of client (BTS.eMIDDLETYPE, 1 byte each) and the client's version text.
    /// </summary>
    public class PacketConnect : Packet
    {
        public BTS.eMIDDLETYPE DevType { get; set; }

        public BTS.eMIDDLETYPE ClientType { get; set; }

        public string ClientVerStr { get; set; } = string.Empty;

        public PacketConnect()
        {
            Cmd = PacketBase.Cmds.sendConnect;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, (byte)DevType);
            EncodeDecodeBase.EncodeValue(data, (byte)ClientType);
            EncodeDecodeBase.EncodeValue(data, ClientVerStr);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            byte btDevType = 0, btClientType = 0;
            string strVer = null;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btDevType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btClientType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strVer);
            DevType = (BTS.eMIDDLETYPE)btDevType;
            ClientType = (BTS.eMIDDLETYPE)btClientType;
            ClientVerStr = strVer;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }

    /// <summary>
    /// The server's answer to PacketConnect: Result in the head (0 accepted) and the server's
    /// version text.
    /// </summary>
    public class PacketConnectResp : Packet
    {
        public string SvrVerStr { get; set; } = string.Empty;

        public PacketConnectResp()
        {
            Cmd = PacketBase.Cmds.sendConnectResp;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, SvrVerStr);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            string strVer = null;
            int nPos = DecodeHead(data);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strVer);
            SvrVerStr = strVer;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }
}
