namespace Common
{
    /// <summary>
    /// The device key of the BTS database: dev_uid = device type * 10000 + device id (the export
    /// reads it back as dev_uid / 10000 and dev_uid % 10000); the unit-and-channel keys and the
    /// packed numbers of the packets.
    /// </summary>
    public static class ValueValidate
    {
        private const uint DevUidTypeFactor = 10000;

        public static uint MakeDevUid(byte btDevType, int nDevID)
        {
            return btDevType * DevUidTypeFactor + (uint)nDevID;
        }

        public static uint MakeDevUid(DevType.type devType, int nDevID)
        {
            return MakeDevUid((byte)devType, nDevID);
        }

        /// <summary>
        /// Whether two byte arrays hold the same bytes; two nulls are equal, null and an array not.
        /// </summary>
        public static bool ArrayEquals(byte[] a, byte[] b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The local clock's offset from UTC now, in minutes (UTC+8 gives 480).
        /// </summary>
        public static double GetCurrTimeZone()
        {
            return System.TimeZoneInfo.Local.GetUtcOffset(System.DateTime.Now).TotalMinutes;
        }

        public static byte GetDevTypeFromDevUid(uint nDevUid)
        {
            return (byte)(nDevUid / DevUidTypeFactor);
        }

        public static ushort GetDevIDFromDevUid(uint nDevUid)
        {
            return (ushort)(nDevUid % DevUidTypeFactor);
        }

        /// <summary>
        /// Two bytes as one word, btHigh in the high byte.
        /// </summary>
        public static ushort MakeUint16(byte btHigh, byte btLow)
        {
            return (ushort)((btHigh << 8) | btLow);
        }

        /// <summary>
        /// Two words as one 32-bit value, sHigh in the high word: the key the temporary barcode and
        /// channel lock files give a channel, MakeUint32(unit, channel).
        /// </summary>
        public static uint MakeUint32(ushort sHigh, ushort sLow)
        {
            return ((uint)sHigh << 16) | sLow;
        }

        /// <summary>
        /// The key of a channel within its device: the unit in the top byte, the channel number in
        /// the 24 bits below (unit 1 channel 5 is 0x01000005). Not the packing of MakeUint32.
        /// </summary>
        public static uint MakeUnitChl(uint nUnitID, uint nChlID)
        {
            return (nUnitID << 24) | (nChlID & 0xFFFFFF);
        }
    }
}
