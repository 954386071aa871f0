using System;
using System.Collections.Generic;
using static Common.Cail.CailEnum;

namespace Common
{
    /// <summary>
    /// A calibration packet between the client and the middle machine (ZWJ), sent inside the
    /// server's SEND_CALI_MSG / SEND_CALI_PLUS commands. Two heads:
    /// version 0: [0] FLAG_HEAD (0xCA), [1] 0, [2] CmdIDEx2 (a CaliPacketZWJType), [3..6] SessionID,
    /// [7..8] the body's length;
    /// version 1 (the replies of a Plus server): [0] FLAG_HEAD, [1] CmdIDEx2, [2..5] SessionID, [6..7]
    /// the body's length.
    /// The body follows the head; the packet ends with the CRC-32 (IEEE) of all bytes before it.
    /// Numbers go little-endian. Requests go out in version 0; a box message (SetXWJMsg) is the body of
    /// a transmit packet.
    /// </summary>
    public class CaliZWJPacket
    {
        public const byte FLAG_HEAD = 0xCA;
        private const int HeadLenV0 = 9;
        private const int HeadLenV1 = 8;
        private const int CrcLen = 4;

        private byte[] _xwjMsg;

        public CaliZWJPacket(CaliPacketZWJType type)
        {
            CmdIDEx2 = (byte)type;
        }

        public byte CmdIDEx2 { get; set; }
        public uint SessionID { get; set; }

        /// <summary>
        /// The head's version: 0, or 1 for a reply of a Plus server.
        /// </summary>
        protected virtual int HeadVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// The box message this packet carries (none for null).
        /// </summary>
        public void SetXWJMsg(CaliXWJPacket xwjPack)
        {
            if (xwjPack == null)
            {
                _xwjMsg = null;
                return;
            }
            List<byte> data = new List<byte>();
            xwjPack.Encode(data);
            _xwjMsg = data.ToArray();
        }

        /// <summary>
        /// The box message the packet carries, as it goes on the wire; null when it carries none.
        /// </summary>
        public byte[] GetXwjMsgBuffer()
        {
            return _xwjMsg;
        }

        public void Encode(List<byte> data)
        {
            List<byte> body = new List<byte>();
            EncodeBody(body);
            List<byte> packet = new List<byte>();
            packet.Add(FLAG_HEAD);
            if (HeadVersion == 0)
            {
                packet.Add(0);
            }
            packet.Add(CmdIDEx2);
            EncodeDecodeBase.EncodeValue(packet, SessionID, false);
            EncodeDecodeBase.EncodeValue(packet, (ushort)body.Count, false);
            packet.AddRange(body);
            EncodeDecodeBase.EncodeValue(packet, GetCRC32(packet.ToArray(), packet.Count), false);
            data.AddRange(packet);
        }

