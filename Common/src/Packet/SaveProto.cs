using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// Keeps what was sent to a channel's converter (the encoded DBC/SMBus message) in the BTS
    /// server's database, one row a send, in a table the caller names (one a year).
    /// </summary>
    public static class SaveProto
    {
        public static void CreateProtoTable(string strIP, string strTableName)
        {
            string strCmd = "CREATE TABLE IF NOT EXISTS `" + strTableName + "` " +
                 "( " +
                 "`dev_uid` int(10) unsigned NOT NULL DEFAULT '0'," +
                 "`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0'," +
                 "`chl_id` int(10) NOT NULL DEFAULT '0'," +
                 "`save_time` datetime NOT NULL," +
                 "`data_type` tinyint(3) unsigned NOT NULL DEFAULT '0'," +
                 "`proto_data` MediumBlob" +
                 ") ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery(strIP, strCmd);
        }

        /// <summary>
        /// One row: the channel, the time, the kind of data (DBC.Type) and the encoded bytes.
        /// </summary>
        public static bool SaveProtoTableSingle(string strIP, string strTableName, uint nDevUid, byte btUnitID, int nChlID,
            DateTime dtSave, byte btDataType, List<byte> listData)
        {
            string strData = string.Concat(listData.Select(b => b.ToString("X2")));
            string strCmd = string.Format("INSERT INTO `{0}` (dev_uid, unit_id, chl_id, save_time, data_type, proto_data) " +
                "VALUES ({1}, {2}, {3}, '{4}', {5}, X'{6}')",
                strTableName, nDevUid, btUnitID, nChlID, dtSave.ToString("yyyy-MM-dd HH:mm:ss"), btDataType, strData);
            return MySqlHelper.ExecuteNonQuery(strIP, strCmd) > 0;
        }
    }
}
