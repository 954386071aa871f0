using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A DBC definition a channel's converter sends on a bus: its messages and how they go out.
    /// </summary>
    public partial class DBC
    {
        /// <summary>
        /// How a definition is sent: CAN frames from a binary (BIN), bytes on RS485 (RS485BIN), SMBus
        /// bytes (SMBUS_BIN) or signal values (VAL).
        /// </summary>
        public enum Type
        {
            BIN,
            RS485BIN,
            SMBUS_BIN,
            VAL,
        }

        /// <summary>
        /// How often a message goes out: SendNum times, or without end.
        /// </summary>
        public enum SendMode
        {
            Times,
            NoEnd,
        }

        public Type sendType { get; set; }

        /// <summary>
        /// The messages to send: id, frame type, data, interval and how often.
        /// </summary>
        public List<ActivateMsgItem> messages { get; set; } = new List<ActivateMsgItem>();
    }
}
