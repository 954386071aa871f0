namespace Common
{
    /// <summary>
    /// The step-type protections of a step: one block per kind of step (CC charge, CCCV charge,
    /// CC discharge, CV charge, rest), the lead temperatures, the safety groups and the whole-step
    /// settings.
    /// </summary>
    public class TelletiaPrt
    {
        public TelletiaChgPrt CCChg { get; set; } = new TelletiaChgPrt();

        public TelletiaChgPrt CCCVChg { get; set; } = new TelletiaChgPrt();

        public TelletiaChgPrt CCDChg { get; set; } = new TelletiaChgPrt();

        public TelletiaChgPrt CVChg { get; set; } = new TelletiaChgPrt();

        public TelletiaRestPrt Rest { get; set; } = new TelletiaRestPrt();

        public TelletiaLeadPrt Lead { get; set; } = new TelletiaLeadPrt();

        public TelletiaSafePrt Safe { get; set; } = new TelletiaSafePrt();

        public TelletiaWholePrt Whole { get; set; } = new TelletiaWholePrt();
    }
}
