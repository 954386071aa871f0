using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A simulation step: the simulation file (GUID), its mode and multiplier, and the simulation
    /// data as read from the file (SimFile): its rows, lengths and units.
    /// </summary>
    public class SimStepParam
    {
        /// <summary>
        /// The simulation mode.
        /// </summary>
        public enum type
        {
        }

        /// <summary>
        /// Where the simulation file is: on this machine (SimPath) or on the server.
        /// </summary>
        public enum ResourceType
        {
            local = 0,
            server = 1,
        }

        /// <summary>
        /// What the time column counts: the time since the row before, or since the start.
        /// </summary>
        public enum TimeType
        {
            Relative = 0,
            Absolute = 1,
        }

        public System.Guid GUID { get; set; }

        public type SimMode { get; set; }

        public float SimMult { get; set; }

        public ResourceType ResourceTypee { get; set; }

        /// <summary>
        /// The file the data is read from; empty for data kept on the server.
        /// </summary>
        public string SimPath { get; set; } = string.Empty;

        /// <summary>
        /// The path the file had where it was made (the server's sim header).
        /// </summary>
        public string OldSimPath { get; set; } = string.Empty;

        public TimeType TimeTypee { get; set; }

        /// <summary>
        /// The first and the last row of the data (from 1).
        /// </summary>
        public int StartRow { get; set; }

        public int EndRow { get; set; }

        /// <summary>
        /// Byte lengths of a row's index, time and value on the server.
        /// </summary>
        public int IndexLenth { get; set; }

        public int TimeLenth { get; set; }

        public int ValueLenth { get; set; }

        /// <summary>
        /// Size of a time unit of the data in s: 0 is ms (0.001), 1 is s.
        /// </summary>
        public double TimeScale { get; private set; } = 1d;

        /// <summary>
        /// Size of a value unit of the data in the base unit: 0 is a thousandth (mA, mV, mW), 1 the
        /// base unit, 2 a thousand (kA, kV, kW).
        /// </summary>
        public double ValueScale { get; private set; } = 1d;

        /// <summary>
        /// The rows: time and value, in the file's units (TimeScale, ValueScale).
        /// </summary>
        public List<Tuple<double, double>> ListSimData { get; set; } = new List<Tuple<double, double>>();

        /// <summary>
        /// Sets the time unit from its code (0 ms, 1 s); another code is taken as s.
        /// </summary>
        public void SetTimeUnit(int nUnit)
        {
            TimeScale = nUnit == 0 ? 0.001 : 1d;
        }

        /// <summary>
        /// Sets the value unit from its code (0 a thousandth, 1 the base unit, 2 a thousand); another
        /// code is taken as the base unit.
        /// </summary>
        public void SetValueUnit(int nUnit)
        {
            switch (nUnit)
            {
                case 0:
                    ValueScale = 0.001;
                    break;
                case 2:
                    ValueScale = 1000d;
                    break;
                default:
                    ValueScale = 1d;
                    break;
            }
        }
    }
}
