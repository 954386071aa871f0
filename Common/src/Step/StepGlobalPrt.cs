using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Protection settings of a whole step program (Step.StepGlobalPrt): temperatures, emergency
    /// stop voltages, free currents, the parameters it throws, the converter data it records and how
    /// cycles are counted. Limits are text as set.
    /// </summary>
    public class StepGlobalPrt
    {
        public string ValidAuxChlCount { get; set; } = string.Empty;

        public string TempH { get; set; } = string.Empty;

        public string TempL { get; set; } = string.Empty;

        public string ScramVoltH { get; set; } = string.Empty;

        public string ScramVoltL { get; set; } = string.Empty;

        public string TempEarlyWarning { get; set; } = string.Empty;

        public string TempWarning { get; set; } = string.Empty;

        public string FreeCurrH { get; set; } = string.Empty;

        public string FreeCurrL { get; set; } = string.Empty;

        public int ParamCount { get; set; }

        public List<StepThrowParam> ListthrowParams { get; set; } = new List<StepThrowParam>();

        public AdapterRtDf AdapterRtDf { get; set; }

        public CycleStatistics CycleType { get; set; }

        /// <summary>
        /// How the cycles of the program are counted.
        /// </summary>
        public class CycleStatistics
        {
            public Nda.Curve.CycleMode T { get; set; }

            /// <summary>
            /// Whether simulation steps count as discharge.
            /// </summary>
            public bool IsSimAsDC { get; set; }
        }
    }
}
