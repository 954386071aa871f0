using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A temperature chamber controller's run data in the server's push: the controller (NUID,
    /// 4 bytes).
    /// </summary>
    public class PackTempBoxCtrlRunData
    {
        public uint Nuid { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Nuid, false);
        }

        public int Decode(byte[] data, int nPos)
        {
            uint nNuid = 0;
            int nLen = EncodeDecodeBase.DecodeValue(data, nPos, ref nNuid, false);
            Nuid = nNuid;
            return nLen;
        }
    }
}
