namespace Common
{
    /// <summary>
    /// Device families. The values are ordered by generation: callers test "this type or later" with
    /// &gt;= (BTS8300X, BTS8600, SD20A), and a type travels as one byte. BTS8300X is 22 because
    /// MySql.GetSn writes the same batch_no/testBatch_no test as "type &gt;= 22".
    /// </summary>
    public static class DevType
    {
        public enum type : byte
        {
            None = 0,
            /// <summary>
            /// No device: what commands to the server itself (login) are queued under.
            /// </summary>
            DevTypeBase = None,
            Bts4 = 1,
            Bts8 = 2,
            PELVITO = 3,
            Bts16 = 4,
            Bts30 = 5,
            BTS80 = 6,
            BTS81 = 7,
            BTS82 = 8,
            BTS83 = 9,
            BTS84 = 10,
            BTS3000V8 = 11,
            BTS4000V8 = 12,
            BTS4000CanV8 = 13,
            BTS4002JF_50_150_6_500_60 = 14,
            BTS5000 = 15,
            SSPDDZ_24_3_50 = 16,
            BTS8000 = 17,
            COMB = 18,
            BTS_2CH = 19,
            BTS_2CLAB = 20,
            BTSCT = 21,
            BTS8300X = 22,
            FT = 23,
            WWJ = 24,
            ZWJ = 25,
            devXwj = 26,
            Dnh = 27,
            BTSChlMap = 28,
            MixToStart = 29,
            CH_BTSCH_11 = 30,
            /// <summary>
            /// The first of the newer families that describe themselves with the 83 device
            /// information reply; the client tests "FCT or later" with &gt;=.
            /// </summary>
            FCT = 31,
            /// <summary>
            /// Between FCT and BTS3000Plus: it describes itself with the 83 device information
            /// and starts unit by unit with the 81 start (Client.Start.cs).
            /// </summary>
            BTS9000 = 32,
            /// <summary>
            /// The Plus families; every type before BTS3000Plus starts unit by unit (Client.Start.cs).
            /// </summary>
            BTS3000Plus = 41,
            BTS8600 = 42,
            SD20A = 43,
            type_virPwr = 51,
            arbin = 60,
            /// <summary>
            /// The start paths PretreatmentStartChl takes: the 82 start passes BTSCT, the 83 start ZWJ.
            /// </summary>
            PACKET_TYPE_INIT = BTSCT,
            PACKET_TYPE_RESISTOR = 71,
            PACKET_TYPE_SUPERDIMMER = ZWJ,
            unknow = 0xFE,
            UNKNOW = unknow,
            Undefine = 0xFF,
        }

        /// <summary>
        /// How a device reaches its external device converter (the device information's
        /// AdapterType byte): none, shared with the other devices on the same IP (one talks at a
        /// time), or through a middle machine (AdapterZwjIp).
        /// </summary>
        public enum AdapterTypes : byte
        {
            None = 0,
            Share = 1,
            ZWJ = 3,
        }

        /// <summary>
        /// The Plus family (BTS8600, BTS3000Plus, SD20A): 85 protocol, steps in bts_step_modify85 and
        /// h_bts85_step, log codes in DevLog.DicLogsPlus, aux chl_type offset by 100.
        /// </summary>
        public static bool IsPlus(this type devType)
        {
            return devType == type.BTS8600 || devType == type.BTS3000Plus || devType == type.SD20A;
        }

        public static bool IsPlus(byte btDevType)
        {
            return IsPlus((type)btDevType);
        }

        /// <summary>
        /// The 9 series. Client9 gives every device and channel it makes the type type_virPwr; they
        /// are read through MySqlHelper9, so the readers of MySql return empty for them.
        /// </summary>
        public static bool Is9S(type devType)
        {
            return devType == type.type_virPwr;
        }

        public static bool Is9S(byte btDevType)
        {
            return Is9S((type)btDevType);
        }

        /// <summary>
        /// A BTS device of the older (83 protocol) families: neither Plus nor 9 series, and not one
        /// of the markers (None, arbin, packet types, unknown).
        /// </summary>
        public static bool Is4SNormal(type devType)
        {
            return devType > type.None && devType < type.arbin && !IsPlus(devType) && !Is9S(devType);
        }

        public static bool Is4SNormal(byte btDevType)
        {
            return Is4SNormal((type)btDevType);
        }

        /// <summary>
        /// The type's name as shown to the user.
        /// </summary>
        public static string Text(type devType)
        {
            return devType.ToString();
        }
    }
}
