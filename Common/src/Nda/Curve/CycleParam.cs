using System;
using System.Collections.Generic;
using Common.Ndc;

namespace Common.Nda.Curve
{
    /// <summary>
    /// Statistics of one cycle of a test, from its data records (NdcFile.CycleStatisticsEx). The
    /// sums cover all steps of the cycle, also those CycleStatisticsCnd leaves out of ListStep.
    /// Capacities in Ah, energies in Wh, times in s, voltages in V.
    /// </summary>
    public class CycleParam
    {
        public uint CycleID { get; set; }

        /// <summary>
        /// The cycle's steps of the kinds CycleStatisticsCnd asks for, in order.
        /// </summary>
        public List<StepParam> ListStep { get; } = new List<StepParam>();

        /// <summary>
        /// All steps of the cycle, in order.
        /// </summary>
        internal List<StepParam> ListAllStep { get; } = new List<StepParam>();

        public uint StartSeqID { get; set; }

        public uint EndSeqID { get; set; }

        public DateTime StartATime { get; set; }

        public DateTime EndATime { get; set; }

        public double CCap { get; set; }

        public double DCap { get; set; }

        public double CEng { get; set; }

        public double DEng { get; set; }

        /// <summary>
        /// Time spent charging and discharging.
        /// </summary>
        public double ChgTime { get; set; }

        public double DChgTime { get; set; }

        /// <summary>
        /// Charge capacity of the constant-current parts of the cycle's charge steps.
        /// </summary>
        public double CC_TotalCap { get; set; }

        /// <summary>
        /// Discharge mid voltage: the voltage at half the cycle's discharge capacity; 0 if it
        /// discharged nothing.
        /// </summary>
        public double GetMidVolt(NdcFile ndc)
        {
            return DCap > 0 ? StepParam.VoltAtCap(ndc, ListAllStep, false, DCap / 2) : 0;
        }

        /// <summary>
        /// Charge mid voltage: the voltage at half the cycle's charge capacity; 0 if it charged
        /// nothing.
        /// </summary>
        public double GetMidVoltCC(NdcFile ndc)
        {
            return CCap > 0 ? StepParam.VoltAtCap(ndc, ListAllStep, true, CCap / 2) : 0;
        }

        /// <summary>
        /// The charge capacity of the cycle's constant-voltage phases: its charge capacity less the
        /// constant-current part found from the records when the statistics were made.
        /// </summary>
        public double GetCVCap(Step step, NdcFile ndc, double VoltRange)
        {
            return CCap - CC_TotalCap;
        }
    }
}
