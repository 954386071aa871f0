namespace Common
{
    /// <summary>
    /// Start values of capacity (Ah) and energy (Wh) for a step, and whether they are cleared.
    /// </summary>
    public class CapEngStart
    {
        public double Cap { get; set; }

        public double Eng { get; set; }

        public int ClearValue { get; set; }
    }
}
