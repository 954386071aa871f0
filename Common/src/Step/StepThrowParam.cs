namespace Common
{
    /// <summary>
    /// A parameter a step program throws (抛出参数): its type, its number and the global value it goes
    /// to (counted from 1).
    /// </summary>
    public class StepThrowParam
    {
        public uint ParamType { get; set; }

        public uint ParamNumber { get; set; }

        public uint GlobalValueNum { get; set; }
    }
}
