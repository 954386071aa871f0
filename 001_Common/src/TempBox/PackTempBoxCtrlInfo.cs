using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A temperature chamber controller in the server's controller list: whether it is online
    /// (1 byte, 1 = online).
    /// </summary>
    public class PackTempBoxCtrlInfo
    {
        public byte IsOnline { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, IsOnline);
        }

        public int Decode(byte[] data, int nPos)
        {
            byte btIsOnline = 0;
            int nLen = EncodeDecodeBase.DecodeValue(data, nPos, ref btIsOnline);
            IsOnline = btIsOnline;
            return nLen;
        }
    }
}
