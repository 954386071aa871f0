using System.Collections.Generic;
using Common;
using Network;

namespace MISC
{
    /// <summary>
    /// The server's answer to a request for a simulation file's header, an extended command. Its
    /// body: the byte lengths of a row's index, time and value and the units of time and value (a
    /// byte each, in the order index length, time length, time unit, value length, value unit), the
    /// length of the file's path (2 bytes) and the path, the time type, and the units the rows are
    /// wanted in (real time unit, real value unit: a unit + 1, 0 when none is wanted).
    /// </summary>
    public class PacketGetSimInfoResp : PacketResp
    {
        /// <summary>
        /// The extended command; the number is this project's own.
        /// </summary>
        public const ushort CMD_GET_SIM_INFO = 0x00A1;

        public byte IndexLen { get; set; }

        public byte TimeLen { get; set; }

        public byte TimeUnit { get; set; }

        public byte ValueLen { get; set; }

        public byte ValueUnit { get; set; }

        public List<byte> ListSimPath { get; set; } = new List<byte>();

        public byte TimeType { get; set; }

        public byte RealTimeUnit { get; set; }

        public byte RealValueUnit { get; set; }

        public PacketGetSimInfoResp()
        {
            Cmd = PacketDefine.CMD_EX;
            CmdEx = CMD_GET_SIM_INFO;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeDecodeBase.EncodeValue(data, IndexLen);
            EncodeDecodeBase.EncodeValue(data, TimeLen);
            EncodeDecodeBase.EncodeValue(data, TimeUnit);
            EncodeDecodeBase.EncodeValue(data, ValueLen);
            EncodeDecodeBase.EncodeValue(data, ValueUnit);
            EncodeDecodeBase.EncodeValue(data, (ushort)ListSimPath.Count, false);
            EncodeDecodeBase.EncodeValue(data, ListSimPath);
            EncodeDecodeBase.EncodeValue(data, TimeType);
            EncodeDecodeBase.EncodeValue(data, RealTimeUnit);
            EncodeDecodeBase.EncodeValue(data, RealValueUnit);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nPos = DecodeHead(data);
            byte btIndexLen = 0, btTimeLen = 0, btTimeUnit = 0, btValueLen = 0, btValueUnit = 0;
            byte btTimeType = 0, btRealTimeUnit = 0, btRealValueUnit = 0;
            ushort sPathLen = 0;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btIndexLen);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btTimeLen);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btTimeUnit);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btValueLen);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btValueUnit);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sPathLen, false);
            byte[] path = new byte[sPathLen];
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref path);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btTimeType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btRealTimeUnit);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btRealValueUnit);
            IndexLen = btIndexLen;
            TimeLen = btTimeLen;
            TimeUnit = btTimeUnit;
            ValueLen = btValueLen;
            ValueUnit = btValueUnit;
            ListSimPath = new List<byte>(path);
            TimeType = btTimeType;
            RealTimeUnit = btRealTimeUnit;
            RealValueUnit = btRealValueUnit;
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }
}
