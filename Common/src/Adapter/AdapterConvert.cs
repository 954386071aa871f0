using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Common
{
    /// <summary>
    /// Converter message data between bytes and the text the settings keep it as.
    /// </summary>
    public static class AdapterConvert
    {
        /// <summary>
        /// The bytes of data written as hex pairs ("01 0A FF" or "010AFF"); spaces are left out, a last
        /// odd character is ignored and reading stops at the first pair that is no hex. The files give
        /// the data as hex whatever its content and input kind.
        /// </summary>
        public static List<byte> HexStrToBytes(string strData, AdapterEnum.DataContentTypes contentType, AdapterEnum.InputTypes inputType)
        {
            List<byte> listData = new List<byte>();
            string strHex = (strData ?? string.Empty).Replace(" ", string.Empty);
            for (int i = 0; i + 1 < strHex.Length; i += 2)
            {
                byte bt;
                if (!byte.TryParse(strHex.Substring(i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bt))
                {
                    break;
                }
                listData.Add(bt);
            }
            return listData;
        }

        /// <summary>
        /// The IPv4 address of its first four bytes, as "a.b.c.d"; empty for fewer bytes.
        /// </summary>
        public static string BytesToIp(List<byte> listData)
        {
            if (listData == null || listData.Count < 4)
            {
                return string.Empty;
            }
            return string.Format("{0}.{1}.{2}.{3}", listData[0], listData[1], listData[2], listData[3]);
        }

        /// <summary>
        /// The hex text of bytes, pairs apart by a space when bSpace (HexStrToBytes' inverse).
        /// </summary>
        public static string BytesToHexStr(List<byte> listData, bool bSpace, AdapterEnum.DataContentTypes contentType, AdapterEnum.InputTypes inputType)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte bt in listData)
            {
                if (bSpace && sb.Length > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(bt.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
