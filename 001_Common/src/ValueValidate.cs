namespace Common
{
    /// <summary>
    /// The device key of the BTS database: dev_uid = device type * 10000 + device id (the export
    /// reads it back as dev_uid / 10000 and dev_uid % 10000).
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

        public static byte GetDevTypeFromDevUid(uint nDevUid)
        {
            return (byte)(nDevUid / DevUidTypeFactor);
        }

        public static ushort GetDevIDFromDevUid(uint nDevUid)
        {
            return (ushort)(nDevUid % DevUidTypeFactor);
        }
    }
}
