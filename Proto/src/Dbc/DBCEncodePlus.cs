using System.Collections.Generic;
using BTSPLUS;

namespace Common
{
    /// <summary>
    /// Turns a DBC definition's messages into the items of a Plus set-DBC packet (TPacketSetDbc), one
    /// item a message, as DBCEncode does for BTSCS; a Plus packet too big for one frame is split by
    /// CmdToSvrPlus.SetSubCmd.
    /// </summary>
    public static class DBCEncodePlus
    {
        /// <summary>
        /// CAN messages: id, frame type, data, interval and send count (0 for without end);
        /// nDbcIndex numbers the definition. nCount gets the number of items.
        /// </summary>
        public static void EncodeGeneralSend(DBC dbc, List<DBCItem> listItem, int nDbcIndex, ref uint nCount)
        {
            foreach (ActivateMsgItem msg in dbc.messages)
            {
                listItem.Add(Item(msg, nDbcIndex).SetID(msg.MsgID).SetFrameType(msg.FrameType).Build());
            }
            nCount = (uint)dbc.messages.Count;
        }

        /// <summary>
        /// RS485 messages: data, interval and send count; they have no id or frame type.
        /// </summary>
        public static void EncodeRs485BinSend(DBC dbc, List<DBCItem> listItem, int nDbcIndex, ref uint nCount)
        {
            foreach (ActivateMsgItem msg in dbc.messages)
            {
                listItem.Add(Item(msg, nDbcIndex).Build());
            }
            nCount = (uint)dbc.messages.Count;
        }

        private static DBCItem.Builder Item(ActivateMsgItem msg, int nDbcIndex)
        {
            return DBCItem.CreateBuilder()
                .SetDbcIndex((uint)nDbcIndex)
                .SetData(Google.ProtocolBuffers.ByteString.CopyFrom(msg.ListActivateData.ToArray()))
                .SetInterval(msg.Interval)
                .SetSendCount(msg.SendType == DBC.SendMode.NoEnd ? 0 : msg.SendNum);
        }
    }
}
