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

        /// <summary>
        /// The log's text alone (the 9 series' codes).
        /// </summary>
        public string Text(SysConfigParam.Language_Tpye language)
        {
            return string.Format("{0}：0x{1:X}", Resource.Resource.logCode, LogCode);
        }

        /// <summary>
        /// The log's text for a Plus record with its five values.
        /// </summary>
        public string Text(uint nLogCode, SysConfigParam.Language_Tpye language, double v1, double v2, double v3, double v4, double v5, SystemSet.StartMode startMode)
        {
            return string.Format("{0}：{1} ({2}, {3}, {4}, {5}, {6})", Resource.Resource.logCode, nLogCode, v1, v2, v3, v4, v5);
        }

        /// <summary>
        /// The log's text for a record with its energies, voltage and current, of a channel in the given work type.
        /// </summary>
        public string Text(uint nLogCode, SysConfigParam.Language_Tpye language, ulong nChgEng, ulong nDchgEng, double fVolt, double fCurr, bool bShowValue, WorkType.type workType, SystemSet.StartMode startMode)
        {
            string strText = Text(nLogCode, language, nChgEng, nDchgEng, fVolt, fCurr);
            return bShowValue ? string.Format("{0} ({1} V, {2} A)", strText, fVolt, fCurr) : strText;
        }
    }
}
