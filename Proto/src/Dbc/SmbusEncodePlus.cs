using System.Collections.Generic;
using BTSPLUS;

namespace Common
{
    /// <summary>
    /// Turns the SMBus commands into the items of a Plus set-DBC packet, one item a command (its code
    /// as ID, data, interval, send count).
    /// </summary>
    public static class SmbusEncodePlus
    {
        public static void Encode(SMBUS smbus, List<SmbusItem> listItem, ref uint nCount)
        {
            foreach (ActivateMsgItem cmd in smbus.ListCmd)
            {
                listItem.Add(SmbusItem.CreateBuilder()
                    .SetID(cmd.MsgID)
                    .SetData(Google.ProtocolBuffers.ByteString.CopyFrom(cmd.ListActivateData.ToArray()))
                    .SetInterval(cmd.Interval)
                    .SetSendCount(cmd.SendType == DBC.SendMode.NoEnd ? 0 : cmd.SendNum)
                    .Build());
            }
            nCount = (uint)smbus.ListCmd.Count;
        }
    }
}
