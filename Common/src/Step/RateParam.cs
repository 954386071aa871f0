namespace Common
{
    /// <summary>
    /// A rate: Value within Time (s), of the quantity UnitType (voltage, temperature, pressure).
    /// </summary>
    public class RateParam
    {
        public Unit.type UnitType { get; set; }

        public float Value { get; set; }

        public uint Time { get; set; }

        public RateParam(Unit.type unitType)
        {
            UnitType = unitType;
        }
    }
}
