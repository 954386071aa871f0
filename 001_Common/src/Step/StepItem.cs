namespace Common
{
    /// <summary>
    /// One step of a step program: its type, set values and cutoffs (Limit), protections and
    /// recording (Prt) and the step-type protections (Telletia).
    /// </summary>
    public class StepItem
    {
        public int StepID { get; set; }

        public StepType.type StepTypee { get; set; }

        /// <summary>
        /// 标称容量 (nominal capacity), as text
        /// </summary>
        public string NominalCapacity { get; set; } = string.Empty;

        public StepLimitItem Limit { get; set; } = new StepLimitItem();

        public StepPrtItem Prt { get; set; } = new StepPrtItem();

        public StepOtherItem Other { get; set; } = new StepOtherItem();

        public TelletiaPrt Telletia { get; set; } = new TelletiaPrt();

        /// <summary>
        /// The inner program of a cycle-start step; null for other steps.
        /// </summary>
        public Step SubStep { get; set; }

        /// <summary>
        /// Telletia under its other name: the protections read and written as Atl are the same.
        /// </summary>
        public TelletiaPrt Atl
        {
            get { return Telletia; }
            set { Telletia = value; }
        }
    }
}
