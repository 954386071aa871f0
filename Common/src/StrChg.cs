using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Common
{
    /// <summary>
    /// Text conversions between the BTS server's stored bytes and .NET strings. Old servers (below
    /// 0x800) are read over a latin1 connection, which hands every stored byte over as one character
    /// (MySql.Data reads latin1 as code page 1252); their text columns hold UTF-8 or GBK bytes, which
    /// Utf8ToUnicode and GbkToUnicode decode from those characters. GBK is code page 936, which Mono
    /// provides through its I18N.CJK assembly.
    /// </summary>
    public static class StrChg
    {
        private static readonly Encoding _latin = Encoding.GetEncoding(1252, EncoderFallback.ExceptionFallback, DecoderFallback.ReplacementFallback);
        private static readonly Encoding _gbk = Encoding.GetEncoding(936);

        /// <summary>
        /// The stored bytes behind text read over a latin1 connection; null when the text holds
        /// characters that no single byte gives, i.e. it was already decoded.
        /// </summary>
        private static byte[] LatinBytes(string str)
        {
            try
            {
                return _latin.GetBytes(str);
            }
            catch (EncoderFallbackException)
            {
                return null;
            }
        }

        /// <summary>
        /// Decodes bytes as text: UTF-8 with bUtf8, else GBK. The text ends at the first NUL.
        /// </summary>
        public static string ByteToStr(byte[] buf, bool bUtf8 = false)
        {
            if (buf == null)
            {
                return string.Empty;
            }
            int nLen = Array.IndexOf(buf, (byte)0);
            return (bUtf8 ? Encoding.UTF8 : _gbk).GetString(buf, 0, nLen < 0 ? buf.Length : nLen);
        }

        /// <summary>
        /// Text to bytes as ByteToStr reads them back by default: GBK; null gives none.
        /// </summary>
        public static byte[] StrToByte(string str)
        {
            return _gbk.GetBytes(str ?? string.Empty);
        }

        /// <summary>
        /// Hex text to bytes, two characters a byte ("0A1F" gives 0x0A, 0x1F); a trailing odd
        /// character is ignored and a non-hex pair throws.
        /// </summary>
        public static List<byte> Str16ToBuf(string strHex)
        {
            List<byte> listByte = new List<byte>();
            int nLen = (strHex ?? string.Empty).Length / 2;
            for (int i = 0; i < nLen; i++)
            {
                listByte.Add(byte.Parse(strHex.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier));
            }
            return listByte;
        }

        /// <summary>
        /// Bytes as hex text, two upper-case characters a byte ("0A1F"), with bSpace a blank
        /// between bytes ("0A 1F"); Str16ToBuf reads the text without blanks back. null gives empty.
        /// </summary>
        public static string BufToStr16(byte[] buf, bool bSpace = false)
        {
            if (buf == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(buf.Length * 3);
            for (int i = 0; i < buf.Length; i++)
            {
                if (bSpace && i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(buf[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// An IPv4 address sent as a little-endian uint32 (the first byte first): 0x0100A8C0 gives
        /// "192.168.0.1".
        /// </summary>
        public static string GetIpFromUint32(uint nIP)
        {
            return string.Format("{0}.{1}.{2}.{3}", nIP & 0xFF, (nIP >> 8) & 0xFF, (nIP >> 16) & 0xFF, (nIP >> 24) & 0xFF);
        }

        /// <summary>
        /// The bytes of a fixed-size text field without its NUL padding at the end.
        /// </summary>
        public static byte[] TrimByte(byte[] buf)
        {
            if (buf == null)
            {
                return new byte[0];
            }
            int nLen = buf.Length;
            while (nLen > 0 && buf[nLen - 1] == 0)
            {
                nLen--;
            }
            byte[] result = new byte[nLen];
            Array.Copy(buf, result, nLen);
            return result;
        }

        /// <summary>
        /// Text as UTF-8 bytes (how the Plus protocol carries text); null gives none.
        /// </summary>
        public static byte[] UnicodeToUtf8(string str)
        {
            return Encoding.UTF8.GetBytes(str ?? string.Empty);
        }

        /// <summary>
        /// GBK text read over a latin1 connection, decoded; text that is already decoded is returned
        /// as it is.
        /// </summary>
        public static string GbkToUnicode(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            byte[] bytes = LatinBytes(str);
            return bytes == null ? str : _gbk.GetString(bytes);
        }

        /// <summary>
        /// UTF-8 text read over a latin1 connection, decoded; text that is already decoded is
        /// returned as it is.
        /// </summary>
        public static string Utf8ToUnicode(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            byte[] bytes = LatinBytes(str);
            return bytes == null ? str : Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The reverse of Utf8ToUnicode: text as an old server stores it, for query literals sent
        /// over a latin1 connection.
        /// </summary>
        public static string UnicodeToUtf8Str(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return _latin.GetString(Encoding.UTF8.GetBytes(str));
        }

        /// <summary>
        /// Escapes text for a quoted SQL literal: backslash and quote are doubled.
        /// </summary>
        public static string ChgSymbol(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return str.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// A barcode as stored in battery_code, without the NUL padding and blanks around it. Applying
        /// it again changes nothing.
        /// </summary>
        public static string ChangeBarcode(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return str.Trim('\0', ' ');
        }
    }
}
