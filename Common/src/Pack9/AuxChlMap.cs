using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// An aux channel map entry sent to a 9-series server: the NUID of the lower machine of the main
    /// channel (4 bytes), which the packet goes to.
    /// </summary>
    public class AuxChlMap
    {
        public uint MidNuid_Main { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, MidNuid_Main, false);
        }

        public int Decode(byte[] data, int nPos)
        {
            uint nNuid = 0;
            int nLen = EncodeDecodeBase.DecodeValue(data, nPos, ref nNuid, false);
            MidNuid_Main = nNuid;
            return nLen;
        }
    }
}
