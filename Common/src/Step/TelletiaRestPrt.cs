namespace Common
{
    /// <summary>
    /// The protections of a rest step. Values are text in base units.
    /// </summary>
    public class TelletiaRestPrt
    {
        public string prtVoltDrop { get; set; } = string.Empty;

        public string RestVoltRise { get; set; } = string.Empty;

        public string RestVoltDrop { get; set; } = string.Empty;

        public string RestVoltRiseDropTime { get; set; } = string.Empty;

        public string P2Press { get; set; } = string.Empty;

        public string T4Temp { get; set; } = string.Empty;
    }
}
