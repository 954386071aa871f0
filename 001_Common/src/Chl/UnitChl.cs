namespace Common
{
    /// <summary>
    /// A channel of a device named by its unit and channel number only.
    /// </summary>
    public class UnitChl
    {
        public byte UnitID { get; set; }

        public byte ChlID { get; set; }
    }
}
