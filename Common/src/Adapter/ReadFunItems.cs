using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A read function of a converter: its index and the signals it reads.
    /// </summary>
    public class ReadFunItems
    {
        public int Index { get; set; }

        public List<AdapterReadElement> ListReadItem { get; set; } = new List<AdapterReadElement>();
    }
}
