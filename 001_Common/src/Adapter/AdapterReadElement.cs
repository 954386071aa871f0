namespace Common
{
    /// <summary>
    /// One signal an external device converter (外部设备转换器) reads from a PLC.
    /// </summary>
    public class AdapterReadElement
    {
        /// <summary>
        /// Position in the converter's whole read list (AdapterInfo.ListReadElement), over all PLCs.
        /// </summary>
        public long GloIndex { get; set; }

        public AdapterReadElement Clone()
        {
            return (AdapterReadElement)MemberwiseClone();
        }
    }
}
