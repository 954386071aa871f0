namespace Common
{
    /// <summary>
    /// A dV/dt cutoff: the voltage change dV (V) within dT (s).
    /// </summary>
    public class dVdtParam
    {
        public double dV { get; set; }

        public uint dT { get; set; }
    }
}
