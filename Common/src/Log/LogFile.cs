using System;
using System.IO;
using System.Text;
using Common.Log;

namespace Common
{
    /// <summary>
    /// Writes one log file a day, LogData\&lt;prefix&gt;yyyyMMdd.log beside the program.
    /// </summary>
    public class LogFile
    {
        private static readonly LogFile _instance = new LogFile();
        private readonly object _lock = new object();
        private string _prefix = string.Empty;
        private bool _logDebug = true;

        public static LogFile GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Sets the file name prefix; with bLogDebug false, debug lines are left out.
        /// </summary>
        public void InitLog(string strPrefix, bool bLogDebug)
        {
            _prefix = strPrefix ?? string.Empty;
            _logDebug = bLogDebug;
        }

        public string LogDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogData");

        public string CurrentLogPath => Path.Combine(LogDir, $"{_prefix}{DateTime.Now:yyyyMMdd}.log");

        public void WriteLine(Leaver leaver, string strText)
        {
            if (leaver == Leaver.debug && !_logDebug)
            {
                return;
            }
            string strLine = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{leaver}] {strText}{Environment.NewLine}";
            lock (_lock)
            {
                try
                {
                    Directory.CreateDirectory(LogDir);
                    File.AppendAllText(CurrentLogPath, strLine, Encoding.UTF8);
                }
                catch (IOException)
                {
                    // A log line that cannot be written is dropped; logging must never stop the caller.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        public static void LogErr(string strText)
        {
            _instance.WriteLine(Leaver.err, strText);
        }

        public static void LogHit(string strText)
        {
            _instance.WriteLine(Leaver.hit, strText);
        }

        public static void LogDebug(string strText)
        {
            _instance.WriteLine(Leaver.debug, strText);
        }
    }
}
