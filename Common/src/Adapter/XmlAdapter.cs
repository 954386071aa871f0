using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// The XML texts the BTS database keeps for external device converters.
    /// </summary>
    public static class XmlAdapter
    {
        internal static string Serialize<T>(T obj, string strRoot = null)
        {
            XmlSerializer serializer = strRoot == null ? new XmlSerializer(typeof(T)) : new XmlSerializer(typeof(T), new XmlRootAttribute(strRoot));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// The object the XML holds; default(T) for blank or unreadable text.
        /// </summary>
        internal static T Deserialize<T>(string strXml, string strRoot = null)
        {
            if (string.IsNullOrWhiteSpace(strXml))
            {
                return default(T);
            }
            try
            {
                XmlSerializer serializer = strRoot == null ? new XmlSerializer(typeof(T)) : new XmlSerializer(typeof(T), new XmlRootAttribute(strRoot));
                using (StringReader reader = new StringReader(strXml))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException ex)
            {
                LogFile.LogErr(ex.ToString());
                return default(T);
            }
        }

        /// <summary>
        /// A converter configuration; null when the text is blank or no configuration.
        /// </summary>
        public static AdapterInfo GetAdapterInfoFromXmlStr(string strXml)
        {
            return Deserialize<AdapterInfo>(strXml);
        }

        public static string GetAdapterInfoXmlStr(AdapterInfo info)
        {
            return Serialize(info);
        }

        /// <summary>
        /// map_info of a channel: its signal list.
        /// </summary>
        public static string SaveMapInfoXmlStr(AdapterMapItem item)
        {
            return Serialize(item.ListSignalItem, "MapInfo");
        }

        /// <summary>
        /// Sets the channel's signals from map_info; blank or unreadable text leaves them as they are.
        /// </summary>
        public static void LoadMapInfoFromXmlStr(string strXml, AdapterMapItem item)
        {
            List<AdapterReadElement> listSignal = Deserialize<List<AdapterReadElement>>(strXml, "MapInfo");
            if (listSignal != null)
            {
                item.ListSignalItem = listSignal;
            }
        }
    }
}
