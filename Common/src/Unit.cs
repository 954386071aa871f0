using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Units of measure. UnitIndex values are grouped by quantity in blocks of 16: a block starts at
    /// the value of its Unit.type (0x10 voltage, 0x20 current, ...) and holds that quantity's units
    /// after it. The base unit of each quantity has scale 1 (s, V, A, Ah, Wh, W, ℃, Ω, %).
    /// Names that callers spell differently for one unit share its value. The step protocol
    /// (Proto.ProtoStep) names one wire unit differently on its two sides: the encoder by quantity
    /// (second, degreeCelsius, Volt, Current, ...), the decoder by resolution or use (tim_1mS,
    /// temp_0p1C, vol_1mV, StepCurr, ...). The names the two sides use for one field share one value,
    /// so a step goes out and comes back unchanged. A group with a resolution name is in that
    /// resolution (vol_1mV, cur_1uA, temp_0p1C, cap_1mAh, eng_1uWh, pow_1mW, press_1kPa), the times
    /// (second, tim_1mS, TimeSecond, ...) are in s, the other groups in their plain unit.
    /// The network client names units by where a value comes from: the Plus real-time data and
    /// global protections (VOLT, CURR, CAP, EGY, VoltIndex, TempIndex, PressIndex, AirIndex) in the
    /// units of the step protocol, the 9-series real-time data (Vot, Cur) in V and A, the
    /// calibration tool's readings (kv, a, c, uohm) in uV, uA, 0.1 ℃ and uΩ and its set values
    /// (BV_V, UI_Volt, UI_Ampere, I_UF) in mV, mA and mΩ.
    /// </summary>
    public static class Unit
    {
        public enum type
        {
            time = 0x00,
            Time = time,
            ms = time,
            vol = 0x10,
            Vol = vol,
            V = vol,
            v = vol,
            TYPE_VOLTAGE = vol,
            curr = 0x20,
            Curr = curr,
            A = curr,
            a = curr,
            TYPE_CURRENT = curr,
            电流 = curr,
            cap = 0x30,
            Cap = cap,
            a_h = cap,
            TYPE_CAPACITY = cap,
            eng = 0x40,
            Eng = eng,
            w_h = eng,
            TYPE_ENERGY = eng,
            pow = 0x50,
            Pow = pow,
            w = pow,
            TYPE_POWER = pow,
            Temp = 0x60,
            t = Temp,
            C = Temp,
            TYPE_TEMP = Temp,
            ir = 0x70,
            IR = ir,
            rate = 0x80,
            Percent = 0x90,
            percent = Percent,
            Kpa = 0xA0,
            NPa = 0xB0,
            a_h_g = 0xC0,
            w_h_g = 0xD0,
            unit_dQdV = 0xE0,
            分流单位 = 0xF0,
            分流单位电压小写 = 0x100,
            分流单位电流小写 = 0x110,
            mass = 0x120,
            Flow = 0x130,
            Temperature = Temp,
            Volt = vol,
            Pressure = Kpa,
            Pa_RATE = NPa,
            Undefine = 0xFFFF,
        }

        public enum UnitIndex
        {
            None = 0,
            Null = None,
            NA = None,
            Unknown = None,
            Unit_None = None,
            s = 0x01,
            S = s,
            Second = s,
            Time_Sec = s,
            基本_秒基本量纲 = s,
            second = s,
            TimeSecond = s,
            TIME_SECOND = s,
            Unit_S = s,
            TimeIndex = s,
            IntervalIndex = s,
            StepTime1 = s,
            TsLmtSec = s,
            CurStepTime = s,
            tim_1mS = s,
            Reserve = s,
            DashboardPotential = s,
            min = 0x02,
            Minute = min,
            h = 0x03,
            hms = 0x04,
            Time = hms,
            hmsms = 0x05,
            Unit_Sec_Ms = hmsms,
            ms = 0x06,
            us = 0x07,
            ns = 0x08,
            AbsTime_Sec = 0x09,
            DateTime = 0x0A,
            KeyEvent_Down_Data = 0x0B,
            Chl = 0x0C,
            mV = 0x11,
            millivolt = mV,
            vol_1mV = mV,
            Volt = mV,
            VoltageIndex = mV,
            StepPower = mV,
            LimitVolt = mV,
            VOLT = mV,
            VoltIndex = mV,
            BV_V = mV,
            UI_Volt = mV,
            V = 0x12,
            Unit18_Voltage_V = V,
            Voltage = V,
            BCUUnit_V = V,
            Vot = V,
            kV = 0x13,
            pU_V = 0x14,
            kv = pU_V,
            mA = 0x21,
            UI_Ampere = mA,
            A = 0x22,
            Unit34_Current_Amp = A,
            ampere = A,
            CURRcur = A,
            BCUUnit_A = A,
            Cur = A,
            kA = 0x23,
            uA = 0x24,
            cur_1uA = uA,
            Current = uA,
            CurrentIndex = uA,
            StepCurr = uA,
            CURR = uA,
            a = uA,
            mAh = 0x31,
            mAH = mAh,
            cap_1mAh = mAh,
            CurrentHour = mAh,
            CAP = mAh,
            Ah = 0x32,
            Unit50_Capacity_ASH = Ah,
            AmpHour = Ah,
            StepCap = Ah,
            BCUUnit_AH = Ah,
            DiffCap = Ah,
            CapacityMultiplier = Ah,
            Ah_g = 0x33,
            Unit51_Spec_capacity_ASH = Ah_g,
            kAh = 0x34,
            mWh = 0x41,
            Wh = 0x42,
            Unit66_Energy_WsH = Wh,
            EnerWattHour = Wh,
            StepEng = Wh,
            Wh_g = 0x43,
            Unit67_Spec_Energy_WsH = Wh_g,
            kWh = 0x44,
            uWh = 0x45,
            eng_1uWh = uWh,
            Whp = uWh,
            EGY = uWh,
            mW = 0x51,
            pow_1mW = mW,
            Power = mW,
            W = 0x52,
            kW = 0x53,
            C = 0x61,
            Temp = C,
            Temperature = C,
            TemperIndex = C,
            StepAuxTemp = C,
            T_C = C,
            BCUUnit_DegreeCelsius = C,
            F = 0x62,
            temp_0p1C = 0x63,
            degreeCelsius = temp_0p1C,
            LimitTemp = temp_0p1C,
            TempIndex = temp_0p1C,
            c = temp_0p1C,
            mOhm = 0x71,
            milliohm = mOhm,
            CycleIR = mOhm,
            I_UF = mOhm,
            R = 0x72,
            Resistance = R,
            OHM = R,
            uOhm = 0x73,
            uohm = uOhm,
            CRatePercent = 0x81,
            percent = 0x91,
            Percent_Application = percent,
            CurrentPer = percent,
            p100m = percent,
            kPa = 0xA1,
            KPa = kPa,
            press_1kPa = kPa,
            pascal = kPa,
            Condition_Kpa = kPa,
            ChamberVac = kPa,
            PressCutoff = kPa,
            ChamberPreasure = kPa,
            LimitPress = kPa,
            PPMPress = kPa,
            BCUUnit_PaGauge = kPa,
            PressIndex = kPa,
            AirIndex = kPa,
            MPa = 0xA2,
            MpaIndex = MPa,
            StempPress = MPa,
            bar = 0xA3,
            FlowStandard = bar,
            Step_BarData = bar,
            Pa = 0xB1,
            RatePa = Pa,
            mAH_g = 0xC1,
            比容量_毫安时每克 = mAH_g,
            mWH_g = 0xD1,
            比能量_瓦时每千克 = 0xD2,
            ADivV = 0xE1,
            g = 0x121,
            Mass = g,
            LPM = 0x131,
            Flow = LPM,
            FlowLow = LPM,
            WaterFlow_SLPM = LPM,
            BCUUnit_Flow = LPM,
        }

        private static readonly Dictionary<UnitIndex, Tuple<string, double>> _dicUnit = new Dictionary<UnitIndex, Tuple<string, double>>
        {
            { UnitIndex.s, Tuple.Create("s", 1d) },
            { UnitIndex.min, Tuple.Create("min", 60d) },
            { UnitIndex.h, Tuple.Create("h", 3600d) },
            { UnitIndex.hms, Tuple.Create("hh:mm:ss", 1d) },
            { UnitIndex.hmsms, Tuple.Create("hh:mm:ss.fff", 1d) },
            { UnitIndex.ms, Tuple.Create("ms", 0.001) },
            { UnitIndex.us, Tuple.Create("us", 1e-6) },
            { UnitIndex.ns, Tuple.Create("ns", 1e-9) },
            { UnitIndex.AbsTime_Sec, Tuple.Create("yyyy-MM-dd HH:mm:ss", 1d) },
            { UnitIndex.DateTime, Tuple.Create("yyyy-MM-dd HH:mm:ss.fff", 1d) },
            { UnitIndex.KeyEvent_Down_Data, Tuple.Create("event", 1d) },
            { UnitIndex.Chl, Tuple.Create("chl", 1d) },
            { UnitIndex.mV, Tuple.Create("mV", 0.001) },
            { UnitIndex.V, Tuple.Create("V", 1d) },
            { UnitIndex.kV, Tuple.Create("kV", 1000d) },
            { UnitIndex.pU_V, Tuple.Create("uV", 1e-6) },
            { UnitIndex.mA, Tuple.Create("mA", 0.001) },
            { UnitIndex.A, Tuple.Create("A", 1d) },
            { UnitIndex.kA, Tuple.Create("kA", 1000d) },
            { UnitIndex.uA, Tuple.Create("uA", 1e-6) },
            { UnitIndex.mAh, Tuple.Create("mAh", 0.001) },
            { UnitIndex.Ah, Tuple.Create("Ah", 1d) },
            { UnitIndex.Ah_g, Tuple.Create("Ah/g", 1d) },
            { UnitIndex.kAh, Tuple.Create("kAh", 1000d) },
            { UnitIndex.mWh, Tuple.Create("mWh", 0.001) },
            { UnitIndex.Wh, Tuple.Create("Wh", 1d) },
            { UnitIndex.Wh_g, Tuple.Create("Wh/g", 1d) },
            { UnitIndex.kWh, Tuple.Create("kWh", 1000d) },
            { UnitIndex.uWh, Tuple.Create("uWh", 1e-6) },
            { UnitIndex.mW, Tuple.Create("mW", 0.001) },
            { UnitIndex.W, Tuple.Create("W", 1d) },
            { UnitIndex.kW, Tuple.Create("kW", 1000d) },
            { UnitIndex.C, Tuple.Create("℃", 1d) },
            { UnitIndex.F, Tuple.Create("℉", 1d) },
            { UnitIndex.temp_0p1C, Tuple.Create("0.1℃", 0.1) },
            { UnitIndex.mOhm, Tuple.Create("mΩ", 0.001) },
            { UnitIndex.R, Tuple.Create("Ω", 1d) },
            { UnitIndex.uOhm, Tuple.Create("uΩ", 1e-6) },
            { UnitIndex.CRatePercent, Tuple.Create("C", 1d) },
            { UnitIndex.percent, Tuple.Create("%", 1d) },
            { UnitIndex.kPa, Tuple.Create("kPa", 1d) },
            { UnitIndex.MPa, Tuple.Create("MPa", 1000d) },
            { UnitIndex.bar, Tuple.Create("bar", 100d) },
            { UnitIndex.Pa, Tuple.Create("Pa", 1d) },
            { UnitIndex.mAH_g, Tuple.Create("mAh/g", 0.001) },
            { UnitIndex.mWH_g, Tuple.Create("mWh/g", 0.001) },
            { UnitIndex.比能量_瓦时每千克, Tuple.Create("Wh/kg", 0.001) },
            { UnitIndex.ADivV, Tuple.Create("Ah/V", 1d) },
            { UnitIndex.g, Tuple.Create("g", 1d) },
            { UnitIndex.LPM, Tuple.Create("L/min", 1d) },
        };

        /// <summary>
        /// The unit's text; empty for a value with no unit.
        /// </summary>
        public static string GetUnit(UnitIndex index)
        {
            return _dicUnit.TryGetValue(index, out var item) ? item.Item1 : string.Empty;
        }

        /// <summary>
        /// The size of the unit in the base unit of its quantity (mV gives 0.001); 1 for a value with
        /// no unit. A value in base units divided by it gives the value in this unit.
        /// </summary>
        public static double GetScale(UnitIndex index)
        {
            return _dicUnit.TryGetValue(index, out var item) ? item.Item2 : 1d;
        }

        /// <summary>
        /// The scale of one unit against another of the same quantity: how many of unitTo one unitFrom is.
        /// </summary>
        public static double GetScale(UnitIndex unitFrom, UnitIndex unitTo)
        {
            return GetScale(unitFrom) / GetScale(unitTo);
        }

        /// <summary>
        /// The unit whose text is strUnit (case is tried exactly first, then ignored); None when no
        /// unit has that text.
        /// </summary>
        public static UnitIndex GetIndex(string strUnit)
        {
            foreach (var kv in _dicUnit)
            {
                if (kv.Value.Item1 == strUnit)
                {
                    return kv.Key;
                }
            }
            foreach (var kv in _dicUnit)
            {
                if (string.Equals(kv.Value.Item1, strUnit, StringComparison.OrdinalIgnoreCase))
                {
                    return kv.Key;
                }
            }
            return UnitIndex.None;
        }

        /// <summary>
        /// Flag of a current range code (GetCurrRange) whose value is in uA rather than mA.
        /// </summary>
        public const int CurrRangeMicroFlag = 0x40000000;

        /// <summary>
        /// A current range as a device codes it (SystemUnit.GetZwjCurrRange), in mA: the code is mA,
        /// or, with CurrRangeMicroFlag, uA.
        /// </summary>
        public static double GetCurrRange(int nCode)
        {
            if ((nCode & CurrRangeMicroFlag) != 0 && nCode > 0)
            {
                return (nCode & ~CurrRangeMicroFlag) / 1000d;
            }
            return nCode;
        }

        /// <summary>
        /// How many times finer than its ordinary count (1 mA) a device counts the current of a
        /// channel whose current range is fCurrRange (A): 1000 (uA counts) for a range below 1 A, 1
        /// for a range of 1 A or more and for a range that is not known (0). Plus devices send every
        /// current in uA (the step protocol), so their channels are 1.
        /// </summary>
        public static double GetCurrScale(float fCurrRange, DevType.type devType)
        {
            if (DevType.IsPlus(devType) || fCurrRange <= 0 || fCurrRange >= 1)
            {
                return 1d;
            }
            return 1000d;
        }

        /// <summary>
        /// The quantity of a unit, from its block; Undefine for None.
        /// </summary>
        public static type GetUnitType(UnitIndex index)
        {
            if (index == UnitIndex.None)
            {
                return type.Undefine;
            }
            return (type)((int)index & ~0x0F);
        }
    }
}
