namespace Common
{
    /// <summary>
    /// A charge or discharge limit from a signal: the limited quantity, the mode and the signal.
    /// </summary>
    public class ChgDchgSigLimit
    {
        /// <summary>
        /// How the signal limits.
        /// </summary>
        public enum LimitModes
        {
        }

        public FollowStep.FollowType LimitType { get; set; }

        public LimitModes LimitMode { get; set; }

        public uint SigGlobal { get; set; }

        public int UnitIndex { get; set; }

        public byte AbsCmp { get; set; }

        public string SigName { get; set; } = string.Empty;

        public string SigUnit { get; set; } = string.Empty;
    }
}
