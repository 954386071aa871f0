namespace Common
{
    public static class EquipType
    {
        /// <summary>
        /// The first device type whose channels report a total capacity (TotalCap): device types
        /// before it (Bts4, Bts8) report none.
        /// </summary>
        public const DevType.type Battery5V3A = DevType.type.PELVITO;
    }
}
