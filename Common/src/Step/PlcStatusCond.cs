using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A PLC status condition: the status kind, how the PLC indexes combine and the value compared.
    /// </summary>
    public class PlcStatusCond
    {
        public uint plcType { get; set; }

        public uint AndOrNot { get; set; }

        public List<uint> listIndex { get; set; } = new List<uint>();

        public double Value { get; set; }
    }
}
