using System;

namespace Common.Nda.Curve
{
    /// <summary>
    /// How the steps of a test pair into cycles. Normal: the cycle ids the records carry. CC_DC: a
    /// cycle is a charge and the discharge after it; it ends where a charge step follows a
    /// discharge step. DC_CC: a cycle is a discharge and the charge after it.
    /// </summary>
    public enum CycleMode
    {
        Normal,
        CC_DC,
        DC_CC,
    }

    /// <summary>
    /// The cycle mode of a statistics run.
    /// </summary>
    public class CycleModeItem
    {
        /// <summary>
        /// Any enum numbered as Curve.CycleMode, such as DravoTor's ExportEnum.CycleMode (DravoTor
        /// sits above Common, so Common cannot name it).
        /// </summary>
        public Enum CycleMode { get; set; } = Curve.CycleMode.Normal;

        public Curve.CycleMode Mode
        {
            get { return (Curve.CycleMode)Convert.ToInt32(CycleMode); }
        }
    }
}
