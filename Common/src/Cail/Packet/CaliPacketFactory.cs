/*
 * Maps packet-type enums to the packet objects that encode or decode them: CreatePackageInfo for
 * the middle machine (ZWJ) packets and CreateXWJPrtclMsg for box (XWJ) requests. CreateXWJPrtclMsg
 * asks the private CreateXWJ for the class that matches the type, then fills the four head fields
 * every box message carries. The caller gets a packet ready to have its body fields set and be
 * encoded. A type without its own class gives a plain CaliXWJPacket for box messages but null for
 * middle machine packets, so only the latter result needs a null check.
 */
using static Common.Cail.CailEnum;

namespace Common
{
    /// <summary>
    /// Makes the packet class of a calibration packet type.
    /// </summary>
    public static class CaliPacketFactory
    {
        /// <summary>
        /// The middle machine packet of type (a request, or the reply class for a reply type); null
        /// for a type that is none of them.
        /// </summary>
        public static CaliZWJPacket CreatePackageInfo(CaliPacketZWJType type)
        {
            // The three request types share one class that takes the type in its constructor; each
            // reply type has its own class built without arguments, and no type is passed to it
            // here.
            switch (type)
            {
                case CaliPacketZWJType.CaliZWJMsgTransmit:
                case CaliPacketZWJType.CaliZWJ_CheckWork:
                case CaliPacketZWJType.CaliZWJ_CheckDISOccpuy:
                    return new CaliZWJPacket(type);
                case CaliPacketZWJType.CaliZWJ_DISOccpuy:
                    return new CaliPacketZWJOccupy();
                case CaliPacketZWJType.CaliZWJRespMsgTransmit:
                    return new CaliPacketZWJMsgTransmitResp();
                case CaliPacketZWJType.CaliZWJRespQueryDevIsWorking:
                    return new CaliPacketZWJCheckWorkResp();
                case CaliPacketZWJType.CaliZWJRespQueryDevOccupied:
                    return new CaliPacketZWJCheckOccupyResp();
                case CaliPacketZWJType.CaliZWJRespOccupyDevChl:
                    return new CaliPacketZWJOccupyResp();
                // Any other value, including request types not listed, returns null, and using
                // that result without a check throws NullReferenceException.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The box request of type to box nBoardAddr, channel nChlAddr (both from 0): its class
        /// where the request has a body, otherwise a plain CaliXWJPacket.
        /// </summary>
        public static CaliXWJPacket CreateXWJPrtclMsg(CaliXWJPacketType type, int nBoardAddr, int nChlAddr = 0)
        {
            // The head is filled after creation, so no class returned by CreateXWJ has to set
            // these fields itself.
            CaliXWJPacket pack = CreateXWJ(type);
            // XwjCmdID is the enum value cast to byte. This byte, not the class, tells the box
            // which command it is, so the empty subclasses that share a body still go out as
            // different commands.
            pack.XwjCmdID = (byte)type;
            // An int-to-byte cast keeps only the low 8 bits in the default unchecked context, so
            // only 0 to 255 arrive unchanged; nBoardAddr 256 would go out as 0.
            pack.BoardAddr = (byte)nBoardAddr;
            // ChannelAddr is 0 when the caller leaves out nChlAddr.
            pack.ChannelAddr = (byte)nChlAddr;
            return pack;
        }

        /// <summary>
        /// The types listed here are the only ones whose messages get a body class; every other
        /// type falls to the default case.
        /// </summary>
        private static CaliXWJPacket CreateXWJ(CaliXWJPacketType type)
        {
            switch (type)
            {
                // Each case builds a new instance, so two calls never return the same packet
                // object.
                case CaliXWJPacketType.CaliXWJ_SetCaliNo:
                    return new CaliSetCartonNo();
                // The charge and discharge current base-info classes are subclasses of the voltage
                // class and share its one-byte range body.
                case CaliXWJPacketType.CaliXWJ_GetVoltRangeAndValueInfo:
                    return new CaliXWJGetVoltBaseInfo();
                case CaliXWJPacketType.CaliXWJ_GetChgCurrBaseInfo:
                    return new CaliXWJGetChgCurrBaseInfo();
                case CaliXWJPacketType.CaliXWJ_GetDisChgCurrBaseInfo:
                    return new CaliXWJGetDisChgCurrBaseInfo();
                case CaliXWJPacketType.CaliXWJ_SetVoltMaxMinLimit:
                    return new CaliXWJSetVoltMaxMinLimit();
                case CaliXWJPacketType.CaliXWJ_SetChgCurrMaxMinLimit:
                    return new CaliXWJSetChgCurrMaxMinLimit();
                case CaliXWJPacketType.CaliXWJ_SetDisChgCurrMaxMinLimit:
                    return new CaliXWJSetDisChgCurrMaxMinLimit();
                case CaliXWJPacketType.XWJPRTCL_PACK_CALI_GET_SEG_INFO:
                    return new CaliXWJGetCaliSegment();
                case CaliXWJPacketType.XWJPRTCL_PACK_CALI_SET_SEG_INFO:
                    return new CaliXWJSetCaliSegment();
                case CaliXWJPacketType.XWJPRTCL_PACK_CALI_CALI_DATA:
                    return new CaliXWJGetCaliData();
                case CaliXWJPacketType.XWJPRTCL_PACK_CALI_NEW_CALI_DATA:
                    return new CaliXWJSetCaliData();
                case CaliXWJPacketType.XWJPRTCL_PACK_CALI_SET_BASE_INFO:
                    return new CaliXWJSetCaliBaseInfo();
                // The four step types each have their own class, but all four use the body layout
                // of CaliXWJSetStepCV.
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_STEP_CV:
                    return new CaliXWJSetStepCV();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_STEP_DV:
                    return new CaliXWJSetStepDV();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_STEP_CC:
                    return new CaliXWJSetStepCC();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_STEP_DC:
                    return new CaliXWJSetStepDC();
                case CaliXWJPacketType.XWJPRTCL_PACK_GET_SAMPLE_INFO:
                    return new CaliXWJGetSampleInfo();
                // CaliXWJGetVoltCurr reuses the one-byte body of CaliXWJGetSampleInfo through its
                // subclass.
                case CaliXWJPacketType.XWJPRTCL_PACK_GET_VOLTCURR:
                    return new CaliXWJGetVoltCurr();
                case CaliXWJPacketType.XWJPRTCL_PACK_START_ZERO_POINT:
                    return new CaliXWJStartZeroPoint();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_TRESISTOR_TABLE:
                    return new CaliXWJSetTresistorTable();
                case CaliXWJPacketType.XWJPRTCL_PACK_CHECK_OPERA_RESULT:
                    return new CaliXWJCheckOperaResult();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_DEV_TEMPTYPE:
                    return new CaliXWJSetTempType();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_DEV_VALIDRANGENUM:
                    return new CaliXWJSetValidRangeNum();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_DEV_CONFIG:
                    return new CaliXWJSetDevConfig();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_EFFECTIVE_FUNC:
                    return new CaliXWJSetEffectiveFunc();
                case CaliXWJPacketType.XWJPRTCL_PACK_GET_FIX_INFO:
                    return new CaliXWJGetFixInfo();
                case CaliXWJPacketType.XWJPRTCL_PACK_COM_LAYER_ONOFF:
                    return new CaliXWJCtrlPower();
                case CaliXWJPacketType.XWJPRTCL_PACK_PECULIAR_LOWORHIGHPRESURETEMPDATA:
                    return new CaliXWJPresureOrTempSet();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_TOOL_MODE:
                    return new CaliXWJSetToolMode();
                case CaliXWJPacketType.XWJPRTCL_PACK_SET_TOOL_OUTPUT_VOLTAGE:
                    return new CaliXWJSetToolOutPutVoltage();
                case CaliXWJPacketType.CaliXWJGetResisValue:
                    return new CaliXWJGetResisValue();
                case CaliXWJPacketType.CaliXWJSetResisValue:
                    return new CaliXWJSetResisValue();
                // These three classes add no body fields, so they encode exactly like the default
                // base packet and differ from it only in their class.
                case CaliXWJPacketType.CaliXWJGetToolRTInfo:
                    return new CaliXWJGetToolRTInfo();
                case CaliXWJPacketType.CaliXWJSetResetValue:
                    return new CaliXWJSetResetValue();
                case CaliXWJPacketType.CaliXWJCheckDevStatus:
                    return new CaliXWJCheckDevStatus();
                // An unlisted type gets the base class, whose Encode writes a zero-length body: a
                // 5-byte head, then 123 zero bytes, to reach 128.
                default:
                    return new CaliXWJPacket();
            }
        }
    }
}
