using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common
{
    /// <summary>
    /// Pending INI content: IniAttribute.SaveIniConfig queues sections here, SaveIni writes them out.
    /// </summary>
    public static class ComSaveIni
    {
        /// <summary>
        /// File path -> section -> key/value pairs, in the order they were queued.
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<KeyValuePair<string, string>>>> dicPathAndContent { get; } =
            new Dictionary<string, Dictionary<string, List<KeyValuePair<string, string>>>>();

        internal static List<KeyValuePair<string, string>> GetSection(string strPath, string strSection)
        {
            lock (dicPathAndContent)
            {
                if (!dicPathAndContent.TryGetValue(strPath, out var dicSection))
                {
                    dicSection = new Dictionary<string, List<KeyValuePair<string, string>>>();
                    dicPathAndContent[strPath] = dicSection;
                }
                if (!dicSection.TryGetValue(strSection, out var listKey))
                {
                    listKey = new List<KeyValuePair<string, string>>();
                    dicSection[strSection] = listKey;
                }
                return listKey;
            }
        }

        /// <summary>
        /// Writes everything queued for strPath as a new file, leaving out the keys named in
        /// listFilter, and drops it from the queue.
        /// </summary>
        public static void SaveIni(string strPath, List<string> listFilter)
        {
            Dictionary<string, List<KeyValuePair<string, string>>> dicSection;
            lock (dicPathAndContent)
            {
                if (!dicPathAndContent.TryGetValue(strPath, out dicSection))
                {
                    return;
                }
                dicPathAndContent.Remove(strPath);
            }
            StringBuilder sb = new StringBuilder();
            foreach (var section in dicSection)
            {
                sb.Append('[').Append(section.Key).AppendLine("]");
                foreach (var kv in section.Value.Where(p => listFilter == null || !listFilter.Contains(p.Key)))
                {
                    sb.Append(kv.Key).Append('=').AppendLine(kv.Value);
                }
                sb.AppendLine();
            }
            string strDir = Path.GetDirectoryName(Path.GetFullPath(strPath));
            Directory.CreateDirectory(strDir);
            File.WriteAllText(strPath, sb.ToString(), new UTF8Encoding(false));
        }
    }
}
