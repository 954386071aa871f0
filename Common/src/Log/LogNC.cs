using Common.Log;

namespace Common
{
    /// <summary>
    /// Log lines of the network client's calibration connection (NC), in the program's log file
    /// with an "NC" mark.
    /// </summary>
    public static class LogNC
    {
        public static void LogErr(string strText)
        {
            LogFile.GetInstance().WriteLine(Leaver.err, "NC " + strText);
        }
    }
}
