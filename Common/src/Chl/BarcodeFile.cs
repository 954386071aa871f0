using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>
    /// The temporary barcode file: the barcodes last given to the channels of a device, kept
    /// beside the program (Config/TempBarcode/server/type-id.json) so a device read again gets its
    /// channels' barcodes back.
    /// </summary>
    public static class BarcodeFile
    {
        private static readonly object _lock = new object();

        private static string FilePath(string strSvrIP, byte btDevType, ushort sDevID)
        {
            string strDir = Path.Combine(BTS.ConfigDir(), "TempBarcode", strSvrIP ?? string.Empty);
            return Path.Combine(strDir, string.Format("{0}-{1}.json", btDevType, sDevID));
        }

        /// <summary>
        /// Writes the barcodes, one file per device; each file then holds that device's barcodes
        /// of the list, and no others.
        /// </summary>
        public static void SaveTempBarcode(string strSvrIP, List<BarcodeDefine> listBarcode)
        {
            lock (_lock)
            {
                foreach (var dev in listBarcode.GroupBy(p => new { p.DevType, p.DevID }))
                {
                    string strPath = FilePath(strSvrIP, dev.Key.DevType, dev.Key.DevID);
                    try
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                        File.WriteAllText(strPath, JsonConvert.SerializeObject(dev.ToList()));
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr(string.Format("SaveTempBarcode {0}: {1}", strPath, ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// The barcodes kept for a device's channels, by ValueValidate.MakeUint32(unit, channel):
        /// barcode, start remark, BDMS barcode, battery mass. Empty when none are kept.
        /// </summary>
        public static Dictionary<uint, Tuple<string, string, string, string>> LoadTempBarcode(string strSvrIP, byte btDevType, ushort sDevID)
        {
            var dic = new Dictionary<uint, Tuple<string, string, string, string>>();
            string strPath = FilePath(strSvrIP, btDevType, sDevID);
            lock (_lock)
            {
                try
                {
                    if (!File.Exists(strPath))
                    {
                        return dic;
                    }
                    var list = JsonConvert.DeserializeObject<List<BarcodeDefine>>(File.ReadAllText(strPath)) ?? new List<BarcodeDefine>();
                    foreach (var item in list)
                    {
                        dic[ValueValidate.MakeUint32(item.UnitID, (ushort)item.ChlID)] =
                            Tuple.Create(item.Barcode ?? string.Empty, item.Remark ?? string.Empty, item.BdmsBarcode ?? string.Empty, item.BatteryMass ?? string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("LoadTempBarcode {0}: {1}", strPath, ex.Message));
                }
            }
            return dic;
        }
    }
}
