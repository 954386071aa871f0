namespace Common
{
    /// <summary>
    /// Conversions between values in a given unit and the base unit of their quantity (Unit.GetScale).
    /// </summary>
    public static class SystemUnit
    {
        /// <summary>
        /// A value given in unit, in the base unit of its quantity (1500 mV gives 1.5).
        /// </summary>
        public static double ToBaseValue(double value, Unit.UnitIndex unit)
        {
            return value * Unit.GetScale(unit);
        }
    }
}
