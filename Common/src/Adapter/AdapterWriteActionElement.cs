using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One write of a write function: the PLC and level it goes to, its protocol (custom bytes or
    /// registers), the register address, the response length, the extra actions and the data (WriteItem).
    /// </summary>
    public class AdapterWriteActionElement
    {
        public int PlcIndex { get; set; }

        /// <summary>
        /// 1-based
        /// </summary>
        public string LevelIndex { get; set; } = string.Empty;

        public AdapterEnum.ProtocolTypes ProtoType { get; set; }

        public string RegAddr { get; set; } = string.Empty;

        public string RegBitAddr { get; set; } = string.Empty;

        public string RespLen { get; set; } = string.Empty;

        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();

        public AdapterWriteItem WriteItem { get; set; } = new AdapterWriteItem();
    }
}
