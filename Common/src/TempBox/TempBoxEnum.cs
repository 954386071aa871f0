namespace Common
{
    /// <summary>
    /// Numbers of the temperature chambers of a 9-series server, as the controller sends and takes them.
    /// </summary>
    public static class TempBoxEnum
    {
        /// <summary>
        /// An area's run state (PackTempAreaState.RunState).
        /// </summary>
        public enum TempBoxAreaRunStatus : byte
        {
        }

        /// <summary>
        /// An operation on an area (PacketTempBoxCtrlOperationCmd.OperationID).
        /// </summary>
        public enum TempBoxMsgMode : uint
        {
        }
    }
}
