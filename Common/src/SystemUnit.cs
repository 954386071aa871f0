using System;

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

        /// <summary>
        /// ToBaseValue of a number written as text; 0 for text that is no number.
        /// </summary>
        public static double ToBaseValue(string value, Unit.UnitIndex unit)
        {
            return ToBaseValue(Parse(value), unit);
        }

        /// <summary>
        /// ToBaseValue as text, the form the step program keeps its values in ("1500", mV gives
        /// "1.5"). Text that is no number comes back as it is.
        /// </summary>
        public static string ToBaseValueStr(string value, Unit.UnitIndex unit)
        {
            double d;
            if (!double.TryParse(value, out d))
            {
                return value;
            }
            return ToBaseValue(d, unit).ToString();
        }

        public static string ToBaseValueStr(double value, Unit.UnitIndex unit)
        {
            return ToBaseValue(value, unit).ToString();
        }

        /// <summary>
        /// A value in the base unit of its quantity, in unit (1.5 V in mV gives 1500): the inverse
        /// of ToBaseValue.
        /// </summary>
        public static double ToDisplayValue(double value, Unit.UnitIndex unit)
        {
            return value / Unit.GetScale(unit);
        }

        /// <summary>
        /// ToDisplayValue of a number written as text; 0 for text that is no number.
        /// </summary>
        public static double ToDisplayValue(string value, Unit.UnitIndex unit)
        {
            return ToDisplayValue(Parse(value), unit);
        }

        /// <summary>
        /// A current range in mA as a device codes it: whole mA as they are, a range with a part of
        /// a mA in uA with Unit.CurrRangeMicroFlag (Unit.GetCurrRange reads both back).
        /// </summary>
        public static int GetZwjCurrRange(double dmA)
        {
            double dRound = Math.Round(dmA);
            if (Math.Abs(dmA - dRound) < 1e-9 || dmA < 0)
            {
                return (int)dRound;
            }
            return (int)Math.Round(dmA * 1000) | Unit.CurrRangeMicroFlag;
        }

        private static double Parse(string value)
        {
            double d;
            double.TryParse(value, out d);
            return d;
        }
    }
}
