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
        /// Whether the definition belongs to an auxiliary channel's CAN (read at the aux channel's
        /// sampling points) rather than to the main channel's bus.
        /// </summary>
        public bool IsAuxChl { get; set; }

        /// <summary>
        /// The bus the definition is on: the step's own number of it, and after Step.SetBusIndexMap
        /// (or SetAuxChlBusIndexMap) the channel's bus.
        /// </summary>
        public uint BusIndex { get; set; }

        /// <summary>
        /// The message channel of the bus (Step.SetBusIndexMap); 0 when none is mapped.
        /// </summary>
        public byte MsgChl { get; set; }

        /// <summary>
        /// The sampling points of an auxiliary channel's CAN the definition is read at
        /// (Step.SetSamplingSignal).
        /// </summary>
        public List<int> ListSamplingIndex { get; set; } = new List<int>();

        /// <summary>
        /// The signals the channel reads from the bus with this definition.
        /// </summary>
        public List<string> ListReadSignal { get; set; } = new List<string>();

        /// <summary>
        /// The custom variable number of the first read signal (Step.CalcDbcSmbusCustomVar); the
        /// others follow it. 0 when none is given.
        /// </summary>
        public int CustomVarStart { get; set; }

        /// <summary>
        /// A copy with its own lists (the messages themselves are shared).
        /// </summary>
        internal DBC MemberwiseCloneDbc()
        {
            DBC dbc = (DBC)MemberwiseClone();
            dbc.messages = new List<ActivateMsgItem>(messages);
            dbc.ListSamplingIndex = new List<int>(ListSamplingIndex);
            dbc.ListReadSignal = new List<string>(ListReadSignal);
            return dbc;
        }

        public int GetReadCount()
        {
            return ListReadSignal.Count;
        }

        /// <summary>
        /// The messages to send: id, frame type, data, interval and how often.
        /// </summary>
        public List<ActivateMsgItem> messages { get; set; } = new List<ActivateMsgItem>();
    }
}
