namespace Common
{
    /// <summary>
    /// An SMBus condition of a step: the signal (Name), how it is compared and where it jumps; or a
    /// trigger, environment or converter setting from the SMBus condition list.
    /// </summary>
    public class SmbusCnd
    {
        public ConditionStep.type ConditionType { get; set; }

        public BTSPLUS.TCndOperator CompareType { get; set; }

        public double Value { get; set; }

        public ConditionStep.jumpType JumpLine { get; set; }

        public ConditionStep.SetType GlobleType { get; set; }

        public Expression.ValueType GlobleVarUserID { get; set; }

        public string Name { get; set; } = string.Empty;

        public string Unit { get; set; } = string.Empty;

        public string Comment { get; set; } = string.Empty;

        public BmsTriggerSendSignal BmsSendSignal { get; set; }

        public EnvironmentParam Environment { get; set; }

        public AdapterParamSetCondition AdapterParamSet { get; set; }
    }
}
