using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One step of searching the CAN ids a channel's BMS sends on: set the search conditions (and
    /// start or stop the search), fetch one sub-packet of the result, or query the search state.
    /// </summary>
    public class SearchBmsID
    {
        /// <summary>
        /// The step; its number is the SearchType sent.
        /// </summary>
        public enum CmdTypes
        {
            SETCFG = 1,
            QUERY = 2,
            GETRESULT = 3,
        }

        /// <summary>
        /// What a SETCFG step tells the converter.
        /// </summary>
        public enum SearchCmd
        {
            Start = 0,
            Stop = 1,
        }

        public class BmsCanItem
        {
            public bool IsCanFD { get; set; }

            public bool CanFdAccelerate { get; set; }

            public int CommBoxType { get; set; }

            /// <summary>
            /// Milliseconds between two frames, as entered.
            /// </summary>
            public string AdjacentInterval { get; set; } = string.Empty;

            /// <summary>
            /// Seconds to search, as entered.
            /// </summary>
            public string SearchTime { get; set; } = string.Empty;

            /// <summary>
            /// The messages that wake the BMS before the search.
            /// </summary>
            public List<ActivateMsgItem> ListActivateMsg { get; set; } = new List<ActivateMsgItem>();
        }

        public class BmsCanInfo
        {
            /// <summary>
            /// The communication box's channel the bus is on.
            /// </summary>
            public int MsgChl { get; set; }

            public SearchCmd CmdType { get; set; }

            public BmsCanItem CanItem { get; set; } = new BmsCanItem();
        }

        public CmdTypes CmdType { get; set; }

        public DevType.type DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        /// <summary>
        /// The bus searched (its bus index).
        /// </summary>
        public int CanID { get; set; }

        /// <summary>
        /// The result sub-packet a GETRESULT step fetches.
        /// </summary>
        public int GetResultIndex { get; set; }

        public BmsCanInfo CanInfo { get; set; } = new BmsCanInfo();

        public bool IsStopCmd()
        {
            return CmdType == CmdTypes.SETCFG && CanInfo.CmdType == SearchCmd.Stop;
        }

        /// <summary>
        /// The search conditions as bytes, for devices that take them unstructured: CAN FD, FD
        /// acceleration, box type and channel (a byte each), frame interval (ms) and search time
        /// (ms, from the seconds entered), start/stop, then the wake-up messages (count, and per
        /// message id, frame type, interval, send count (0 without end), data length and data).
        /// Numbers go little-endian; a text that is no number counts 0.
        /// </summary>
        public List<byte> GetEncodeCmdPlus()
        {
            List<byte> data = new List<byte>();
            BmsCanItem item = CanInfo.CanItem;
            uint nInterval;
            uint nSearchTime;
            uint.TryParse(item.AdjacentInterval, out nInterval);
            uint.TryParse(item.SearchTime, out nSearchTime);
            EncodeDecodeBase.EncodeValue(data, (byte)(item.IsCanFD ? 1 : 0));
            EncodeDecodeBase.EncodeValue(data, (byte)(item.CanFdAccelerate ? 1 : 0));
            EncodeDecodeBase.EncodeValue(data, (byte)item.CommBoxType);
            EncodeDecodeBase.EncodeValue(data, (byte)CanInfo.MsgChl);
            EncodeDecodeBase.EncodeValue(data, nInterval, false);
            EncodeDecodeBase.EncodeValue(data, nSearchTime * 1000, false);
            EncodeDecodeBase.EncodeValue(data, (byte)CanInfo.CmdType);
            EncodeDecodeBase.EncodeValue(data, (ushort)item.ListActivateMsg.Count, false);
            foreach (ActivateMsgItem msg in item.ListActivateMsg)
            {
                EncodeDecodeBase.EncodeValue(data, msg.MsgID, false);
                EncodeDecodeBase.EncodeValue(data, msg.FrameType);
                EncodeDecodeBase.EncodeValue(data, msg.Interval, false);
                EncodeDecodeBase.EncodeValue(data, msg.SendType == DBC.SendMode.NoEnd ? 0 : msg.SendNum, false);
                EncodeDecodeBase.EncodeValue(data, (ushort)msg.ListActivateData.Count, false);
                EncodeDecodeBase.EncodeValue(data, msg.ListActivateData);
            }
            return data;
        }
    }
}
