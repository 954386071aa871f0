namespace Common
{
    /// <summary>
    /// BMS protection settings of a step: the communication error parameter.
    /// </summary>
    public class BmsPrtSetValue
    {
        public uint ParaValue { get; set; }
    }
}
