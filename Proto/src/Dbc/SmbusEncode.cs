using System.Collections.Generic;
using BTSCS;

namespace Common
{
    /// <summary>
    /// Turns the SMBus commands into the items of BTSCS set-DBC packets, one item a command (its code
    /// as ID, data, interval, send count), grouped into packets as DBCEncode groups.
    /// </summary>
    public static class SmbusEncode
    {
        public static void Encode(SMBUS smbus, Dictionary<int, List<SmbusItem>> dicList, ref uint nCount)
        {
            List<SmbusItem> listItem = new List<SmbusItem>();
            foreach (ActivateMsgItem cmd in smbus.ListCmd)
            {
                listItem.Add(SmbusItem.CreateBuilder()
                    .SetID(cmd.MsgID)
                    .SetData(Google.ProtocolBuffers.ByteString.CopyFrom(cmd.ListActivateData.ToArray()))
                    .SetInterval(cmd.Interval)
                    .SetSendCount(cmd.SendType == DBC.SendMode.NoEnd ? 0 : cmd.SendNum)
                    .Build());
            }
            DBCEncode.Group(listItem, dicList);
            nCount = (uint)listItem.Count;
        }
    }
}
