/*
 * Works out the test's cycles and steps from the data records. CycleStatisticsEx walks the data
 * records by sequence id through Seek and splits them into steps and cycles according to the cycle
 * mode. It calls EndStep on each finished step before the next one starts, and EndStep adds the
 * step's totals to its cycle. CCPartCap picks the constant-current share of a charge step.
 * AddAuxEndTemp runs only after the walk, because it moves the file to aux records. Every reading
 * goes through the file's single current record, so the walk leaves the file's position changed.
 */
using System.Collections.Generic;
using Common.Nda.Curve;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// What CycleStatisticsEx works out.
        /// </summary>
        public class CycleStatisticsCnd
        {
            /// <summary>
            /// How the steps pair into cycles.
            /// </summary>
            public CycleModeItem CycleMode { get; } = new CycleModeItem();

            /// <summary>
            /// Whether charge steps, discharge steps and the other steps go into CycleParam.ListStep.
            /// </summary>
            public bool CCStep { get; set; } = true;

            public bool DCStep { get; set; } = true;

            public bool RestStep { get; set; } = true;

            /// <summary>
            /// Whether the aux temperature channels go into StepParam.DicEndTemp too.
            /// </summary>
            public bool Aux { get; set; }

            /// <summary>
            /// Whether StepParam.DicEndTemp is filled.
            /// </summary>
            public bool EndTemp { get; set; }

            /// <summary>
            /// Whether the test's totals at the end of each step (StepParam.TotalCCap ...) are filled.
            /// </summary>
            public bool StatisticsTotalCapAndEng { get; set; }
        }

        /// <summary>
        /// The cycles of the test with their steps, worked out from the data records. A step ends
        /// where the step id or the cycle id of the records changes or the step time starts again.
        /// With cycleLast, the last cycle an earlier call returned for this file, the work starts at
        /// that cycle's first record: the list begins with that cycle again and goes on with its
        /// numbering. Empty when the file is not open. Moves the file's position.
        /// </summary>
        public List<CycleParam> CycleStatisticsEx(CycleStatisticsCnd cnd, CycleParam cycleLast)
        {
            List<CycleParam> listCycle = new List<CycleParam>();
            CycleMode mode = cnd.CycleMode.Mode;
            // Data sequence ids run 1, 2, 3 … in file order, so the walk starts at 1 and stops at
            // the first id Seek cannot find.
            uint nSeq = 1;
            uint nCycleID = 0;
            int nStepIndex = 0;
            // To resume, the counters are set one below the earlier values, so the pre-increments
            // below give them back. Example: cycleLast has CycleID 5, StartSeqID 120 and first
            // StepIndex 14. The walk starts at record 120, the new cycle gets id 5 (outside Normal
            // mode) and its first step gets index 14.
            if (cycleLast != null && cycleLast.ListAllStep.Count > 0)
            {
                nSeq = cycleLast.StartSeqID;
                nCycleID = cycleLast.CycleID - 1;
                nStepIndex = cycleLast.ListAllStep[0].StepIndex - 1;
            }
            CycleParam cycle = null;
            StepParam step = null;
            uint nRecCycleID = 0;
            double dMaxVolt = 0;
            double dCapAtMax = 0;
            double dEndTemp = 0;
            for (Seek(0, nSeq); IsOK(); Seek(0, ++nSeq))
            {
                // step.TestTime still holds the previous record's step time, so a drop in it means
                // the step time started again. A step id that repeats with no change of id is
                // still split into two steps this way.
                if (step == null || StepID() != step.StepID || CycleID() != nRecCycleID || TestTime() < step.TestTime)
                {
                    if (step != null)
                    {
                        EndStep(cnd, cycle, step, dCapAtMax, dEndTemp);
                    }
                    Common.StepType.type t = (Common.StepType.type)StepType();
                    bool bNewCycle;
                    switch (mode)
                    {
                        case CycleMode.CC_DC:
                            // A charge step opens a new cycle once the current cycle already holds
                            // a discharge step. Example: charge, rest, discharge, rest, charge
                            // gives the fifth step to cycle 2. DC_CC below works the same way with
                            // the step kinds swapped.
                            bNewCycle = cycle == null || Common.StepType.IsCharge(t) && cycle.ListAllStep.Exists(p => Common.StepType.IsDisCharge(p.StepTypee));
                            break;
                        case CycleMode.DC_CC:
                            bNewCycle = cycle == null || Common.StepType.IsDisCharge(t) && cycle.ListAllStep.Exists(p => Common.StepType.IsCharge(p.StepTypee));
                            break;
                        default:
                            // Normal mode follows the records' own cycle id; nRecCycleID is the
                            // cycle id of the previous record.
                            bNewCycle = cycle == null || CycleID() != nRecCycleID;
                            break;
                    }
                    if (bNewCycle)
                    {
                        // Normal mode keeps the record's cycle id; the other modes number their
                        // cycles from nCycleID.
                        cycle = new CycleParam
                        {
                            CycleID = mode == CycleMode.Normal ? CycleID() : ++nCycleID,
                            StartSeqID = nSeq,
                            StartATime = ATime(),
                        };
                        listCycle.Add(cycle);
                    }
                    step = new StepParam
                    {
                        CycleID = cycle.CycleID,
                        StepID = StepID(),
                        StepIndex = ++nStepIndex,
                        StepTypee = t,
                        StartSeqID = nSeq,
                        StartATime = ATime(),
                        StartVolt = VoltF(),
                        StartCurr = CurrF(),
                    };
                    cycle.ListAllStep.Add(step);
                    // The nested choice picks CCStep for charge steps, DCStep for discharge steps
                    // and RestStep for every other type. ListAllStep holds every step regardless.
                    if (Common.StepType.IsCharge(t) ? cnd.CCStep : Common.StepType.IsDisCharge(t) ? cnd.DCStep : cnd.RestStep)
                    {
                        cycle.ListStep.Add(step);
                    }
                    // This reset makes the step's first record set the maximum. dCapAtMax then
                    // follows the charge capacity at this step's highest voltage, and the strict >
                    // below keeps the earliest record when voltages tie.
                    dMaxVolt = double.MinValue;
                }
                // Each record overwrites these values, so after the step's last record they are
                // its end values. Capacities and energies count from the start of the step, so the
                // last reading is the step's total.
                step.EndSeqID = nSeq;
                step.EndATime = ATime();
                step.EndVolt = VoltF();
                step.EndCurr = CurrF();
                step.TestTime = TestTime();
                step.Cap = CapF();
                step.CCap = CCapF();
                step.DCap = DCapF();
                step.Eng = EngF();
                step.CEng = CEngF();
                step.DEng = DEngF();
                if (cnd.StatisticsTotalCapAndEng)
                {
                    step.TotalCCap = TotalCCapF();
                    step.TotalDCap = TotalDCapF();
                    step.TotalCEng = TotalCEngF();
                    step.TotalDEng = TotalDEngF();
                }
                if (VoltF() > dMaxVolt)
                {
                    dMaxVolt = VoltF();
                    dCapAtMax = CCapF();
                }
                dEndTemp = Temp();
                nRecCycleID = CycleID();
                cycle.EndSeqID = nSeq;
                cycle.EndATime = ATime();
            }
            // The last step has no following boundary to close it, so it is closed here.
            if (step != null)
            {
                EndStep(cnd, cycle, step, dCapAtMax, dEndTemp);
            }
            // This runs only with EndTemp as well, because EndStep creates DicEndTemp only then
            // and AddAuxEndTemp writes into it.
            if (cnd.EndTemp && cnd.Aux)
            {
                AddAuxEndTemp(listCycle);
            }
            return listCycle;
        }

        /// <summary>
        /// This must run before the next step resets dMaxVolt, so that dCapAtMax and dEndTemp still
        /// belong to this step. The main temperature goes into DicEndTemp under key 0, apart from
        /// the aux keys.
        /// </summary>
        private static void EndStep(CycleStatisticsCnd cnd, CycleParam cycle, StepParam step, double dCapAtMax, double dEndTemp)
        {
            if (Common.StepType.IsCharge(step.StepTypee))
            {
                step.ChgTime = step.TestTime;
                step.CCPartCap = CCPartCap(step.StepTypee, step.CCap, dCapAtMax);
            }
            if (Common.StepType.IsDisCharge(step.StepTypee))
            {
                step.DChgTime = step.TestTime;
            }
            if (cnd.EndTemp)
            {
                step.DicEndTemp = new Dictionary<long, double> { { 0, dEndTemp } };
            }
            cycle.CCap += step.CCap;
            cycle.DCap += step.DCap;
            cycle.CEng += step.CEng;
            cycle.DEng += step.DEng;
            cycle.ChgTime += step.ChgTime;
            cycle.DChgTime += step.DChgTime;
            cycle.CC_TotalCap += step.CCPartCap;
        }

        /// <summary>
        /// The constant-current part of a charge step's capacity (StepParam.CCPartCap).
        /// </summary>
        private static double CCPartCap(Common.StepType.type t, double dCCap, double dCapAtMaxVolt)
        {
            // Pure constant-current charge types count their whole charge capacity.
            // Constant-current/constant-voltage types count the charge capacity reached at the
            // step's highest voltage, and every other type counts 0.
            switch (t)
            {
                case Common.StepType.type.CC_Chg:
                case Common.StepType.type.Cc:
                case Common.StepType.type.CC_CHARGE:
                case Common.StepType.type.BTS_REC_CURR_CHARGE:
                    return dCCap;
                case Common.StepType.type.CCCV_Chg:
                case Common.StepType.type.PCCCV_Chg:
                case Common.StepType.type.CCCV:
                case Common.StepType.type.PCCCV:
                case Common.StepType.type.Ccvc:
                case Common.StepType.type.ChgConstCurrVolt:
                case Common.StepType.type.CC_CV_CHARGE:
                case Common.StepType.type.BTS_REC_CCCV_CHARGE:
                case Common.StepType.type.BTS_REC_STEP_CCCV_CHARGE:
                    return dCapAtMaxVolt;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Adds the end value of each aux temperature channel to the steps' DicEndTemp.
        /// </summary>
        private void AddAuxEndTemp(List<CycleParam> listCycle)
        {
            foreach (CycleParam cycle in listCycle)
            {
                foreach (StepParam step in cycle.ListAllStep)
                {
                    // Only aux channels whose flag maps to a temperature unit are read. A channel
                    // with no record at the step's end sequence id is left out of that step's
                    // dictionary.
                    foreach (long nKey in _listAuxKey)
                    {
                        if (DataFlag.GetUnitType(AuxDataFlag(nKey)) != Unit.type.Temp)
                        {
                            continue;
                        }
                        Seek(nKey, step.EndSeqID);
                        if (IsOK())
                        {
                            step.DicEndTemp[nKey] = AuxValue();
                        }
                    }
                }
            }
        }
    }
}
