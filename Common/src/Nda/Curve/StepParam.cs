using System;
using System.Collections.Generic;
using Common.Ndc;

namespace Common.Nda.Curve
{
    /// <summary>
    /// Statistics of one step of a test, from its data records (NdcFile.CycleStatisticsEx).
    /// Capacities in Ah, energies in Wh, times in s, voltages in V, currents in A.
    /// </summary>
    public class StepParam
    {
        public uint CycleID { get; set; }

        /// <summary>
        /// Number of the step in the step program.
        /// </summary>
        public uint StepID { get; set; }

        /// <summary>
        /// Place of the step among the steps the test ran, from 1.
        /// </summary>
        public int StepIndex { get; set; }

        public StepType.type StepTypee { get; set; }

        public uint StartSeqID { get; set; }

        public uint EndSeqID { get; set; }

        public DateTime StartATime { get; set; }

        public DateTime EndATime { get; set; }

        /// <summary>
        /// Duration of the step.
        /// </summary>
        public double TestTime { get; set; }

        /// <summary>
        /// Duration of the step if it charges, or 0.
        /// </summary>
        public double ChgTime { get; set; }

        /// <summary>
        /// Duration of the step if it discharges, or 0.
        /// </summary>
        public double DChgTime { get; set; }

        public double StartVolt { get; set; }

        public double EndVolt { get; set; }

        public double StartCurr { get; set; }

        public double EndCurr { get; set; }

        public double Cap { get; set; }

        public double CCap { get; set; }

        public double DCap { get; set; }

        public double Eng { get; set; }

        public double CEng { get; set; }

        public double DEng { get; set; }

        /// <summary>
        /// Totals of the test at the end of the step (only with
        /// CycleStatisticsCnd.StatisticsTotalCapAndEng).
        /// </summary>
        public double TotalCCap { get; set; }

        public double TotalDCap { get; set; }

        public double TotalCEng { get; set; }

        public double TotalDEng { get; set; }

        /// <summary>
        /// Temperatures at the end of the step (only with CycleStatisticsCnd.EndTemp): key 0 is the
        /// channel's own, the others are the keys of aux temperature channels (with
        /// CycleStatisticsCnd.Aux).
        /// </summary>
        public Dictionary<long, double> DicEndTemp { get; set; }

        /// <summary>
        /// Charge capacity of the step's constant-current part: all of it for a constant-current
        /// charge, up to the record where the voltage first reached its highest value for a
        /// constant-current constant-voltage charge, 0 otherwise.
        /// </summary>
        internal double CCPartCap { get; set; }

        /// <summary>
        /// Voltage at half the step's charge capacity; 0 if it charged nothing.
        /// </summary>
        public double GetChgMidVolt(NdcFile ndc)
        {
            return CCap > 0 ? VoltAtCap(ndc, new[] { this }, true, CCap / 2) : 0;
        }

        /// <summary>
        /// Voltage at half the step's discharge capacity; 0 if it discharged nothing.
        /// </summary>
        public double GetDChgMidVolt(NdcFile ndc)
        {
            return DCap > 0 ? VoltAtCap(ndc, new[] { this }, false, DCap / 2) : 0;
        }

        /// <summary>
        /// Voltage of the first record of these steps at which the charge (or discharge) capacity
        /// counted over them reaches dTarget; 0 if none does. Moves the file's position.
        /// </summary>
        internal static double VoltAtCap(NdcFile ndc, IEnumerable<StepParam> listStep, bool bCharge, double dTarget)
        {
            double dBefore = 0;
            foreach (StepParam step in listStep)
            {
                double dStepCap = bCharge ? step.CCap : step.DCap;
                if (dBefore + dStepCap >= dTarget)
                {
                    for (uint n = step.StartSeqID; n <= step.EndSeqID; n++)
                    {
                        ndc.Seek(0, n);
                        if (ndc.IsOK() && dBefore + (bCharge ? ndc.CCapF() : ndc.DCapF()) >= dTarget)
                        {
                            return ndc.VoltF();
                        }
                    }
                }
                dBefore += dStepCap;
            }
            return 0;
        }

        /// <summary>
        /// The constant-current part of the step's charge capacity, found from its records when the
        /// statistics were made.
        /// </summary>
        public double GetCCCap(Step step, NdcFile ndc, double dValue)
        {
            return CCPartCap;
        }
    }
}
