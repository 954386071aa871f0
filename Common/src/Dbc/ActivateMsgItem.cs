using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A message sent on a bus to a battery's BMS: to wake it during a BMS id search, or as a DBC
    /// definition's message.
    /// </summary>
    public class ActivateMsgItem
    {
        public uint MsgID { get; set; }

        /// <summary>
        /// 0 standard, 1 extended frame.
        /// </summary>
        public byte FrameType { get; set; }

        public List<byte> ListActivateData { get; set; } = new List<byte>();

        /// <summary>
        /// Milliseconds between two sends.
        /// </summary>
        public uint Interval { get; set; }

        public uint SendNum { get; set; }

        public DBC.SendMode SendType { get; set; }
    }
}
