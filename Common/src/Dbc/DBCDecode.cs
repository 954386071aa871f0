using System;
using System.Collections.Generic;
using System.Text;
using Common;

namespace DBC.Net
{
    /// <summary>
    /// Reads the DBC definition a test ran with from the BTS database (dbc table: the DBC file as
    /// hex text) and decodes the file's messages (BO_) and signals (SG_).
    /// </summary>
    public static class DBCDecode
    {
        /// <summary>
        /// Fills listDbc with the test's DBC definition (one DBC whose read signals are the file's
        /// signals, in file order); leaves the lists as they are when the test has none.
        /// nModifyIndex -1 reads the definition the test started with.
        /// </summary>
        public static bool GetChlDBCdata(string strSvrIP, byte btDevType, ushort sDevID, byte btUnitID, int nChlID,
            List<Common.DBC> listDbc, SMBUS smbus, Grouping cusVarGroup, uint nTestID, int nModifyIndex = -1)
        {
            try
            {
                byte[] data = Common.MySql.GetSqlDBCdata(strSvrIP, btDevType, sDevID, btUnitID, nChlID, nTestID, nModifyIndex);
                if (data == null || data.Length == 0 || listDbc == null)
                {
                    return false;
                }
                Common.DBC dbc = Decode(Encoding.UTF8.GetString(data));
                listDbc.Clear();
                listDbc.Add(dbc);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The messages and signals of a DBC file's text.
        /// </summary>
        public static Common.DBC Decode(string strDbc)
        {
            Common.DBC dbc = new Common.DBC();
            foreach (string strLine in strDbc.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = strLine.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 3 && parts[0] == "BO_" && uint.TryParse(parts[1], out uint nID))
                {
                    // Bit 31 marks an extended frame.
                    dbc.messages.Add(new ActivateMsgItem { MsgID = nID & 0x7FFFFFFF, FrameType = (byte)((nID & 0x80000000) != 0 ? 1 : 0) });
                }
                else if (parts.Length >= 2 && parts[0] == "SG_")
                {
                    dbc.ListReadSignal.Add(parts[1]);
                }
            }
            return dbc;
        }
    }
}
