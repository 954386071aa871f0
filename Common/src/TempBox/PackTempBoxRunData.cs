/*
 * Packs a chamber's area states one after another behind its index and a count, and unpacks them
 * in the same order.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One temperature chamber's run data: its index (1 byte), then its areas' states: their count
    /// (2 bytes) and each (PackTempAreaState).
    /// </summary>
    public class PackTempBoxRunData
    {
        public byte TempBoxID { get; set; }

        public List<PackTempAreaState> ListState { get; set; } = new List<PackTempAreaState>();

        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, TempBoxID);
            // The count is written as 2 bytes, so at most 65535 states can be counted, and Decode
            // loops exactly that many times.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListState.Count, false);
            foreach (PackTempAreaState state in ListState)
            {
                state.Encode(data);
            }
        }

        public int Decode(byte[] data, int nPos)
        {
            byte btID = 0;
            ushort sCount = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btID);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            TempBoxID = btID;
            ListState = new List<PackTempAreaState>();
            for (int i = 0; i < sCount; i++)
            {
                PackTempAreaState state = new PackTempAreaState();
                // Area states vary in length with their sample lists, so nPos advances by what
                // each Decode reports rather than by a fixed step.
                nPos += state.Decode(data, nPos);
                ListState.Add(state);
            }
            return nPos - nStart;
        }
    }
}
