using System;
using System.Collections.Generic;
using Common.Ndc;

namespace Common
{
    /// <summary>
    /// The kind of a value that a test's data file records for an aux channel or as a custom value.
    /// The kind fixes the quantity, the unit the value is recorded in and how it is stored.
    /// </summary>
    public static class DataFlag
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
        }

        /// <summary>
        /// A custom value of an aux channel, stored as its kind says (NdcFile.GetCustomValue).
        /// </summary>
        public class CustomItem
        {
            /// <summary>
            /// Key of the aux channel that records the value (see AuxKey).
            /// </summary>
            public long AuxID { get; set; }

            public int CustomType { get; set; }

            public type T { get; set; }
        }

        /// <summary>
        /// A custom value of an aux channel, stored as a double in the unit of its kind
        /// (NdcFile.GetCustomD).
        /// </summary>
        public class CustomDItem
        {
            /// <summary>
            /// Key of the aux channel that records the value (see AuxKey).
            /// </summary>
            public long AuxID { get; set; }

            public int CustomType { get; set; }

            public type T { get; set; }
        }

        private static readonly Dictionary<type, Tuple<Unit.UnitIndex, NdcDefine.NDC_DATA_TYPE>> _dicFlag = new Dictionary<type, Tuple<Unit.UnitIndex, NdcDefine.NDC_DATA_TYPE>>
        {
            { type.None, Tuple.Create(Unit.UnitIndex.None, NdcDefine.NDC_DATA_TYPE.NDC_AS_DOUBLE) },
            { type.Volt, Tuple.Create(Unit.UnitIndex.pU_V, NdcDefine.NDC_DATA_TYPE.NDC_AS_INT32) },
            { type.Curr, Tuple.Create(Unit.UnitIndex.uA, NdcDefine.NDC_DATA_TYPE.NDC_AS_INT32) },
            { type.Temp, Tuple.Create(Unit.UnitIndex.C, NdcDefine.NDC_DATA_TYPE.NDC_AS_FLOAT) },
            { type.Press, Tuple.Create(Unit.UnitIndex.kPa, NdcDefine.NDC_DATA_TYPE.NDC_AS_FLOAT) },
            { type.AirPress, Tuple.Create(Unit.UnitIndex.Pa, NdcDefine.NDC_DATA_TYPE.NDC_AS_FLOAT) },
            { type.Humidity, Tuple.Create(Unit.UnitIndex.percent, NdcDefine.NDC_DATA_TYPE.NDC_AS_FLOAT) },
        };

        /// <summary>
        /// The unit a value of this kind is recorded in (voltage in uV, current in uA, ...).
        /// </summary>
        public static Unit.UnitIndex GetUnit(type t)
        {
            return _dicFlag.TryGetValue(t, out var item) ? item.Item1 : Unit.UnitIndex.None;
        }

        /// <summary>
        /// The quantity of a value of this kind.
        /// </summary>
        public static Unit.type GetUnitType(type t)
        {
            return Unit.GetUnitType(GetUnit(t));
        }

        /// <summary>
        /// How a value of this kind is stored: voltage and current as int32, the others as float.
        /// </summary>
        public static NdcDefine.NDC_DATA_TYPE ToDataType(type t)
        {
            return _dicFlag.TryGetValue(t, out var item) ? item.Item2 : NdcDefine.NDC_DATA_TYPE.NDC_AS_DOUBLE;
        }
    }
}
