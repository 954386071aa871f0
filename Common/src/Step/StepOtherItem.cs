namespace Common
{
    /// <summary>
    /// Further settings of a step.
    /// </summary>
    public class StepOtherItem
    {
        /// <summary>
        /// 是否拆分恒流恒压 (split the CC and CV phases)
        /// </summary>
        public bool SplitCCCV { get; set; }

        /// <summary>
        /// The rate type the step program was made with, as text (Step.RateType)
        /// </summary>
        public string param2 { get; set; } = string.Empty;
    }
}
