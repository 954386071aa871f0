namespace Common
{
    /// <summary>
    /// A sub-device a test ran with (h_dev_info&lt;sfx&gt;): its kind, id, GUID and version.
    /// </summary>
    public class DevParam
    {
        /// <summary>
        /// Kind of sub-device, as stored in dev_type.
        /// </summary>
        public enum type
        {
        }

        public type T { get; set; }

        public int ID { get; set; }

        public string Guid { get; set; } = string.Empty;

        public string Ver { get; set; } = string.Empty;
    }
}
