namespace Common
{
    /// <summary>
    /// A limit from a BMS signal: the limited quantity, the signal (global DBC id, name, unit, message
    /// unit index) and how it is compared.
    /// </summary>
    public class SignalLimit
    {
        public FollowStep.FollowType LimitType { get; set; }

        public uint SigGlobal { get; set; }

        public int UnitIndex { get; set; }

        public byte AbsCmp { get; set; }

        public CompareBase.compareType CmpType { get; set; }

        public string SigName { get; set; } = string.Empty;

        public string SigUnit { get; set; } = string.Empty;
    }
}
