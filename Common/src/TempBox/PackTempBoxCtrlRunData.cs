/*
 * Writes and reads one controller's run-data record: the NUID, a 2-byte chamber count, then each
 * chamber's run data in list order. Decode reads the fields in the same order Encode writes them
 * and returns the bytes it consumed, so a caller can move on to the next record.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A temperature chamber controller's run data in the server's push: the controller (NUID,
    /// 4 bytes), then its chambers' run data: their count (2 bytes) and each (PackTempBoxRunData).
    /// </summary>
    public class PackTempBoxCtrlRunData
    {
        public uint Nuid { get; set; }

        public List<PackTempBoxRunData> ListTempBoxData { get; set; } = new List<PackTempBoxRunData>();

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, Nuid, false);
            // The count is cast to ushort, so the list must hold at most 65535 chambers for Decode
            // to read back the same number.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListTempBoxData.Count, false);
            foreach (PackTempBoxRunData runData in ListTempBoxData)
            {
                runData.Encode(data);
            }
        }

        public int Decode(byte[] data, int nPos)
        {
            uint nNuid = 0;
            ushort sCount = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nNuid, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            Nuid = nNuid;
            // Decode replaces the list instead of appending to it, so a reused object keeps only
            // the chambers just decoded; a count of zero leaves the list empty.
            ListTempBoxData = new List<PackTempBoxRunData>();
            for (int i = 0; i < sCount; i++)
            {
                PackTempBoxRunData runData = new PackTempBoxRunData();
                nPos += runData.Decode(data, nPos);
                ListTempBoxData.Add(runData);
            }
            // The result is 4 bytes for the NUID, plus 2 for the count, plus what each chamber's
            // Decode consumed; with no chambers it is 6.
            return nPos - nStart;
        }
    }
}
