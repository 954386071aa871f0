/*
 * Holds one step's protection limits, delays, recording settings and cycle checks, or the whole
 * program's, as plain properties with no logic of their own. Code that builds or reads a step
 * program fills and reads them directly. Every string property starts as string.Empty, so a new
 * instance has none of its text limits set. The section, rate, interval and flow objects start
 * null, and the two enum properties start at their zero value. Each StepItem creates its own
 * instance for Prt, so changing one step's limits leaves every other step as it was.
 */
namespace Common
{
    /// <summary>
    /// The protections and the recording of a step, or of the whole program (Step.WholePrt).
    /// Numbers are text in base units; blank text is a limit that is not set.
    /// </summary>
    public class StepPrtItem
    {
        /// <summary>
        /// prtVoltH and prtVoltL form an upper and lower pair, as do the current, capacity,
        /// temperature, power and end-voltage pairs below. Nothing here checks that the upper text
        /// is above the lower, so both are kept exactly as set.
        /// </summary>
        public string prtVoltH { get; set; } = string.Empty;

        public string prtVoltL { get; set; } = string.Empty;

        public string prtCurrH { get; set; } = string.Empty;

        public string prtCurrL { get; set; } = string.Empty;

        public string prtCapH { get; set; } = string.Empty;

        public string prtCapL { get; set; } = string.Empty;

        public string prtTempH { get; set; } = string.Empty;

        public string prtTempL { get; set; } = string.Empty;

        public string prtPowerH { get; set; } = string.Empty;

        public string prtPowerL { get; set; } = string.Empty;

        public string prtEndVoltH { get; set; } = string.Empty;

        public string prtEndVoltL { get; set; } = string.Empty;

        public string prtBfgsTime { get; set; } = string.Empty;

        public string prtBfgsVolt { get; set; } = string.Empty;

        /// <summary>
        /// The delay texts are separate settings, and none of them is parsed here. A text that is
        /// not a number stays as it is until the code that reads the step parses it.
        /// </summary>
        public string delayTime { get; set; } = string.Empty;

        public string delayStep { get; set; } = string.Empty;

        public string delayContinue { get; set; } = string.Empty;

        public string delayMainAux { get; set; } = string.Empty;

        public string prtVoltLContinueDelayTime { get; set; } = string.Empty;

        public string StepStartCurrLowerDelay { get; set; } = string.Empty;

        public string StepStartVoltDelay { get; set; } = string.Empty;

        public string StepStartCurrDelay { get; set; } = string.Empty;

        public string TempBoxTempH { get; set; } = string.Empty;

        public string TempBoxTempL { get; set; } = string.Empty;

        public string TempBoxPressH { get; set; } = string.Empty;

        public string TempBoxPressL { get; set; } = string.Empty;

        /// <summary>
        /// The recording texts are independent of the protection limits above, so clearing a
        /// recording value leaves every limit unchanged, and the other way round.
        /// </summary>
        public string recordTime { get; set; } = string.Empty;

        public string recordVolt { get; set; } = string.Empty;

        public string recordCurr { get; set; } = string.Empty;

        public string platVolt1 { get; set; } = string.Empty;

        public string platVolt2 { get; set; } = string.Empty;

        public string platVolt3 { get; set; } = string.Empty;

        public string auxRecordTime { get; set; } = string.Empty;

        public string auxRecordVolt { get; set; } = string.Empty;

        public string auxRecordCurr { get; set; } = string.Empty;

        public string auxRecordTemp { get; set; } = string.Empty;

        public string auxPrtTempH { get; set; } = string.Empty;

        public string auxPrtTempL { get; set; } = string.Empty;

        public string auxPrtVoltH { get; set; } = string.Empty;

        public string auxPrtVoltL { get; set; } = string.Empty;

        public string auxPrtDiffVolt { get; set; } = string.Empty;

        public string auxTempContinueH { get; set; } = string.Empty;

        public string auxTempContinueL { get; set; } = string.Empty;

        public string voltJumpValue { get; set; } = string.Empty;

        public string voltInspect { get; set; } = string.Empty;

        public string voltInspectCnd { get; set; } = string.Empty;

        public string VoltJumpDiff { get; set; } = string.Empty;

        public string VoltWiringPrt { get; set; } = string.Empty;

        public string CycleIR { get; set; } = string.Empty;

        public string CycleIRDiffVolt { get; set; } = string.Empty;

        public string CycleIRMainAuxDiffVolt { get; set; } = string.Empty;

        public string CycleIrDiffCurr { get; set; } = string.Empty;

        public string CycleIRDelay { get; set; } = string.Empty;

        /// <summary>
        /// Unlike the string settings, this starts null, so any reader must check for null before
        /// use. The same holds for PressRate, VoltIntervalDiff and TempFloww.
        /// </summary>
        public CycleIRCurrSection CycleIrCurrSectionn { get; set; }

        public string DTemp { get; set; } = string.Empty;

        public string DTime { get; set; } = string.Empty;

        public RateParam PressRate { get; set; }

        public string DeltaVUpper { get; set; } = string.Empty;

        public string DeltaVLower { get; set; } = string.Empty;

        public string DeltaIUpper { get; set; } = string.Empty;

        public string DeltaILower { get; set; } = string.Empty;

        public string prtCVDeltaIDelay { get; set; } = string.Empty;

        public VoltIntervalDiffParam VoltIntervalDiff { get; set; }

        public string ChgDchgTimePrt { get; set; } = string.Empty;

        public string ChgDchgStartVoltRate { get; set; } = string.Empty;

        public string ChgDchgStartVoltRateVolt { get; set; } = string.Empty;

        /// <summary>
        /// in percent
        /// </summary>
        public string CycleCCapChange { get; set; } = string.Empty;

        /// <summary>
        /// in percent
        /// </summary>
        public string CycleDCapChange { get; set; } = string.Empty;

        public string CycleEndCCap { get; set; } = string.Empty;

        /// <summary>
        /// This enum has no initializer, so it starts at the enum's zero value rather than blank.
        /// CapCountEnable below behaves the same way.
        /// </summary>
        public CycleCapEnableType CycleCapEnable { get; set; }

        public CapCountEnableType CapCountEnable { get; set; }

        public string Remark { get; set; } = string.Empty;

        /// <summary>
        /// 电流量程 (current range), in mA
        /// </summary>
        public string CurrRange { get; set; } = string.Empty;

        public string PresetReserveTimePause { get; set; } = string.Empty;

        public string SwitchAuxElectrode { get; set; } = string.Empty;

        /// <summary>
        /// Like the other object settings in this class, this starts null until it is set.
        /// </summary>
        public TempFlow TempFloww { get; set; }
    }
}
