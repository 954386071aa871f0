using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A write function of a converter: its index, name and the writes it does.
    /// </summary>
    public class WriteFunItems
    {
        public int Index { get; set; }

        public string FunName { get; set; } = string.Empty;

        public List<AdapterWriteActionElement> ListWriteItem { get; set; } = new List<AdapterWriteActionElement>();
    }
}
