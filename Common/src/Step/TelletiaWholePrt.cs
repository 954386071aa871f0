/*
 * Holds whole-step settings as plain properties with no logic. TelletiaPrt creates one instance
 * for Whole, and StepItem.Telletia and its alias Atl both return that same TelletiaPrt. Every
 * string starts as string.Empty, and the one bool starts false.
 */
namespace Common
{
    /// <summary>
    /// Settings that hold for the whole step: recording on stop, protection, pause and finish, the
    /// pressure and vacuum checks, capacity multiples and more. Values are text in base units.
    /// </summary>
    public class TelletiaWholePrt
    {
        /// <summary>
        /// The four recordWhen texts match the four RecordInterval texts below by event name: stop,
        /// protection, pause and finish. Each is a separate setting, and neither is derived from
        /// the other.
        /// </summary>
        public string recordWhenStop { get; set; } = string.Empty;

        public string recordWhenPrt { get; set; } = string.Empty;

        public string recordWhenPause { get; set; } = string.Empty;

        public string recordWhenFinish { get; set; } = string.Empty;

        public string RecordIntervalWhenStop { get; set; } = string.Empty;

        public string RecordIntervalWhenPrt { get; set; } = string.Empty;

        public string RecordIntervalWhenPause { get; set; } = string.Empty;

        public string RecordIntervalWhenFinish { get; set; } = string.Empty;

        public string cutoffVoltBeginStep { get; set; } = string.Empty;

        public string prtVoltUpperBeginStep { get; set; } = string.Empty;

        public string prtVoltLowerBeginStep { get; set; } = string.Empty;

        public string auxTempRise { get; set; } = string.Empty;

        /// <summary>
        /// These are stored apart from StepPrtItem.TempBoxPressH and TempBoxPressL, so setting one
        /// pair leaves the other unchanged.
        /// </summary>
        public string prtPressureH { get; set; } = string.Empty;

        public string prtPressureL { get; set; } = string.Empty;

        public string pressureLeakageRate { get; set; } = string.Empty;

        public string pressureLeakageRateTime { get; set; } = string.Empty;

        public string vacuumValue { get; set; } = string.Empty;

        public string vacuumTime { get; set; } = string.Empty;

        public string releaseTime { get; set; } = string.Empty;

        public string beginHoldAfterATime { get; set; } = string.Empty;

        public string PressStayTime { get; set; } = string.Empty;

        public string delayPressure { get; set; } = string.Empty;

        public string pressureContimueTime { get; set; } = string.Empty;

        /// <summary>
        /// This is a bool, not text, so it cannot be blank: it stays false until it is set.
        /// </summary>
        public bool UsingTempRange { get; set; }

        public string poVoltH { get; set; } = string.Empty;

        public string poVoltL { get; set; } = string.Empty;

        public string WholeStopAndPrt { get; set; } = string.Empty;

        /// <summary>
        /// capMult, capMultH and capMultL are three separate texts. Nothing here checks that
        /// capMultL is below capMultH.
        /// </summary>
        public string capMult { get; set; } = string.Empty;

        public string capMultH { get; set; } = string.Empty;

        public string capMultL { get; set; } = string.Empty;

        public string TailBatteryCount { get; set; } = string.Empty;

        public string TailBatteryTimeOut { get; set; } = string.Empty;
    }
}
