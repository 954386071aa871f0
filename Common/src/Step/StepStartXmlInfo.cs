using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The XML step program a test started with, as kept in the monthly Step_Start_Xml&lt;yyyyMM&gt;
    /// tables.
    /// </summary>
    public class StepStartXmlInfo
    {
        public StepStartXmlInfo()
        {
        }

        public StepStartXmlInfo(string strStepName, string strStepXml, string strAdvancedPrtXml, string strVersion = "")
        {
            StepName = strStepName ?? string.Empty;
            StepXmlInfo = strStepXml ?? string.Empty;
            AdvancedPrtXmlInfo = strAdvancedPrtXml ?? string.Empty;
            Version = strVersion ?? string.Empty;
        }

        /// <summary>
        /// Version of the program that wrote the XML texts; empty when not known.
        /// </summary>
        public string Version { get; set; } = string.Empty;

        public string StepName { get; set; } = string.Empty;

        /// <summary>
        /// 工步 (step)
        /// </summary>
        public string StepXmlInfo { get; set; } = string.Empty;

        /// <summary>
        /// 高级保护参数 (advanced_prt)
        /// </summary>
        public string AdvancedPrtXmlInfo { get; set; } = string.Empty;

        /// <summary>
        /// 外部设备转换器配置 (adapter_info)
        /// </summary>
        public string AdapterXmlInfo { get; set; } = string.Empty;

        /// <summary>
        /// 外部设备转换器DF参数 (adapter_df)
        /// </summary>
        public string AdapterMapXmlInfo { get; set; } = string.Empty;

        /// <summary>
        /// The channels that run the program: (dev_uid, unit_id, chl_id, test_id).
        /// </summary>
        public List<Tuple<uint, uint, int, uint>> ListChlTestID { get; set; } = new List<Tuple<uint, uint, int, uint>>();

        /// <summary>
        /// A copy with its own channel list.
        /// </summary>
        public StepStartXmlInfo Clone()
        {
            StepStartXmlInfo info = (StepStartXmlInfo)MemberwiseClone();
            info.ListChlTestID = new List<Tuple<uint, uint, int, uint>>(ListChlTestID);
            return info;
        }

        /// <summary>
        /// The 9-series step program the step XML holds; null when the text is blank or no such
        /// program.
        /// </summary>
        public Step9 GetStep9()
        {
            return XmlAdapter.Deserialize<Step9>(StepXmlInfo);
        }
    }
}
