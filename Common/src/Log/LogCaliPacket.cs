namespace Common
{
    /// <summary>
    /// Record of the calibration packets sent and received (their bytes, time and types), one file a
    /// day beside the program log: LogData\CaliPacket&lt;yyyyMMdd&gt;.log.
    /// </summary>
    public static class LogCaliPacket
    {
        private static readonly LogFile _log = CreateLog();

        private static LogFile CreateLog()
        {
            LogFile log = new LogFile();
            log.InitLog("CaliPacket", false);
            return log;
        }

        public static void LogHit(string strText)
        {
            _log.WriteLine(Log.Leaver.hit, strText);
        }
    }
}
