/*
 * Writes and reads one channel's barcode record for a 9-series start packet, field by field
 * through EncodeDecodeBase. Decode reads the fields back in exactly the order Encode writes them.
 * Encode appends to a caller's byte list, and Decode reads from a given offset and returns how
 * many bytes it consumed, so a caller can step through records lying back to back. The nested
 * PackBarcodeItem entries follow the same append-and-consume pattern after their count.
 */
using System.Collections.Generic;
using Common;

namespace Network
{
    /// <summary>
    /// A channel's battery barcode in a 9-series start packet: the channel (device type and id, the
    /// lower machine's and unit's NUIDs, unit, real channel), the barcode text, then the channel's
    /// scanned barcodes: their count (2 bytes) and each (PackBarcodeItem).
    /// </summary>
    public class PackBarcode
    {
        /// <summary>
        /// The longest barcode (in characters) the server's barcode tables take.
        /// </summary>
        public const int MaxBarcodeLength = 128;

        public byte DevType { get; set; }

        public short DevID { get; set; }

        public uint DevNuid { get; set; }

        public uint UnitNuid { get; set; }

        public byte UnitID { get; set; }

        public byte ChlID { get; set; }

        public string Barcode { get; set; } = string.Empty;

        public List<PackBarcodeItem> ListBarcode { get; set; } = new List<PackBarcodeItem>();

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, DevType);
            // DevID goes out as its unsigned 16-bit pattern, and Decode casts it back to short, so
            // a negative id round-trips: -1 is written as 0xFFFF and read back as -1.
            EncodeDecodeBase.EncodeValue(data, (ushort)DevID, false);
            EncodeDecodeBase.EncodeValue(data, DevNuid, false);
            EncodeDecodeBase.EncodeValue(data, UnitNuid, false);
            EncodeDecodeBase.EncodeValue(data, UnitID);
            EncodeDecodeBase.EncodeValue(data, ChlID);
            EncodeDecodeBase.EncodeValue(data, Barcode);
            // The item count is written before the items so that Decode knows how many
            // PackBarcodeItem records to read.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListBarcode.Count, false);
            foreach (PackBarcodeItem item in ListBarcode)
            {
                item.Encode(data);
            }
        }

        public int Decode(byte[] data, int nPos)
        {
            byte btDevType = 0, btUnitID = 0, btChlID = 0;
            ushort sDevID = 0;
            uint nDevNuid = 0, nUnitNuid = 0;
            string strBarcode = null;
            // nStart lets the method return the total length read, the nested items included.
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btDevType);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sDevID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nDevNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nUnitNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btUnitID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btChlID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strBarcode);
            ushort sCount = 0;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            // Decode replaces ListBarcode with a fresh list instead of appending to the old one.
            ListBarcode = new List<PackBarcodeItem>();
            for (int i = 0; i < sCount; i++)
            {
                PackBarcodeItem item = new PackBarcodeItem();
                nPos += item.Decode(data, nPos);
                ListBarcode.Add(item);
            }
            // The scalar properties are set only after every field and item has been read.
            DevType = btDevType;
            DevID = (short)sDevID;
            DevNuid = nDevNuid;
            UnitNuid = nUnitNuid;
            UnitID = btUnitID;
            ChlID = btChlID;
            Barcode = strBarcode;
            return nPos - nStart;
        }
    }
}