        /// <summary>
        /// The packet's whole length, or -1 when data is no whole packet of this head's version.
        /// The CRC is CheckCRC32's to tell.
        /// </summary>
        public int Decode(byte[] data)
        {
            try
            {
                if (HeadVersion == 0 ? !CheckHeader_V0(data) : !CheckHeader_V1(data))
                {
                    return -1;
                }
                int nPos = HeadVersion == 0 ? 2 : 1;
                byte btType = 0;
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btType);
                CmdIDEx2 = btType;
                uint nSession = 0;
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nSession, false);
                SessionID = nSession;
                ushort sLen = 0;
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sLen, false);
                byte[] body = new byte[sLen];
                Array.Copy(data, nPos, body, 0, sLen);
                DecodeBody(body);
                return data.Length;
            }
            catch (ArgumentException)
            {
                return -1;
            }
            catch (IndexOutOfRangeException)
            {
                return -1;
            }
        }

        /// <summary>
        /// The body of a request: the box message, when there is one.
        /// </summary>
        protected virtual void EncodeBody(List<byte> data)
        {
            if (_xwjMsg != null)
            {
                data.AddRange(_xwjMsg);
            }
        }

        protected virtual void DecodeBody(byte[] body)
        {
            _xwjMsg = body.Length > 0 ? body : null;
        }

        /// <summary>
        /// The box message at the end of a body, from nPos.
        /// </summary>
        protected void DecodeXwjMsg(byte[] body, int nPos)
        {
            _xwjMsg = null;
            if (body.Length > nPos)
            {
                _xwjMsg = new byte[body.Length - nPos];
                Array.Copy(body, nPos, _xwjMsg, 0, _xwjMsg.Length);
            }
        }

        /// <summary>
        /// A version 0 head whose length matches buf's.
        /// </summary>
        public static bool CheckHeader_V0(byte[] buf)
        {
            return CheckHeader(buf, HeadLenV0) && buf[1] == 0;
        }

        /// <summary>
        /// A version 1 head whose length matches buf's.
        /// </summary>
        public static bool CheckHeader_V1(byte[] buf)
        {
            return CheckHeader(buf, HeadLenV1);
        }

        /// <summary>
        /// The last 4 bytes of buf are the CRC-32 of the bytes before them.
        /// </summary>
        public static bool CheckCRC32(byte[] buf)
        {
            if (buf == null || buf.Length < CrcLen)
            {
                return false;
            }
            uint nCrc = 0;
            EncodeDecodeBase.DecodeValue(buf, buf.Length - CrcLen, ref nCrc, false);
            return nCrc == GetCRC32(buf, buf.Length - CrcLen);
        }

        private static bool CheckHeader(byte[] buf, int nHeadLen)
        {
            if (buf == null || buf.Length < nHeadLen + CrcLen || buf[0] != FLAG_HEAD)
            {
                return false;
            }
            ushort sLen = 0;
            EncodeDecodeBase.DecodeValue(buf, nHeadLen - 2, ref sLen, false);
            return buf.Length == nHeadLen + sLen + CrcLen;
        }

        private static uint GetCRC32(byte[] buf, int nLen)
        {
            byte[] data = new byte[nLen];
            Array.Copy(buf, data, nLen);
            Crc32 crc = new Crc32();
            crc.CalcCrc32(data, 0);
            return crc.Get();
        }
    }

    /// <summary>
    /// Occupies (Occupy 1) or frees (0) the channels of a device for calibration: SubDevChlID holds
    /// one byte of 8 channels (bit n the channel key * 8 + n) for each key. Body: Occupy, the number
    /// of entries, then each key and its byte.
    /// </summary>
    public class CaliPacketZWJOccupy : CaliZWJPacket
    {
        public CaliPacketZWJOccupy()
            : base(CaliPacketZWJType.CaliZWJ_DISOccpuy)
        {
        }

        public byte Occupy { get; set; }
        public Dictionary<int, byte> SubDevChlID { get; set; } = new Dictionary<int, byte>();

        protected override void EncodeBody(List<byte> data)
        {
            data.Add(Occupy);
            CaliBasePacketResp.EncodeChlBytes(data, SubDevChlID);
        }

        protected override void DecodeBody(byte[] body)
        {
            Occupy = body[0];
            SubDevChlID = CaliBasePacketResp.DecodeChlBytes(body, 1);
        }
    }

    /// <summary>
    /// A reply of the middle machine. In version 0 the body starts with Result; a Plus server's
    /// replies (version 1) carry no result of their own, theirs is the Plus packet's (resultVersion_1),
    /// set before Decode.
    /// </summary>
    public class CaliBasePacketResp : CaliZWJPacket
    {
        public CaliBasePacketResp(CaliPacketZWJType type)
            : base(type)
        {
        }

        public int ProtocolVersion { get; set; }
        public uint resultVersion_1 { get; set; }
        public byte Result { get; set; }

        protected override int HeadVersion
        {
            get { return ProtocolVersion; }
        }

        protected override void EncodeBody(List<byte> data)
        {
            if (ProtocolVersion == 0)
            {
                data.Add(Result);
            }
            EncodeRespBody(data);
        }

        protected override void DecodeBody(byte[] body)
        {
            int nPos = 0;
            if (ProtocolVersion == 0)
            {
                Result = body[nPos++];
            }
            else
            {
                Result = (byte)resultVersion_1;
            }
            DecodeRespBody(body, nPos);
        }

        protected virtual void EncodeRespBody(List<byte> data)
        {
        }

        protected virtual void DecodeRespBody(byte[] body, int nPos)
        {
        }

        /// <summary>
        /// The number of entries (1 byte), then each key (1 byte) and its byte.
        /// </summary>
        internal static void EncodeChlBytes(List<byte> data, Dictionary<int, byte> dic)
        {
            if (dic == null)
            {
                data.Add(0);
                return;
            }
            data.Add((byte)dic.Count);
            foreach (var item in dic)
            {
                data.Add((byte)item.Key);
                data.Add(item.Value);
            }
        }

        internal static Dictionary<int, byte> DecodeChlBytes(byte[] body, int nPos)
        {
            Dictionary<int, byte> dic = new Dictionary<int, byte>();
            int nCount = body[nPos++];
            for (int i = 0; i < nCount; i++)
            {
                dic[body[nPos]] = body[nPos + 1];
                nPos += 2;
            }
            return dic;
        }
    }

    /// <summary>
    /// A box's reply, passed on by the middle machine: the box message follows the result.
    /// </summary>
    public class CaliPacketZWJMsgTransmitResp : CaliBasePacketResp
    {
        public CaliPacketZWJMsgTransmitResp()
            : base(CaliPacketZWJType.CaliZWJRespMsgTransmit)
        {
        }

        protected override void EncodeRespBody(List<byte> data)
        {
            byte[] xwjMsg = GetXwjMsgBuffer();
            if (xwjMsg != null)
            {
                data.AddRange(xwjMsg);
            }
        }

        protected override void DecodeRespBody(byte[] body, int nPos)
        {
            DecodeXwjMsg(body, nPos);
        }
    }

    /// <summary>
    /// Which channels of the device are occupied: one byte of 8 channels for each key, as in
    /// CaliPacketZWJOccupy.
    /// </summary>
    public class CaliPacketZWJCheckOccupyResp : CaliBasePacketResp
    {
        public CaliPacketZWJCheckOccupyResp()
            : base(CaliPacketZWJType.CaliZWJRespQueryDevOccupied)
        {
        }

        public Dictionary<int, byte> SubDevChlID { get; set; } = new Dictionary<int, byte>();

        protected override void EncodeRespBody(List<byte> data)
        {
            EncodeChlBytes(data, SubDevChlID);
        }

        protected override void DecodeRespBody(byte[] body, int nPos)
        {
            SubDevChlID = DecodeChlBytes(body, nPos);
        }
    }

    public class CaliPacketZWJOccupyResp : CaliBasePacketResp
    {
        public CaliPacketZWJOccupyResp()
            : base(CaliPacketZWJType.CaliZWJRespOccupyDevChl)
        {
        }
    }

    /// <summary>
    /// Whether a device is at work in each box (key the box, value nonzero at work), as the entries
    /// of CaliPacketZWJOccupy.
    /// </summary>
    public class CaliPacketZWJCheckWorkResp : CaliBasePacketResp
    {
        public CaliPacketZWJCheckWorkResp()
            : base(CaliPacketZWJType.CaliZWJRespQueryDevIsWorking)
        {
        }

        public Dictionary<int, byte> DevWorkStatusList { get; set; } = new Dictionary<int, byte>();

        protected override void EncodeRespBody(List<byte> data)
        {
            EncodeChlBytes(data, DevWorkStatusList);
        }

        protected override void DecodeRespBody(byte[] body, int nPos)
        {
            DevWorkStatusList = DecodeChlBytes(body, nPos);
        }
    }
}
