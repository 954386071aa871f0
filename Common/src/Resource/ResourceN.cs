/*
 * Gives the texts of a third embedded table by key, the same way as Resource1 and Resource2. One
 * manager is made on first use and kept. The class has its own Culture, and when it is null,
 * lookups use the thread's current UI culture. Each property looks up its key anew on every read
 * and gives null when the key is missing.
 */
using System.Globalization;
using System.Resources;

namespace Common.Resource
{
    /// <summary>
    /// Text resources of ResourceN.resx, looked up through the culture that BTS.RefreshLanguage sets.
    /// </summary>
    public static class ResourceN
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager => _resourceManager ?? (_resourceManager = new ResourceManager("Common.Resource.ResourceN", typeof(ResourceN).Assembly));

        public static CultureInfo Culture { get; set; }

        public static string Datanotoolarge => ResourceManager.GetString("Datanotoolarge", Culture);
        public static string execMongostate => ResourceManager.GetString("execMongostate", Culture);
        public static string PressExportHisData => ResourceManager.GetString("PressExportHisData", Culture);
        public static string StepCanSampling => ResourceManager.GetString("StepCanSampling", Culture);
        public static string timePeriodCoincidesFormatTip => ResourceManager.GetString("timePeriodCoincidesFormatTip", Culture);
    }
}
