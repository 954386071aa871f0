/*
 * Gives the texts of a second embedded table by key, built the same way as Resource1 but with its
 * own manager and its own Culture. The manager is made on the first read of any text and then
 * reused. Each property fetches its key in Culture on every access. A key missing from the table
 * and its fallbacks gives null.
 */
using System.Globalization;
using System.Resources;

namespace Common.Resource
{
    /// <summary>
    /// Text resources of Resource2.resx, looked up through the culture that BTS.RefreshLanguage sets.
    /// </summary>
    public static class Resource2
    {
        /// <summary>
        /// Shared only by the properties of this class; Resource1 and ResourceN each hold their
        /// own.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name names this class's table. If it matches no embedded resource, every lookup
        /// throws MissingManifestResourceException.
        /// </summary>
        public static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("Common.Resource.Resource2", typeof(Resource2).Assembly));

        /// <summary>
        /// Null means the thread's current UI culture. Setting Resource1.Culture does not change
        /// this one.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        public static string Addstatementauto => ResourceManager.GetString("Addstatementauto", Culture);
        public static string Addstatementautofail => ResourceManager.GetString("Addstatementautofail", Culture);
        public static string beginTimeEqualEndTimeErrTip => ResourceManager.GetString("beginTimeEqualEndTimeErrTip", Culture);
        public static string channeldatacomplete => ResourceManager.GetString("channeldatacomplete", Culture);
        /// <summary>
        /// Same key as Resource1.channeldatafail, but read from this table, so the text may differ.
        /// </summary>
        public static string channeldatafail => ResourceManager.GetString("channeldatafail", Culture);
        public static string channelstartdata => ResourceManager.GetString("channelstartdata", Culture);
        public static string Channelstatusfieldrepeat => ResourceManager.GetString("Channelstatusfieldrepeat", Culture);
        public static string ChlBusIndexMapLessStep => ResourceManager.GetString("ChlBusIndexMapLessStep", Culture);
        public static string ChlBusIndexMapLessStepRs485 => ResourceManager.GetString("ChlBusIndexMapLessStepRs485", Culture);
        public static string ChlDbcAuxBusIndexRepeat => ResourceManager.GetString("ChlDbcAuxBusIndexRepeat", Culture);
        /// <summary>
        /// Likewise shares its key with Resource1.Createtableauto.
        /// </summary>
        public static string Createtableauto => ResourceManager.GetString("Createtableauto", Culture);
        public static string Cyclefieldrepeat => ResourceManager.GetString("Cyclefieldrepeat", Culture);
        public static string DevInfofieldrepeat => ResourceManager.GetString("DevInfofieldrepeat", Culture);
        public static string Lackprimarykey => ResourceManager.GetString("Lackprimarykey", Culture);
        public static string Lackstatement => ResourceManager.GetString("Lackstatement", Culture);
        public static string Logfieldrepeat => ResourceManager.GetString("Logfieldrepeat", Culture);
        /// <summary>
        /// Returned as stored; nothing here formats it.
        /// </summary>
        public static string MethodExceptMsgFormat => ResourceManager.GetString("MethodExceptMsgFormat", Culture);
        public static string MiniShow4 => ResourceManager.GetString("MiniShow4", Culture);
        public static string Pameter2Error => ResourceManager.GetString("Pameter2Error", Culture);
        public static string Pameter2Warning => ResourceManager.GetString("Pameter2Warning", Culture);
        public static string Pameter2Wprompt => ResourceManager.GetString("Pameter2Wprompt", Culture);
        public static string PELVITOHisDataFilterResultTip => ResourceManager.GetString("PELVITOHisDataFilterResultTip", Culture);
        public static string QueryChlHisDataTestIDNum => ResourceManager.GetString("QueryChlHisDataTestIDNum", Culture);
        public static string Recoedfieldrepeat => ResourceManager.GetString("Recoedfieldrepeat", Culture);
        public static string reportApiAnalysisExcept => ResourceManager.GetString("reportApiAnalysisExcept", Culture);
        public static string reportApiAnalysisFail => ResourceManager.GetString("reportApiAnalysisFail", Culture);
        public static string Stepfieldrepeat => ResourceManager.GetString("Stepfieldrepeat", Culture);
        public static string Stepsetfieldrepeat => ResourceManager.GetString("Stepsetfieldrepeat", Culture);
        public static string upinterfacedata => ResourceManager.GetString("upinterfacedata", Culture);
        /// <summary>
        /// As with every property here, the string literal, not the property name, is the key that
        /// is looked up.
        /// </summary>
        public static string Uploaddatabase => ResourceManager.GetString("Uploaddatabase", Culture);
    }
}
