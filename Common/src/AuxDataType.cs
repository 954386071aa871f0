using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The kinds of aux values a data file holds. Older files give an aux key a DataFlag kind
    /// (DicAuxDatas lists the values it carries); Plus files give the kind in the key itself, 1000
    /// below the kind here.
    /// </summary>
    public static class AuxDataType
    {
        public enum type
        {
            None = 0,
            Volt = 1,
            Curr = 2,
            Temp = 3,
            Press = 4,
            AirPress = 5,
            Humidity = 6,
            PlusVolt = 1001,
            PlusCurr = 1002,
            PlusTemp = 1003,
            PlusPress = 1004,
            PlusAirPress = 1005,
            PlusHumidity = 1006,
        }

        /// <summary>
        /// The aux values an aux key of each DataFlag kind carries.
        /// </summary>
        public static Dictionary<DataFlag.type, type[]> DicAuxDatas { get; } = new Dictionary<DataFlag.type, type[]>
        {
            { DataFlag.type.None, new type[0] },
            { DataFlag.type.Volt, new[] { type.Volt } },
            { DataFlag.type.Curr, new[] { type.Curr } },
            { DataFlag.type.Temp, new[] { type.Temp } },
            { DataFlag.type.Press, new[] { type.Press } },
            { DataFlag.type.AirPress, new[] { type.AirPress } },
            { DataFlag.type.Humidity, new[] { type.Humidity } },
        };

        /// <summary>
        /// The DataFlag kind (quantity) of an aux value kind.
        /// </summary>
        public static DataFlag.type TypeToDataType(type t)
        {
            return (DataFlag.type)((int)t % 1000);
        }

        public static Unit.type UnitType(type t)
        {
            return DataFlag.GetUnitType(TypeToDataType(t));
        }

        public static Unit.type UnitType(DataFlag.type t)
        {
            return DataFlag.GetUnitType(t);
        }
    }
}
