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
            SendStep = 0x0010,
            Start = 0x0011,
            ChlBindTempBox = 0x0040,
            ChlUnBindTempBox = 0x0041,
            SetTempBoxCtrlProtocal = 0x0042,
            TempBoxCtrlCmd = 0x0043,
            TempBoxCtrlOperationCmd = 0x0044,
            SetTempBoxProperty = 0x0045,
            respTag = 0x8000,
            TempBoxCtrlCmdResp = respTag + TempBoxCtrlCmd,
            TempBoxCtrlOperationCmdResp = respTag + TempBoxCtrlOperationCmd,
            SetTempBoxPropertyResp = respTag + SetTempBoxProperty,
            /// <summary>
            /// The server's list of temperature chamber controllers.
            /// </summary>
            GetTempBoxCtrlListResp = respTag + 0x0046,
            /// <summary>
            /// The controllers' run data, which the server sends unasked.
            /// </summary>
            SendTempBoxCtrlRunDataResp = respTag + 0x0047,
        }
    }
}
