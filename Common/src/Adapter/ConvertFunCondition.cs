namespace Common
{
    /// <summary>
    /// A converter function condition: the read function and how its result is compared.
    /// </summary>
    public class ConvertFunCondition
    {
        public AdapterEnum.OperatorTypes OperatorType { get; set; }

        public ReadFunItems ReadFun { get; set; }

        public string CompareValue { get; set; } = string.Empty;
    }
}
