using System.IO;

namespace Common
{
    /// <summary>
    /// Debug switches of the BTS programs, read from TestSimu.ini in BTS.ConfigDir():
    /// [Debug] BTSClientDebug=1 / DebugMode=1 / TempFileDays=n.
    /// </summary>
    public static class TestSimuIni
    {
        private const string Section = "Debug";

        public static string IniPath => Path.Combine(BTS.ConfigDir(), "TestSimu.ini");

        /// <summary>
        /// Whether this build may start. No caller shows a condition that stops it, so it always may.
        /// </summary>
        public static bool DebugVersion()
        {
            return true;
        }

        public static bool IsBTSClientDebug()
        {
            return IniFile.ReadInt(IniPath, Section, "BTSClientDebug", "0") == 1;
        }

        public static bool IsDeBugMode()
        {
            return IniFile.ReadInt(IniPath, Section, "DebugMode", "0") == 1;
        }

        /// <summary>
        /// Days after which an unused temporary file is deleted (7 unless set).
        /// </summary>
        public static int GetTempFileDays()
        {
            return IniFile.ReadInt(IniPath, Section, "TempFileDays", "7");
        }
    }
}
