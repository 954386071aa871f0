using System;
using System.Collections.Generic;

namespace Common
{
    [Serializable]
    public class SysConfigParam
    {
        /// <summary>
        /// The callers name the two languages in several spellings; each spelling shares its language's value.
        /// </summary>
        public enum Language_Tpye
        {
            Chinese = 0,
            CHINESE = Chinese,
            SC = Chinese,
            ZH = Chinese,
            Typ_CN = Chinese,
            English = 1,
            EN = English,
            FOREIGN = English,
            Typ_EN = English,
        }

        /// <summary>
        /// Remark per device, keyed by "        /// Remark per device, keyed by dev_uid.lt;server ip        /// Remark per device, keyed by dev_uid.gt;_        /// Remark per device, keyed by dev_uid.lt;device type        /// Remark per device, keyed by dev_uid.gt;_        /// Remark per device, keyed by dev_uid.lt;device id        /// Remark per device, keyed by dev_uid.gt;".
        /// </summary>
        public Dictionary<string, string> DicDevRemark { get; set; } = new Dictionary<string, string>();
    }
}
