namespace Common.Cail
{
    /// <summary>
    /// The kinds and codes of the calibration sub-protocol, one nested type each (files that use
    /// many of them import them with using static).
    /// </summary>
    public static class CailEnum
    {
        /// <summary>
        /// The kind of a calibration box. Names the callers give one kind share its value: the
        /// mainframe (logic box) takes the sample rate and logic channel settings, the multimeter
        /// box the meter ranges, the camera tool (current K/B box) the tool channel numbers.
        /// </summary>
        public enum BoxType
        {
            CaliBrationBox = 0,
            BT_MAINFRAME = 1,
            LogicBox = BT_MAINFRAME,
            BT_MULTIMETER = 2,
            Multimeter = BT_MULTIMETER,
            BT_VIDUICGUN = 3,
            CurrKB = BT_VIDUICGUN,
            DigKB = 4,
            AuxillaryDevice = 5,
            Tail = 6,
            BoxM = 7,
        }

        /// <summary>
        /// The last number of a calibration packet's log line: 0 sent, then these for a reply.
        /// </summary>
        public enum CaliPacketLogType
        {
            ePacketRecvRtn = 1,
            ePacketSendRtnErr = 2,
        }

        /// <summary>
        /// The middle machine (ZWJ) packet types, at the head of CaliZWJPacket. A reply's type is
        /// its request's type + 0x80. The three names for carrying a box (XWJ) message are one
        /// type.
        /// </summary>
        public enum CaliPacketZWJType
        {
            CaliZWJMsgTransmit = 0x01,
            CaliZWJ_XWJPktTrans = CaliZWJMsgTransmit,
            ZWJ_CONFIG_CMD_TYPE = CaliZWJMsgTransmit,
            CaliZWJ_CheckWork = 0x02,
            CaliZWJ_CheckDISOccpuy = 0x03,
            CaliZWJ_DISOccpuy = 0x04,
            CaliZWJRespMsgTransmit = 0x81,
            CaliZWJRespQueryDevIsWorking = 0x82,
            CaliZWJRespQueryDevOccupied = 0x83,
            CaliZWJRespOccupyDevChl = 0x84,
            CAIL_PCKT_TYPE_MAX_Resp = 0x85,
        }

        /// <summary>
        /// The box (XWJ) message types, byte 2 of CaliXWJPacket. A reply's type is its request's
        /// type + 0x80; a box that does not know a request answers CaliXWJCaliUnSupResp.
        /// </summary>
        public enum CaliXWJPacketType
        {
            CaliXWJ_Connection = 0x01,
            CaliXWJ_SetCaliNo = 0x02,
            CaliXWJ_GetBaseInfo = 0x03,
            CaliXWJ_GetVoltRangeAndValueInfo = 0x04,
            CaliXWJ_SetVoltMaxMinLimit = 0x05,
            CaliXWJ_GetChgCurrBaseInfo = 0x06,
            CaliXWJ_GetDisChgCurrBaseInfo = 0x07,
            CaliXWJ_SetChgCurrMaxMinLimit = 0x08,
            CaliXWJ_SetDisChgCurrMaxMinLimit = 0x09,
            XWJPRTCL_PACK_CALI_GET_SEG_INFO = 0x0A,
            XWJPRTCL_PACK_CALI_SET_SEG_INFO = 0x0B,
            XWJPRTCL_PACK_CALI_CALI_DATA = 0x0C,
            XWJPRTCL_PACK_CALI_NEW_CALI_DATA = 0x0D,
            XWJPRTCL_PACK_CALI_SET_BASE_INFO = 0x0E,
            XWJPRTCL_PACK_CALI_GET_BASE_INFO = 0x0F,
            XWJPRTCL_PACK_SET_STEP_CV = 0x10,
            XWJPRTCL_PACK_SET_STEP_CC = 0x11,
            XWJPRTCL_PACK_SET_STEP_DC = 0x12,
            XWJPRTCL_PACK_SET_STEP_DV = 0x13,
            XWJPRTCL_PACK_GET_SAMPLE_INFO = 0x14,
            XWJPRTCL_PACK_GET_VOLTCURR = 0x15,
            XWJPRTCL_PACK_SET_CHANNEL_SHUT = 0x16,
            XWJPRTCL_PACK_GET_AUC_CHANNEL_VALUE = 0x17,
            XWJPRTCL_PACK_GET_TEMPERATURE_VALUE = 0x18,
            XWJPRTCL_PACK_SET_TRESISTOR_TABLE = 0x19,
            XWJPRTCL_PACK_CHECK_OPERA_RESULT = 0x1A,
            XWJPRTCL_PACK_BEGIN_CALI = 0x1B,
            XWJPRTCL_PACK_END_CALI = 0x1C,
            XWJPRTCL_PACK_INIT_EEPROM = 0x1D,
            XWJPRTCL_PACK_SET_DEV_VALIDRANGENUM = 0x1E,
            XWJPRTCL_PACK_SET_DEV_TEMPTYPE = 0x1F,
            XWJPRTCL_PACK_SET_DEV_CONFIG = 0x20,
            XWJPRTCL_PACK_SET_EFFECTIVE_FUNC = 0x21,
            XWJPRTCL_PACK_GET_FIX_INFO = 0x22,
            XWJPRTCL_PACK_COM_LAYER_ONOFF = 0x23,
            XWJPRTCL_PACK_PECULIAR_CTRL = 0x24,
            XWJPRTCL_PACK_SET_TOOL_MODE = 0x25,
            XWJPRTCL_PACK_SET_TOOL_OUTPUT_VOLTAGE = 0x26,
            XWJPRTCL_PACK_GET_METER_CHL = 0x27,
            CaliXWJGetResisValue = 0x28,
            CaliXWJSetResisValue = 0x29,
            XWJPRTCL_PACK_PECULIAR_LOWORHIGHPRESURETEMPDATA = 0x2A,
            XWJPRTCL_PACK_START_ZERO_POINT = 0x2B,
            CaliXWJGetToolRTInfo = 0x2C,
            CaliXWJCheckDevStatus = 0x2D,
            CaliXWJSetResetValue = 0x2E,

