using System;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// Times a block (using ... { }) and logs its name when it ran longer than the given milliseconds;
    /// with bErr the line is logged as an error, else as a hit.
    /// </summary>
    public class FuncTime : IDisposable
    {
        private readonly Stopwatch _watch = Stopwatch.StartNew();
        private readonly string _name;
        private readonly double _limitMs;
        private readonly bool _err;

        public FuncTime(string strName, double dLimitMs, bool bErr = false)
        {
            _name = strName;
            _limitMs = dLimitMs;
            _err = bErr;
        }

        public void Dispose()
        {
            _watch.Stop();
            if (_watch.Elapsed.TotalMilliseconds > _limitMs)
            {
                string strMsg = $"{_name} took {_watch.Elapsed.TotalMilliseconds:f0} ms";
                if (_err)
                {
                    LogFile.LogErr(strMsg);
                }
                else
                {
                    LogFile.LogHit(strMsg);
                }
            }
        }

        /// <summary>
        /// Logs the time taken, whatever it is.
        /// </summary>
        public FuncTime(string strName) : this(strName, 0d)
        {
        }
    }
}
