namespace Common
{
    /// <summary>
    /// Environment settings (temperature, flow, pressure, air pressure, bar) of a control step or a
    /// condition, as text in base units; EditSrc is the condition list it was set in.
    /// </summary>
    public class EnvironmentParam
    {
        public string Temp { get; set; } = string.Empty;

        public string Flow { get; set; } = string.Empty;

        public string Press { get; set; } = string.Empty;

        public string AirPress { get; set; } = string.Empty;

        public string Bar { get; set; } = string.Empty;

        public BmsTriggerSendSignal.SrcType EditSrc { get; set; }
    }
}
