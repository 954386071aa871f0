namespace Common
{
    /// <summary>
    /// A virtual aux channel holding the record of a CLab board (data flag 0x78), in the shorter
    /// layout of that record.
    /// </summary>
    public class CLabVirtualAuxChl : VirtualAuxChl
    {
    }
}
