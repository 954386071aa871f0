using System.Collections.Generic;
using BTSCS;
using Network;

namespace Common
{
    /// <summary>
    /// Turns a DBC definition's messages into the items of BTSCS set-DBC packets (ProtocSendDBC), one
    /// item a message, grouped into packets: the dictionary's keys count the packets from 0, and the
    /// items of one packet take at most MAX_ITEMS_LEN bytes, so that with the rest of the message and
    /// the frame it stays within PacketDefine.LEN_BUF.
    /// </summary>
    public static class DBCEncode
    {
        public const int MAX_ITEMS_LEN = 3000;

        /// <summary>
        /// CAN messages: id, frame type, data, interval and send count (0 for without end);
        /// nDbcIndex numbers the definition. nCount gets the number of items.
        /// </summary>
        public static void EncodeGeneralSend(DBC dbc, Dictionary<int, List<DBCItem>> dicList, int nDbcIndex, ref uint nCount)
        {
            List<DBCItem> listItem = new List<DBCItem>();
            foreach (ActivateMsgItem msg in dbc.messages)
            {
                listItem.Add(Item(msg, nDbcIndex).SetID(msg.MsgID).SetFrameType(msg.FrameType).Build());
            }
            Group(listItem, dicList);
            nCount = (uint)listItem.Count;
        }

        /// <summary>
        /// RS485 messages: data, interval and send count; they have no id or frame type.
        /// </summary>
        public static void EncodeRs485BinSend(DBC dbc, Dictionary<int, List<DBCItem>> dicList, int nDbcIndex, ref uint nCount)
        {
            List<DBCItem> listItem = new List<DBCItem>();
            foreach (ActivateMsgItem msg in dbc.messages)
            {
                listItem.Add(Item(msg, nDbcIndex).Build());
            }
            Group(listItem, dicList);
            nCount = (uint)listItem.Count;
        }

        private static DBCItem.Builder Item(ActivateMsgItem msg, int nDbcIndex)
        {
            return DBCItem.CreateBuilder()
                .SetDbcIndex((uint)nDbcIndex)
                .SetData(Google.ProtocolBuffers.ByteString.CopyFrom(msg.ListActivateData.ToArray()))
                .SetInterval(msg.Interval)
                .SetSendCount(msg.SendType == DBC.SendMode.NoEnd ? 0 : msg.SendNum);
        }

        /// <summary>
        /// Puts the items, in order, into packets 0, 1, ... of at most MAX_ITEMS_LEN bytes each (as a
        /// message field counts them); an item longer than that gets a packet alone.
        /// </summary>
        internal static void Group<T>(List<T> listItem, Dictionary<int, List<T>> dicList) where T : Google.ProtocolBuffers.IMessage
        {
            int nPack = 0;
            int nLen = 0;
            foreach (T item in listItem)
            {
                int nItemLen = Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, item);
                if (dicList.ContainsKey(nPack) && nLen + nItemLen > MAX_ITEMS_LEN)
                {
                    nPack++;
                    nLen = 0;
                }
                if (!dicList.ContainsKey(nPack))
                {
                    dicList[nPack] = new List<T>();
                }
                dicList[nPack].Add(item);
                nLen += nItemLen;
            }
        }
    }
}
