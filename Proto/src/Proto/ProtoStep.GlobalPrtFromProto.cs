/*
 * Copies the optional global protection settings of a step from a protocol message into the step's
 * StepGlobalPrt model. Each present field is checked by its Has flag and written as a string, so
 * nothing is touched for absent fields. The StepGlobalPrt object is created on first need. The
 * external device map is expanded into a list of adapter items, each with an aux ID and a byte
 * position. Any exception is logged and swallowed, so a failure partway leaves the step holding
 * only the fields copied before it.
 */
using System;
using BTSPLUS;

namespace Proto
{
    public partial class ProtoStep
    {
        public static void StepGlobalPrtFromProto(TProtoStepGlobalProtect prtPro, Common.Step step)
        {
            // Exceptions are not rethrown. Callers get no signal of failure beyond the log entry,
            // and fields assigned before the fault stay set.
            try
            {
                // Every block repeats the same lazy creation. StepGlobalPrt stays null when the
                // message carries none of these fields. An existing object is reused, so fields
                // absent from this message keep whatever values they already had.
                if (prtPro.HasValidAuxChlCount)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    // The model keeps these limits as strings. Numbers are converted here with
                    // ToString or string concatenation, and no parsing or range check is done.
                    step.StepGlobalPrt.ValidAuxChlCount = prtPro.ValidAuxChlCount.ToString();
                }
                if (prtPro.HasTempUpper)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    step.StepGlobalPrt.TempH = prtPro.TempUpper + "";
                }
                if (prtPro.HasTempLower)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    step.StepGlobalPrt.TempL = prtPro.TempLower + "";
                }
                if (prtPro.HasScramVoltUpper)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    step.StepGlobalPrt.ScramVoltH = prtPro.ScramVoltUpper + "";
                }
                if (prtPro.HasScramVoltLower)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    step.StepGlobalPrt.ScramVoltL = prtPro.ScramVoltLower + "";
                }

                if (prtPro.HasTempEarlyWarning)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    step.StepGlobalPrt.TempEarlyWarning = prtPro.TempEarlyWarning + "";
                }
                if (prtPro.HasTempWarning)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    step.StepGlobalPrt.TempWarning = prtPro.TempWarning + "";
                }

                if (prtPro.HasFreeCurrH)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    step.StepGlobalPrt.FreeCurrH = prtPro.FreeCurrH + "";
                }

                if (prtPro.HasFreeCurrL)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }
                    step.StepGlobalPrt.FreeCurrL = prtPro.FreeCurrL + "";
                }

                if (prtPro.HasExternalDevMapInfo)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }

                    // With a zero signal count, StepGlobalPrt is still created above, but any
                    // existing AdapterRtDf is left as it was.
                    if (prtPro.ExternalDevMapInfo.SignalNumCount > 0)
                    {
                        // A fresh AdapterRtDf replaces any earlier one, so items from a previous
                        // call are not merged in.
                        step.StepGlobalPrt.AdapterRtDf = new Common.AdapterRtDf();
                        step.StepGlobalPrt.AdapterRtDf.StartAuxID = prtPro.ExternalDevMapInfo.VirtualAuxId;
                        int iMapSignalCount = prtPro.ExternalDevMapInfo.SignalNumCount;
                        uint iAuxID = step.StepGlobalPrt.AdapterRtDf.StartAuxID;
                        // Each signal takes 4 bytes. Positions start at 0 under StartAuxID.
                        uint iLastDataPos = 0;
                        for (int j = 0; j < iMapSignalCount; j++)
                        {
                            int signalIndex = (int)prtPro.ExternalDevMapInfo.SignalNumList[j];
                            // The position resets and the aux ID advances once the next 4 bytes
                            // would reach 70. Positions 0, 4, ..., 64 fit, which is 17 signals per
                            // aux ID. For example, with StartAuxID 10, signal 18 goes to aux 11 at
                            // position 0.
                            if (iLastDataPos + 4 >= 70)
                            {
                                iAuxID++;
                                iLastDataPos = 0;
                            }

                            Common.AdapterRtDfItem dfItem = new Common.AdapterRtDfItem();
                            dfItem.AuxID = iAuxID;
                            // GloIndex is the raw value from SignalNumList, kept in list order.
                            dfItem.GloIndex = signalIndex;
                            dfItem.DataPos = iLastDataPos;
                            iLastDataPos += 4;
                            step.StepGlobalPrt.AdapterRtDf.ListItem.Add(dfItem);
                        }
                    }
                }

                if (prtPro.HasCycleStatics)
                {
                    if (step.StepGlobalPrt == null)
                    {
                        step.StepGlobalPrt = new Common.StepGlobalPrt();
                    }

                    step.StepGlobalPrt.CycleType = new Common.StepGlobalPrt.CycleStatistics();
                    // The wire enum is cast through int into CycleMode, so values with no matching
                    // member pass through without being rejected.
                    step.StepGlobalPrt.CycleType.T = (Common.Nda.Curve.CycleMode)(int)prtPro.CycleStatics.Type;
                    // Only a value of exactly 1 means true. Zero and any other value give false.
                    step.StepGlobalPrt.CycleType.IsSimAsDC = prtPro.CycleStatics.SimAsDC == 1 ? true : false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

    }

}
