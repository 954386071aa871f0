/*
 * Gives the program's texts from one embedded resource table, by key. The first read of any text
 * creates the class's ResourceManager for that table in this assembly. Each property then asks it
 * for the string of its key in Culture. Only the manager is kept, so a change of Culture shows on
 * the next read.
 */
using System.Globalization;
using System.Resources;

namespace Common.Resource
{
    /// <summary>
    /// Text resources of Resource1.resx, looked up through the culture that BTS.RefreshLanguage sets.
    /// </summary>
    public static class Resource1
    {
        /// <summary>
        /// Null until ResourceManager is first read, then holds the manager created there.
        /// </summary>
        private static ResourceManager _resourceManager;

        /// <summary>
        /// The base name must match the embedded resource's name, or every lookup throws
        /// MissingManifestResourceException.
        /// </summary>
        public static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("Common.Resource.Resource1", typeof(Resource1).Assembly));

        /// <summary>
        /// Each resource class keeps its own Culture, so a language change has to set Resource1,
        /// Resource2 and ResourceN each. Left null, lookups use the thread's current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// The key is the string literal, not the property name. If the literal and the .resx entry
        /// stop matching, the property returns null.
        /// </summary>
        public static string addTimePeriodErrFormat => ResourceManager.GetString("addTimePeriodErrFormat", Culture);
        /// <summary>
        /// Resource2 has a key of the same name, but that one is read from Resource2's table, so
        /// the two texts can differ.
        /// </summary>
        public static string channeldatafail => ResourceManager.GetString("channeldatafail", Culture);
        public static string Channelqueryno => ResourceManager.GetString("Channelqueryno", Culture);
        public static string channelresetstep => ResourceManager.GetString("channelresetstep", Culture);
        public static string channelStatusstatenull => ResourceManager.GetString("channelStatusstatenull", Culture);
        public static string Checkstatementfail => ResourceManager.GetString("Checkstatementfail", Culture);
        /// <summary>
        /// Also shares its key with Resource2.Createtableauto while reading this table's text.
        /// </summary>
        public static string Createtableauto => ResourceManager.GetString("Createtableauto", Culture);
        public static string Createtableautofail => ResourceManager.GetString("Createtableautofail", Culture);
        public static string cyclefieldnull => ResourceManager.GetString("cyclefieldnull", Culture);
        public static string datapackTypeNotExist => ResourceManager.GetString("datapackTypeNotExist", Culture);
        public static string delTimePeriodErrFormat => ResourceManager.GetString("delTimePeriodErrFormat", Culture);
        public static string devInfofieldnull => ResourceManager.GetString("devInfofieldnull", Culture);
        public static string DonotExist => ResourceManager.GetString("DonotExist", Culture);
        public static string empty => ResourceManager.GetString("empty", Culture);
        public static string executesql => ResourceManager.GetString("executesql", Culture);
        public static string executesqlfail => ResourceManager.GetString("executesqlfail", Culture);
        public static string Export1Send18 => ResourceManager.GetString("Export1Send18", Culture);
        public static string Export1Send8 => ResourceManager.GetString("Export1Send8", Culture);
        public static string Export1Send9 => ResourceManager.GetString("Export1Send9", Culture);
        public static string GetChlHisDataFinish => ResourceManager.GetString("GetChlHisDataFinish", Culture);
        public static string happenErrFormatTip => ResourceManager.GetString("happenErrFormatTip", Culture);
        public static string Interfacereturninf => ResourceManager.GetString("Interfacereturninf", Culture);
        public static string logfieldnull => ResourceManager.GetString("logfieldnull", Culture);
        public static string newConnGuid => ResourceManager.GetString("newConnGuid", Culture);
        public static string PELVITOApiListenStartExceptTip => ResourceManager.GetString("PELVITOApiListenStartExceptTip", Culture);
        public static string PELVITOExportByFilterTip => ResourceManager.GetString("PELVITOExportByFilterTip", Culture);
        public static string recordfieldnull => ResourceManager.GetString("recordfieldnull", Culture);
        public static string reportApiAnalysisComplete => ResourceManager.GetString("reportApiAnalysisComplete", Culture);
        public static string reportApiConfigIpErr => ResourceManager.GetString("reportApiConfigIpErr", Culture);
        public static string reportApiResponseComplete => ResourceManager.GetString("reportApiResponseComplete", Culture);
        public static string rowValueEmpty => ResourceManager.GetString("rowValueEmpty", Culture);
        public static string statementtolist => ResourceManager.GetString("statementtolist", Culture);
        public static string statetolist => ResourceManager.GetString("statetolist", Culture);
        public static string stepfieldnull => ResourceManager.GetString("stepfieldnull", Culture);
        public static string StepMapGUID => ResourceManager.GetString("StepMapGUID", Culture);
        public static string stepsetfieldnull => ResourceManager.GetString("stepsetfieldnull", Culture);
        public static string tableAddFiledCommentFailed => ResourceManager.GetString("tableAddFiledCommentFailed", Culture);
        public static string Tablenotexist => ResourceManager.GetString("Tablenotexist", Culture);
        public static string taosRequireNS => ResourceManager.GetString("taosRequireNS", Culture);
        public static string unknowCallType => ResourceManager.GetString("unknowCallType", Culture);
        public static string Upchannelfail => ResourceManager.GetString("Upchannelfail", Culture);
        public static string uploadchanneldata => ResourceManager.GetString("uploadchanneldata", Culture);
        public static string uploadfail => ResourceManager.GetString("uploadfail", Culture);
        /// <summary>
        /// Like the rest, this returns null, not an empty string, when neither Culture nor its
        /// fallback cultures have the key. Callers that format or concatenate it should expect
        /// that.
        /// </summary>
        public static string uploadsql => ResourceManager.GetString("uploadsql", Culture);
    }
}
