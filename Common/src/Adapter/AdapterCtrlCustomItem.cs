using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The messages written to one PLC level: custom byte messages or register messages, by ProtoType.
    /// </summary>
    public class AdapterCtrlCustomItem
    {
        public int PlcIndex { get; set; }

        /// <summary>
        /// 1-based
        /// </summary>
        public string LevelIndex { get; set; } = string.Empty;

        public AdapterEnum.ProtocolTypes ProtoType { get; set; }

        public List<AdapterCtrlCustomMsg> ListCtrlCustomMsg { get; set; } = new List<AdapterCtrlCustomMsg>();

        public List<AdapterCtrlSpecifyMsg> ListCtrlSpecifyMsg { get; set; } = new List<AdapterCtrlSpecifyMsg>();
    }
}