            CaliXWJConnectModeResp = 0x81,
            CaliXWJSetCartonNoResp = 0x82,
            CaliXWJGetBaseInfoResp = 0x83,
            CaliXWJGetVoltBaseInfoResp = 0x84,
            CaliXWJSetVoltLimitResp = 0x85,
            CaliXWJGetChgCurrBaseInfoResp = 0x86,
            CaliXWJGetDisChgCurrBaseInfoResp = 0x87,
            CaliXWJSetChgCurrMinMaxResp = 0x88,
            CaliXWJSetDisChgCurrMinMaxResp = 0x89,
            CaliXWJGetCaliSegmentResp = 0x8A,
            CaliXWJSetCaliSegmentResp = 0x8B,
            CaliXWJCaliDataResp = 0x8C,
            CaliXWJSetCaliDataResp = 0x8D,
            CaliXWJSetCaliBaseInfoResp = 0x8E,
            CaliXWJGetCaliBaseInfoResp = 0x8F,
            CaliXWJSetStepInfoResp = 0x90,
            CaliXWJSetStepChgInfoResp = 0x91,
            CaliXWJSetStepDisChgInfo = 0x92,
            CaliXWJSetStepGetCaliValue = 0x93,
            CaliXWJGetSampleInfo = 0x94,
            CaliXWJGetVoltCurrResp = 0x95,
            CaliXWJSetChannelShutResp = 0x96,
            CaliXWJGetAucChannelValueResp = 0x97,
            CaliXWJGetTemperatureValue = 0x98,
            CaliXWJSetTresistorTableResp = 0x99,
            CaliXWJCheckOperaResultResp = 0x9A,
            CaliXWJStartStepResp = 0x9B,
            CaliXWJEndStepResp = 0x9C,
            CaliXWJInitEEPROM = 0x9D,
            CaliXWJSetValidRangeNumResp = 0x9E,
            CaliXWJSetTempType = 0x9F,
            CaliXWJSetDevConfigResp = 0xA0,
            CaliXWJSetDevPsnResp = 0xA1,
            CaliXWJSetGetFixInfoResp = 0xA2,
            CaliXWJCtrlPowerResp = 0xA3,
            CaliXWJSetPeculiarFunctionResp = 0xA4,
            CaliXWJSetToolModeResp = 0xA5,
            CaliXWJSetToolOutPutVoltageResp = 0xA6,
            CaliXWJGetMeterValueResp = 0xA7,
            CaliXWJGetResisValueResp = 0xA8,
            CaliXWJSetResisValueResp = 0xA9,
            CaliXWJSetGetPresureOrTempResp = 0xAA,
            CaliXWJGetStartZeroPointResp = 0xAB,
            CaliXWJGetToolRTInfoResp = 0xAC,
            CaliXWJCheckDevStatusResp = 0xAD,
            CaliXWJSetResetValueResp = 0xAE,
            CaliXWJCaliUnSupResp = 0xFE,
            CAIL_PCKT_XWJ_TYPE_MAX_Resp = 0xFF,
        }

        /// <summary>
        /// A box reply's result: Success, or Warn (done, with a warning).
        /// </summary>
        public enum CaliResult
        {
            Success = 0,
            Warn = 3,
        }

        /// <summary>
        /// What a calibration step calibrates or reads (the CaliType of the segment and K/B
        /// packets).
        /// </summary>
        public enum StepADType
        {
            CVCHL = 0,
            DVCHL = 1,
            ALLVChl = 2,
            AllIChl = 3,
            DigVCHL = 4,
            DigVLowChl = 5,
            DigI5Chl = 6,
            DigI30Chl = 7,
            CurrStep1 = 8,
            CurrStep2 = 9,
            CurrStep3 = 10,
            CurrStep4 = 11,
            StepChgVoltCali = 12,
            StepDisChgVoltCali = 13,
            StepChgCurrCali = 14,
            StepDisChgCurrCali = 15,
            StepMeterVolt = 16,
            StepMeterCurr = 17,
            StepRepr_StdVolt = 18,
            StepReprMeterV = 19,
            StepReprMeterC = 20,
            StepReprParaV = 21,
            StepReprParaC = 22,
            StepReprParaC1 = 23,
        }

        /// <summary>
        /// Which group of a box's fixed information CaliXWJGetFixInfo asks for.
        /// </summary>
        public enum eGetFixInfo
        {
            getGuid = 1,
            getPSN = 2,
            getCPN = 3,
            getBindMeter = 4,
            getBorrowTime = 5,
        }

        /// <summary>
        /// The tool information CaliXWJSetEffectiveFunc writes (its setType): the bound multimeter
        /// or the borrower.
        /// </summary>
        public enum eSetToolInfo
        {
            BindMeter = 4,
            BorrowTime = 5,
        }

        /// <summary>
        /// The codes below travel as the box sends them; no caller names a value.
        /// </summary>
        public enum eSampRType
        {
        }

        public enum AuxTempType
        {
        }

        public enum GetOrSetPresureOrTemp
        {
        }

        public enum eADtype
        {
        }

        public enum eDAtype
        {
        }

        public enum eToolRangeType
        {
        }

        public enum eSampleType
        {
        }

        public enum eIsAupportVolDischarge
        {
        }
    }
}
