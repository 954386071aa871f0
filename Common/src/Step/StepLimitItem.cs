using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The set values, cutoffs and conditions of a step. Numbers are text in base units (V, A, s, Ah,
    /// Wh, W, ℃); blank text is a value that is not set.
    /// </summary>
    public class StepLimitItem
    {
        public string limitCurr { get; set; } = string.Empty;

        /// <summary>
        /// 倍率 (C-rate)
        /// </summary>
        public string limitRate { get; set; } = string.Empty;

        public string limitVolt { get; set; } = string.Empty;

        public string limitPow { get; set; } = string.Empty;

        public string limitIr { get; set; } = string.Empty;

        public string limitTime { get; set; } = string.Empty;

        public string limitCap { get; set; } = string.Empty;

        public string limitEng { get; set; } = string.Empty;

        public string FormationPressure { get; set; } = string.Empty;

        public string cutoffCurr { get; set; } = string.Empty;

        public string cutoffRate { get; set; } = string.Empty;

        public string cutoffVolt { get; set; } = string.Empty;

        public string cutoffDV { get; set; } = string.Empty;

        public string cutoffSOC { get; set; } = string.Empty;

        public string auxLimitVolt { get; set; } = string.Empty;

        public string auxLimitVoltH { get; set; } = string.Empty;

        public string auxLimitVoltL { get; set; } = string.Empty;

        public string auxLimitTempH { get; set; } = string.Empty;

        public string auxLimitTempL { get; set; } = string.Empty;

        /// <summary>
        /// The first step of a cycle step's loop
        /// </summary>
        public string startStepID { get; set; } = string.Empty;

        /// <summary>
        /// The loop count of a cycle step
        /// </summary>
        public string cycleCount { get; set; } = string.Empty;

        public string jumpStepID { get; set; } = string.Empty;

        public string ChangeCVPre { get; set; } = string.Empty;

        public string StepMinDuration { get; set; } = string.Empty;

        public PulseStep pulseValue { get; set; }

        public SlopeStep SlopeValue { get; set; }

        public SimStepParam simStep { get; set; }

        public ConditionStep LimitExpression1 { get; set; }

        public ConditionStep LimitExpression2 { get; set; }

        public ControlStep ctrlValue { get; set; }

        public WaterCoolerParam WaterCooler { get; set; }

        public EnvironmentParam Environment { get; set; }

        public FollowStep followValue { get; set; }

        public BmsLimitParam BmsLimit { get; set; }

        public BmsCommTimeParam BmsCommTime { get; set; }

        public SignalLimitParam SignalLimit { get; set; } = new SignalLimitParam();

        public BmsPrtSetValue BmsPrtValue { get; set; }

        public CapEngStart CapEngStartValue { get; set; }

        public CutoffAbsTimeParam CutoffAbsTime { get; set; }

        public dVdtParam dVdtValue { get; set; }

        public RecordStep record1 { get; set; }

        public RecordStep record2 { get; set; }

        public RecordStep record3 { get; set; }

        /// <summary>
        /// Whether the channel the step runs on works to 1/10000 of its range rather than 1/1000, so
        /// that the step's values go out with one more digit.
        /// </summary>
        public bool Is10000Accuracy { get; set; }

        public List<ConditionStep> ListCondition { get; set; } = new List<ConditionStep>();

        public List<DBCcndStep> ListDBC { get; set; } = new List<DBCcndStep>();

        public List<SmbusCnd> ListSmbusCnd { get; set; } = new List<SmbusCnd>();

        /// <summary>
        /// startStepID as a number; 0 when it is none.
        /// </summary>
        public int StartStepIDInt
        {
            get
            {
                int n;
                int.TryParse(startStepID, out n);
                return n;
            }
        }

        /// <summary>
        /// cycleCount as a number; 0 when it is none.
        /// </summary>
        public int cycleCountInt
        {
            get
            {
                int n;
                int.TryParse(cycleCount, out n);
                return n;
            }
        }
    }
}
