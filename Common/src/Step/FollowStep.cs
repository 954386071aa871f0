namespace Common
{
    /// <summary>
    /// A follow step: the output follows a BMS signal. One item for each followed quantity (current,
    /// power, voltage); FolType and SigType say what is followed and how.
    /// </summary>
    public class FollowStep
    {
        /// <summary>
        /// The followed quantity.
        /// </summary>
        public enum FollowType
        {
            Curr = 0,
            CURRENT = Curr,
            Power = 1,
            POWER = Power,
            Volt = 2,
            VOLTAGE = Volt,
        }

        /// <summary>
        /// The kind of the followed signal.
        /// </summary>
        public enum SignalType
        {
        }

        public FollowType FolType { get; set; }

        public SignalType SigType { get; set; }

        public FollowStepItem CurrFollow { get; set; }

        public FollowStepItem PowerFollow { get; set; }

        public FollowStepItem VoltFollow { get; set; }

        public bool HasCurrFollow
        {
            get { return CurrFollow != null; }
        }

        public bool HasPowerFollow
        {
            get { return PowerFollow != null; }
        }

        public bool HasVoltFollow
        {
            get { return VoltFollow != null; }
        }

        /// <summary>
        /// One followed signal: the signal (global DBC id, name, unit, message unit index), the
        /// output bounds, the cutoff and its deviation, and the initial value (base units).
        /// </summary>
        public class FollowStepItem
        {
            public uint SigGlobal { get; set; }

            public string OutputMax { get; set; } = string.Empty;

            public string OutputMin { get; set; } = string.Empty;

            public string Cutoff { get; set; } = string.Empty;

            public string CutoffDeviation { get; set; } = string.Empty;

            public string InitialValue { get; set; } = string.Empty;

            public int UnitIndex { get; set; }

            public string SigName { get; set; } = string.Empty;

            public string SigUnit { get; set; } = string.Empty;
        }
    }
}
