using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One barcode of a 9-series channel: the text (EncodeDecodeBase), its index among the channel's
    /// barcodes (1 byte) and when it was scanned (PackTime, 8 bytes).
    /// </summary>
    public class PackBarcodeItem
    {
        public string Barcode { get; set; } = string.Empty;

        public byte BarcodeIndex { get; set; }

        public DateTime ScanTime { get; set; }

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Barcode);
            EncodeDecodeBase.EncodeValue(data, BarcodeIndex);
            EncodeDecodeBase.EncodeValue(data, PackTime.ToUInt64(ScanTime), false);
        }

        public int Decode(byte[] data, int nPos)
        {
            string strBarcode = null;
            byte btIndex = 0;
            ulong nScanTime = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strBarcode);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btIndex);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nScanTime, false);
            Barcode = strBarcode;
            BarcodeIndex = btIndex;
            ScanTime = PackTime.ToDateTime(nScanTime);
            return nPos - nStart;
        }
    }
}
