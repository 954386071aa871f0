namespace Common
{
    /// <summary>
    /// Record of the statements that changed a server's tables (schema and step-program rows), one
    /// file a day beside the program log: LogData\MySqlDataBackup&lt;yyyyMMdd&gt;.log.
    /// </summary>
    public static class MySqlDataBackupLog
    {
        private static readonly LogFile _log = CreateLog();

        private static LogFile CreateLog()
        {
            LogFile log = new LogFile();
            log.InitLog("MySqlDataBackup", false);
            return log;
        }

        public static void LogHit(string strIP, string strSql)
        {
            _log.WriteLine(Log.Leaver.hit, string.Format("IP:{0},{1}", strIP, strSql));
        }
    }
}
