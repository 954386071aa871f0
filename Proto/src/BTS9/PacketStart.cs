using System.Collections.Generic;
using Network;

namespace BTS9
{
    /// <summary>
    /// Starts the test on the channels in the head, whose step data went before (PacketSetStep). Body:
    /// the test information (TestInfoTS), then the barcodes: their count (2 bytes) and each
    /// (PackBarcode).
    /// </summary>
    public class PacketStart : Packet
    {
        public TestInfoTS TestInfo { get; set; } = new TestInfoTS();

        public List<PackBarcode> ListBarcode { get; set; } = new List<PackBarcode>();

        public PacketStart()
        {
            Cmd = PacketBase.Cmds.Start;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            TestInfo.Encode(data);
            Common.EncodeDecodeBase.EncodeValue(data, (ushort)ListBarcode.Count, false);
            foreach (PackBarcode barcode in ListBarcode)
            {
                barcode.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int nPos = DecodeHead(data);
            TestInfo = new TestInfoTS();
            nPos += TestInfo.Decode(data, nPos);
            ushort sCount = 0;
            nPos += Common.EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            ListBarcode = new List<PackBarcode>();
            for (int i = 0; i < sCount; i++)
            {
                PackBarcode barcode = new PackBarcode();
                nPos += barcode.Decode(data, nPos);
                ListBarcode.Add(barcode);
            }
            int nLen = DecodeTail(data, nPos);
            return nLen < 0 ? nLen : nPos + nLen;
        }
    }
}
