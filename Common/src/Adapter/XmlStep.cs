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

        /// <summary>
        /// The converter data of a program (its StepGlobalPrt.AdapterRtDf) as adapter_df text, which
        /// LoadStepAdapterRtDf reads back; empty when the program has none.
        /// </summary>
        public static string GetStepAdapterRtDfXmlStr(Step step)
        {
            if (step == null || step.StepGlobalPrt == null || step.StepGlobalPrt.AdapterRtDf == null)
            {
                return string.Empty;
            }
            return XmlAdapter.Serialize(step.StepGlobalPrt.AdapterRtDf);
        }
    }
}
