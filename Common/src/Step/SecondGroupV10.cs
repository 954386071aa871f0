namespace Common
{
    /// <summary>
    /// Global voltage upper and lower limits.
    /// </summary>
    public class SecondGroupV10
    {
        public string VoltH { get; set; } = string.Empty;

        public string VoltL { get; set; } = string.Empty;

        public string Time { get; set; } = string.Empty;
    }
}
