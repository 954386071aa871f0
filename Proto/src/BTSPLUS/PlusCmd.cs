namespace BTSPLUS
{
    /// <summary>
    /// Plus commands of the devices and their maps. CMD_SETTHERMOSTAT is the number the code sends
    /// the map with (538); the others are this project's own. A reply's code is the command's with
    /// 0x8000 set (see NDCPlusApp.CommandConstPlus).
    /// </summary>
    public static class CMD
    {
        public const ushort CMD_SETTHERMOSTAT = 538;
        public const ushort CMD_DELETE_OFFLINE_DEV = 0x700F;
        public const ushort CMD_SELECT_DEV = 0x7010;
        public const ushort CMD_VOICELIGHTRESET = 0x7011;
        public const ushort CMD_SENDRTC = 0x7012;
        public const ushort CMD_GETADAPTERCONFIG = 0x7013;

        /// <summary>
        /// The requests of the start, step-reset, move and history-continue commands; each is its
        /// reply's code (NDCPlusApp.CommandConstPlus.NORESP_*) with 0x8000 cleared.
        /// </summary>
        public const ushort CMD_SEND_START_INFO = 0x7021;
        public const ushort CMD_SEND_START_INFO_CONFIRM = 0x7022;
        public const ushort CMD_DEV_INFO = 0x7023;
        public const ushort CMD_SET_DB_OPTION = 0x7024;
        public const ushort CMD_SEND_STEP = 0x7025;
        public const ushort CMD_SET_DBC_STEP = 0x7026;
        public const ushort CMD_MOVE = 0x7027;
        public const ushort CMD_RESET_STEP = 0x7028;
        public const ushort CMD_SEND_HIS_CONTINUE = 0x7029;
    }

    /// <summary>
    /// Plus commands of the channels (numbers are this project's own).
    /// </summary>
    public enum TCmd : ushort
    {
        eBtsPlusChl85Jump = 0x7014,
        eBtsPlusChl85Capacity = 0x7015,
        eBtsPlusChlSetAuxMap = 0x7016,
    }
}
