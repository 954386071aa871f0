using Common.Log;

namespace Common
{
    /// <summary>
    /// The log of what users do (logging in, ...): one line in the program's log file with the
    /// action, the user and a note.
    /// </summary>
    public static class LogAction
    {
        public enum LogType
        {
            LOGIN = 1,
            LogIn = LOGIN,
        }

        public static void WriteLine(LogType t, string strUser, string strNote)
        {
            LogFile.GetInstance().WriteLine(Leaver.info, string.Format("[{0}] {1} {2}", t, strUser, strNote).TrimEnd());
        }
    }
}
