namespace Common
{
    /// <summary>
    /// Error log of the calibration channel handling (occupying a device's channels), one file a day
    /// beside the program log: LogData\NC&lt;yyyyMMdd&gt;.log.
    /// </summary>
    public static class LogNC
    {
        private static readonly LogFile _log = CreateLog();

        private static LogFile CreateLog()
        {
            LogFile log = new LogFile();
            log.InitLog("NC", false);
            return log;
        }

        public static void LogErr(string strText)
        {
            _log.WriteLine(Log.Leaver.err, strText);
        }
    }
}
