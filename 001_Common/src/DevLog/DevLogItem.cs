namespace Common
{
    /// <summary>
    /// A device log code and its level.
    /// </summary>
    public class DevLogItem
    {
        /// <summary>
        /// Level of a log code, ordered (callers test "at this level or above"); the value is what
        /// the log_code tables store in log_leaver.
        /// </summary>
        public enum LogLeaver
        {
            Default = 0,
            Warn = 1,
            /// <summary>
            /// Must be reported; such a log ends the test's data (接续区已满).
            /// </summary>
            Level_MustReportAlert = 2,
        }

        public DevLogItem(uint nLogCode)
        {
            LogCode = nLogCode;
        }

        public uint LogCode { get; }

        public LogLeaver LogLeaverr { get; set; } = LogLeaver.Default;

        /// <summary>
        /// The log's text for a record that reports the given energies, voltage and current. The code
        /// tables of this program hold no texts, so the text names the code.
        /// </summary>
        public string Text(uint nLogCode, SysConfigParam.Language_Tpye language, ulong nChgEng, ulong nDchgEng, double fVolt, double fCurr)
        {
            return string.Format("{0}：0x{1:X}", Resource.Resource.logCode, nLogCode);
        }
    }
}
