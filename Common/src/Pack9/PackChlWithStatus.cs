using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A channel (main or aux) of a 9-series unit in the server's device tree (PackChlEx).
    /// </summary>
    public class PackChlWithStatus
    {
        public PackChlEx Chl { get; set; } = new PackChlEx();

        public void Encode(List<byte> data)
        {
            Chl.Encode(data);
        }

        public int Decode(byte[] data, int nPos)
        {
            Chl = new PackChlEx();
            return Chl.Decode(data, nPos);
        }
    }
}
