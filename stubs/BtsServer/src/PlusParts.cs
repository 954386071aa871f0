using System;
using System.Collections.Generic;
using BTSPLUS;
using Network;

namespace BtsServer
{
    /// <summary>
    /// Plus messages longer than one packet go as parts of at most PlusPartLen bytes, numbered by
    /// SubIndex from 0. The client flags its parts FLAG_SEND_MIDLLE and the last one FLAG_SEND_LAST;
    /// each part but the last is acknowledged, and the joined message is dispatched as one. The
    /// stand-in's own long answers go the way the client joins them: FLAG_SEND_MIDLLE parts, the last
    /// one flagged SubNull.
    /// </summary>
    public partial class Handlers
    {
        public const int PlusPartLen = 3996;

        private readonly Dictionary<string, List<byte>> _dicPlusParts = new Dictionary<string, List<byte>>();

        /// <summary>
        /// The frame to dispatch for a Plus request: the request itself when whole, the joined
        /// message's at its last part, else null (the part is acknowledged and kept).
        /// </summary>
        private byte[] JoinPlusParts(Session session, byte[] frame)
        {
            PacketPlus part = new PacketPlus(0);
            if (part.Decode(frame) < 0 || (part.SubFlagg == PacketPlus.SubFlag.SubNull && part.SubIndex == 0))
            {
                return frame;
            }
            string strKey = string.Format("{0}-{1}-{2}-{3}", session.Peer, part.DevType, part.DevID, part.CmdEx);
            List<byte> listBuf;
            if (part.SubIndex == 0 || !_dicPlusParts.TryGetValue(strKey, out listBuf))
            {
                listBuf = new List<byte>();
                _dicPlusParts[strKey] = listBuf;
            }
            listBuf.AddRange(part.ProtoBuf);
            if (part.SubFlagg != PacketPlus.SubFlag.FLAG_SEND_LAST)
            {
                session.Send(new PacketPlusResp((ushort)(part.CmdEx | 0x8000))
                {
                    DevType = part.DevType,
                    DevID = part.DevID,
                    SubIndex = part.SubIndex,
                    SubFlagg = PacketPlus.SubFlag.RESPONSE,
                });
                return null;
            }
            _dicPlusParts.Remove(strKey);
            Console.WriteLine("BtsServer: {0}: Plus 0x{1:X4} joined from {2} parts ({3} bytes)", session.Peer, part.CmdEx, part.SubIndex + 1, listBuf.Count);
            PacketPlus whole = new PacketPlus(part.CmdEx)
            {
                DevType = part.DevType,
                DevID = part.DevID,
                UnitID = part.UnitID,
                ProtoBuf = listBuf.ToArray(),
            };
            List<byte> data = new List<byte>();
            whole.Encode(data);
            return data.ToArray();
        }

        /// <summary>
        /// Sends a Plus answer, in parts when its message is longer than PlusPartLen.
        /// </summary>
        public static void SendPlus(Session session, PacketPlusResp resp)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            if (resp.Proto != null)
            {
                resp.Proto.WriteTo(stream);
            }
            byte[] buf = stream.ToArray();
            if (buf.Length <= PlusPartLen)
            {
                session.Send(resp);
                return;
            }
            Console.WriteLine("BtsServer: {0}: Plus 0x{1:X4} sent in {2} parts ({3} bytes)", session.Peer, resp.CmdEx, (buf.Length + PlusPartLen - 1) / PlusPartLen, buf.Length);
            for (int nPos = 0, nIndex = 0; nPos < buf.Length; nPos += PlusPartLen, nIndex++)
            {
                byte[] partBuf = new byte[System.Math.Min(PlusPartLen, buf.Length - nPos)];
                System.Array.Copy(buf, nPos, partBuf, 0, partBuf.Length);
                bool bLast = nPos + partBuf.Length >= buf.Length;
                session.Send(new PacketPlusResp(resp.CmdEx)
                {
                    DevType = resp.DevType,
                    DevID = resp.DevID,
                    Result = resp.Result,
                    ResultEx = resp.ResultEx,
                    ProtoBuf = partBuf,
                    SubIndex = (ushort)nIndex,
                    SubFlagg = bLast ? PacketPlus.SubFlag.SubNull : PacketPlus.SubFlag.FLAG_SEND_MIDLLE,
                });
            }
        }
    }
}
