using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A register message: function, register and bit address, the data words (decimal text) and
    /// the extra actions.
    /// </summary>
    public class AdapterCtrlSpecifyMsg
    {
        public string Name { get; set; } = string.Empty;

        public AdapterEnum.FunTypes FunType { get; set; }

        public string RegAddr { get; set; } = string.Empty;

        public string RegBitAddr { get; set; } = string.Empty;

        public List<string> ListData { get; set; } = new List<string>();

        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();
    }
}
