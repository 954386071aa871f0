namespace Common
{
    /// <summary>
    /// The XML texts the BTS database keeps with a test's step program.
    /// </summary>
    public static class XmlStep
    {
        /// <summary>
        /// The converter data of adapter_df; an empty one for blank or unreadable text.
        /// </summary>
        public static AdapterRtDf LoadStepAdapterRtDf(string strXml)
        {
            return XmlAdapter.Deserialize<AdapterRtDf>(strXml) ?? new AdapterRtDf();
        }
    }
}
