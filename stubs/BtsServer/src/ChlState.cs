using System;
using System.Collections.Generic;
using Common;

namespace BtsServer
{
    /// <summary>
    /// The stand-in's own channel states; the real-time data handler maps them onto the client's
    /// work types.
    /// </summary>
    public enum ChlRunState
    {
        Idle,
        Running,
        Finished,

        /// <summary>
        /// A test that is held (a client's pause or a reserved pause reached): it goes on with the
        /// same step when continued.
        /// </summary>
        Paused,
    }

    /// <summary>
    /// One main channel as the server sees it: where it is and what its test shows now. The values
    /// the real-time data pushes every second, and the data file's records, are read from here.
    /// </summary>
    public class ChlState
    {
        public DevType.type DevType { get; set; }
        public ushort DevID { get; set; }
        public byte UnitID { get; set; }
        public int ChlID { get; set; }

        /// <summary>
        /// The channel's number across the device's units, from 1.
        /// </summary>
        public int RealChlID { get; set; }

        public List<AuxState> ListAux { get; } = new List<AuxState>();

        public ChlRunState State { get; set; } = ChlRunState.Idle;

        /// <summary>
        /// A test is on the channel: running or paused.
        /// </summary>
        public bool HasTest
        {
            get { return State == ChlRunState.Running || State == ChlRunState.Paused; }
        }

        /// <summary>
        /// The reserved pause of the test: it pauses when it enters step ReserveStep (of cycle
        /// ReserveCycle, any cycle when 0); ReserveStep 0 for none.
        /// </summary>
        public uint ReserveCycle { get; set; }
        public uint ReserveStep { get; set; }

        /// <summary>
        /// The channel's sound-and-light alarm (0 none; bit 0: a test finished), until a client
        /// clears it.
        /// </summary>
        public uint Alarm { get; set; }

        /// <summary>
        /// The channel's locating light is on (an idle channel shows WT_LIGHT_EMIT; a start puts
        /// it out).
        /// </summary>
        public bool Lit { get; set; }

        /// <summary>
        /// When the test's data file last took a record of the channel.
        /// </summary>
        public DateTime LastRecTime { get; set; }

        /// <summary>
        /// The test running or last run on the channel, 0 for none.
        /// </summary>
        public uint TestID { get; set; }

        /// <summary>
        /// The sequence id of the last record written to the test's data file.
        /// </summary>
        public uint SeqID { get; set; }

        public uint Cycle { get; set; }

        /// <summary>
        /// The cycle as the real-time data reports it: counting from 0, where the data file's cycle ids count from 1.
        /// </summary>
        public uint RtCycle => Cycle > 0 ? Cycle - 1 : 0;

        public uint StepID { get; set; }
        public StepType.type StepType { get; set; } = Common.StepType.type.Rest;

        /// <summary>
        /// Seconds since the step and since the test started.
        /// </summary>
        public double StepTime { get; set; }
        public double TotalTime { get; set; }

        public double Volt { get; set; }
        public double Curr { get; set; }

        /// <summary>
        /// Capacities (Ah) and energies (Wh) of the step now, and the test's totals.
        /// </summary>
        public double CCap { get; set; }
        public double DCap { get; set; }
        public double CEng { get; set; }
        public double DEng { get; set; }
        public double TotalCCap { get; set; }
        public double TotalDCap { get; set; }
        public double TotalCEng { get; set; }
        public double TotalDEng { get; set; }

        public double Temp { get; set; } = 25;

        public double Cap
        {
            get { return CCap + DCap; }
        }

        public double Eng
        {
            get { return CEng + DEng; }
        }

        public double Power
        {
            get { return Volt * Curr; }
        }

        public uint DevUid
        {
            get { return ValueValidate.MakeDevUid((byte)DevType, DevID); }
        }
    }

    /// <summary>
    /// An aux channel of a main channel and its value now, in the unit its kind is recorded in.
    /// </summary>
    public class AuxState
    {
        public int AuxID { get; set; }
        public DataFlag.type Kind { get; set; }
        public double Value { get; set; }

        /// <summary>
        /// The aux channel's record key in the data file (Common.Ndc.AuxKey): its kind in the high
        /// 32 bits, its number in the low 32 bits.
        /// </summary>
        public long Key
        {
            get { return ((long)(int)Kind << 32) | (uint)AuxID; }
        }
    }
}
