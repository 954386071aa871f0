namespace Common
{
    /// <summary>
    /// Water cooler settings of a step: temperature (℃) and flow.
    /// </summary>
    public class WaterCoolerParam
    {
        public double Temp { get; set; }

        public double Flow { get; set; }
    }
}
