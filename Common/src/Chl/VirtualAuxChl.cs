using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A virtual aux channel of a main channel: the values of one DBC or SMBUS aux channel (or of a
    /// reused record) as the device sent them, one buffer, parsed by position by whoever shows it.
    /// </summary>
    public class VirtualAuxChl : ChlBase
    {
        public int AuxID { get; set; }

        public List<byte> ListData { get; set; } = new List<byte>();
    }
}
