using static Common.Cail.CailEnum;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// What kind of tool a box is, for the shunt values it reports.
    /// </summary>
    public static class BoxCalc
    {
        /// <summary>
        /// A check tool (the calibration box) reports one shunt for each current range.
        /// </summary>
        public static bool IsCheckTool(CailBox box)
        {
            return box.boxType == BoxType.CaliBrationBox;
        }

        /// <summary>
        /// A multi-channel tool reports one shunt for each channel and range.
        /// </summary>
        public static bool IsMultRangeTool(CailBox box)
        {
            return box.MutiChlTool;
        }
    }
}
