using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// Reads and writes plain INI files ([section] then key=value lines, names compared without case),
    /// in UTF-8.
    /// </summary>
    public static class IniFile
    {
        /// <summary>
        /// Serializes reads and writes within this process only.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// The value of key in section, or strDefault when the file, section or key is missing; at most
        /// nSize - 1 characters are returned.
        /// </summary>
        public static string Read(string strPath, string strSection, string strKey, string strDefault, int nSize)
        {
            string strValue = strDefault ?? string.Empty;
            lock (_lock)
            {
                if (File.Exists(strPath))
                {
                    string strSectionNow = null;
                    foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
                    {
                        if (ParseSection(strLine, out string strName))
                        {
                            strSectionNow = strName;
                        }
                        else if (strSectionNow != null && strSectionNow.Equals(strSection, StringComparison.OrdinalIgnoreCase)
                                 && ParseKey(strLine, out string strLineKey, out string strLineValue)
                                 && strLineKey.Equals(strKey, StringComparison.OrdinalIgnoreCase))
                        {
                            strValue = strLineValue;
                            // The first matching line wins.
                            break;
                        }
                    }
                }
            }
            // At most nSize - 1 characters are kept, and an nSize of 0 or less keeps all of them.
            // Example: nSize 4 turns "abcdef" into "abc".
            if (nSize > 0 && strValue.Length > nSize - 1)
            {
                strValue = strValue.Substring(0, nSize - 1);
            }
            return strValue;
        }

        public static int ReadInt(string strPath, string strSection, string strKey, string strDefault)
        {
            string strValue = Read(strPath, strSection, strKey, strDefault, 0);
            if (int.TryParse(strValue.Trim(), out int nValue))
            {
                return nValue;
            }
            // Falls back to strDefault parsed as an int, and to 0 when that fails too.
            int.TryParse(strDefault, out nValue);
            return nValue;
        }

        /// <summary>
        /// Sets key in section, adding the section, the key or the file when missing.
        /// </summary>
        public static void Write(string strPath, string strSection, string strKey, string strValue)
        {
            lock (_lock)
            {
                List<string> listLine = File.Exists(strPath) ? new List<string>(File.ReadAllLines(strPath, Encoding.UTF8)) : new List<string>();
                string strNewLine = strKey + "=" + (strValue ?? string.Empty);
                int nSectionEnd = -1;
                bool bInSection = false;
                for (int i = 0; i < listLine.Count; i++)
                {
                    if (ParseSection(listLine[i], out string strName))
                    {
                        if (bInSection)
                        {
                            // Only the first matching section is searched, so a key in a later
                            // repeat of that section is not seen.
                            break;
                        }
                        bInSection = strName.Equals(strSection, StringComparison.OrdinalIgnoreCase);
                        if (bInSection)
                        {
                            nSectionEnd = i + 1;
                        }
                    }
                    else if (bInSection)
                    {
                        if (ParseKey(listLine[i], out string strLineKey, out _) && strLineKey.Equals(strKey, StringComparison.OrdinalIgnoreCase))
                        {
                            listLine[i] = strNewLine;
                            WriteLines(strPath, listLine);
                            return;
                        }
                        // New keys go after the last non-blank line of the section, so blank lines
                        // that separate it from the next section stay below the new key.
                        if (listLine[i].Trim().Length > 0)
                        {
                            nSectionEnd = i + 1;
                        }
                    }
                }
                if (nSectionEnd < 0)
                {
                    // A missing section is appended at the end of the file, with the key right
                    // after it.
                    listLine.Add("[" + strSection + "]");
                    nSectionEnd = listLine.Count;
                }
                listLine.Insert(nSectionEnd, strNewLine);
                WriteLines(strPath, listLine);
            }
        }

        internal static bool ParseSection(string strLine, out string strName)
        {
            string strTrim = strLine.Trim();
            if (strTrim.StartsWith("[") && strTrim.EndsWith("]"))
            {
                // Example: "[ Main ]" gives "Main".
                strName = strTrim.Substring(1, strTrim.Length - 2).Trim();
                return true;
            }
            strName = null;
            return false;
        }

        internal static bool ParseKey(string strLine, out string strKey, out string strValue)
        {
            int nPos = strLine.IndexOf('=');
            string strTrim = strLine.TrimStart();
            // A line with '=' at index 0 has no key, and comment lines start with ; or #. Only the
            // first '=' splits the line, so a value may contain '='.
            if (nPos <= 0 || strTrim.StartsWith(";") || strTrim.StartsWith("#"))
            {
                strKey = strValue = null;
                return false;
            }
            strKey = strLine.Substring(0, nPos).Trim();
            strValue = strLine.Substring(nPos + 1).Trim();
            return true;
        }

        private static void WriteLines(string strPath, List<string> listLine)
        {
            string strDir = Path.GetDirectoryName(strPath);
            if (!string.IsNullOrEmpty(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            // Written as UTF-8 without a BOM.
            File.WriteAllLines(strPath, listLine, new UTF8Encoding(false));
        }
    }
}
