namespace BTS9
{
    /// <summary>
    /// The 9-series commands (4 bytes in a packet's head). An answer is its request's number plus
    /// respTag. The numbers are this project's own.
    /// </summary>
    public static class PacketBase
    {
        public enum Cmds : uint
        {
            sendConnect = 0x0001,
            sendLogin = 0x0002,
            heartBeat = 0x0003,
            GetDevList = 0x0004,
            SelectZwj = 0x0005,
            /// <summary>
            /// Real-time data; the server sends GetRTResp unasked.
            /// </summary>
            GetRT = 0x0006,
            GetExportList = 0x0007,
            SendStep = 0x0010,
            Start = 0x0011,
            Stop = 0x0012,
            Continue = 0x0013,
            Jump = 0x0014,
            ClearAlarm = 0x0015,
            /// <summary>
            /// Disables the channels.
            /// </summary>
            SetChlStaus = 0x0016,
            ResetChlStatus = 0x0017,
            ChlReBarcode = 0x0018,
            SetAuxChlMap = 0x0019,
            SetChlTestInfoSrc = 0x001A,
            SetChlImage = 0x001B,
            CheckChlUploadDF = 0x001C,
            ChlBindTempBox = 0x0040,
            ChlUnBindTempBox = 0x0041,
            SetTempBoxCtrlProtocal = 0x0042,
            TempBoxCtrlCmd = 0x0043,
            TempBoxCtrlOperationCmd = 0x0044,
            SetTempBoxProperty = 0x0045,
            sendTempBoxCtrlList = 0x0046,
            sendTempBoxCtrlRunData = 0x0047,
            respTag = 0x8000,
            sendConnectResp = respTag + sendConnect,
            sendLoginResp = respTag + sendLogin,
            heartBeatResp = respTag + heartBeat,
            GetDevListResp = respTag + GetDevList,
            SelectZwjResp = respTag + SelectZwj,
            GetRTResp = respTag + GetRT,
            GetExportListResp = respTag + GetExportList,
            SendStepResp = respTag + SendStep,
            StartResp = respTag + Start,
            StopResp = respTag + Stop,
            ContinueResp = respTag + Continue,
            JumpResp = respTag + Jump,
            ClearAlarmResp = respTag + ClearAlarm,
            SetChlStausResp = respTag + SetChlStaus,
            ChlReBarcodeResp = respTag + ChlReBarcode,
            SetAuxChlMapResp = respTag + SetAuxChlMap,
            SetChlTestInfoSrcResp = respTag + SetChlTestInfoSrc,
            SetChlImageResp = respTag + SetChlImage,
            CheckChlUploadDFResp = respTag + CheckChlUploadDF,
            BindChlTempBoxResp = respTag + ChlBindTempBox,
            UnBindChlTempBoxResp = respTag + ChlUnBindTempBox,
            SetTempBoxProtocalResp = respTag + SetTempBoxCtrlProtocal,
            TempBoxCtrlCmdResp = respTag + TempBoxCtrlCmd,
            TempBoxCtrlOperationCmdResp = respTag + TempBoxCtrlOperationCmd,
            SetTempBoxPropertyResp = respTag + SetTempBoxProperty,
            /// <summary>
            /// The answer to setting a controller's name (SetTempBoxProperty).
            /// </summary>
            SetTempBoxCtrlNameResp = SetTempBoxPropertyResp,
            /// <summary>
            /// The server's list of temperature chamber controllers.
            /// </summary>
            GetTempBoxCtrlListResp = respTag + sendTempBoxCtrlList,
            SendTempBoxCtrlListResp = GetTempBoxCtrlListResp,
            /// <summary>
            /// The controllers' run data, which the server sends unasked.
            /// </summary>
            SendTempBoxCtrlRunDataResp = respTag + sendTempBoxCtrlRunData,
        }
    }
}
