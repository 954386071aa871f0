namespace Common
{
    /// <summary>
    /// One slope segment: start and end value (V or A) and the slope.
    /// </summary>
    public class SlopeStepItem
    {
        public double StartValue { get; set; }

        public double EndValue { get; set; }

        public double SlopeValue { get; set; }
    }
}
