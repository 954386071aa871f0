using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The protocol a temperature chamber controller speaks to its chamber, as configuration text;
    /// in a packet a 2-byte length and the text's GBK bytes.
    /// </summary>
    public class TempBoxConfig
    {
        public string Text { get; set; } = string.Empty;

        public void Encode(List<byte> data, ref string strErr)
        {
            byte[] buf = StrChg.StrToByte(Text);
            if (buf.Length > ushort.MaxValue)
            {
                strErr = string.Format("温箱协议长度{0}超出{1}", buf.Length, ushort.MaxValue);
                return;
            }
            EncodeDecodeBase.EncodeValue(data, (ushort)buf.Length, false);
            EncodeDecodeBase.EncodeValue(data, buf, 0);
        }

        /// <summary>
        /// The bytes read; on a length past the data's end strErr says so and only the length was read.
        /// </summary>
        public int Decode(byte[] data, int nPos, ref string strErr)
        {
            ushort sLen = 0;
            int nLen = EncodeDecodeBase.DecodeValue(data, nPos, ref sLen, false);
            if (nPos + nLen + sLen > data.Length)
            {
                strErr = string.Format("温箱协议长度{0}超出数据", sLen);
                return nLen;
            }
            byte[] buf = new byte[sLen];
            nLen += EncodeDecodeBase.DecodeValue(data, nPos + nLen, ref buf);
            Text = StrChg.ByteToStr(buf);
            return nLen;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
