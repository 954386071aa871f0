namespace Common
{
    /// <summary>
    /// A DBC (BMS signal) condition of a step: the signal, how it is compared and where it jumps;
    /// or a trigger, environment or converter setting from the DBC condition list.
    /// </summary>
    public class DBCcndStep
    {
        public ConditionStep.type ConditionType { get; set; }

        public BTSPLUS.TCndOperator CompareType { get; set; }

        public double Value { get; set; }

        public ConditionStep.jumpType JumpLine { get; set; }

        public ConditionStep.SetType GlobleType { get; set; }

        public Expression.ValueType GlobleVarUserID { get; set; }

        public string DBCsignal { get; set; } = string.Empty;

        public string Unit { get; set; } = string.Empty;

        public string Comment { get; set; } = string.Empty;

        public BmsTriggerSendSignal BmsSendSignal { get; set; }

        public EnvironmentParam Environment { get; set; }

        public AdapterParamSetCondition AdapterParamSet { get; set; }
    }
}
