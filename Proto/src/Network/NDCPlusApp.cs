namespace Network.App
{
    /// <summary>
    /// The Plus codes the server sends: a reply's code is its command's with 0x8000 set (the
    /// commands are 0x7000 and above, beside those the code names as numbers: 538, 0x22B, 0x230,
    /// 0x231); the data the server sends on its own (real-time data, PLC status, device status)
    /// has codes of its own. All numbers are this project's own.
    /// </summary>
    public class NDCPlusApp
    {
        public enum CommandConstPlus : ushort
        {
            /// <summary>
            /// The device-information request; NORESP_DEV_MODEL_INFO answers it.
            /// </summary>
            CMD_POLL_DEVICE_INFO = 0x7000,
            /// <summary>
            /// Real-time data of the channels.
            /// </summary>
            CMD_NDC_RELIADE = 0x7001,

            NORESP_DEV_MODEL_INFO = 0xF000,
            NORESP_GET_DEV_LIST = 0xF003,
            NORESP_SEND_ALL_STEP = 0xF004,
            NORESP_SEND_STOP = 0xF005,
            NORESP_SEND_CONTINUE = 0xF006,
            NORESP_HEART_BEAT_INFO = 0xF007,
            NORESP_SEND_TFTP = 0xF008,
            NORESP_SET_PARALLEL_DB_SWITCH = 0xF009,
            NORESP_SEND_RESERVE_PAUSE = 0xF00A,
            NORESP_GET_RESERVE_PAUSE = 0xF00B,
            NORESP_SET_DEV_ID = 0xF00C,
            NORESP_RESTART_ZWJ = 0xF00D,
            NORESP_LIGHT = 0xF00E,
            NORESP_DEL_OFFLINE_DEV = 0xF00F,
            NORESP_SEL_DEV = 0xF010,
            NORESP_SET_ALARM = 0xF011,
            NORESP_SET_RTC = 0xF012,
            NORESP_GET_ZWJ_ADAPTER = 0xF013,
            NORESP_SEND_JUMP = 0xF014,
            NORESP_CLEAR_STEP = 0xF015,
            NORESP_SEND_MAP = 0xF016,

            NORESP_VERSION_INFO = 0xF020,
            NORESP_SEND_START_INFO = 0xF021,
            NORESP_SEND_START_INFO_CONFIRM = 0xF022,
            NORESP_DEV_INFO = 0xF023,
            NORESP_SET_DB_OPTION = 0xF024,
            NORESP_SEND_STEP = 0xF025,
            NORESP_SET_DBC_STEP = 0xF026,
            NORESP_MOVE = 0xF027,
            NORESP_RESET_STEP = 0xF028,
            NORESP_SEND_HIS_CONTINUE = 0xF029,

            /// <summary>
            /// The server's own reports: a device's status changed, the abnormal devices, PLC status.
            /// </summary>
            NORESP_UPDATE_DEV_STATUS = 0xF030,
            NORESP_QUERY_ALNORMAL_STATUS = 0xF031,
            NORESP_PLC_STATUS = 0xF032,

            /// <summary>
            /// Replies to the commands the code names as numbers.
            /// </summary>
            NORESP_SEND_TEMP_MAP = 0x8000 | 538,
            NORESP_SEARCH_BMS = 0x8000 | 0x22B,
            NORESP_SET_DBC = 0x8000 | 0x230,
            NORESP_PUT_FILE = 0x8000 | 0x231,
        }
    }

    /// <summary>
    /// Codes the server sends outside the Plus replies (this project's own number).
    /// </summary>
    public enum CommandConst : ushort
    {
        /// <summary>
        /// How far the update of the XWJs has got (TPacketXwjUpdateState).
        /// </summary>
        CMD_XWJ_COMPL = 0x7002,
    }
}
