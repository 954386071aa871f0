using System;

namespace Common
{
    /// <summary>
    /// The CRC-32 (IEEE 802.3) of the bytes given so far, through System.IO.Hashing: the check value
    /// that file transfers (converter configuration, lower-machine programs) send with their data.
    /// </summary>
    public class Crc32
    {
        private readonly System.IO.Hashing.Crc32 _crc = new System.IO.Hashing.Crc32();

        /// <summary>
        /// Adds the bytes of data from nOffset to its end.
        /// </summary>
        public void CalcCrc32(byte[] data, int nOffset)
        {
            _crc.Append(new ReadOnlySpan<byte>(data, nOffset, data.Length - nOffset));
        }

        public uint Get()
        {
            return _crc.GetCurrentHashAsUInt32();
        }
    }
}
