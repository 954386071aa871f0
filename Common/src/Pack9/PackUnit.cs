/*
 * Serializes a unit as its three range lists followed by its channels, with each range list
 * written as a count-prefixed run of floats. PackUnit hands the ranges to PackRange and each
 * channel to PackChlWithStatus. It adds up the byte counts each Decode returns to find where the
 * next part starts. PackRtDataItem also uses PackRange's list helpers for its custom values.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A unit of a 9-series lower machine: its ranges (PackRange), then its channels' count (2 bytes)
    /// and each (PackChlWithStatus).
    /// </summary>
    public class PackUnit
    {
        public PackRange Range { get; set; } = new PackRange();

        public List<PackChlWithStatus> ListChl { get; set; } = new List<PackChlWithStatus>();

        public void Encode(List<byte> data)
        {
            (Range ?? new PackRange()).Encode(data);
            // The count is cast to ushort, so a unit can hold at most 65535 channels if Decode is
            // to read them all back.
            EncodeDecodeBase.EncodeValue(data, (ushort)ListChl.Count, false);
            foreach (PackChlWithStatus chl in ListChl)
            {
                chl.Encode(data);
            }
        }

        public int Decode(byte[] data, int nPos)
        {
            ushort sCount = 0;
            int nStart = nPos;
            // Decode always builds a fresh Range and channel list, discarding what the object held
            // before.
            Range = new PackRange();
            nPos += Range.Decode(data, nPos);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            ListChl = new List<PackChlWithStatus>();
            for (int i = 0; i < sCount; i++)
            {
                PackChlWithStatus chl = new PackChlWithStatus();
                nPos += chl.Decode(data, nPos);
                ListChl.Add(chl);
            }
            // The total is the ranges plus 2 bytes for the count plus each channel's length. With
            // empty ranges and two 17-byte channels, that is 6 + 2 + 34 = 42.
            return nPos - nStart;
        }
    }

    /// <summary>
    /// The ranges of a 9-series unit: voltage, charge current and discharge current ranges, each a
    /// count (2 bytes) and the values (4-byte floats, in the device's units).
    /// </summary>
    public class PackRange
    {
        public List<float> ListVoltRange { get; set; } = new List<float>();

        public List<float> ListChgCurrRange { get; set; } = new List<float>();

        public List<float> ListDChgCurrRange { get; set; } = new List<float>();

        public void Encode(List<byte> data)
        {
            EncodeList(data, ListVoltRange);
            EncodeList(data, ListChgCurrRange);
            EncodeList(data, ListDChgCurrRange);
        }

        public int Decode(byte[] data, int nPos)
        {
            List<float> listVolt = null, listChg = null, listDChg = null;
            int nStart = nPos;
            nPos += DecodeList(data, nPos, ref listVolt);
            nPos += DecodeList(data, nPos, ref listChg);
            nPos += DecodeList(data, nPos, ref listDChg);
            ListVoltRange = listVolt;
            ListChgCurrRange = listChg;
            ListDChgCurrRange = listDChg;
            return nPos - nStart;
        }

        /// <summary>
        /// A list of floats: the count (2 bytes) and each value (4 bytes).
        /// </summary>
        internal static void EncodeList(List<byte> data, List<float> list)
        {
            EncodeDecodeBase.EncodeValue(data, (ushort)list.Count, false);
            foreach (float value in list)
            {
                EncodeDecodeBase.EncodeValue(data, value, false);
            }
        }

        internal static int DecodeList(byte[] data, int nPos, ref List<float> list)
        {
            ushort sCount = 0;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref sCount, false);
            // A new list is created even for a count of 0, so decoded lists are never null. An
            // empty list uses 2 bytes, and three values use 2 + 12 = 14.
            list = new List<float>();
            for (int i = 0; i < sCount; i++)
            {
                float value = 0;
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref value, false);
                list.Add(value);
            }
            return nPos - nStart;
        }
    }
}
