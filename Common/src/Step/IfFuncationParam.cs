namespace Common
{
    /// <summary>
    /// The function of a condition (such as Random) and its range.
    /// </summary>
    public class IfFuncationParam
    {
        public ConditionStep.FuncType Function { get; set; }

        public string MinValue { get; set; } = string.Empty;

        public string MaxValue { get; set; } = string.Empty;

        /// <summary>
        /// Whether a range is set: a minimum or a maximum.
        /// </summary>
        public bool IsSetRange
        {
            get { return !string.IsNullOrWhiteSpace(MinValue) || !string.IsNullOrWhiteSpace(MaxValue); }
        }

        public IfFuncationParam(ConditionStep.FuncType function)
        {
            Function = function;
        }
    }
}
