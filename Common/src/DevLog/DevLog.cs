using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The device log codes, per family: DicLogs (83 devices), DicLogsPlus (Plus devices), DicLogs9
    /// (9 series). The devices' own code tables are not part of this program's sources; the tables
    /// here hold the codes the program itself tests (the finish and break codes of MySql.CheckFinish
    /// and MySql.IsNdcUploadFinsh) at the Default level. Other codes are read from the server's
    /// log_code tables (MySql.GetLogLeaverFromSql).
    /// </summary>
    public class DevLog
    {
        private static readonly uint[] _codes = { 1, 2, 6, 123, 124, 150, 298 };
        private static readonly uint[] _codesPlus = { 100001, 100002, 100004, 100108, 100249, 100267, 100268, 100269, 100432, 103020, 103021, 103022 };

        // After the code lists: static fields are set in the order they are written.
        private static readonly DevLog _instance = new DevLog();

        public static DevLog GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// The tables do not differ by device type; every type gets the one instance.
        /// </summary>
        public static DevLog GetInstance(DevType.type devType)
        {
            return _instance;
        }

        private DevLog()
        {
            foreach (uint nCode in _codes)
            {
                DicLogs[nCode] = new DevLogItem(nCode);
            }
            foreach (uint nCode in _codesPlus)
            {
                DicLogsPlus[nCode] = new DevLogItem(nCode);
            }
        }

        public Dictionary<uint, DevLogItem> DicLogs { get; } = new Dictionary<uint, DevLogItem>();

        public Dictionary<uint, DevLogItem> DicLogsPlus { get; } = new Dictionary<uint, DevLogItem>();

        public Dictionary<uint, DevLogItem> DicLogs9 { get; } = new Dictionary<uint, DevLogItem>();
    }
}
