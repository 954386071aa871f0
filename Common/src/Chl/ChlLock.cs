using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// A locked channel (锁定通道): it takes no start until it is unlocked. The locks of a device
    /// are kept beside the program (Config/ChlLock/server/type-id.json, a list of these).
    /// </summary>
    public class ChlLock
    {
        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        /// <summary>
        /// The locks of a device's channels, by ValueValidate.MakeUint32(unit, channel); empty when
        /// none are kept.
        /// </summary>
        public static Dictionary<uint, ChlLock> LoadLockedDic(string strSvrIP, byte btDevType, ushort sDevID)
        {
            var dic = new Dictionary<uint, ChlLock>();
            string strPath = Path.Combine(BTS.ConfigDir(), "ChlLock", strSvrIP ?? string.Empty, string.Format("{0}-{1}.json", btDevType, sDevID));
            try
            {
                if (!File.Exists(strPath))
                {
                    return dic;
                }
                var list = JsonConvert.DeserializeObject<List<ChlLock>>(File.ReadAllText(strPath)) ?? new List<ChlLock>();
                foreach (var item in list)
                {
                    dic[ValueValidate.MakeUint32(item.UnitID, (ushort)item.ChlID)] = item;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadLockedDic {0}: {1}", strPath, ex.Message));
            }
            return dic;
        }
    }
}
