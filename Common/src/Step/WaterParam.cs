namespace Common
{
    /// <summary>
    /// Water flow and temperature of a water condition.
    /// </summary>
    public class WaterParam
    {
        public float WaterFlow { get; set; }

        public float WaterTemp { get; set; }
    }
}
