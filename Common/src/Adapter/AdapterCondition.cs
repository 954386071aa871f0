using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A converter condition: the signals compared (ListSignal) and how (OperatorType, CompareValue).
    /// </summary>
    public class AdapterCondition
    {
        public AdapterEnum.OperatorTypes OperatorType { get; set; }

        public List<AdapterReadElement> ListSignal { get; set; } = new List<AdapterReadElement>();

        public string CompareValue { get; set; } = string.Empty;
    }
}
