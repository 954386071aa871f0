namespace BTSCS
{
    /// <summary>
    /// The extended commands (CMD_EX) of the BTSCS protocol, as the 2-byte code after the command
    /// byte. Each request and its answer share a number n: the request is 4000 + n, the answer
    /// 4500 + n (answers the server sends unasked, like real-time data, have no request). The numbers
    /// are this project's own; the sources give only four answers, which stay raw numbers in
    /// Client.OnRespEx: 0x0081 (server version), 0x80BD (start of a 80-series test), 0x8079 (test ids
    /// of a start) and 0x80C2 (the lower machine's extended serial number).
    /// </summary>
    public enum CMD_ID_BTSCS : ushort
    {
        BON_STATUS78_RESPONSE = 4501,
        BON_STATUS81_RESPONSE = 4502,
        CHL_CTRL_RESPONSE = 4503,
        CHL_CTRL_RESPONSE_EX_HIS = 4504,
        CONTINUE_CHL_RESPONSE = 4505,
        COPY_OR_MOVE_MAP_TODB_RESPONSE = 4506,
        DELETE_SELECT_DEV_REQUEST = 4007,
        DELETE_SELECT_DEV_RESPONSE = 4507,
        DEL_COMB_MAP_REQUEST = 4008,
        DEL_COMB_MAP_RESPONSE = 4508,
        DEL_MAP_FROM_DB_REQUEST = 4009,
        DEL_MAP_FROM_DB_RESPONSE = 4509,
        DEL_MOVE_MAP_TODB_RESPONSE = 4510,
        DEL_OFFLINEDEV_REQUEST = 4011,
        DEL_OFFLINEDEV_RESPONSE = 4511,
        DEL_PARALDB_REQUEST = 4012,
        DEL_PARALDB_RESPONSE = 4512,
        DISK_ALARM_RESPONSE = 4513,
        FLUSH_DF_REQUEST = 4014,
        FLUSH_DF_RESPONSE = 4514,
        GET_ALARM_RESPONSE = 4515,
        GET_AUXCHL_RESPONSE = 4516,
        GET_CHLINFO_REQUEST = 4017,
        GET_CHLINFO_RESPONSE = 4517,
        GET_CHLMAP_REQUEST = 4018,
        GET_CHLMAP_RESPONSE = 4518,
        GET_CHLVIEW_RESPONSE = 4519,
        GET_COMB_MAP_REQUEST = 4020,
        GET_COMB_MAP_RESPONSE = 4520,
        GET_DEVID_REQUEST = 4021,
        GET_DEVID_RESPONSE = 4521,
        GET_DEVLIST_REQUEST = 4022,
        GET_DEVLIST_RESPONSE = 4522,
        GET_DEV_INFO_REQUEST = 4023,
        GET_DEV_INFO_RESPONSE = 4523,
        GET_FORMING_RESULT_RESPONSE = 4524,
        GET_LAST_RECDF_TIME_RESPONSE = 4525,
        GET_PARAL_REQUEST = 4026,
        GET_PARAL_RESPONSE = 4526,
        GET_POPEDOM_REQUEST = 4027,
        GET_POPEDOM_RESPONSE = 4527,
        GET_RESERVE_PAUSE_RESPONSE = 4528,
        GET_TEMP_CONFIG_RESPONSE = 4529,
        GET_VIR_DEVLIST_REQUEST = 4030,
        GET_VIR_DEVLIST_RESPONSE = 4530,
        GET_WHOLE_CONFIG_RESPONSE = 4531,
        GET_XWJSN_RESPONSE = 4532,
        GET_XWJVER_RESPONSE = 4533,
        GET_XWJVER_REQUESTEX = 4034,
        GET_XWJVER_RESPONSEEX = 4534,
        GET_ZWJIP_RESPONSE = 4535,
        GET_ZWJSN_RESPONSE = 4536,
        GET_ZWJVER_RESPONSE = 4537,
        INSTRUCTIONS_CONFIRMATION_RESPONSE = 4538,
        MOVE_MAP_TODB_RESPONSE = 4539,
        PACKET_76_SENDBARCODEEX_RESPONSE = 4540,
        PLC_STATUS82_RESPONSE = 4541,
        RESERVE_PAUSE_REQUEST = 4042,
        RESERVE_PAUSE_RESPONSE = 4542,
        RESET_CHL_TEST_RESPONSE = 4543,
        RESTART_ZWJ_REQUEST = 4044,
        RESTART_ZWJ_RESPONSE = 4544,
        RT_DATA70_RESPONSE = 4545,
        RT_DATA70EX_RESPONSE = 4546,
        RT_DATA76_RESPONSE = 4547,
        RT_DATA76EX_RESPONSE = 4548,
        RT_DATA79_RESPONSE = 4549,
        RT_DATA80_RESPONSE = 4550,
        RT_DATA82_RESPONSE = 4551,
        SAVE_DEV_VERSION_RESPONSE = 4552,
        SELECT_DEV_REQUEST = 4053,
        SELECT_DEV_RESPONSE = 4553,
        SELECT_VIRDEV_RESPONSE = 4554,
        SENDUPDATEXWJ_REQUEST = 4055,
        SENDUPDATEXWJ_RESPONSE = 4555,
        SENDUPDATEZWJ_REQUEST = 4056,
        SENDUPDATEZWJ_RESPONSE = 4556,
        SEND_AUX_RESPONSE = 4557,
        SEND_BARCODE_RESPONSE = 4558,
        SEND_BED_CTRL_RESPONSE = 4559,
        SEND_BED_OPEN_CLOSE_REQUEST = 4060,
        SEND_BED_OPEN_CLOSE_RESPONSE = 4560,
        SEND_CALI_MSG_RESPONSE = 4561,
        SEND_CALI_PLUS_RESPONSE = 4562,
        SEND_DBC_RESPONSE = 4563,
        SEND_GLOBALPRT_RESPONSE = 4564,
        SEND_HEARTBEAT_REQUEST = 4065,
        SEND_HEARTBEAT_RESPONSE = 4565,
        SEND_JUMP_RESPONSE = 4566,
        SEND_JUMP83_RESPONSE = 4567,
        SEND_LIGHT76_REQUEST = 4068,
        SEND_LIGHT76_RESPONSE = 4568,
        SEND_LIGHT82_REQUEST = 4069,
        SEND_LIGHT82_RESPONSE = 4569,
        SEND_MAP_REQUEST = 4070,
        SEND_MAP_RESPONSE = 4570,
        SEND_OTHERDEV_CTRL_RESPONSE = 4571,
        SEND_RESETSTEP_RESPONSE = 4572,
        SEND_RESETSTEP83_RESPONSE = 4573,
        SEND_SIMFILE_RESPONSE = 4574,
        SEND_START83_RESPONSE = 4575,
        SEND_STEP_RESPONSE = 4576,
        SEND_STEP78_RESPONSE = 4577,
        SEND_STEP79_RESPONSE = 4578,
        SEND_STEP80_REQUEST = 4079,
        SEND_STEP80_RESPONSE = 4579,
        SEND_STEP81_RESPONSE = 4580,
        SEND_STEP82_RESPONSE = 4581,
        SEND_STEP_GLOBAL_RESPONSE = 4582,
        SEND_TEMP_CONFIG_RESPONSE = 4583,
        SEND_ZWJFILE_RESPONSE = 4584,
        SET_ALARM_REQUEST = 4085,
        SET_ALARM_RESPONSE = 4585,
        SET_COMB_MAP_REQUEST = 4086,
        SET_COMB_MAP_RESPONSE = 4586,
        SET_DEVID_REQUEST = 4087,
        SET_DEVID_RESPONSE = 4587,
        SET_DEV_INFO_REQUEST = 4088,
        SET_DEV_INFO_RESPONSE = 4588,
        SET_KEY_DBC_RESPONSE = 4589,
        SET_KEY_TFTP_RESPONSE = 4590,
        SET_MAP_TO_DB_REQUEST = 4091,
        SET_MAP_TO_DB_RESPONSE = 4591,
        SET_PARAL_RESPONSE = 4592,
        SET_PARALDB_REQUEST = 4093,
        SET_PARALDB_RESPONSE = 4593,
        SET_POPEDOM_REQUEST = 4094,
        SET_POPEDOM_RESPONSE = 4594,
        SET_REMARK_RESPONSE = 4595,
        SPECIAL_CONTINUE_CHL_REQUEST = 4096,
        SPECIAL_CONTINUE_CHL_RESPONSE = 4596,
        START_CHL_RESPONSE = 4597,
        STOP_CHL_REQUEST = 4098,
        STOP_CHL_RESPONSE = 4598,
        UPDATEXWJ_PROGRESS_RESPONSE = 4599,
        UPDATE_DEV_SST_RESPONSE = 4600,
        UPDATE_MAP_TO_DB_REQUEST = 4101,
        UPDATE_MAP_TO_DB_RESPONSE = 4601,
        UPDATE_RTC_REQUEST = 4102,
        UPDATE_RTC_RESPONSE = 4602,
        // CmdA: the requests of the queued commands (CmdLogin .. CmdGetVersionInfo, CmdId), each 4000 + n
        // beside its answer 4500 + n; the extended serial number's answer is the raw 0x80C2, so its
        // request is 0x00C2.
        CONTINUE_CHL_REQUEST = 4005, // CmdA
        GET_ALARM_REQUEST = 4015, // CmdA
        GET_CHLVIEW_REQUEST = 4019, // CmdA
        GET_FORMING_RESULT_REQUEST = 4024, // CmdA
        GET_LAST_RECDF_TIME_REQUEST = 4025, // CmdA
        GET_RESERVE_PAUSE_REQUEST = 4028, // CmdA
        GET_TEMP_CONFIG_REQUEST = 4029, // CmdA
        GET_XWJSN_REQUEST = 4032, // CmdA
        GET_XWJVER_REQUEST = 4033, // CmdA
        GET_ZWJIP_REQUEST = 4035, // CmdA
        GET_ZWJSN_REQUEST = 4036, // CmdA
        GET_ZWJVER_REQUEST = 4037, // CmdA
        RESET_CHL_TEST_REQUEST = 4043, // CmdA
        SAVE_DEV_VERSION_REQUEST = 4052, // CmdA
        SEND_JUMP_REQUEST = 4066, // CmdA
        SEND_OTHERDEV_CTRL_REQUEST = 4071, // CmdA
        SEND_TEMP_CONFIG_REQUEST = 4083, // CmdA
        SET_KEY_TFTP_REQUEST = 4090, // CmdA
        GET_ZWJ_SN_EX_REQUEST = 0x00C2, // CmdA
        // CmdStart: the requests the start, step-change, move and history-continue commands send.
        SEND_STEP_REQUEST = 4076,
        SEND_STEP78_REQUEST = 4077,
        SEND_STEP79_REQUEST = 4078,
        SEND_STEP81_REQUEST = 4080,
        SEND_STEP82_REQUEST = 4081,
        START_CHL_REQUEST = 4097,
        SEND_START83_REQUEST = 4075,
        INSTRUCTIONS_CONFIRMATION_REQUEST = 4038,
        SEND_BARCODE_REQUEST = 4058,
        SEND_RESETSTEP_REQUEST = 4072,
        SEND_RESETSTEP83_REQUEST = 4073,
        COPY_OR_MOVE_MAP_TODB_REQUEST = 4006,
        MOVE_MAP_TODB_REQUEST = 4039,
        CHL_CTRL_REQUEST_EX_HIS = 4004,
        // Lead: the calibration requests beside their answers 4561 and 4562.
        SEND_CALI_MSG_REQUEST = 4061,
        SEND_CALI_PLUS_REQUEST = 4062,
        // Lead: the GUID file download (MISC): a simulation file's header and rows, a condition file.
        GET_SIM_FILE_REQUEST = 4110,
        GET_ZWJ_FILE_REQUEST = 4111,
        GUID_FILE_RESPONSE = 4611,
        // CmdMove: the set-DBC request of the start, step-change, move and history-continue commands.
        SET_KEY_DBC_REQUEST = 4089, // CmdMove
    }

    /// <summary>
    /// The commands of the BTSCS requests whose body is a protobuf message (PacketProto).
    /// </summary>
    public static class ProtoHeadDef
    {
        public enum type : ushort
        {
            eProtocFlushDf = CMD_ID_BTSCS.FLUSH_DF_REQUEST,
            eProtocGetDevInfo = CMD_ID_BTSCS.GET_DEV_INFO_REQUEST,
            eProtocSetDevInfo = CMD_ID_BTSCS.SET_DEV_INFO_REQUEST,
            eProtocLighten81 = CMD_ID_BTSCS.SEND_LIGHT82_REQUEST,
            eProtocReserveStop82 = CMD_ID_BTSCS.RESERVE_PAUSE_REQUEST,
        }
    }
}
