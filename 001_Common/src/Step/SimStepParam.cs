namespace Common
{
    /// <summary>
    /// A simulation step: the simulation file (GUID), its mode and multiplier.
    /// </summary>
    public class SimStepParam
    {
        /// <summary>
        /// The simulation mode.
        /// </summary>
        public enum type
        {
        }

        public System.Guid GUID { get; set; }

        public type SimMode { get; set; }

        public float SimMult { get; set; }
    }
}
