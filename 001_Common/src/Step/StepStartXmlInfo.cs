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
    }
}
