using System.Collections.Generic;
using Common;
using Network;

namespace BTSPLUS
{
    /// <summary>
    /// A reply of the Plus protocol: the frame's command byte is RESP_PLUS_EX, the Plus command
    /// (CmdEx) and the result byte (Result) follow it, and the body is the sub-packet's index and
    /// flag, the 4-byte extended result (ResultEx, 0 done) and then the protobuf message's bytes.
    /// </summary>
    public class PacketPlusResp : PacketPlus
    {
        public uint ResultEx { get; set; }

        /// <summary>
        /// The extended result as text, for the log.
        /// </summary>
        public string ResultStr
        {
            get
            {
                return ResultEx == PacketDefine.RESULT_NO_ERR
                    ? "成功"
                    : string.Format("失败(0x{0:X})", ResultEx);
            }
        }

        public PacketPlusResp(ushort sCmd = 0, ProtoInterface proto = null)
            : base(sCmd, proto)
        {
            Cmd = PacketDefine.RESP_PLUS_EX;
        }

        protected override bool IsResp
        {
            get { return true; }
        }

        protected override void EncodeResultEx(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, ResultEx, false);
        }

        protected override int DecodeResultEx(byte[] data, int nPos)
        {
            uint nResultEx = 0;
            int nLen = EncodeDecodeBase.DecodeValue(data, nPos, ref nResultEx, false);
            ResultEx = nResultEx;
            return nLen;
        }
    }
}
